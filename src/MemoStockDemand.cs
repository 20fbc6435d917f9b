/*
 * Holds manually entered stock demand. For a what-if budget on a what-if record, the values become
 * the current budget's values times the record's what-if multiplier. The calculator then processes
 * the budget result in every case.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoStockDemand : ManuallyEntered
    {
        public override bool RetainResultsIfNew
        {
            get { return false; }
        }

        public MemoStockDemand(ForecastEntity parent) : base(parent)
        {
        }

        public MemoStockDemand(Node node) : base(node)
        {
        }

        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            if (budget.IsWhatIfable && Record.IsWhatIfable)
                BudgetData[currency, budget].Product(((WhatIfable)Record).TotalWhatIfMultiplier[budget], BudgetData[currency, Forecast.CurrentBudget]);
            Calculator.CalculateBudgetResult(BudgetData, currency, budget);
        }
    }
}
