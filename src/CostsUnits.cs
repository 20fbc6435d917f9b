/*
 * Sales units whose decimal places follow the forecast's price-and-unit decimal places setting
 * instead of what SalesUnits would give.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public class CostsUnits : SalesUnits
	{
		public override int DecimalPlaces { get { return Forecast.Settings.PriceAndUnitDecimalPlaces; } }

		#region Contructors

		public CostsUnits(ForecastEntity parent) :
			base(parent) { }

		public CostsUnits(Node node) :
			base(node) { }

		#endregion

	}
}
