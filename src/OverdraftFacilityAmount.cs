/*
 * Amount input that the overdraft derivation exposes as FacilityAmount.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class OverdraftFacilityAmount: Amount
	{
		public OverdraftFacilityAmount(ForecastEntity parent)
			: base(parent)
		{ }

		public OverdraftFacilityAmount(Node node)
			: base(node)
		{ }
	}
}
