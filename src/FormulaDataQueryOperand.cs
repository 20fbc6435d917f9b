/*
 * A formula operand whose values come from the query budget line a subclass supplies, read for the
 * forecast's local currency and current budget.
 */
namespace Dalrilia.Model;


using Dalrilia.Common;

public abstract class FormulaDataQueryOperand : FormulaOperand
{
    public abstract BudgetData QueryBudgetData { get; }

    public override Derivable Values
    {
        get
        {
            // The values are looked up once and cached in _values. Later reads return the cached
            // values even if LocalCurrency or CurrentBudget change.
            if (_values == null)
                _values = this.QueryBudgetData[this.Forecast.LocalCurrency, this.Forecast.CurrentBudget];
            return _values;
        }
    }

    public FormulaDataQueryOperand(ForecastEntity parent)
        : base(parent)
    {
    }

    public FormulaDataQueryOperand(Node node)
        : base(node)
    {
    }
}
