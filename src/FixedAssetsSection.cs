/*
 * Defines a section for fixed, other fixed and financed assets that inherits sibling section
 * adding and conditional deletion from CustomizableAddableSection, so it can be deleted in some
 * cases.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Data.SqlClient;

namespace Dalrilia.Model
{
    public class FixedAssetsSection : CustomizableAddableSection
    {
        public override IEnumerable<NodeType> ValidRecordTypes
        {
            get
            {
                yield return NodeType.FixedAssetRecord;
                yield return NodeType.OtherFixedAssetRecord;
                yield return NodeType.FinancedAssetRecord;
            }
        }

        public FixedAssetsSection(ForecastEntity parent) : base(parent) { }
        public FixedAssetsSection(Node node) : base(node) { }
    }
}
