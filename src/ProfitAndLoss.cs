/*
 * A Report subtype; both constructors simply forward their argument to Report.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class ProfitAndLoss : Report
    {
        public ProfitAndLoss(ForecastEntity parent) : base(parent){}
        public ProfitAndLoss(Node node) : base(node){}
    }
}
