/*
 * Copies total components for the given currency and budget into this budget data, rounded and
 * with a positive result sign. When no nodes are selected, every period from StartIndex to
 * EndIndex is zeroed first.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    public class MemoStockComponents : AsPercentageOfSelectableQueryData<TotalComponents>
    {
        public MemoStockComponents(ForecastEntity parent) : base(parent)
        {
        }

        public MemoStockComponents(Node node) : base(node)
        {
        }

        protected override int InputSign
        {
            get { return 1; }
        }

        protected override int ResultSign
        {
            get { return 1; }
        }

        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Derivable sum;
            // Both branches build the list from the same source; only an empty selection adds the
            // zeroing step.
            if (SelectedNodeIds.Count()== 0)
            {
                sum = new TempValueList(Sum[currency, budget]);
                for (int index = sum.StartIndex; index <= sum.EndIndex; index++)
                    sum[index] = decimal.Zero;
            }
            else sum = new TempValueList(Sum[currency, budget]);
            sum.Multiply(ResultSign).RoundValues();
            BudgetData[currency, budget].Copy(sum);
        }
    }
}
