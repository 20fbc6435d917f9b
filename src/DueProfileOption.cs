/*
 * Offers the forecast's first periods as the choices for a due profile: with DueEveryPeriod 3 the
 * items are Periods[0], [1] and [2], and zero or a negative count yields none.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class DueProfileOption : SelectOneOption
    {
        public DueProfile DueProfile { get { return (DueProfile)ParentEntity; } }

        public override string LocalizedLabel => null;
        public override string EnglishLabel => null;
        
        public override IEnumerable<object> Items
        {
            get
            {
                // With no parent the list is empty instead of failing.
                if (DueProfile == null)
                    yield break;

                for (var i = 0; i < DueProfile.DueEveryPeriod; i++)
                    yield return Forecast.Periods[i];
            }
        }

        public DueProfileOption(DueProfile parent) : base(parent) { }
        public DueProfileOption(Node node) : base(node) { }
    }
}
