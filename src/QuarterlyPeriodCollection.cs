/*
 * Period collection for quarterly periods, with a fixed quarterly Frequency.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class QuarterlyPeriodCollection : PeriodCollection<QuarterlyPeriod>
    {
        public override Frequency Frequency => Frequency.Quarterly;

        public QuarterlyPeriodCollection(ForecastEntity parent) : base(parent) { }
        public QuarterlyPeriodCollection(Node node) : base(node) { }
    }
}
