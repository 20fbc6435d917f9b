/*
 * Derives the separately invoiced income memo. The source amounts are copied into a
 * forecast-length list and scaled by the what-if factor and the result sign. They are then turned
 * into a cumulative total that starts from zero rather than from an opening value.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoSeperatelyInvoicedIncome : AsOfInputData<TradeDebtorsSeparateInvoice>
    {
        public override InputData Multiplier
        {
            get { return null; }
        }

        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
        }

        public MemoSeperatelyInvoicedIncome(ForecastEntity parent) : base(parent)
        {
        }

        public MemoSeperatelyInvoicedIncome(Node node) : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Derivable sum = new TempValueList(Forecast);
            Derivable multiplier;
            if (Multiplier == null) multiplier = new TempValueList(Forecast, decimal.One);
            else multiplier = new TempValueList(Multiplier);            
            if (budget.IsWhatIfable && Record.IsWhatIfable) multiplier.Multiply(((WhatIfable)Record).TotalWhatIfMultiplier[budget]);
            // Scaling happens before accumulation, so each period's amount is scaled on its own.
            sum.Copy(Sum);
            sum.Multiply(multiplier);
            sum.Multiply(ResultSign);
            Derivable avg = new TempValueList(Sum);
            decimal sumtotal;
            // Starting at zero means index -1 of the source is never read. Example: amounts 10, 15
            // and 5 give 10, 25 and 30.
            sumtotal = 0;
            // The loop runs through EndIndex, so the last period also gets the cumulative total.
            for (int index = Sum.StartIndex; index <= Sum.EndIndex; index++)
            {
                sumtotal += sum[index];
                avg[index] = sumtotal;
            }
            sum.Copy(avg);
            Calculator.CalculateBudgetResult(BudgetData, currency, budget, sum.RoundValues());
        }
    }
}
