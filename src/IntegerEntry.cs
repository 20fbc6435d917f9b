/*
 * Whole-number entry, shown with the forecast's term format and mask.
 */
namespace Dalrilia.Model
{
  public abstract class IntegerEntry : ValueEntry
  {
    public override System.Nullable<decimal> Value
    {
      get
      {
        // The stored decimal is truncated toward zero when read (2.7 reads as 2, -2.7 as -2), and
        // null reads as 0. The setter keeps the full value, and a value outside the int range
        // throws when read.
        return new System.Nullable<decimal>(this.StoredValue.HasValue ? (int)this.StoredValue.Value : 0);
      }
      set
      {
        this.StoredValue = value;
      }
    }

    public override string Format
    {
      get
      {
        return this.Forecast.TermFormat;
      }
    }

    public override string Mask
    {
      get
      {
        return this.Forecast.TermMask;
      }
    }

    public IntegerEntry(ForecastEntity parent)
      : base(parent)
    {
    }

    public IntegerEntry(Node node)
      : base(node)
    {
    }
  }
}
