/*
 * Period-count entry that reads as 1 when unset and limits what the setter stores.
 */
namespace Dalrilia.Model
{
  public class NumberOfPeriodsOption : IntegerEntry
  {
    public override System.Nullable<decimal> Value
    {
      get
      {
        return new System.Nullable<decimal>(this.StoredValue.HasValue ? (int)this.StoredValue.Value : 1);
      }
      set
      {
        // Zero becomes 1, and anything above the forecast's NumberOfPeriods is clamped to it: with
        // 12 periods, 15 is stored as 12 and 0 as 1. Null stays null and reads as 1.
        int num1 = 1;
        if (value.GetValueOrDefault() == 0M && value.HasValue)
          value = new System.Nullable<decimal>(num1);
        if (value.GetValueOrDefault() > Forecast.NumberOfPeriods && value.HasValue)
          value = new System.Nullable<decimal>(Forecast.NumberOfPeriods);
        this.StoredValue = value;
      }
    }

    public NumberOfPeriodsOption(ForecastEntity parent)
      : base(parent)
    {
    }

    public NumberOfPeriodsOption(Node node)
      : base(node)
    {
    }
  }
}
