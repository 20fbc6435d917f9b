/*
 * A formula operand that takes its values from this entity's TotalSales child for the local
 * currency and current budget.
 */
namespace Dalrilia.Model;

using Dalrilia.Common;

public abstract class FormulaTotalSalesOperand : FormulaDataQueryOperand
{
    public override BudgetData QueryBudgetData
    {
        // GetChild runs on each access, but Values calls it only while _values is still null.
        get { return this.GetChild<TotalSales>(); }
    }

    public override Derivable Values
    {
        get
        {
            // The same cache-on-first-read as the base, so the TotalSales values are fetched at
            // most once until _values is cleared.
            if (_values == null)
                _values = this.QueryBudgetData[this.Forecast.LocalCurrency, this.Forecast.CurrentBudget];
            return _values;
        }
    }

    public FormulaTotalSalesOperand(ForecastEntity parent)
        : base(parent)
    {
    }

    public FormulaTotalSalesOperand(Node node)
        : base(node)
    {
    }
}
