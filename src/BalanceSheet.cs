/*
 * A Report subtype that adds only the two base constructors.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class BalanceSheet : Report
    {
        public BalanceSheet(ForecastEntity parent) : base(parent) { }
        public BalanceSheet(Node node) : base(node) { }
    }
}
