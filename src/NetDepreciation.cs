/*
 * Derived net depreciation, a balance kept in financial and cash actuals, displayed as a payment
 * and given a start index of minus one.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class NetDepreciation : DerivedBudgetData
    {
        public override ActualsMode ActualsMode => ActualsMode.FinancialAndCash;
        public override bool IsBalance => true;
        public override Display Display => Display.Payment;
        public override int StartIndex => -1;

        public NetDepreciation(ForecastEntity parent) : base(parent)
        {
        }
        public NetDepreciation(Node node) : base(node)
        {
        }
        public override void SetActualFromDialog(Currency currency, int index, decimal value, bool calculate = false)
        {
            // Depreciation is held as a negative figure, so a positive entry of 250 is stored as
            // -250. Zero and negative entries pass through unchanged.
            if (value > decimal.Zero) value *= decimal.MinusOne;
            base.SetActualFromDialog(currency, index, value, calculate);
        }
    }
}
