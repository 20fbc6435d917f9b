using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Data.SqlClient;

namespace Dalrilia.Model
{
    /// <summary>
    /// Fixed section that cannot be deleted and accepts stock, debtor, creditor, VAT, prepayment,
    /// other asset, other liability and loan records. The loan types are also accepted by the loans
    /// section.
    /// </summary>
    public class OtherAssetsLiabilitiesSection : CustomizableSection
    {
        public override bool CanDelete { get { return false; } }

        public override IEnumerable<NodeType> ValidRecordTypes
        {
            get
            {
                yield return NodeType.Record_Stock;
                yield return NodeType.Record_TradeDebtors;
                yield return NodeType.Record_TradeCreditors;
                yield return NodeType.Record_VATVAT;
                yield return NodeType.Record_Prepayments;
                yield return NodeType.Record_OtherAssets;
                yield return NodeType.Record_OtherLiabilities;
                yield return NodeType.Record_LoanMade;
                yield return NodeType.Record_LoanReceived;
            }
        }

        public OtherAssetsLiabilitiesSection(Forecast parent) : base(parent) { }
        public OtherAssetsLiabilitiesSection(Node node) : base(node) { }


    }
}
