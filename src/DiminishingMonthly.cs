/*
 * Diminishing-monthly depreciation method. It overrides nothing and uses DepreciationMethod's
 * calculation unchanged.
 */
namespace Dalrilia.Model
{
  public class DiminishingMonthly : DepreciationMethod
  {
    public DiminishingMonthly(ForecastEntity parent)
      : base(parent)
    {
    }

    public DiminishingMonthly(Node node)
      : base(node)
    {
    }
  }
}
