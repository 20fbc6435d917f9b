/*
 * Derivation for values typed in directly. Its results are retained when new. Calculate derives
 * only the what-if budgets from the current budget, then hands the stored values to
 * Calculator.CalculateBudgetResult.
 */
using System;
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// Data derivation class implementing ManuallyEntered
    /// </summary>
    public class ManuallyEntered : Derivation
    {
        #region Constructors

        public ManuallyEntered( ForecastEntity parent ) : base( parent ) { }

        public ManuallyEntered( Node node ) : base( node ) { }

        #endregion

        public override bool RetainResultsIfNew
        {
            get { return true; }
        }

        #region Calculate

        public override void Calculate(Currency currency, Budget budget)
		{
		    // A what-if budget on a what-if record uses the record's total what-if multiplier for
		    // that budget. A what-if budget on any other record uses a multiplier of one. Other
		    // budgets keep their entered values.
		    if (budget.IsWhatIfable && Record.IsWhatIfable)
		    {
                BudgetData[currency, budget].Product(((WhatIfable)Record).TotalWhatIfMultiplier[budget], BudgetData[currency, Forecast.CurrentBudget]);
		    }
            else if (budget.IsWhatIfable)
            {
                BudgetData[currency, budget].Product(Decimal.One, BudgetData[currency, Forecast.CurrentBudget]);
            }

			Calculator.CalculateBudgetResult( BudgetData, currency, budget, null ); // use null as we want the BudgetData value
		}
		#endregion

        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
        }
    }
}
