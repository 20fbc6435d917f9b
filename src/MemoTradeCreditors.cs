/*
 * Derives the trade creditors memo with a result sign of -1. With the balance option selected, the
 * creditor amounts become a running balance from the opening; otherwise they pass through as
 * built. The series is then scaled by the what-if factor where allowed, negated, rounded and
 * handed to the calculator.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoTradeCreditors : AsOfInputData<TradeCreditors>
    {
        public DefaultCalculateAsBalance CalculateFromBankBalanceOption
            => GetChild<DefaultCalculateAsBalance>();
        public override InputData Multiplier
        {
            get { return null; }
        }

        protected override int ResultSign
        {
            get { return -1; }
        }

        public override IEnumerable<Option> DerivationOptions
        {
            get { yield return CalculateFromBankBalanceOption; }
        }

        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
        }

        public MemoTradeCreditors(ForecastEntity parent) : base(parent)
        {
        }

        public MemoTradeCreditors(Node node) : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Derivable sum = new TempValueList(Sum);
            Derivable multiplier;
            // Multiplier returns null in this class, so the factor list is built from decimal.One
            // and only the what-if multiplier scales the values.
            if (Multiplier == null) multiplier = new TempValueList(Forecast, decimal.One);
            else multiplier = new TempValueList(Multiplier); 
            if (budget.IsWhatIfable && Record.IsWhatIfable) multiplier.Multiply(((WhatIfable)Record).TotalWhatIfMultiplier[budget]);
            Derivable total = new TempValueList(Sum);
            if (CalculateFromBankBalanceOption.IsSelected)
            {
                decimal closing = sum[-1];
                // Example: an opening of 300 and amounts 40 and -10 give 340 and 330, stored as
                // -340 and -330 when there is no what-if factor.
                for (int index = Sum.StartIndex; index <= Sum.EndIndex; index++)
                {
                    closing += sum[index];
                    total[index] = closing;
                }
            }
            sum.Copy(total);
            sum.Multiply(multiplier);
            sum.Multiply(ResultSign);
            Calculator.CalculateBudgetResult(BudgetData, currency, budget, sum.RoundValues());
        }
    }
}
