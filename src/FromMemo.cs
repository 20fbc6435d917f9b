/*
 * Builds this derivation's result from the single memo chosen in its selection. Each selected
 * reference whose target is a MemoRecord adds its memo's result negated, and the sum is passed to
 * Calculator.CalculateBudgetResult.
 */
using Dalrilia.Common;
using System.Collections.Generic;
namespace Dalrilia.Model
{
    public class FromMemo  :  Selectable<Memo>
    {
        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield break;
            }
        }

        public override bool allowMultiSelect
        {
            get
            {
                return false;
            }
        }

        public FromMemo(ForecastEntity parent)
            : base(parent)
        {
        }

        public FromMemo(Node node)
            : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            _ = this.BudgetData[currency, budget];

            Derivable valueList = new TempValueList(this.Forecast);

            // References whose node is null, is not a MemoRecord, or is unselected add nothing.
            foreach (Referenceable reference in this.Selection.References)
            {
                Node node = reference.TargetNode;
                if (node != null && node.Entity is MemoRecord)
                {
                    if (reference.IsSelected)
                    {
                        Memo memoRecord = (node.Entity as MemoRecord).Memo as Memo;
                        // The memo result is negated before it is added, so a memo result of 250
                        // contributes -250.
                        valueList.Add(memoRecord.Result.Multiply(-1));
                        
                    }
                }
            }
            Calculator.CalculateBudgetResult(this.BudgetData, currency, budget, valueList);

        }
    }
}
