/*
 * Derivation is the base for entities that compute budget values from inputs. Subclasses override
 * the polymorphic properties and the calculation, while this class handles setup, copying and the
 * rolling-budget transfer. On Init it resets each existing Result child whose budget has the same
 * node type as the forecast's current budget, unless the subclass asks to keep results. Copy
 * transfers option values pair by pair and, when value entry is allowed, the budget data.
 * CheckCopyRollingToBudget mirrors rolling-budget values into the forecast budget.
 */
using Dalrilia.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    public abstract class Derivation : BudgetDependedCalculatable, Dalrilia.DataAccessLayer.IDbTable_Derivation
    {
        #region Polymorphic properties (Override these)

        /// <summary>
        /// Returns the inputs required to do a new derivation or clear the results.
        /// </summary>
        public abstract IEnumerable<ValueList> Inputs { get; }

        public virtual int? CurrencyNodeId { get { return Record.CurrencyNodeId; } }

        public virtual int? SalesTaxRateNodeId { get { return Record.SalesTaxRateNodeId; } }

        public virtual bool DisplayResultFirst { get { return false; } }

        public virtual bool RetainResultsIfNew { get { return false; } }

        public override IEnumerable<Currency> Currencies { get { return Record.Currencies; } }

        public override IEnumerable<Budget> Budgets { get { return Record.Budgets; } }

        public virtual bool allowMultiSelect { get { return true; } }

        /// <summary>
        /// Results are negated for non-postable credit display: -1 when BudgetData.Values.Display
        /// is NonPostableCredit, otherwise 1.
        /// </summary>
        protected virtual int ResultSign { get { return BudgetData.Values.Display == Display.NonPostableCredit ? -1 : 1; } }

        public virtual IEnumerable<Option> DerivationOptions { get { return new Option[] { }; } }

        #endregion

        public NodeType DerivationType {  get { return NodeType; } }

        /// <summary>
        /// Creates a new derivation instance. Shouldn't be called directly.
        /// </summary>
        public Derivation(ForecastEntity parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the derivation instance. Shouldn't be called directly.
        /// </summary>
        public Derivation(Node node)
            : base(node)
        {
        }

        protected override void Init()
        {
            base.Init();

            // ToList takes a snapshot of the result nodes before any Reset is called, and results
            // with no budget are skipped by the null check.
            if (!RetainResultsIfNew)
                foreach (Node node in BudgetData.Node.GetExistingChildNodesOfType(NodeType.Result).ToList())
                    if ((node.Entity as Result).Budget != null && (node.Entity as Result).Budget.NodeType == Forecast.CurrentBudget.NodeType)
                        (node.Entity as Result).Reset();
        }

        internal virtual void Copy(Derivation other)
        {
            Option[] options = DerivationOptions.ToArray();
            Option[] otherOptions = other.DerivationOptions.ToArray();

            // Options are matched by position, only up to the shorter list, and a value is copied
            // only when both options have the same runtime type. With three options here and two
            // on the other derivation, only indices 0 and 1 are considered.
            for (int i = 0; i < Math.Min(options.Length, otherOptions.Length); i++)
                if (options[i].GetType() == otherOptions[i].GetType())
                    options[i].StoredValue = otherOptions[i].StoredValue;

            // Budget data is copied only when this derivation allows value entry.
            if (BudgetData.AllowValueEntry)
                BudgetData.Copy(other.BudgetData);
        }

        /// <summary>
        /// Copies the rolling forecast results into the forecast budget.
        /// </summary>
        protected void CheckCopyRollingToBudget(Currency currency, Budget budget)
        {
            // Only rolling budgets are mirrored; for any other budget the data is left untouched.
            if (budget.NodeType == NodeType.RollingBudget)
            {
                // The rolling values are first copied into a temporary list, so the loop reads
                // from a fixed snapshot while it writes into the forecast budget's values.
                Derivable formulaResult = new TempValueList(Forecast);
                formulaResult.Copy(BudgetData[currency, budget]);

                // A start index of zero or less falls back to the forecast's first data period.
                // For example, StartIndex 0 with FirstDataPeriodIndex 3 and EndIndex 14 copies
                // periods 3 to 14 inclusive.
                int start = (BudgetData[currency, budget].StartIndex <= 0) ? Forecast.FirstDataPeriodIndex : BudgetData[currency, budget].StartIndex;
                int end = BudgetData[currency, budget].EndIndex;
                for (int i = start; i <= end; i++)
                    BudgetData[currency, Forecast.Budget][i] = formulaResult[i];
            }
        }
    }
}
