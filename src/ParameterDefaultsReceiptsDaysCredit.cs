/*
 * Days series whose default value is the region's default receipts days credit, read from the
 * forecast settings on each access.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class ParameterDefaultsReceiptsDaysCredit : Days
	{
		public override decimal DefaultValue { get { return this.Forecast.Settings.Region.DefaultReceiptsDaysCredit; } }

		public ParameterDefaultsReceiptsDaysCredit(ForecastEntity parent)
			: base(parent)
		{

		}

		public ParameterDefaultsReceiptsDaysCredit(Node node)
			: base(node)
		{

		}
	}
}
