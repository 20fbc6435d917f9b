/*
 * Show-details option whose details are the EmployeeCollection under the option's parent.
 */
namespace Dalrilia.Model
{
  public class ShowGroupsOption : ShowDetailsOption
  {
    public override ForecastEntity Details
    {
      get
      {
        return this.ParentEntity.GetChild<EmployeeCollection>();
      }
    }

    public ShowGroupsOption(ForecastEntity parent)
      : base(parent)
    {
    }

    public ShowGroupsOption(Node node)
      : base(node)
    {
    }
  }
}
