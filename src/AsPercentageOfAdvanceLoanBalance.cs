/*
 * Applies the percentage-of-balance calculation to LoanBalance data and also applies a sign to the
 * result.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class AsPercentageOfAdvanceLoanBalance : AsPercentageBalanceOfQueryData<LoanBalance>
    {
        /// <summary>
        /// Fixed at -1, and this value is passed to the calculator on every Calculate.
        /// </summary>
        protected override int ResultSign
        {
            get
            {
                return -1;
            }
        }

        public AsPercentageOfAdvanceLoanBalance(ForecastEntity parent)
            : base(parent)
        {
        }

        public AsPercentageOfAdvanceLoanBalance(Node node)
            : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            // Uses the Result variant of the calculator so that ResultSign is applied, which the
            // base class's PrecentageOfBalance call does not take.
            Calculator.PrecentageOfBalanceResult(this.BudgetData[currency, budget], this.Sum[currency, budget], this.Percentage, 
                this.ResultSign);
        }
    }
}
