/*
 * Binds the cost side of an accrued or prepaid profit and loss record to its child series. Shared
 * code in the base class reads net costs, invoices, tax, payments and the trade creditors balance
 * through the same overridden properties that an income record supplies. Gross costs come from the
 * gross invoices series. The cost side has no receipts, so DailyCashFlowReceipt is null and
 * callers must allow for that.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class AccruedPrepaidCostsRecord : AccruedPrepaidPnLRecord, Payable, ReceivableDerivable
    {
        public override Display Display { get { return Display.PnLAndBalanceSheet; } }

        public override OpeningEntry TradeBalanceOpeningEntry { get { return GetChild<TradeCreditorsOpeningEntry>(); } }
        public override BudgetData NetProfit { get { return GetChild<NetCosts>(); } }
        public override BudgetData NetProfitAfterTransfer { get { return GetChild<NetCostsLessTransferToStock>(); } }
        public override BudgetData Transfer { get { return GetChild<TransferToStock>(); } }
        public override BudgetData NetInvoices { get { return GetChild<NetCostsInvoices>(); } }
        public override BudgetData AccruedPrepaidProfit { get { return GetChild<AccruedPrepaidCosts>(); } }
        public override BudgetData TaxInvoiced { get { return GetChild<TaxInvoicedCosts>(); } }
        public override BudgetData Gross { get { return GrossInvoices; } }
        public override BudgetData GrossInvoices { get { return GetChild<GrossCostsInvoices>(); } }
        public override BudgetData GrossCashFlow { get { return GetChild<GrossPayments>(); } }
        public override BudgetData DailyCashFlowReceipt { get { return null; } }
        public override BudgetData DailyCashFlowPayment { get { return GetChild<DailyCashFlowPayments>(); } }
        public override BudgetData NetCashFlow { get { return GetChild<NetPayments>(); } }
        public override BudgetData TaxReceived { get { return GetChild<TaxPaidCosts>(); } }
        public override BudgetData TradeBalance { get { return GetChild<TradeCreditors>(); } }
        /// <summary>
        /// PayableInvoices and PayableBalance are aliases for GrossInvoices and TradeBalance, so
        /// payable-based code and the base class read the same child series.
        /// </summary>
        public BudgetData PayableInvoices { get { return GrossInvoices; } }
        public BudgetData PayableBalance { get { return TradeBalance; } }

        public AccruedPrepaidCostsRecord(ForecastEntity parent) : base(parent) { }
        public AccruedPrepaidCostsRecord(Node node) : base(node) { }
    }
}
