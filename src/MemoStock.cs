/*
 * Derives the stock memo. The stock on hand amounts are copied, scaled by the what-if factor where
 * allowed and by the result sign, then accumulated from the opening into a running total. The
 * opening-stock option changes which period's amount each balance adds.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoStock : AsOfInputData<StockOnHand>
    {
        public DefaultOpeningStock CalculateOpeningStock => GetChild<DefaultOpeningStock>();
        public override IEnumerable<Option> DerivationOptions
        {
            get { yield return CalculateOpeningStock; }
        }

        public override InputData Multiplier
        {
            get { return null; }
        }

        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
        }

        public MemoStock(ForecastEntity parent) : base(parent)
        {
        }

        public MemoStock(Node node) : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Derivable sum = new TempValueList(Forecast);
            Derivable multiplier;
            if (Multiplier == null) multiplier = new TempValueList(Forecast, decimal.One);
            else multiplier = new TempValueList(Multiplier);
            if (budget.IsWhatIfable && Record.IsWhatIfable) multiplier.Multiply(((WhatIfable)Record).TotalWhatIfMultiplier[budget]);
            sum.Copy(Sum);
            sum.Multiply(multiplier);
            sum.Multiply(ResultSign);
            Derivable total = new TempValueList(Sum);
            // The opening is read from total, which is built from Sum rather than from the scaled
            // sum. It therefore carries neither the what-if factor nor the sign.
            decimal closing = 0;

            if (CalculateOpeningStock.IsSelected) {                
                // With the option selected, each period adds the previous period's amount, so the
                // first period adds the value before StartIndex. Example: an opening of 100,
                // amounts 10 and 20, and an earlier amount of 5 give 105 and 115, where the other
                // branch gives 110 and 130.
                closing = total[-1];                
                for (int index = Sum.StartIndex; index <= Sum.EndIndex; index++)
                {
                    closing += sum[index - 1];
                    total[index] = closing;
                }
            }
                
            else
            {
                closing = total[-1];
                for (int index = Sum.StartIndex; index <= Sum.EndIndex; index++)
                {
                    closing += sum[index];
                    total[index] = closing;
                }
            }

            sum.Copy(total);
            Calculator.CalculateBudgetResult(BudgetData, currency, budget, sum.RoundValues());
        }
    }
}
