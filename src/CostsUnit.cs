/*
 * A SalesUnit whose decimal places follow the forecast's price-and-unit setting; the setting is
 * read on each access, so a change applies at once.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class CostsUnit : SalesUnit
    {
        public override int DecimalPlaces
        {
            get
            {
                return Forecast.Settings.PriceAndUnitDecimalPlaces;
            }
        }

        public CostsUnit(ForecastEntity parent)
            : base(parent)
        {
        }

        public CostsUnit(Node node)
            : base(node)
        {
        }
    }
}
