/*
 * Income record whose invoices are kept separately. Its figures map to separately invoiced sales
 * children, and the trade debtors opening entry is its only option. The debtor balance comes from
 * Calculator.CalculateDebtors instead of the default due balance.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class SeparatelyInvoicedIncomeRecord : SeparatelyInvoicedPnLRecord, Receivable, ReceivableDerivable
    {
        public override IEnumerable<Option> RecordOptions
            => new Option[]
            {
                GetChild<TradeDebtorsOpeningEntry>()
            };
        public override Display Display => Display.Balance;
        public override BudgetData NetProfit => GetChild<NetSales>();
        public override BudgetData NetProfitAfterTransfer => NetProfit;
        public override BudgetData Transfer => null;
        /// <summary>
        /// Same as the base default: net sales are the taxable amount.
        /// </summary>
        public override BudgetData Taxable => NetProfit;
        public override BudgetData TaxInvoiced => GetChild<TaxInvoicedSales>();
        public override BudgetData NetCashFlow => GetChild<NetReceipts>();
        public override BudgetData TaxReceived => GetChild<TaxReceivedSales>();
        /// <summary>
        /// Gross sales is a separate child from the invoices, so PnLRecord's gross-up of net sales
        /// by the tax rate applies when a rate is set and GetChild returns distinct instances.
        /// </summary>
        public override BudgetData Gross => GetChild<GrossSales>();
        public override BudgetData GrossInvoices => GetChild<GrossSalesInvoices>();
        public override BudgetData GrossCashFlow => GetChild<GrossReceipts>();
        public override BudgetData DailyCashFlowReceipt => GetChild<DailyCashFlowReceipts>();
        public override BudgetData DailyCashFlowPayment => null;
        public override BudgetData TradeBalance => GetChild<TradeDebtorsSeparateInvoice>();

        public BudgetData ReceivableInvoices => GrossInvoices;
        public BudgetData Receipts => GrossCashFlow;
        public BudgetData ReceivableBalance => TradeBalance;

        public SeparatelyInvoicedIncomeRecord(ForecastEntity parent) : base(parent) { }
        public SeparatelyInvoicedIncomeRecord(Node node) : base(node) { }

        protected override void CalculateTradeBalance(Currency currency, Budget budget) => Calculator.CalculateDebtors(this, currency, budget);
    }
}
