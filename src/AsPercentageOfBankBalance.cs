/*
 * Derives a memo line as a percentage of the bank balance. The balance is scaled by the
 * percentages, the signs and, when both budget and record allow it, the record's what-if
 * multiplier, and the scaled opening is written to the parent memo. With the balance option
 * selected, the scaled period values are accumulated into a running total before the result goes
 * to the calculator.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class AsPercentageOfBankBalance : AsPercentageOfData<BankBalance>
    {
        public DefaultCalculateAsBalance CalculateFromBankBalanceOption
            => GetChild<DefaultCalculateAsBalance>();
        public override IEnumerable<Option> DerivationOptions
        {
            get { yield return CalculateFromBankBalanceOption; }
        }

        protected override int InputSign
        {
            get { return 1; }
        }

        public AsPercentageOfBankBalance(ForecastEntity parent) : base(parent)
        {
        }

        public AsPercentageOfBankBalance(Node node) : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Derivable multiplier = new TempValueList(Sum);
            multiplier.Multiply(Percentage).Multiply(ResultSign*InputSign);
            if (budget.IsWhatIfable && Record.IsWhatIfable) multiplier.Multiply(((WhatIfable)Record).TotalWhatIfMultiplier[budget]);
            ((Memo)ParentEntity).Opening = multiplier[-1];
            if (CalculateFromBankBalanceOption.IsSelected)
            {
                Derivable total = new TempValueList(Sum);
                // Accumulation starts from the opening scaled by the first period's percentage and
                // the signs, as the period values in multiplier are.
                decimal closing = multiplier[-1] * Percentage[Sum.StartIndex] * ResultSign * InputSign;
                for (int index = Sum.StartIndex; index <= Sum.EndIndex; index++)
                {
                    closing += multiplier[index];
                    total[index] = closing;
                }
                multiplier.Copy(total);
            }
            Calculator.CalculateBudgetResult(BudgetData, currency, budget, multiplier.RoundValues());
        }
    }
}
