/*
 * Binds the income side of an accrued or prepaid profit and loss record to its child series: net
 * sales, invoices, tax, receipts and a trade debtors balance. Sales have no transfer to stock, so
 * Transfer is null and NetProfitAfterTransfer returns NetProfit unchanged. They also have no
 * payments, so DailyCashFlowPayment is null. The receivable properties are aliases for the series
 * the base class uses, and the trade balance is worked out as a debtors balance.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class AccruedPrepaidIncomeRecord : AccruedPrepaidPnLRecord, Receivable, ReceivableDerivable
    {
        public override Display Display { get { return Display.PnLAndBalanceSheet; } }

        public override OpeningEntry TradeBalanceOpeningEntry { get { return GetChild<TradeDebtorsOpeningEntry>(); } }
        public override BudgetData NetProfit { get { return GetChild<NetSales>(); } }
        public override BudgetData NetProfitAfterTransfer { get { return NetProfit; } }
        public override BudgetData Transfer { get { return null; } }
        public override BudgetData NetInvoices { get { return GetChild<NetSalesInvoices>(); } }
        public override BudgetData AccruedPrepaidProfit { get { return GetChild<AccruedPrepaidIncome>(); } }
        public override BudgetData TaxInvoiced { get { return GetChild<TaxInvoicedSales>(); } }
        public override BudgetData Gross { get { return GetChild<GrossSales>(); } }
        public override BudgetData GrossInvoices { get { return GetChild<GrossSalesInvoices>(); } }
        public override BudgetData GrossCashFlow { get { return GetChild<GrossReceipts>(); } }
        public override BudgetData DailyCashFlowReceipt { get { return GetChild<DailyCashFlowReceipts>(); } }
        public override BudgetData DailyCashFlowPayment { get { return null; } }
        public override BudgetData NetCashFlow { get { return GetChild<NetReceipts>(); } }
        public override BudgetData TaxReceived { get { return GetChild<TaxReceivedSales>(); } }
        public override BudgetData TradeBalance { get { return GetChild<TradeDebtorsSeparateInvoice>(); } }

        /// <summary>
        /// ReceivableInvoices, Receipts and ReceivableBalance are aliases for GrossInvoices,
        /// GrossCashFlow and TradeBalance, so receivable code reads the same series as the base
        /// class.
        /// </summary>
        public BudgetData ReceivableInvoices { get { return GrossInvoices; } }
        public BudgetData Receipts { get { return GrossCashFlow; } }
        public BudgetData ReceivableBalance { get { return TradeBalance; } }

        public AccruedPrepaidIncomeRecord(ForecastEntity parent) : base(parent) { }
        public AccruedPrepaidIncomeRecord(Node node) : base(node) { }

        /// <summary>
        /// Overridden so that this record's trade balance is computed as a debtors balance by
        /// Calculator.CalculateDebtors.
        /// </summary>
        protected override void CalculateTradeBalance(Currency currency, Budget budget)
        {
            Calculator.CalculateDebtors(this, currency, budget);
        }
    }
}
