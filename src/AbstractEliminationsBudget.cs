/*
 * Base for eliminations budgets: IsEnabled reports false unless IsConsolidation is true, and only
 * then returns the stored flag.
 */
namespace Dalrilia.Model
{
	public abstract class AbstractEliminationsBudget : Budget
	{
        public override bool IsEnabled { get => IsConsolidation ? base.IsEnabled : false; }

        public AbstractEliminationsBudget(ForecastEntity parent) : base(parent)
        {
        }
        public AbstractEliminationsBudget(Node node) : base(node)
        {
        }
    }
}
