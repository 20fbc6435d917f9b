/*
 * Calculates a memo line from summed AccruedPrepaidIncome data. Calculate builds a multiplier,
 * optionally turns the per-period sums into running balances, then scales by the multiplier and
 * ResultSign, rounds, and hands the result to Calculator.CalculateBudgetResult.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoAccruedPrepaidIncome : AsOfInputData<AccruedPrepaidIncome>
    {
        public DefaultCalculateAsBalance CalculateFromBankBalanceOption => GetChild<DefaultCalculateAsBalance>();
        /// <summary>
        /// With Multiplier null, Calculate always starts from a flat multiplier of 1.
        /// </summary>
        public override InputData Multiplier => null;
        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield break;
            }
        }

        public MemoAccruedPrepaidIncome(ForecastEntity parent)
            : base(parent)
        {
        }

        public MemoAccruedPrepaidIncome(Node node)
            : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Derivable profit = new TempValueList(Sum);

            Derivable multiplier;
            if (Multiplier == null)
            {
                multiplier = new TempValueList(Forecast, 1.0M);
            }
            else
            {
                multiplier = new TempValueList(Multiplier);
            }
            // Both the budget and the record must allow what-ifs; the record is then cast to
            // WhatIfable to get its total multiplier for this budget.
            if (budget.IsWhatIfable && Record.IsWhatIfable)
            {
                decimal whatIfMultiplier = ((WhatIfable)Record).TotalWhatIfMultiplier[budget];
                multiplier.Multiply(whatIfMultiplier);
            }
            Derivable tempResult = new TempValueList(Sum);
            // Running balance: the total starts from the value at index -1 and adds each period in
            // turn; e.g. 100 at index -1, then periods of 10 and 20, gives 110 and 130.
            if (CalculateFromBankBalanceOption.IsSelected)
            {
                decimal total = 0;
                total = profit[-1];
                for (int i = Sum.StartIndex; i <= Sum.EndIndex; i++)
                {
                    total += profit[i];
                    tempResult[i] = total;
                }
            }
            // When the option is off, tempResult is only the list built from Sum, so no
            // accumulation happens.
            profit.Copy(tempResult)
                .Multiply(multiplier)
                .Multiply(ResultSign);
            Calculator.CalculateBudgetResult(BudgetData, currency, budget, profit.RoundValues());
        }
    }
}
