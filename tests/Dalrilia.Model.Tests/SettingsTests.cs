using System;
using System.Linq;
using Dalrilia.Common;
using Xunit;

namespace Dalrilia.Model.Tests
{
  [Collection("Database")]
  public class SettingsTests
  {
    private static StandardForecast Forecast() => new StandardForecast((ForecastEntity)null) { ForecastStartDate = new DateTime(2027, 1, 1) };

    [Fact]
    public void TheForecastSettingsAndItsRegionSurviveAReload()
    {
      var f = Forecast();
      var newZealand = ForecastTreeRoot.RegionCollection.First(r => r.Name == "New Zealand");
      // A new record's days credit start at the settings' defaults.
      f.Settings.ParameterDefaultsReceiptsDaysCredit.SetAllFromDisplay(45m, 0, 11);
      var sales = (PnLRecord)((CustomizableSection)f.Sections.First(s => s.Entity is SalesSection).Entity).AddRecord("Widgets");
      Assert.Equal(45m, ((ValueList)((DaysCredit)sales.GrossCashFlow.Derivation).Days)[0]);
      f.Settings.DecimalPlaces = 2;
      f.Settings.DefaultReceiptsMethod = NodeType.PaymentProfileData;
      f.Settings.Region = newZealand;
      f.Settings.CurrencyCollection.DefaultIndex = 1; // the local currency of the copied list
      // With no bank statement or depreciation record, a destination cleared is saved as none.
      f.Settings.ProvisionsDestination = null;
      f.Settings.DefaultDepreciationDestination = null;
      Assert.Null(f.Settings.DefaultDepreciationDestinationNodeId);
      int id = f.NodeId.Value;

      Database.DropCaches();

      var settings = ((Forecast)Node.GetNode(id).Entity).Settings;
      Assert.Equal(2, settings.DecimalPlaces);
      Assert.Equal(NodeType.PaymentProfileData, settings.DefaultReceiptsMethod);
      Assert.Equal("New Zealand", settings.Region.Name);
      Assert.Equal(new[] { 1, 0 }, new[] { settings.CurrencyCollection.DefaultIndex, settings.Region.CurrencyCollection.DefaultIndex });
    }

    [Fact]
    public void AnAnnualTotalIsSpreadByTheDefaultProfile()
    {
      var f = Forecast();
      f.NumberOfYears = 2;
      var sales = (PnLRecord)((CustomizableSection)f.Sections.First(s => s.Entity is SalesSection).Entity).AddRecord("Seasonal");
      var profile = f.Settings.ProfileCollection.DefaultItem;
      for (int i = 0; i < 24; i++)
        profile[i] = i < 6 || i >= 12 ? 1 : 3;
      sales.NetProfit.SetTotalFromDisplay(1200m, 0, 11);
      Assert.Equal(new[] { 50m, 150m }, new[] { sales.NetProfit[0], sales.NetProfit[11] });
      // The second year is flat: it is divided by its own profile, not the first year's.
      sales.NetProfit.SetTotalFromDisplay(1200m, 12, 23);
      Assert.Equal(new[] { 100m, 100m }, new[] { sales.NetProfit[12], sales.NetProfit[23] });
    }

    [Fact]
    public void DailyCashFlowPutsReceiptsOnTheirDayMovedOffWeekends()
    {
      var f = Forecast();
      var sales = (PnLRecord)((CustomizableSection)f.Sections.First(s => s.Entity is SalesSection).Entity).AddRecord("Widgets");
      sales.NetProfit.SetAllFromDisplay(100m, 0, 11);
      f.DailyCashFlowStartDate = new DateTime(2027, 2, 1);
      var daily = sales.DailyCashFlowReceipt;
      // Receipts fall on the 20th: Saturday 20 February and 20 March move on to the next business day, Monday.
      Assert.Equal(new[] { 21, 49, 78 }, Enumerable.Range(0, daily.EndIndex + 1).Where(i => daily[i] != 0));
      Assert.Equal(120m, daily[78]);
      // Weekly from Wednesday 3 February: 31 March takes a fifth of March's receipts, as 17 March does, not a quarter of April's.
      sales.DayIndex = 3;
      sales.DCFrequencyId = (DCFrequency)1;
      sales.NetProfit.SetValueFromDisplay(2, 300m);
      sales.Calculate();
      Assert.NotEqual(0m, daily[58]);
      Assert.Equal(daily[44], daily[58]);
      // From a forecast starting in December 2026, the daily cash flow of February 2027 takes its third month's receipts.
      f.ForecastStartDate = new DateTime(2026, 12, 1);
      sales.Calculate();
      Assert.Equal(sales.GrossCashFlow[2] / 4, daily[2]);
    }

    [Fact]
    public void RegionsHolidaysAndPensionBandsFollowTheirRules()
    {
      var f = Forecast();
      var holidays = ForecastTreeRoot.RegionCollection.First(r => r.Name == "United Kingdom").GetChild<HolidaysInYear>();
      Assert.True(holidays.IsHoliday(36));
      holidays.AddHoliday(37);
      Assert.True(holidays.IsHoliday(37));
      holidays.RemoveHoliday(37);
      Assert.False(holidays.IsHoliday(37));

      var schemes = f.Settings.PensionSchemeCollection;
      var scheme = schemes.AddItem();
      scheme.EmployeeBanding.AddBanding(1000m, 0.08m);
      scheme.EmployeeBanding.AddBandingAt(0, 0m, 0.05m);
      Assert.Equal(new[] { 0.05m, 0m, 0.08m }, Enumerable.Range(0, 3).Select(scheme.EmployeeBanding.GetPercentage));
      Assert.Equal(1, scheme.EmployerBanding.Count);
      Assert.True(scheme.CanDelete);
      Assert.False(schemes.DefaultItem.CanDelete);
    }
  }
}
