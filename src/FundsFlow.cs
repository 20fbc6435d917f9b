/*
 * Another Report subtype that passes both constructor forms straight to Report.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class FundsFlow : Report
    {
        public FundsFlow(ForecastEntity parent) : base(parent) { }
        public FundsFlow(Node node) : base(node) { }
    }
}
