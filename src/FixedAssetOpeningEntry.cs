/*
 * Opening entry whose values live in the parent's AssetOriginalLessDepreciationOnSale list, so the
 * parent must be a Depreciable or the cast throws. Its label is a fixed string with no
 * localization lookup.
 */
using Dalrilia.DataAccessLayer;
using NodeType = Dalrilia.Common.NodeType;

namespace Dalrilia.Model
{
    public class FixedAssetOpeningEntry : OpeningEntry
    {
        public override ValueList ValueList
        {
            get { return ((Depreciable) ParentEntity).AssetOriginalLessDepreciationOnSale; }
        }
        public override string LocalizedLabel
        {
            get { return "Asset Opening Cost"; }
        }


        public FixedAssetOpeningEntry(ForecastEntity parent) : base(parent) { }
        public FixedAssetOpeningEntry(Node node) : base(node) { }
    }
}
