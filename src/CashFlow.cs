/*
 * A Report subtype with no members beyond the two base constructors.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class CashFlow : Report
    {
        public CashFlow(ForecastEntity parent) : base(parent) { }
        public CashFlow(Node node) : base(node) { }
    }
}
