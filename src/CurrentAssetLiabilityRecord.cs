/*
 * Shows current assets and liabilities on both the profit and loss and the balance sheet, listing
 * capital in, capital out and the balance. The longer view adds the balance's asset and liability
 * parts and both daily cash flows. Calculation is inherited unchanged from AssetLiabilityRecord.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public abstract class CurrentAssetLiabilityRecord : AssetLiabilityRecord
    {
        public override Display Display { get { return Display.PnLAndBalanceSheet; } }

        public override IEnumerable<BudgetData> DisplayedBudgetData
        { 
            get
            {
                return new BudgetData[] { CapitalIn, CapitalOut, Asset };
            }
        }

        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                return new BudgetData[] { CapitalIn, CapitalOut, Asset, Asset.GetChild<Asset>(), Asset.GetChild<Liability>(), DailyCashFlowPayment, DailyCashFlowReceipt };
            }
        }

        public override BudgetData DailyCashFlowPayment { get { return GetChild<DailyCashFlowPayments>(); } }
        public override BudgetData DailyCashFlowReceipt { get { return GetChild<DailyCashFlowReceipts>(); } }

        public CurrentAssetLiabilityRecord(ForecastEntity parent) : base(parent) { }
        public CurrentAssetLiabilityRecord(Node node) : base(node) { }
    }
}
