/*
 * Straight-line depreciation method. It overrides nothing and uses DepreciationMethod's
 * calculation unchanged.
 */
namespace Dalrilia.Model
{
  public class StraightLine : DepreciationMethod
  {
    public StraightLine(ForecastEntity parent)
      : base(parent)
    {
    }

    public StraightLine(Node node)
      : base(node)
    {
    }
  }
}
