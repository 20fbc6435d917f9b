/*
 * Diminishing-value depreciation method. It overrides nothing and uses DepreciationMethod's
 * calculation unchanged.
 */
namespace Dalrilia.Model
{
  public class DiminishingValue : DepreciationMethod
  {
    public DiminishingValue(ForecastEntity parent)
      : base(parent)
    {
    }

    public DiminishingValue(Node node)
      : base(node)
    {
    }
  }
}
