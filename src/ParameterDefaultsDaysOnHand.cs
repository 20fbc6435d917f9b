/*
 * Days series whose default is the region's default stock-on-hand days, read from the forecast
 * settings on each access.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class ParameterDefaultsDaysOnHand : Days
	{
		public override decimal DefaultValue { get { return this.Forecast.Settings.Region.DefaultStockOnHandDays; } }

		public ParameterDefaultsDaysOnHand(ForecastEntity parent)
			: base(parent)
		{

		}

		public ParameterDefaultsDaysOnHand(Node node)
			: base(node)
		{

		}
	}
}
