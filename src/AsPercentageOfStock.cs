/*
 * Percentage of stock on hand, built on the balance-data percentage base with input sign 1.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class AsPercentageOfStock : AsPercentageOfBalanceData<StockOnHand>
	{
		protected override int InputSign => 1;

		public AsPercentageOfStock(ForecastEntity parent)
			: base(parent)
		{ }

		public AsPercentageOfStock(Node node)
			: base(node)
		{ }
	}
}
