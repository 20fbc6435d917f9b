/*
 * Fixed depreciation percentage. Its default comes from the forecast settings'
 * DefaultDepreciationPercent and is read on every access.
 */
namespace Dalrilia.Model
{
  public class DepreciationPercentage : FixedPercentage
  {
    public override decimal DefaultValue
    {
      get
      {
        return this.Forecast.Settings.DefaultDepreciationPercent;
      }
    }

    public DepreciationPercentage(ForecastEntity parent)
      : base(parent)
    {
    }

    public DepreciationPercentage(Node node)
      : base(node)
    {
    }
  }
}
