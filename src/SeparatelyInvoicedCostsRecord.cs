/*
 * Cost-side form of a separately invoiced profit-and-loss record. It maps the general profit, tax
 * and cash-flow slots to cost series such as net costs, tax on invoiced costs, gross payments and
 * trade creditors. Its payable view uses gross invoices as the invoiced amount and trade creditors
 * as the balance. Its one record option is the trade creditors opening entry.
 */
using Dalrilia.Common;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Dalrilia.Model
{
    public class SeparatelyInvoicedCostsRecord : SeparatelyInvoicedPnLRecord, Payable, ReceivableDerivable
    {
        public override Display Display { get { return Display.Cashflow; } }
        public override IEnumerable<Option> RecordOptions
        {
            get
            {
                return new Option[] { GetChild<TradeCreditorsOpeningEntry>() };
            }
        }

        #region ProfitAndLoss

        public override BudgetData NetProfit { get { return GetChild<NetCosts>(); } }
        public override BudgetData NetProfitAfterTransfer { get { return GetChild<NetCostsLessTransferToStock>(); } }
        public override BudgetData Transfer { get { return GetChild<TransferToStock>(); } }

        #endregion
        #region Tax

        /// <summary>
        /// Tax is worked out on net costs, before any transfer to stock.
        /// </summary>
        public override BudgetData Taxable { get { return NetProfit; } }
        public override BudgetData TaxInvoiced { get { return GetChild<TaxInvoicedCosts>(); } }

        #endregion
        #region CashFlow

        public override BudgetData NetCashFlow { get { return GetChild<NetPayments>(); } }
        public override BudgetData TaxReceived { get { return GetChild<TaxPaidCosts>(); } }
        /// <summary>
        /// Gross and GrossInvoices return the same series.
        /// </summary>
        public override BudgetData Gross { get { return GrossInvoices; } }
        public override BudgetData GrossInvoices { get { return GetChild<GrossCostsInvoices>(); } }
        public override BudgetData GrossCashFlow { get { return GetChild<GrossPayments>(); } }
        /// <summary>
        /// This record has only a payment daily cash flow, so callers reading the receipt slot get
        /// null.
        /// </summary>
        public override BudgetData DailyCashFlowReceipt { get { return null; } }
        public override BudgetData DailyCashFlowPayment { get { return GetChild<DailyCashFlowPayments>(); } }
        public override BudgetData TradeBalance { get { return GetChild<TradeCreditors>(); } }
        #endregion

        #region Payable Members

        public BudgetData PayableInvoices { get { return GrossInvoices; } }

        public BudgetData PayableBalance { get { return TradeBalance; } }

        #endregion

        public SeparatelyInvoicedCostsRecord(ForecastEntity parent) : base(parent) { }
        public SeparatelyInvoicedCostsRecord(Node node) : base(node) { }
    }
}
