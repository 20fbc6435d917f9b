/*
 * Subtype of ManuallyEntered that overrides nothing; only its type sets it apart.
 */
namespace Dalrilia.Model
{
  public class ManuallyEnteredAdjustable : ManuallyEntered
  {
    public ManuallyEnteredAdjustable(ForecastEntity parent)
      : base(parent)
    {
    }

    public ManuallyEnteredAdjustable(Node node)
      : base(node)
    {
    }
  }
}
