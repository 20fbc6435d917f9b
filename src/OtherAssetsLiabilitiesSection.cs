/*
 * Defines a fixed section for other assets and liabilities that cannot be deleted and inherits
 * folder and record adding from CustomizableSection.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Data.SqlClient;

namespace Dalrilia.Model
{
    public class OtherAssetsLiabilitiesSection : CustomizableSection
    {
        public override bool CanDelete { get { return false; } }

        /// <summary>
        /// Nine record types are accepted, including creditor and debtor entries, current and
        /// long-term working capital or finance entries, stock, and the two calculated loan types
        /// that LoansSection also accepts.
        /// </summary>
        public override IEnumerable<NodeType> ValidRecordTypes
        {
            get
            {
                yield return NodeType.OtherCreditorDebtorRecord;
                yield return NodeType.CurrentAssetLiabilityWorkingCapitalRecord;
                yield return NodeType.CurrentAssetLiabilityFinanceRecord;
                yield return NodeType.LongLiabilityWorkingCapitalRecord;
                yield return NodeType.LongLiabilityFinanceRecord;
                yield return NodeType.StockOnHandRecord;
                yield return NodeType.StockMadeRecord;
                yield return NodeType.CalculatedLoanTakenRecord;
                yield return NodeType.CalculatedLoanMadeRecord;
            }
        }

        public OtherAssetsLiabilitiesSection(Forecast parent) : base(parent) { }
        public OtherAssetsLiabilitiesSection(Node node) : base(node) { }


    }
}
