/*
 * Derived transfer in and out data with financial and cash actuals; otherwise as
 * DerivedBudgetData.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class RETransferInOut : DerivedBudgetData
    {
        public override ActualsMode ActualsMode => ActualsMode.FinancialAndCash;

        public RETransferInOut(ForecastEntity parent) : base(parent)
        {
        }
        public RETransferInOut(Node node) : base(node)
        {
        }
    }
}
