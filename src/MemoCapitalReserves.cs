/*
 * Memo line over summed CapitalReserves data, offering CalculateAsBalance as its only derivation
 * option. Calculate takes Sum, accumulates it into running balances when that option is selected,
 * multiplies by the multiplier and ResultSign, rounds, and passes the values to
 * Calculator.CalculateBudgetResult.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoCapitalReserves : AsOfInputData<CapitalReserves>
    {
        public CalculateAsBalance CalculateAsBalance => GetChild<CalculateAsBalance>();
        public override IEnumerable<Option> DerivationOptions
        {
            get
            {
                yield return CalculateAsBalance;
            }
        }

        /// <summary>
        /// Null here, so Calculate builds a constant multiplier of 1 for every period.
        /// </summary>
        public override InputData Multiplier => null;

        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield break;
            }
        }

        public MemoCapitalReserves(ForecastEntity parent)
            : base(parent)
        {
        }

        public MemoCapitalReserves(Node node)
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
            // What-if scaling applies only when both the budget and the record are what-ifable,
            // using the record's total multiplier for this budget.
            if (budget.IsWhatIfable && Record.IsWhatIfable)
            {
                decimal whatIfMultiplier = ((WhatIfable)Record).TotalWhatIfMultiplier[budget];
                multiplier.Multiply(whatIfMultiplier);
            }
            Derivable tempResult = new TempValueList(Sum);
            // Each balance is the value at index -1 plus all periods up to this one; e.g. -1: 200,
            // then 5 and -15 give 205 and 190.
            if (CalculateAsBalance.IsSelected)
            {
                decimal total = 0;
                total = profit[-1];
                for (int i = Sum.StartIndex; i <= Sum.EndIndex; i++)
                {
                    total += profit[i];
                    tempResult[i] = total;
                }
            }
            // Without the option, the values stay as built from Sum and are only scaled, signed
            // and rounded.
            profit.Copy(tempResult)
                .Multiply(multiplier)
                .Multiply(ResultSign);
            Calculator.CalculateBudgetResult(BudgetData, currency, budget, profit.RoundValues());
        }
    }
}
