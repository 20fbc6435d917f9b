/*
 * A fixed asset record that adds nothing to FixedAssetRecord; only its type sets it apart.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class OtherFixedAssetRecord : FixedAssetRecord
    {
        #region Constructors

        public OtherFixedAssetRecord(ForecastEntity parent) :
            base(parent) { }

        public OtherFixedAssetRecord(Node node) :
            base(node) { }

        #endregion
    }
}
