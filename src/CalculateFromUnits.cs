/*
 * Derivation that computes budget data as price times units. Calculate builds temporary lists from
 * the forecast, the Price input and the units input. It scales the price by the record's what-if
 * multiplier when both the budget and the record allow it, then multiplies by ResultSign. The
 * product goes to Calculator.CalculateBudgetResult, followed by CheckCopyRollingToBudget.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// The class that calculates budget data from units and prices.
    /// </summary>
    public class CalculateFromUnits : Derivation
	{
        #region Properties

        #region Inputs

        public InputData Price
        {
            get { return GetChild<Price>(); }
        }

        /// <summary>
        /// Costs records read the CostsUnit child; every other record reads SalesUnit.
        /// </summary>
        public virtual InputData Unit
        {
            get
            {
                if (this.Record is CostsRecord)
                {
                    return GetChild<CostsUnit>();
                }
                return GetChild<SalesUnit>();
            }
        }

        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield return Price;
                yield return Unit;
            }
        }
        #endregion Inputs
        #endregion

        #region Constructors

        public CalculateFromUnits( ForecastEntity parent ) : base( parent ) { }

        public CalculateFromUnits( Node node ) : base( node ) { }

        #endregion

        #region Methods

        public override void Calculate(Currency currency, Budget budget)
		{
            Derivable calcResult = new TempValueList( Forecast );
            Derivable priceResult = new TempValueList( Price );
            Derivable unitResult = new TempValueList( Unit );
            
            if (budget.IsWhatIfable && Record.IsWhatIfable)
            {
                priceResult.Multiply(((WhatIfable)Record).TotalWhatIfMultiplier[budget]);
            }

            // Example: price 10 with a what-if multiplier of 1.1, 5 units and ResultSign -1 gives
            // 11 × 5 × -1 = -55 for that period.
            calcResult.Copy(priceResult).Multiply(unitResult).Multiply(ResultSign);

            Calculator.CalculateBudgetResult( base.BudgetData, currency, budget, calcResult );
            CheckCopyRollingToBudget(currency, budget);
        }
        #endregion
	}
}
