/*
 * Rolling budget for eliminations built on AbstractEliminationsBudget, so it reports enabled only
 * within a consolidation.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public class EliminationsRollingBudget : AbstractEliminationsBudget
    {
        public EliminationsRollingBudget(ForecastEntity parent) : base(parent)
        {
        }

        public EliminationsRollingBudget(Node node) : base(node)
        {
        }
    }
}
