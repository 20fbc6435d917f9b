/*
 * Forecast input data that refuses direct value entry; its decimal places follow the forecast's
 * price-and-unit setting, which is read each time it is requested.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class HotLinkUnitSourceData : ForecastInputData
    {
        public override int DecimalPlaces
        {
            get
            {
                return Forecast.Settings.PriceAndUnitDecimalPlaces;
            }
        }

        public override bool AllowValueEntry => false;
        public HotLinkUnitSourceData(ForecastEntity parent)
            : base(parent)
        {
        }

        public HotLinkUnitSourceData(Node node)
            : base(node)
        {
        }
    }
}
