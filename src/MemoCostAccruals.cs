/*
 * Memo line over AccruedPrepaidCosts that always reports running balances, with no option to turn
 * this off, a ResultSign of 1 and no input lists.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoCostAccruals : AsOfInputData<AccruedPrepaidCosts>
    {
        public override InputData Multiplier => null;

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

        public MemoCostAccruals(ForecastEntity parent)
            : base(parent)
        {
        }

        public MemoCostAccruals(Node node)
            : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            // Starts as a list for the forecast and is filled from Sum just before the loop.
            Derivable profit = new TempValueList(Forecast);

            Derivable multiplier;
            if (Multiplier == null)
            {
                multiplier = new TempValueList(Forecast, 1.0M);
            }
            else
            {
                multiplier = new TempValueList(Multiplier);
            }
            // Scales by the record's total what-if multiplier for this budget only when both the
            // budget and the record allow what-ifs.
            if (budget.IsWhatIfable && Record.IsWhatIfable)
            {
                decimal whatIfMultiplier = ((WhatIfable)Record).TotalWhatIfMultiplier[budget];
                multiplier.Multiply(whatIfMultiplier);
            }
            profit.Copy(Sum);
            Derivable tempResult = new TempValueList(Sum);
            decimal total = 0;
            // The running total is seeded from tempResult at index -1 rather than from profit;
            // each period then adds profit[i], e.g. a seed of 50 with 5 and 5 gives 55 and 60.
            total = tempResult[-1];
            for (int i = Sum.StartIndex; i <= Sum.EndIndex; i++)
            {
                total += profit[i];
                tempResult[i] = total;
            }
            // ResultSign is 1, so only the multiplier changes the values before rounding.
            profit.Copy(tempResult)
                .Multiply(multiplier)
                .Multiply(ResultSign);
            Calculator.CalculateBudgetResult(BudgetData, currency, budget, profit.RoundValues());
        }
    }
}
