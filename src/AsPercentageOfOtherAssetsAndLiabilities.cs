/*
 * Derives values as a percentage of other assets and liabilities. The amounts are scaled first by
 * the percentages, the signs and, where allowed, the what-if factor. With the balance option
 * selected, the scaled period values are then accumulated into a running total from a scaled
 * opening, and the result goes to the calculator.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class AsPercentageOfOtherAssetsAndLiabilities : AsPercentageOfData<AssetLiability>
    {
        public CalculateFromBankBalance CalculateFromBankBalanceOption
            => GetChild<CalculateFromBankBalance>();
        public override IEnumerable<Option> DerivationOptions
        {
            get { yield return CalculateFromBankBalanceOption; }
        }

        protected override int InputSign
        {
            get { return 1; }
        }

        public AsPercentageOfOtherAssetsAndLiabilities(ForecastEntity parent) : base(parent)
        {
        }

        public AsPercentageOfOtherAssetsAndLiabilities(Node node) : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Derivable multiplier = new TempValueList(Sum);
            // ResultSign is not overridden in this class, so the inherited value is used; only
            // InputSign is fixed at 1.
            multiplier.Multiply(Percentage).Multiply(ResultSign*InputSign);
            if (budget.IsWhatIfable && Record.IsWhatIfable) multiplier.Multiply(((WhatIfable)Record).TotalWhatIfMultiplier[budget]);
            if (CalculateFromBankBalanceOption.IsSelected)
            {
                Derivable total = new TempValueList(Sum);
                // The opening is scaled by the first period's percentage and the signs, as the
                // period values in multiplier are.
                decimal closing = total[-1] * Percentage[Sum.StartIndex] * ResultSign * InputSign;
                // The loop runs through EndIndex, so the last period also holds the accumulated
                // balance.
                for (int index = Sum.StartIndex; index <= Sum.EndIndex; index++)
                {
                    closing += multiplier[index];
                    total[index] = closing;
                }
                // Copying total back makes multiplier hold the running balance, so the calculator
                // receives balances rather than per-period amounts.
                multiplier.Copy(total);
            }
            Calculator.CalculateBudgetResult(BudgetData, currency, budget, multiplier.RoundValues());
        }
    }
}
