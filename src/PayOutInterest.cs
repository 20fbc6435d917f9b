/*
 * Derived interest payout, displayed as a payment and never part of a consolidation, since
 * IsConsolidation always returns false.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class PayOutInterest : DerivedBudgetData
    {
        public override Display Display => Display.Payment;
        public override bool IsConsolidation => false;

        public PayOutInterest(ForecastEntity parent) : base(parent)
        {
        }
        public PayOutInterest(Node node) : base(node)
        {
        }
    }
}
