/*
 * Derives the other debtors and creditors memo with a result sign of -1. With the option selected,
 * the amounts are accumulated from the opening into a running balance. Either way, the series is
 * scaled by the what-if factor where the budget and record allow, negated, rounded and passed to
 * the calculator.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoOtherDebtorsCreditors : AsOfInputData<OtherDebtorsCreditors>
    {
        public DefaultCalculateAsBalance CalculateFromBankBalanceOption
            => GetChild<DefaultCalculateAsBalance>();

        protected override int ResultSign
        {
            get { return -1; }
        }

        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
        }

        public override InputData Multiplier
        {
            get { return null; }
        }

        public MemoOtherDebtorsCreditors(ForecastEntity parent) : base(parent)
        {
        }

        public MemoOtherDebtorsCreditors(Node node) : base(node)
        {
        }

        public override IEnumerable<Option> DerivationOptions
        {
            get { yield return CalculateFromBankBalanceOption; }
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Derivable sum = new TempValueList(Sum);
            Derivable multiplier;
            if (Multiplier == null) multiplier = new TempValueList(Forecast, decimal.One);
            else multiplier = new TempValueList(Multiplier);
            if (budget.IsWhatIfable && Record.IsWhatIfable) multiplier.Multiply(((WhatIfable)Record).TotalWhatIfMultiplier[budget]);
            Derivable total = new TempValueList(Sum);
            // When the option is off, total keeps what it was built from, so the amounts flow on
            // without accumulation.
            if (CalculateFromBankBalanceOption.IsSelected) {
                decimal closing = sum[-1];
                for (int index = Sum.StartIndex; index <= Sum.EndIndex; index++)
                {
                    closing += sum[index];
                    total[index] = closing;
                }
            }
            sum.Copy(total);
            sum.Multiply(multiplier);
            // Example: a balance of 200 with a what-if factor of 1.1 becomes 220 and is stored as
            // -220.
            sum.Multiply(ResultSign);
            Calculator.CalculateBudgetResult(BudgetData, currency, budget, sum.RoundValues());
        }
    }
}
