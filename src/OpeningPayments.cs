/*
 * Opening payments on a payable record, kept in financial actuals and defaulting to formula data.
 * Its Record must implement Payable, whose invoices and balance it exposes, and it allocates
 * invoices using the creditor allocation setting.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class OpeningPayments : ReceivableBudgetData, Dueable
    {
        public override ActualsMode ActualsMode => ActualsMode.FinancialOnly;

        public override Display Display => Display.Payment;

        public BudgetData Invoice => ((Payable)Record).PayableInvoices;
        
        public BudgetData Balance => ((Payable)Record).PayableBalance;

        public override NodeType SettingsDefaultDerivationType => NodeType.FormulaData;

        public override InvoicesAllocationMethod InvoicesAllocationMethod => Forecast.Settings.CreditorInvoicesAllocationMethod;

        public override System.Collections.Generic.IEnumerable<NodeType> ValidDerivationTypes => new NodeType[]
        {
            NodeType.FormulaData,
            NodeType.OpeningTransactionAmount,
            NodeType.ResidualValue,
        };

        public OpeningPayments(ForecastEntity parent) : base(parent)
        {
        }
        public OpeningPayments(Node node) : base(node)
        {
        }
        public void ForceRecalcOfOpeningPayments()
        {
            // Clears this data and the record's invoices and balance before the forced
            // recalculation, so none of the three keeps results from an earlier calculation.
            Reset();
            ((Payable)Record).PayableInvoices.Reset();
            ((Payable)Record).PayableBalance.Reset();
            Calculate(true);
        }
    }
}
