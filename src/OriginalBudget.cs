/*
 * Original budget; it adds only constructors to Budget and is the base of the eliminations
 * original budget.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public class OriginalBudget : Budget
    {
        public OriginalBudget(ForecastEntity parent) : base(parent)
        {
        }
        public OriginalBudget(Node node) : base(node)
        {
        }
    }
}
