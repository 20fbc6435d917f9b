using Dalrilia.Common;

namespace Dalrilia.Model
{
    /// <summary>
    /// Receipts counterpart of OpeningPayments; it also casts the record to Payable and uses the
    /// creditor allocation setting.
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

        public override InvoicesAllocationMethod InvoicesAllocationMethod => Forecast.Settings.CreditorInvoicesAllocationMethod;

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
