/*
 * Concrete eliminations budget; it inherits the rule that it is enabled only when IsConsolidation
 * is true.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public class EliminationsBudget : AbstractEliminationsBudget
    {
        public EliminationsBudget(ForecastEntity parent) : base(parent)
        {
        }
        public EliminationsBudget(Node node) : base(node)
        {
        }        
    }
}
