/*
 * Base for receivable and payable budget data; each subclass gives a settings default derivation
 * type and an invoice allocation method.
 */
using Dalrilia.Common;
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    public abstract class ReceivableBudgetData : BudgetData
    {
        public abstract NodeType SettingsDefaultDerivationType { get; }
        public abstract InvoicesAllocationMethod InvoicesAllocationMethod { get; }

        public override NodeType DefaultDerivationType
        {
            get
            {
                // The settings default is used only when it is one of the valid types. For
                // OpeningPayments, FormulaData is valid and so becomes the default; otherwise the
                // base default applies.
                if (ValidDerivationTypes.Contains(SettingsDefaultDerivationType))
                    return SettingsDefaultDerivationType;
                return base.DefaultDerivationType;
            }
        }

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get
            {
                // A record implementing ReceivableDerivable supplies its own list. Any other
                // record allows formula data, manual entry or a repeating invoice.
                if (Record is ReceivableDerivable)
                    return ((ReceivableDerivable)Record).ReceivableDerivationTypes;
                return new NodeType[] { NodeType.FormulaData, NodeType.ManuallyEntered, NodeType.RepeatingInvoice };
            }
        }

        public ReceivableBudgetData(ForecastEntity parent) : base(parent)
        {
        }
        public ReceivableBudgetData(Node node) : base(node)
        {
        }
    }
}
