/*
 * Show-details option for formulas. Its details entity is the FormulaData child of the option's
 * budget data.
 */
namespace Dalrilia.Model
{
  public class EnterFormulaOption : ShowDetailsOption
  {
    public override ForecastEntity Details
    {
      get
      {
        return this.BudgetData.GetChild<FormulaData>();
      }
    }

    public EnterFormulaOption(ForecastEntity parent)
      : base(parent)
    {
    }

    public EnterFormulaOption(Node node)
      : base(node)
    {
    }
  }
}
