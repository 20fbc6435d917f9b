/*
 * Days series whose default value is the region's default payments days credit, read from the
 * forecast settings on each access.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class ParameterDefaultsPaymentsDaysCredit : Days
	{
		public override decimal DefaultValue { get { return this.Forecast.Settings.Region.DefaultPaymentsDaysCredit; } }

		public ParameterDefaultsPaymentsDaysCredit(ForecastEntity parent)
			: base(parent)
		{

		}

		public ParameterDefaultsPaymentsDaysCredit(Node node)
			: base(node)
		{

		}
	}
}
