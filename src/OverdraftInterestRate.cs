using Dalrilia.Common;

namespace Dalrilia.Model
{
	/// <summary>
	/// Interest rate input exposed as the overdraft derivation's InterestRate.
	/// </summary>
	public class OverdraftInterestRate : InterestRate
	{
		public OverdraftInterestRate(ForecastEntity parent)
			: base(parent)
		{ }

		public OverdraftInterestRate(Node node)
			: base(node)
		{ }
	}
}
