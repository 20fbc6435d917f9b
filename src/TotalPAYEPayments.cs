/*
 * A receivable-style line of net PAYE payments. Its default derivation follows the forecast's PAYE
 * payment method setting, and it uses payable invoice allocation. Invoice and Balance return the
 * record's payable invoices and payable balance, so the record must be a PAYERecord or the casts
 * throw.
 */
using System;

namespace Dalrilia.Model
{
    /// <summary>
    /// Net of receipts and payments of PAYE.
    /// </summary>
    [Serializable]
    public class TotalPAYEPayments : ReceivableBudgetData, Dueable
    {
        public override Common.NodeType SettingsDefaultDerivationType { get { return Forecast.Settings.PAYEPaymentMethod; } }
        public override Common.InvoicesAllocationMethod InvoicesAllocationMethod => Common.InvoicesAllocationMethod.Payable;

        public BudgetData Invoice => ((PAYERecord)Record).PayableInvoices;
        public BudgetData Balance => ((PAYERecord)Record).PayableBalance;

        public TotalPAYEPayments(ForecastEntity parent) : base(parent) { }
        public TotalPAYEPayments(Node node) : base(node) { }
    }
}
