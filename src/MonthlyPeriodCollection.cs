/*
 * Period collection for monthly periods; its Frequency sets twelve-per-year style enumeration
 * through the base class.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class MonthlyPeriodCollection : PeriodCollection<MonthlyPeriod>
    {
        public override Frequency Frequency => Frequency.Monthly;

        public MonthlyPeriodCollection(ForecastEntity parent) : base(parent) { }

        public MonthlyPeriodCollection(Node node) : base(node) { }
    }
}
