/*
 * Pairs each cost or payment budget-data type with its sales or receipt counterpart. The cost
 * classes inherit all behaviour from the sales classes and override only the display, and for
 * NetCosts also the actuals mode and unit derivation. The payment and receipt classes share
 * ReceivableBudgetData and differ in which forecast settings and which side of the record they
 * read. Invoice and Balance cast the owning record to Payable or Receivable on every read, so
 * these data work only on records of that kind. Every class keeps two constructors, one from a
 * parent entity and one from a stored node, and passes both straight to the base.
 */
using Dalrilia.Common;

using NodeType = Dalrilia.Common.NodeType;

namespace Dalrilia.Model
{
    public class NetCosts : NetSales
    {
        /// <summary>
        /// Cost twin of NetSales: same logic, but shown as a non-postable credit and driven by the
        /// cost unit derivation.
        /// </summary>
        public override Display Display { get { return Display.NonPostableCredit; } }
        /// <summary>
        /// Overrides the inherited actuals mode. GrossPayments and GrossReceipts use
        /// ReceiptsAndPayments instead.
        /// </summary>
        public override ActualsMode ActualsMode { get { return ActualsMode.ActualsReconciled; } }
        /// <summary>
        /// Returning CostsUnits here is what points the inherited NetSales unit logic at cost
        /// units.
        /// </summary>
        protected override NodeType UnitDerivationType { get { return NodeType.CostsUnits; } }

        public NetCosts(ForecastEntity parent) : base(parent) { }
        public NetCosts(Node node) : base(node) { }
    }

    /// <summary>
    /// Only the display changes; values come from NetSalesInvoices unchanged, and the two gross
    /// cost invoice classes below work the same way.
    /// </summary>
    public class NetCostsInvoices : NetSalesInvoices
    {
        public override Display Display { get { return Display.NonPostableCredit; } }

        public NetCostsInvoices(ForecastEntity parent) : base(parent) { }
        public NetCostsInvoices(Node node) : base(node) { }
    }
    public class GrossCostsInvoices : GrossSalesInvoices
    {
        public override Display Display { get { return Display.NonPostableCredit; } }

        public GrossCostsInvoices(ForecastEntity parent) : base(parent) { }
        public GrossCostsInvoices(Node node) : base(node) { }
    }
    public class GrossCostsInvoicesGrouped : GrossSalesInvoicesGrouped
    {
        public override Display Display { get { return Display.NonPostableCredit; } }

        public GrossCostsInvoicesGrouped(ForecastEntity parent) : base(parent) { }
        public GrossCostsInvoicesGrouped(Node node) : base(node) { }
    }
    /// <summary>
    /// Payments follow the creditor settings and read the payable's invoices and balance. Returns 0
    /// as the default type when there is no forecast.
    /// </summary>
    public class GrossPayments : ReceivableBudgetData , Dueable
    {
        public override Display Display { get { return Display.NonPostableCredit; } }
        public override ActualsMode ActualsMode { get { return ActualsMode.ReceiptsAndPayments; } }
        /// <summary>
        /// Only this getter checks Forecast for null. InvoicesAllocationMethod on the next line and
        /// the settings getters in the sibling classes dereference Forecast directly and require
        /// one.
        /// </summary>
        public override NodeType SettingsDefaultDerivationType { get { return Forecast == null ? 0 : Forecast.Settings.DefaultPaymentsMethod; } }
        public override InvoicesAllocationMethod InvoicesAllocationMethod { get { return Forecast.Settings.CreditorInvoicesAllocationMethod; } }

        /// <summary>
        /// The cast runs on each read, and a record that is not a Payable throws
        /// InvalidCastException. Invoice and Balance both come from the record this data belongs
        /// to.
        /// </summary>
        public BudgetData Invoice { get { return ((Payable)Record).PayableInvoices; } }
        public BudgetData Balance { get { return ((Payable)Record).PayableBalance; } }

        public GrossPayments(ForecastEntity parent) : base(parent) { }
        public GrossPayments(Node node) : base(node) { }
    }

    /// <summary>
    /// Unlike GrossPayments, this class keeps the inherited actuals mode and reads
    /// Forecast.Settings without a null check.
    /// </summary>
    public class GrossPaymentsGrouped : ReceivableBudgetData, Dueable
    {
        public override Display Display { get { return Display.NonPostableCredit; } }
        public override NodeType SettingsDefaultDerivationType { get { return Forecast.Settings.DefaultPaymentsMethod; } }
        public override InvoicesAllocationMethod InvoicesAllocationMethod { get { return Forecast.Settings.CreditorInvoicesAllocationMethod; } }

        public override bool AllowValueEntry
        {
            get
            {
                // Stock components purchased by units can't be entered by hand; the getter also
                // resets the values on every read in that case.
                var allowValueEntry = Derivation is ManuallyEntered;
                // The type test comes before the cast, so other records skip the AddToStock
                // lookup. For example, a ManuallyEntered derivation on a stock component whose
                // AddToStock uses UnitDrivenForPurchases starts as true and ends as false.
                if (Record is StockComponentRecord
                    && ((StockComponentRecord)Record).AddToStock.DerivationType == NodeType.UnitDrivenForPurchases)
                {
                    allowValueEntry = false;
                    // Values written between two reads of this property are cleared at the next
                    // read.
                    Reset();
                }
                return allowValueEntry;
            }
        }

        public BudgetData Invoice { get { return ((Payable)Record).PayableInvoices; } }
        public BudgetData Balance { get { return ((Payable)Record).PayableBalance; } }

        public GrossPaymentsGrouped(ForecastEntity parent) : base(parent) { }
        public GrossPaymentsGrouped(Node node) : base(node) { }
    }

    /// <summary>
    /// Receipts follow the debtor settings and read the receivable's invoices and balance; shown as
    /// a postable debit.
    /// </summary>
    public class GrossReceipts : ReceivableBudgetData , Dueable
    {

        /// <summary>
        /// Receipts use a postable debit where payments use a non-postable credit; the grouped
        /// receipts class below uses the same display.
        /// </summary>
        public override Display Display { get { return Display.PostableDebit; } }
        public override ActualsMode ActualsMode { get { return ActualsMode.ReceiptsAndPayments; } }
        /// <summary>
        /// Receipts read the debtor side of the settings where payments read the creditor side, so
        /// swapping them would apply the creditor allocation method to receipts.
        /// </summary>
        public override NodeType SettingsDefaultDerivationType { get { return Forecast.Settings.DefaultReceiptsMethod; } }
        public override InvoicesAllocationMethod InvoicesAllocationMethod { get { return Forecast.Settings.DebtorInvoicesAllocationMethod; } }

        public BudgetData Invoice { get { return ((Receivable)Record).ReceivableInvoices; } }
        public BudgetData Balance { get { return ((Receivable)Record).ReceivableBalance; } }

        public GrossReceipts(ForecastEntity parent) : base(parent) { }
        public GrossReceipts(Node node) : base(node) { }
    }



    /// <summary>
    /// Grouped counterpart of GrossReceipts, without the actuals-mode override.
    /// </summary>
    public class GrossReceiptsGrouped : ReceivableBudgetData, Dueable
    {
        public override Display Display { get { return Display.PostableDebit; } }
        public override NodeType SettingsDefaultDerivationType { get { return Forecast.Settings.DefaultReceiptsMethod; } }
        public override InvoicesAllocationMethod InvoicesAllocationMethod { get { return Forecast.Settings.DebtorInvoicesAllocationMethod; } }

        public BudgetData Invoice { get { return ((Receivable)Record).ReceivableInvoices; } }
        public BudgetData Balance { get { return ((Receivable)Record).ReceivableBalance; } }

        public GrossReceiptsGrouped(ForecastEntity parent) : base(parent) { }
        public GrossReceiptsGrouped(Node node) : base(node) { }
    }

    /// <summary>
    /// Adds nothing to DerivedBudgetData; it is the base type that GrossCostsInvoices derives from.
    /// </summary>
    public class GrossSalesInvoices : DerivedBudgetData
    {
        public GrossSalesInvoices(ForecastEntity parent) : base(parent) { }
        public GrossSalesInvoices(Node node) : base(node) { }
    }

    /// <summary>
    /// Adds nothing to DerivedBudgetData; it is the base type that GrossCostsInvoicesGrouped
    /// derives from.
    /// </summary>
    public class GrossSalesInvoicesGrouped : DerivedBudgetData
    {
        public GrossSalesInvoicesGrouped(ForecastEntity parent) : base(parent) { }
        public GrossSalesInvoicesGrouped(Node node) : base(node) { }
    }
}
