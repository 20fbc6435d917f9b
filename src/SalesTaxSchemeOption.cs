/*
 * Single-choice option listing every SalesTaxScheme value and defaulting to the region's scheme.
 * Any change recalculates the whole record.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
  public class SalesTaxSchemeOption : SelectOneOption
  {
    public override System.Collections.Generic.IEnumerable<object> Items
    {
      get
      {
        foreach (object obj in System.Enum.GetValues(typeof (Dalrilia.Common.SalesTaxScheme)))
          yield return obj;
      }
    }

    public override int DefaultIndex
    {
      get
      {
        // The enum value is used as a position in Items. It matches only while the scheme values
        // run 0, 1, 2 in order.
        return (int) this.Forecast.Settings.Region.DefaultSalesTaxScheme;
      }
    }

    public SalesTaxSchemeOption(ForecastEntity parent)
      : base(parent)
    {
    }

    public SalesTaxSchemeOption(Node node)
      : base(node)
    {
    }

    public override void Calculate(bool calculateParent = true)
    {
      this.Record.Calculate(calculateParent);
    }
  }
}
