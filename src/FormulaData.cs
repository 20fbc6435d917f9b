/*
 * FormulaData is a derivation whose values come from a formula: its only option is the
 * formula-entry child, and it declares no input lists. Calculate refreshes the formula result
 * first. For what-if budgets it then scales the current budget's values by the record's what-if
 * multiplier. Finally it runs the shared budget result calculation.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class FormulaData : Derivation
    {
        public override IEnumerable<Option> DerivationOptions { get { return new Option[] { GetChild<EnterFormulaOption>() }; } }

        /// <summary>
        /// Gets formula details.
        /// </summary>
        /// <value>
        /// formula details can not be null.
        /// </value>
        public FormulaDetails FormulaDetails { get { return GetChild<FormulaDetails>(); } }

        /// <summary>
        /// Creates a new formula data instance. Shouldn't be called directly.
        /// </summary>
        public FormulaData(ForecastEntity parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the formula data instance. Shouldn't be called directly.
        /// </summary>
        public FormulaData(Node node)
            : base(node)
        {
        }

        /// <summary>
        /// yield break produces an empty sequence, so there are never inputs to clear.
        /// </summary>
        public override IEnumerable<ValueList> Inputs { get { yield break; } }
        
        public override void Calculate(Currency currency, Budget budget)
        {
            FormulaDetails.UpdateResult();

            // Both the budget and the record must be what-if capable. When they are, this budget's
            // values become the product of the multiplier for this budget and the current budget's
            // values, before the result calculation runs.
            if (budget.IsWhatIfable && Record.IsWhatIfable)
                BudgetData[currency, budget].Product(((WhatIfable)Record).TotalWhatIfMultiplier[budget], BudgetData[currency, Forecast.CurrentBudget]);

            Calculator.CalculateBudgetResult(BudgetData, currency, budget);
        }
    }
}
