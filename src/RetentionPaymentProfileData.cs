/*
 * Fills this budget data for a currency and budget by passing the invoice values, the payment
 * profile and the balance opening to the calculator's payment-profile routine. The profile is the
 * single declared input.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class RetentionPaymentProfileData : Derivation
    {
        public RetentionPaymentProfile PaymentProfile => GetChild<RetentionPaymentProfile>();
        public override IEnumerable<ValueList> Inputs
        {
            get { yield return PaymentProfile; }
        }

        public RetentionPaymentProfileData(ForecastEntity parent) : base(parent)
        {
        }

        public RetentionPaymentProfileData(Node node) : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            // BudgetData must implement Dueable, or both casts throw before the calculator runs.
            Calculator.CalculatePaymentProfile(BudgetData[currency, budget], ((Dueable)BudgetData).Invoice[currency, budget], PaymentProfile, ((Dueable)BudgetData).Balance[currency, budget].Opening);
        }
    }
}
