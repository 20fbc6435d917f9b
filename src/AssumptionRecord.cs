/*
 * An addable record with nothing of its own to show or compute: it is displayed as a whole year,
 * offers no record options, exposes no budget data in either the normal or the expanded view, and
 * its per-currency, per-budget calculation is empty.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Xml.Serialization;

namespace Dalrilia.Model
{
    public class AssumptionRecord : AddableRecord
    {
        #region Properties

        public override Display Display { get { return Display.WholeYear; } }

        #endregion

        #region RecordOptions

        public override IEnumerable<Option> RecordOptions
        {
            get
            {
                return new Option[] {};
            }
        }

        #endregion

        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get { return new BudgetData[0]; }
        }

        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get { return new BudgetData[0]; }
        }

        #region Constructors

        public AssumptionRecord(ForecastEntity parent) :
            base(parent) { }

        public AssumptionRecord(Node node) :
            base(node) { }

        #endregion

        #region Month methods

        /// <summary>
        /// Does nothing, so a calculation pass over this record leaves its values exactly as they
        /// were.
        /// </summary>
        public override void Calculate(Currency currency, Budget budget)
        {
        }

        #endregion

    }
}
