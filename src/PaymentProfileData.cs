/*
 * Derivation with the child PaymentProfile as its only input; Calculator.CalculatePaymentProfile
 * fills each currency and budget from invoices and the opening balance.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class PaymentProfileData : Derivation
	{
		public PaymentProfile PaymentProfile { get { return this.GetChild<PaymentProfile>(); } }

		public override IEnumerable<ValueList> Inputs
		{
			get
			{
				yield return this.PaymentProfile;
			}
		}

		public PaymentProfileData(ForecastEntity parent)
			: base(parent)
		{

		}

		public PaymentProfileData(Node node)
			: base(node)
		{

		}

		public override void Calculate(Currency currency, Budget budget)
		{
            // BudgetData must be Dueable; any other type makes the casts throw
            // InvalidCastException.
            Calculator.CalculatePaymentProfile(BudgetData[currency, budget], ((Dueable)BudgetData).Invoice[currency, budget], PaymentProfile, ((Dueable)BudgetData).Balance[currency, budget].Opening);
		}
    }
}
