/*
 * Computes this line from queried data of type T as a percentage of a balance. Calculate passes
 * the slots of BudgetData and Sum for the given currency and budget, together with Percentage, to
 * Calculator.PrecentageOfBalance.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class AsPercentageBalanceOfQueryData<T> : AsPercentageOfQueryData<T> where T : BudgetData
    {
        public AsPercentageBalanceOfQueryData(ForecastEntity parent)
            : base(parent)
        {
        }

        public AsPercentageBalanceOfQueryData(Node node)
            : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Calculator.PrecentageOfBalance(BudgetData[currency, budget], this.Sum[currency, budget], this.Percentage);
        }
    }
}
