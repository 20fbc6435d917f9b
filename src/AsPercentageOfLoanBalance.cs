/*
 * Derives values as a percentage of a loan balance, with the result sign fixed at -1. With the
 * loan-balance option selected, the loan amounts are first accumulated from the opening into a
 * running balance. The series is then scaled by the percentages and the sign, and the what-if
 * factor is applied last.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class AsPercentageOfLoanBalance : AsPercentageOfData<LoanBalance>
    {
        public CalculateFromLoanBalance CalculateFromLoanBalanceOption
            => GetChild<CalculateFromLoanBalance>();
        public override IEnumerable<Option> DerivationOptions
        {
            get { yield return CalculateFromLoanBalanceOption; }
        }

        protected override int ResultSign
        {
            get { return -1; }
        }

        protected override int InputSign
        {
            get { return 1; }
        }

        public AsPercentageOfLoanBalance(ForecastEntity parent) : base(parent)
        {
        }

        public AsPercentageOfLoanBalance(Node node) : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Derivable multiplier = new TempValueList(Sum);
            if (CalculateFromLoanBalanceOption.IsSelected)
            {
                Derivable total = new TempValueList(Sum);
                decimal closing = multiplier[-1];
                for (int index = Sum.StartIndex; index <= Sum.EndIndex; index++)
                {
                    closing += multiplier[index];
                    total[index] = closing;
                }
                multiplier.Copy(total);
            }
            // Example: a running balance of 1000 and a Percentage entry of 0.01 give 10, stored as
            // -10 because ResultSign is -1.
            multiplier.Multiply(Percentage).Multiply(ResultSign * InputSign);
            if (budget.IsWhatIfable && Record.IsWhatIfable) multiplier.Multiply(((WhatIfable)Record).TotalWhatIfMultiplier[budget]);
            Calculator.CalculateBudgetResult(BudgetData, currency, budget, multiplier.RoundValues());
        }
    }
}
