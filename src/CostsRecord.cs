/*
 * Binds the cost side of a profit-and-loss record. Each abstract figure from PnLRecord resolves to
 * a cost-specific child BudgetData, so the shared PnLRecord.Calculate order runs over cost
 * children. The receipt-side daily cash flow is null, and the record relates to the trade
 * creditors system record. The Payable members re-expose the invoices and the balance under the
 * names that interface expects.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class CostsRecord : PnLRecord, Payable, ReceivableDerivable, ICanImportValuesFromClipboard
    {
        public override IEnumerable<Option> RecordOptions => new Option[0];
        public override Display Display => Display.NegativeBalance;
        /// <summary>
        /// Replaces the base list: the null receipt spread is left out, and net costs after
        /// transfer to stock is shown instead.
        /// </summary>
        public override IEnumerable<BudgetData> MoreDisplayedBudgetData =>
            new BudgetData[]
            {
                NetProfit,
                TaxInvoiced,
                GrossInvoices,
                GrossCashFlow,
                TaxReceived,
                NetCashFlow,
                TradeBalance,
                NetProfitAfterTransfer,
                DailyCashFlowPayment
            };
        public override BudgetData NetProfit => GetChild<NetCosts>();
        public override BudgetData NetProfitAfterTransfer => GetChild<NetCostsLessTransferToStock>();
        /// <summary>
        /// A non-null Transfer makes PnLRecord.Calculate go on to CalculateNetProfitAfterTransfer,
        /// which subtracts stock transfers from net costs.
        /// </summary>
        public override BudgetData Transfer => GetChild<TransferToStock>();
        public override BudgetData TaxInvoiced => GetChild<TaxInvoicedCosts>();
        /// <summary>
        /// Gross is the invoices figure itself; when GetChild yields the same instance,
        /// CalculateGrossProfit skips its gross-up step.
        /// </summary>
        public override BudgetData Gross => GrossInvoices;
        public override BudgetData GrossInvoices => GetChild<GrossCostsInvoicesGrouped>();
        public override BudgetData GrossCashFlow => GetChild<GrossPaymentsGrouped>();
        public override BudgetData DailyCashFlowReceipt => null;
        public override BudgetData DailyCashFlowPayment => GetChild<DailyCashFlowPayments>();
        public override BudgetData NetCashFlow => GetChild<NetPayments>();
        public override BudgetData TaxReceived => GetChild<TaxPaidCosts>();
        public override BudgetData TradeBalance => GetChild<TradeCreditorsGrouped>();

        public BudgetData PayableInvoices => GrossInvoices;
        public BudgetData PayableBalance => TradeBalance;

        internal override IEnumerable<SystemRecord> RelatedSystemRecords
        {
            get
            {
                yield return Forecast.TradeCreditorsRecord;
            }
        }

        public BudgetData RecordListData => NetProfit;

        public CostsRecord(ForecastEntity parent) : base(parent) { }
        public CostsRecord(Node node) : base(node) { }
    }
}
