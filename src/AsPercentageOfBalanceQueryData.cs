/*
 * Base class for percentage-of-balance derivations over query budget data. Calculate hands the
 * budget data, the Sum values for the same currency and budget, and Percentage to
 * Calculator.PrecentageOfBalance for any budget.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public abstract class AsPercentageOfBalanceQueryData<T> : AsPercentageOfQueryData<T> where T : QueryBudgetData
    {
        public AsPercentageOfBalanceQueryData(ForecastEntity parent)
            : base(parent)
        {
        }

        public AsPercentageOfBalanceQueryData(Node node)
            : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Calculator.PrecentageOfBalance(this.BudgetData[currency, budget], Sum[currency, budget], Percentage);
        }
    }
}
