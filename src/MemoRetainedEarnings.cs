/*
 * Derives the retained earnings memo from the record's total retained earnings. The forecast's
 * retained earnings record is recalculated first so the source is up to date. With no nodes
 * selected the result is all zeros. Otherwise the values pass through or, with the balance option,
 * are accumulated from that record's opening total.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    public class MemoRetainedEarnings : AsPercentageOfSelectableQueryData<TotalRetainedEarnings>
    {
        public CalculateAsBalance CalculateAsBalance => GetChild<CalculateAsBalance>();
        public override IEnumerable<Option> DerivationOptions
        {
            get { yield return CalculateAsBalance; }
        }

        public MemoRetainedEarnings(ForecastEntity parent) : base(parent)
        {
        }

        public MemoRetainedEarnings(Node node) : base(node)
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
            Forecast.RetainedEarningsRecord.Calculate(true);
            Derivable sum = new TempValueList(Sum[currency, budget]);
            // An empty selection zeroes every period from StartIndex to EndIndex, whatever the
            // source holds.
            if (SelectedNodeIds.Count() == 0)
                for (int index = sum.StartIndex; index <= sum.EndIndex; index++)
                    sum[index] = decimal.Zero;
            else {
                Derivable total = new TempValueList(Sum[currency, budget]);
                if (CalculateAsBalance.IsSelected) {
                    // The opening comes from the forecast's retained earnings record, not from
                    // this record's Sum, so the balance continues from that total.
                    decimal closing = Forecast.RetainedEarningsRecord.TotalRetainedEarnings[-1];
                    for (int index = Sum.StartIndex; index <= Sum.EndIndex; index++)
                    {
                        closing += sum[index];
                        total[index] = closing;
                    }
                }
                sum.Copy(total);
            }
            // ResultSign is 1 here, so this step only rounds before the copy.
            sum.Multiply(ResultSign).RoundValues();
            BudgetData[currency, budget].Copy(sum);
        }
    }
}
