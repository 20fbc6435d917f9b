/*
 * A concrete current asset or liability record with only constructors; all its behaviour comes
 * from CurrentAssetLiabilityRecord.
 */
namespace Dalrilia.Model
{
    public class CurrentAssetLiabilityWorkingCapitalRecord : CurrentAssetLiabilityRecord
    {
        public CurrentAssetLiabilityWorkingCapitalRecord(ForecastEntity parent) : base(parent) { }
        public CurrentAssetLiabilityWorkingCapitalRecord(Node node) : base(node) { }
    }

}
