/*
 * Period collection for annual periods; its Frequency sets how many periods are enumerated per
 * forecast year.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class AnnuallyPeriodCollection : PeriodCollection<AnnuallyPeriod>
    {
        public override Frequency Frequency => Frequency.Annually;

        public AnnuallyPeriodCollection(ForecastEntity parent) : base(parent) { }

        public AnnuallyPeriodCollection(Node node) : base(node) { }
    }
}
