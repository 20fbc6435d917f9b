/*
 * Exposes the credit interest rate as this derivation's only input. Calculate has an empty body
 * and changes nothing.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class CalculateCreditInterest: Derivation
	{
		public InterestRate InterestRate => GetChild<CreditInterestRate>();

		public CalculateCreditInterest(ForecastEntity parent)
		: base(parent)
		{ }

		public CalculateCreditInterest(Node node)
		: base(node)
		{ }

		public override IEnumerable<ValueList> Inputs
		{
			get 
			{ 
				yield return InterestRate;
			}
		}

		public override void Calculate(Currency currency, Budget budget)
		{
		}
	}
}
