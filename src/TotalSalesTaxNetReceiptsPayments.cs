/*
 * A receivable-style line of net sales tax receipts and payments with gross actuals. Its default
 * derivation comes from the region's default sales tax payment, and it uses payable allocation.
 * Invoice and Balance return the record's receivable invoices and receivable balance, so the
 * record must be a SalesTaxRecord or the casts throw.
 */
using System;

namespace Dalrilia.Model
{
    [Serializable]
    public class TotalSalesTaxNetReceiptsPayments : ReceivableBudgetData, Dueable
    {
        public override Common.ActualsMode ActualsMode { get { return Common.ActualsMode.Gross; } }
        public override Common.NodeType SettingsDefaultDerivationType { get { return Forecast.Settings.Region.DefaultSalesTaxPayment; } }
        public override Common.InvoicesAllocationMethod InvoicesAllocationMethod => Common.InvoicesAllocationMethod.Payable;
        public BudgetData Invoice => ((SalesTaxRecord)Record).ReceivableInvoices;
        public BudgetData Balance => ((SalesTaxRecord)Record).ReceivableBalance;

        public TotalSalesTaxNetReceiptsPayments(ForecastEntity parent) : base(parent) { }
        public TotalSalesTaxNetReceiptsPayments(Node node) : base(node) { }
    }
}
