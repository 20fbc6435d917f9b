/*
 * Holds consolidated result values per period. Each assigned value is written to the base store
 * and also to the database through DalriliaDb.SetConsolidatedResult. Balances and totals are read
 * back by summing this indexer.
 */
namespace Dalrilia.Model
{
    using Dalrilia.DataAccessLayer;

    public class ConsolidationCalculatedResult : Result
    {
        public override decimal this[int index]
        {
            get { return base[index]; }
            set
            {
                base[index] = value;
                // The write is keyed by record, currency, budget, data type and period index, so
                // every assignment is persisted as soon as it is made.
                DalriliaDb.SetConsolidatedResult(this.RecordNodeId, this.CurrencyNodeId, this.BudgetNodeId, this.BudgetDataType, index, value);
            }
        }

        public ConsolidationCalculatedResult(ForecastEntity parent)
            : base(parent)
        {
        }

        public ConsolidationCalculatedResult(Node node)
            : base(node)
        {
        }

        public override decimal GetBalance(int index)
        {
            decimal balance = 0; ;
            // The sum starts at index -1, so it takes in the opening. For example, GetBalance(2)
            // adds indexes -1, 0, 1 and 2.
            for (int i = -1; i <= index; i++)
            {
                balance += this[i];
            }

            return balance;
        }

        public override decimal GetTotal( int startIndex, int endIndex)
        {
            decimal total = 0;
            // Both ends are inclusive, and index -1 counts only if startIndex is -1. When
            // startIndex is greater than endIndex, the loop is skipped and the result is 0.
            for (int i = startIndex; i <= endIndex; i++)
            {
                total += this[i];
            }

            return total;
        }
    }
}
