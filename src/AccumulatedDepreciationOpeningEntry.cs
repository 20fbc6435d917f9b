/*
 * Opening entry for accumulated depreciation. Its values are the parent's NetDepreciation list, so
 * the parent must be a Depreciable or the cast throws. Its label is fixed.
 */
namespace Dalrilia.Model
{
  public class AccumulatedDepreciationOpeningEntry : OpeningEntry
  {
    public override ValueList ValueList
    {
      get
      {
        return ((Depreciable) this.ParentEntity).NetDepreciation;
      }
    }

    public override string LocalizedLabel
    {
      get
      {
        return "Depreciation Opening";
      }
    }

    public AccumulatedDepreciationOpeningEntry(ForecastEntity parent)
      : base(parent)
    {
    }

    public AccumulatedDepreciationOpeningEntry(Node node)
      : base(node)
    {
    }
  }
}
