/*
 * Fixed percentage input that adds nothing beyond its base.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class FixedInterestRate : FixedPercentage
	{
		public FixedInterestRate(ForecastEntity parent)
			: base(parent)
		{ }

		public FixedInterestRate(Node node)
			: base(node)
		{ }
	}
}
