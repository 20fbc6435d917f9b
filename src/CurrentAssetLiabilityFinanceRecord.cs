/*
 * A concrete current asset or liability record that adds only constructors and inherits all
 * display and calculation.
 */
namespace Dalrilia.Model
{
    public class CurrentAssetLiabilityFinanceRecord : CurrentAssetLiabilityRecord
    {
        public CurrentAssetLiabilityFinanceRecord(ForecastEntity parent) : base(parent) { }
        public CurrentAssetLiabilityFinanceRecord(Node node) : base(node) { }
    }

}
