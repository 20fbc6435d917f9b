/*
 * A select-one option with no label in either language whose choices are the NumberOfDays values
 * one day and three days, in that order. The items come from an iterator, so each enumeration
 * yields the same two values afresh.
 */
using System.Collections.Generic;
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class MemoDaysPerPeriodOption : SelectOneOption
    {
        #region Implementing abstract properties

        public override string EnglishLabel { get { return null; } }

        public override string LocalizedLabel { get { return null; } }

        public override IEnumerable<object> Items
        {
            get
            {
                yield return NumberOfDays.OneDays;
                yield return NumberOfDays.ThreeDays;

            }
        }
        #endregion

        #region Constructors

        public MemoDaysPerPeriodOption(ForecastEntity parent)
            : base(parent) { }

        public MemoDaysPerPeriodOption(Node node)
            : base(node) { }
        
        #endregion
    }
}
