using Dalrilia.Common;

namespace Dalrilia.Model
{
    /// <summary>
    /// Receipts counterpart of OpeningPayments; like it, it reads the record's Payable pair (for
    /// the debtors record, the zeroed opening balance), but uses the debtor allocation setting.
    /// </summary>
    public class OpeningReceipts : ReceivableBudgetData, Dueable
    {
        public override ActualsMode ActualsMode => ActualsMode.FinancialOnly;

        public override System.Collections.Generic.IEnumerable<NodeType> ValidDerivationTypes => new NodeType[]
        {
            NodeType.FormulaData,
            NodeType.OpeningTransactionAmount,
            NodeType.ResidualValue,
        };

        public BudgetData Invoice => ((Payable)Record).PayableInvoices;
        
        public BudgetData Balance => ((Payable)Record).PayableBalance;

        public override NodeType SettingsDefaultDerivationType => NodeType.FormulaData;

        public override InvoicesAllocationMethod InvoicesAllocationMethod => Forecast.Settings.DebtorInvoicesAllocationMethod;

        public OpeningReceipts(ForecastEntity parent) : base(parent)
        {
        }
        public OpeningReceipts(Node node) : base(node)
        {
        }
        /// <summary>
        /// Same reset order as for payments: this line, then invoices and balance, then calculate.
        /// </summary>
        public void ForceRecalcOfOpeningReceipts()
        {
            Reset();
            ((Payable)Record).PayableInvoices.Reset();
            ((Payable)Record).PayableBalance.Reset();
            Calculate(true);
        }
    }
}
