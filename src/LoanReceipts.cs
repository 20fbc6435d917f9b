/*
 * Derived loan receipts, kept in cash actuals only and displayed with Display.All, unlike loan
 * payments.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class LoanReceipts : DerivedBudgetData
    {
        public override Common.ActualsMode ActualsMode => ActualsMode.Cash;
        public override Display Display => Display.All;

        public LoanReceipts(ForecastEntity parent) : base(parent)
        {
        }
        public LoanReceipts(Node node) : base(node)
        {
        }
    }
}
