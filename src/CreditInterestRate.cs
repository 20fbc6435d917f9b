/*
 * Interest rate input used as the credit interest derivation's rate child.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class CreditInterestRate : InterestRate
	{
		public CreditInterestRate(ForecastEntity parent)
			: base(parent)
		{ }

		public CreditInterestRate(Node node)
			: base(node)
		{ }
	}
}
