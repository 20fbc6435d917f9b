using System;
using System.Linq;
using Dalrilia.Common;
using Xunit;

namespace Dalrilia.Model.Tests
{
  [Collection("Database")]
  public class ConsolidationTests
  {
    private static StandardForecast NewForecast(params (string name, decimal monthly)[] sales)
    {
      var f = new StandardForecast((ForecastEntity)null);
      f.ForecastStartDate = new DateTime(2027, 1, 1);
      var section = (CustomizableSection)f.Sections.First(s => s.Entity is SalesSection).Entity;
      foreach (var (name, monthly) in sales)
      {
        BudgetData bd = ((PnLRecord)section.AddRecord(name)).NetProfit;
        bd.SetAllFromDisplay(monthly, bd.StartIndex, bd.EndIndex);
      }
      return f;
    }

    private static Consolidation Consolidate(ConsolidationType type, params Forecast[] forecasts)
    {
      var c = new Consolidation((ForecastEntity)null);
      c.ForecastStartDate = new DateTime(2027, 1, 1);
      c.ConsolidationOptions.ConsolidationType = type;
      foreach (var f in forecasts)
      {
        var conversion = (ForecastConversion)c.ForecastSelection.GetReferenceTo(f.Node);
        Assert.Equal("", c.isForecastValidForConsolidation(conversion));
        conversion.IsSelected = true;
      }
      return c;
    }

    private static BudgetData Sales(Forecast f, string name) =>
      ((PnLRecord)f.Records.First(n => n.Name == name).Entity).NetProfit;

    [Fact]
    public void TwoForecastsConsolidateByRecordName()
    {
      var c = Consolidate(ConsolidationType.Name, NewForecast(("Widgets", 100m)), NewForecast(("Widgets", 50m)));
      Forecast.Open(c.Node);
      Assert.Equal(150m, Sales(c, "Widgets")[0]);
      Assert.Equal(150m, Sales(c, "Widgets")[11]);
    }
  }
}
