/*
 * Percentage entry backed by the parent's InterestRate, resolved through dynamic binding at run
 * time. A parent without that member fails when the entry is read.
 */
namespace Dalrilia.Model
{
  public class InterestRateEntry : PrecentageEntry
  {
    public override ValueList ValueList
    {
      get
      {
        return (ValueList) ((dynamic) this.ParentEntity).InterestRate;
      }
    }

    public InterestRateEntry(ForecastEntity parent)
      : base(parent)
    {
    }

    public InterestRateEntry(Node node)
      : base(node)
    {
    }
  }
}
