/*
 * Derived loan payments, kept in cash actuals only and displayed as payments; otherwise it behaves
 * as DerivedBudgetData.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class LoanPayments : DerivedBudgetData
    {
        public override Common.ActualsMode ActualsMode => ActualsMode.Cash;
        public override Display Display => Display.Payment;

        public LoanPayments(ForecastEntity parent) : base(parent)
        {
        }
        public LoanPayments(Node node) : base(node)
        {
        }
    }
}
