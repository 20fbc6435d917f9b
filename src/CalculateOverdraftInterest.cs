/*
 * Groups the overdraft interest rate, the penalty interest rate and the facility amount as inputs,
 * in that order, with the result displayed first. Calculate has an empty body, and the
 * trade-debtors derivation reads FacilityAmount from here.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class CalculateOverdraftInterest : Derivation
	{
		public override bool DisplayResultFirst => true;
		public InterestRate InterestRate => GetChild<OverdraftInterestRate>();
		public InputData PenaltyInterestRate => GetChild<OverdraftPenaltyInterestRate>();
		public InputData FacilityAmount => GetChild<OverdraftFacilityAmount>();


		public override IEnumerable<ValueList> Inputs
		{
			get
			{
				yield return InterestRate;
				yield return PenaltyInterestRate;
				yield return FacilityAmount;
			}
		}

		public CalculateOverdraftInterest(ForecastEntity parent)
		: base(parent)
		{ }

		public CalculateOverdraftInterest(Node node)
		: base(node)
		{ }

		public override void Calculate(Currency currency, Budget budget)
		{
		}
	}
}
