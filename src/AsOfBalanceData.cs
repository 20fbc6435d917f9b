/*
 * Turns the per-period amounts of the query child into a running balance for the current budget
 * only, flips its sign when balances display credit-positive, rounds it and stores it in the
 * budget data for the given currency and budget. Subclasses supply the multiplier.
 */
namespace Dalrilia.Model
{
    public abstract class AsOfBalanceData<T> : Selectable<T>
        where T : ValueList
    {
        public QueryData Sum => GetChild<QueryData>();
        public abstract InputData Multiplier { get; }

        protected AsOfBalanceData(ForecastEntity parent) : base(parent)
        {
        }

        protected AsOfBalanceData(Node node) : base(node)
        {
        }

        protected override int ResultSign
        {
            get { return BudgetData.Values.Display == Dalrilia.Common.Display.CreditPositive ? -1 : 1; }
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            // Any other budget returns at once, so its stored values are left as they are.
            if(Forecast.CurrentBudget != budget) return;            
            Derivable multiplier = new TempValueList(Sum);
            Derivable total = new TempValueList(Sum);
            decimal closing = Sum[-1];
            for (int index = Sum.StartIndex; index <= Sum.EndIndex; index++)
            {
                // Example: an opening of 100 and amounts 10 and 20 give 110 and 130, stored as
                // -110 and -130 under CreditPositive display.
                closing += multiplier[index];
                total[index] = closing;
            }
            multiplier.Copy(total);
            multiplier.Multiply(ResultSign).RoundValues();
            BudgetData[currency, budget].Copy(multiplier);            
        }
    }
}
