/*
 * Turns the asset and liability amounts into a running balance from the opening. It then scales
 * that balance by the what-if factor where the budget and record allow one, applies the result
 * sign, and passes the rounded series to the calculator.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoAssetLiability : AsOfInputData<AssetLiability>
    {
        public override InputData Multiplier
        {
            get { return null; }
        }

        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
        }

        public MemoAssetLiability(ForecastEntity parent) : base(parent)
        {
        }

        public MemoAssetLiability(Node node) : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Derivable sum = new TempValueList(Sum);
            Derivable multiplier;
            // Multiplier is null here, so the factor list is built from decimal.One and only the
            // what-if multiplier can change the values.
            if (Multiplier == null) multiplier = new TempValueList(Forecast, decimal.One);
            else multiplier = new TempValueList(Multiplier);
            if (budget.IsWhatIfable && Record.IsWhatIfable) multiplier.Multiply(((WhatIfable)Record).TotalWhatIfMultiplier[budget]);
            Derivable total = new TempValueList(Sum);
            decimal closing = sum[-1];
            for (int index = Sum.StartIndex; index <= Sum.EndIndex; index++)
            {
                closing += sum[index];
                total[index] = closing;
            }
            sum.Copy(total);
            // Scaling follows accumulation, so the factor applies to each balance rather than to
            // the period amounts.
            sum.Multiply(multiplier);
            sum.Multiply(ResultSign);
            Calculator.CalculateBudgetResult(BudgetData, currency, budget, sum.RoundValues());
        }
    }
}
