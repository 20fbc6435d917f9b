/*
 * Percentage of stock additions, with input sign -1, which flips the sign of the summed additions.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class AsPercentageOfStockPurchase : AsPercentageOfData<AddToStock>
	{
		protected override int InputSign => -1;

		public AsPercentageOfStockPurchase(ForecastEntity parent)
			: base(parent)
		{ }

		public AsPercentageOfStockPurchase(Node node)
			: base(node)
		{ }
	}
}
