/*
 * Forecast input data that refuses direct value entry and always uses two decimal places, unlike
 * HotLinkUnitSourceData, which follows a setting.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class HotLinkSourceData : ForecastInputData
    {
        public override bool AllowValueEntry => false;

        public override int DecimalPlaces => 2;

        public HotLinkSourceData(ForecastEntity parent)
            : base(parent)
        {
        }

        public HotLinkSourceData(Node node)
            : base(node)
        {
        }
    }
}
