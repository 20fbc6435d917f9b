/*
 * Show-details option whose details are the Bonuses sibling under the option's parent.
 */
namespace Dalrilia.Model
{
  public class ShowBounsesOption : ShowDetailsOption
  {
    public override ForecastEntity Details
    {
      get
      {
        return this.ParentEntity.GetChild<Bonuses>();
      }
    }

    public ShowBounsesOption(ForecastEntity parent)
      : base(parent)
    {
    }

    public ShowBounsesOption(Node node)
      : base(node)
    {
    }
  }
}
