using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	/// <summary>
	/// Interest rate input exposed as the overdraft derivation's PenaltyInterestRate child.
	/// </summary>
	public class OverdraftPenaltyInterestRate : InterestRate
	{
		public OverdraftPenaltyInterestRate(ForecastEntity parent)
			: base(parent)
		{ }

		public OverdraftPenaltyInterestRate(Node node)
			: base(node)
		{ }
	}
}
