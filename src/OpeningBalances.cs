/*
 * Derived opening balances; the only change from DerivedBudgetData is that it counts as a balance.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class OpeningBalances : DerivedBudgetData
    {
        public override bool IsBalance => true;

        public OpeningBalances(ForecastEntity parent) : base(parent)
        {
        }
        public OpeningBalances(Node node) : base(node)
        {
        }
    }
}
