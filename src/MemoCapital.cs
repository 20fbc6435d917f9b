/*
 * Reports TotalCapitalBalance query data as a memo line, with both signs fixed at 1 and no input
 * lists. Calculate passes Sum through unchanged unless no nodes are selected, in which case every
 * period is zero.
 */
using Dalrilia.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    public class MemoCapital : AsPercentageOfSelectableQueryData<TotalCapitalBalance>
    {
        public MemoCapital(ForecastEntity parent)
            : base(parent)
        {
        }

        public MemoCapital(Node node)
            : base(node)
        {
        }

        protected override int InputSign
        {
            get
            {
                return 1;
            }
        }

        protected override int ResultSign
        {
            get
            {
                return 1;
            }
        }

        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield break;
            }
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Derivable result;
            // With no selected nodes, the result is forced to zero from StartIndex to EndIndex,
            // whatever Sum holds.
            if (SelectedNodeIds.Count() == 0)
            {
                result = new TempValueList(Sum[currency, budget]);
                for (int i = result.StartIndex; i <= result.EndIndex; i++)
                {
                    result[i] = 0;
                }
            }
            else
            {
                result = new TempValueList(Sum[currency, budget]);
            }
            // ResultSign is 1, so the multiplication keeps the values; rounding happens before the
            // copy into BudgetData for this currency and budget.
            result.Multiply(ResultSign).RoundValues();
            BudgetData[currency, budget].Copy(result);
        }
    }
}
