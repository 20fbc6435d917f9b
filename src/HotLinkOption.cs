/*
 * Show-details option for hot links. Its details entity is the budget data's current Derivation.
 */
namespace Dalrilia.Model
{
  public class HotLinkOption : ShowDetailsOption
  {
    public override ForecastEntity Details
    {
      get
      {
        return BudgetData.Derivation;
      }
    }

    public HotLinkOption(ForecastEntity parent)
      : base(parent)
    {
    }

    public HotLinkOption(Node node)
      : base(node)
    {
    }
  }
}
