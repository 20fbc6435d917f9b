/*
 * Binds the sales side of a profit-and-loss record. PnLRecord's figures resolve to sales children,
 * so the shared calculation order runs over sales, receipts and trade debtors. Transfer is null,
 * so no transfer step runs and profit after transfer is just net sales. The Receivable members
 * reuse the invoices, receipts and debtor balance.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class IncomeRecord : PnLRecord, Receivable, ReceivableDerivable, ICanImportValuesFromClipboard
    {
        public override Display Display => Display.Balance;
        public override IEnumerable<Option> RecordOptions => new Option[0];
        public override BudgetData NetProfit => GetChild<NetSales>();
        public override BudgetData NetProfitAfterTransfer => NetProfit;
        /// <summary>
        /// Null here makes PnLRecord.Calculate skip CalculateNetProfitAfterTransfer.
        /// </summary>
        public override BudgetData Transfer => null;
        public override BudgetData TaxInvoiced => GetChild<TaxInvoicedSales>();
        public override BudgetData Gross => GetChild<GrossSales>();
        public override BudgetData GrossInvoices => GetChild<GrossSalesInvoicesGrouped>();
        public override BudgetData GrossCashFlow => GetChild<GrossReceiptsGrouped>();
        public override BudgetData NetCashFlow => GetChild<NetReceipts>();
        public override BudgetData DailyCashFlowReceipt => GetChild<DailyCashFlowReceipts>();
        public override BudgetData DailyCashFlowPayment => null;
        public override BudgetData TaxReceived => GetChild<TaxReceivedSales>();
        public override BudgetData TradeBalance => GetChild<TradeDebtorsGrouped>();

        public BudgetData ReceivableInvoices => GrossInvoices;
        public BudgetData Receipts => GrossCashFlow;
        public BudgetData ReceivableBalance => TradeBalance;

        internal override IEnumerable<SystemRecord> RelatedSystemRecords
        {
            get
            {
                // Income records relate only to the trade debtors system record; cost records
                // point at trade creditors instead.
                yield return Forecast.TradeDebtorsRecord;
            }
        }

        public IncomeRecord(ForecastEntity parent) : base(parent) { }
        public IncomeRecord(Node node) : base(node) { }

        public BudgetData RecordListData => NetProfit;
    }
}
