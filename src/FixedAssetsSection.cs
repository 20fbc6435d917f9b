using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Data.SqlClient;

namespace Dalrilia.Model
{
    /// <summary>
    /// Addable section for fixed asset records that also accepts other asset, other liability and
    /// lease records.
    /// </summary>
    public class FixedAssetsSection : CustomizableAddableSection
    {
        public override IEnumerable<NodeType> ValidRecordTypes
        {
            get
            {
                yield return NodeType.Record_NonDepreciableFixedAsset;
                yield return NodeType.Record_DepreciableFixedAsset;
                yield return NodeType.Record_OtherAssets;
                yield return NodeType.Record_OtherLiabilities;
                yield return NodeType.Record_Lease;
            }
        }

        public FixedAssetsSection(ForecastEntity parent) : base(parent) { }
        public FixedAssetsSection(Node node) : base(node) { }
    }
}
