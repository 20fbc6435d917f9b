/*
 * Derives stock on hand units. The source units are copied, scaled by the what-if factor where
 * allowed, negated by a result sign of -1, then accumulated from the opening into a running total.
 * With the opening-stock option, each period adds the previous period's amount instead of its own.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoStockOnHandUnits : AsOfInputData<StockUnitsOnHand>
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

        protected override int ResultSign
        {
            get { return -1; }
        }

        public MemoStockOnHandUnits(ForecastEntity parent) : base(parent)
        {
        }

        public MemoStockOnHandUnits(Node node) : base(node)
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
            if (CalculateOpeningStock.IsSelected) {
                // The opening is Sum[-1] times ResultSign, so it has the same sign as the negated
                // amounts but no what-if scaling.
                decimal closing = Sum[-1] * ResultSign;
                for (int index = Sum.StartIndex; index <= Sum.EndIndex; index++)
                {
                    // Example: an opening of 50 becomes -50. Amounts of -10 and -20 with an
                    // earlier amount of -5 then give -55 and -65 here, against -60 and -80 in the
                    // other branch.
                    closing += sum[index-1];
                    total[index] = closing;
                }
            } else {
                decimal closing = Sum[-1] * ResultSign;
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
