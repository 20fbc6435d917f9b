/*
 * Original budget for eliminations. Because it derives from OriginalBudget, it keeps Budget's
 * ordinary enabled flag and has no consolidation rule.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public class EliminationsOriginalBudget : OriginalBudget
    {
        public EliminationsOriginalBudget(ForecastEntity parent) : base(parent)
        {
        }

        public EliminationsOriginalBudget(Node node) : base(node)
        {
        }
    }
}
