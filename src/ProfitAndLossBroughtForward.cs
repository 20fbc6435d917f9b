/*
 * Decimal entry for profit and loss brought forward. It is displayed with the forecast's general
 * Format and Mask.
 */
namespace Dalrilia.Model
{
  public class ProfitAndLossBroughtForward : DecimalEntry
  {
    public override string Format
    {
      get
      {
        return this.Forecast.Format;
      }
    }

    public override string Mask
    {
      get
      {
        return this.Forecast.Mask;
      }
    }

    public ProfitAndLossBroughtForward(ForecastEntity parent)
      : base(parent)
    {
    }

    public ProfitAndLossBroughtForward(Node node)
      : base(node)
    {
    }
  }
}
