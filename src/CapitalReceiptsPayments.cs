/*
 * Budget data for capital receipts and payments, kept in financial and cash actuals, whose allowed
 * derivation types depend on the kind of the owning record.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public class CapitalReceiptsPayments : BudgetData
    {
        public override ActualsMode ActualsMode => ActualsMode.FinancialAndCash;
        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get
            {
                // A capital changes record allows only capital changes data; any other record
                // allows formula data or a non-repeating capital receipt.
                if (Record is CapitalChangesRecord)
                    yield return NodeType.CapitalChangesData;
                else
                {
                    yield return NodeType.FormulaData;
                    yield return NodeType.NoneRepeatingCapitalReceipt;
                }
            }
        }

        public CapitalReceiptsPayments(ForecastEntity parent) : base(parent)
        {
        }
        public CapitalReceiptsPayments(Node node) : base(node)
        {
        }
    }
}
