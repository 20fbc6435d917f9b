/*
 * Base class for percentage-of-balance derivations over budget data. Calculate passes the budget
 * data, Sum and Percentage to Calculator.PrecentageOfBalance, but only for the forecast's current
 * budget.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public abstract class AsPercentageOfBalanceData<T> : AsPercentageOfData<T>
        where T : BudgetData
    {
        public AsPercentageOfBalanceData(ForecastEntity parent)
            : base(parent)
        {
        }

        public AsPercentageOfBalanceData(Node node)
            : base(node)
        {
        }
		
        public override void Calculate(Currency currency, Budget budget)
        {
            // Any other budget returns at once and leaves its budget data unchanged.
            if (this.Forecast.CurrentBudget != budget)
                return;

            Calculator.PrecentageOfBalance(this.BudgetData[currency,budget], Sum, Percentage);
        }
    }
}
