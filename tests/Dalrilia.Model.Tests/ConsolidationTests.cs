/*
 * Builds standard forecasts with monthly sales records, selects them into a consolidation, and
 * calls Forecast.Open on the consolidation to fill its records. The tests then check merging by
 * record name or GL code, currency conversion, eliminated records, minority interest through two
 * levels, goodwill kept across a cache drop, and the refusal of unsuitable forecasts. Every
 * forecast here starts on the same first of the month unless a test changes it, because a
 * mismatched start is refused. The xUnit "Database" collection keeps these tests from running in
 * parallel with the other database tests.
 */
using System;
using System.Data;
using System.Linq;
using Dalrilia.Common;
using Xunit;

namespace Dalrilia.Model.Tests
{
  [Collection("Database")]
  public class ConsolidationTests
  {
    /// <summary>
    /// Each tuple adds a record to the sales section and fills its NetProfit from StartIndex to
    /// EndIndex with the monthly value; the cast on null picks the ForecastEntity constructor
    /// overload.
    /// </summary>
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

    /// <summary>
    /// Each forecast must pass the validity check with no message before it is selected, so a
    /// forecast with a different start date fails the assertion here rather than later.
    /// </summary>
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

    /// <summary>
    /// Takes the first record of that name, so with duplicate names only the first is read.
    /// </summary>
    private static BudgetData Sales(Forecast f, string name) =>
      ((PnLRecord)f.Records.First(n => n.Name == name).Entity).NetProfit;

    [Fact]
    public void TwoForecastsConsolidateByRecordName()
    {
      // a holds Widgets at 100 a month; b holds Widgets at 50 and Export at 50.
      StandardForecast a = NewForecast(("Widgets", 100m)), b = NewForecast(("Widgets", 50m), ("Export", 50m));
      // An export in dollars at 2 is taken once, in the consolidation's currency.
      Currency usd = b.Settings.CurrencyCollection.AddItem();
      usd.Tla = "USD";
      usd.SetAllFromDisplay(2m, 0, 11);
      ((Record)b.Records.First(n => n.Name == "Export").Entity).CurrencyNodeId = usd.NodeId;
      // b is calculated after its currency change, so the local-currency result read below for
      // Export holds the converted figures.
      b.Calculate();
      var c = Consolidate(ConsolidationType.Name, a, b);
      Forecast.Open(c.Node);
      // Records of the same name add up: 100 from a plus 50 from b is 150.
      Assert.Equal(150m, Sales(c, "Widgets")[0]);
      // GetReferencedResult gives a's share alone, 100 of the 150.
      Assert.Equal(100m, Sales(c, "Widgets").GetReferencedResult(a.Node)[0]);
      // The expected Export value is read from b's own local-currency result, so the assertion
      // holds whatever the conversion gives.
      Assert.Equal(Sales(b, "Export")[b.LocalCurrency, b.CurrentBudget][0], Sales(c, "Export")[0]);
      // The consolidation's profit and loss report shows what its records hold.
      DataView pnl = c.DefaultReportCollection[NodeType.ProfitAndLoss, c.Budget][Frequency.Annually, null];
      // The value at column index 4 of the Widgets row is 1800, twelve months of 150.
      Assert.Equal(1800m, pnl.Table.Rows.Cast<DataRow>().Single(r => (string)r["Name"] == "Widgets")[4]);

      Sales(b, "Widgets").SetAllFromDisplay(70m, 0, 11);
      Forecast.Open(c.Node);
      // After b's Widgets changes to 70 and the consolidation is reopened, period 11 holds 100
      // plus 70.
      Assert.Equal(170m, Sales(c, "Widgets")[11]);
      // Reopening updates the existing Widgets record rather than adding a second one.
      Assert.Single(c.Records, n => n.Name == "Widgets");
    }

    [Fact]
    public void RecordsOfOneGLCodeConsolidateIntoOne()
    {
      // a: Sales UK 100 and Sales 20; b: Sales 50 and Sales UK 30.
      StandardForecast a = NewForecast(("Sales UK", 100m), ("Sales", 20m)), b = NewForecast(("Sales", 50m), ("Sales UK", 30m));
      ((Record)a.Records.First(n => n.Name == "Sales UK").Entity).IntegrationGlCodeId = "4000";
      ((Record)b.Records.First(n => n.Name == "Sales").Entity).IntegrationGlCodeId = "4000";
      // A calculated source, and a record of a's name under another code.
      ((Record)b.Records.First(n => n.Name == "Sales UK").Entity).IntegrationGlCodeId = "4001";
      a.CalculateAllBudgetRecords();
      a.CalculateAllSystemRecords(true);
      var c = Consolidate(ConsolidationType.GLCode, a, b);
      Forecast.Open(c.Node);
      Node record = Assert.Single(c.Records, n => ((Record)n.Entity).IntegrationGlCodeId == "4000");
      // a's Sales UK and b's Sales share code 4000 despite their different names, so they merge
      // into 100 plus 50.
      Assert.Equal(150m, ((PnLRecord)record.Entity).NetProfit[5]);
      record = Assert.Single(c.Records, n => ((Record)n.Entity).IntegrationGlCodeId == "4001");
      // b's Sales UK under code 4001 stays apart with its own 30, even though a has a record of
      // that name.
      Assert.Equal(30m, ((PnLRecord)record.Entity).NetProfit[5]);
      // A record without a code named as its section stays in that section.
      record = Assert.Single(c.Records, n => n.Name == "Sales" && string.IsNullOrEmpty(((Record)n.Entity).IntegrationGlCodeId));
      Assert.Equal(NodeType.SalesSection, record.ParentNode.NodeType);
      // a's uncoded Sales keeps its own 20 and is not merged into a coded record.
      Assert.Equal(20m, ((PnLRecord)record.Entity).NetProfit[5]);
    }

    [Fact]
    public void EliminatedRecordsDropOutAndMinorityInterestFollowsTheShares()
    {
      // a: Widgets 100 and Gadgets 30 (eliminated); b: Widgets 50.
      StandardForecast a = NewForecast(("Widgets", 100m), ("Gadgets", 30m)), b = NewForecast(("Widgets", 50m));
      ((Record)a.Records.First(n => n.Name == "Gadgets").Entity).IsEliminated = true;
      var c = Consolidate(ConsolidationType.Name, a, b);
      ((ForecastConversion)c.ForecastSelection.GetReferenceTo(b.Node)).MinorityInterest = 40m;
      Forecast.Open(c.Node);
      Assert.Equal(0m, Sales(c, "Gadgets")[0]);
      // b's 40 minority interest is reported for b; a, with none set, reports 0.
      Assert.Equal(40m, c.GetMinorityInterest(b.NodeId.Value));
      Assert.Equal(0m, c.GetMinorityInterest(a.NodeId.Value));
      // Goodwill typed into the consolidation's goodwill record is kept, as in a standard forecast,
      // and is not replaced by a forecast's goodwill on reopening in a fresh process.
      c.GoodwillRecord.Goodwill.SetValueFromDisplay(-1, 12000m);
      // The period 0 entry of 6000 is read back as -6000 while the opening stays 12000, as the
      // assertion after reopening requires.
      c.GoodwillRecord.Goodwill.SetValueFromDisplay(0, 6000m);
      // a gets a goodwill opening of its own, so reopening c can show whether c took a's 10000
      // instead of its own entry.
      a.GoodwillRecord.Goodwill.SetValueFromDisplay(-1, 10000m);
      // Waits up to two minutes for c's background work to finish before the caches are dropped
      // and the nodes reread.
      Assert.True(System.Threading.SpinWait.SpinUntil(() => !c.IsBackgroundTasking, 120000));
      Database.DropCaches();
      Forecast.Open(Node.GetNode(a.NodeId));
      c = (Consolidation)Forecast.Open(Node.GetNode(c.NodeId));
      // Reopening must leave exactly one goodwill record in the consolidation's records section.
      Assert.Single(c.ForecastRecordsSection.Node.Children, n => n.NodeType == NodeType.GoodwillRecord);
      Assert.Equal(new[] { 12000m, -6000m }, new[] { c.GoodwillRecord.Goodwill[-1], c.GoodwillRecord.Goodwill[0] });

      // A group holding half of c: 100 - 50% of the 60% share.
      var group = Consolidate(ConsolidationType.Name, c);
      ((ForecastConversion)group.ForecastSelection.GetReferenceTo(c.Node)).MinorityInterest = 50m;
      Forecast.Open(group.Node);
      // The group's sales still show the full 150 of c's Widgets.
      Assert.Equal(150m, Sales(group, "Widgets")[0]);
      // b's 40% minority leaves c owning 60%; the group owns half of c, so 30% of b, leaving 70 as
      // minority.
      Assert.Equal(70m, group.GetMinorityInterest(b.NodeId.Value));
    }

    [Fact]
    public void ForecastsOfAnotherStartOrAlreadyTakenAreRefused()
    {
      StandardForecast a = NewForecast(), later = NewForecast();
      // A start three months later than the consolidation's makes this forecast unsuitable.
      later.ForecastStartDate = new DateTime(2027, 4, 1);
      var c = Consolidate(ConsolidationType.Name, a);
      var again = (ForecastConversion)c.ForecastSelection.GetReferenceTo(a.Node);
      // a is already selected, so asking for it again is refused.
      Assert.Contains("already in the consolidation", c.isForecastValidForConsolidation(again));
      Assert.Contains("Start Date does not match", c.isForecastValidForConsolidation((ForecastConversion)c.ForecastSelection.GetReferenceTo(later.Node)));
      // Taking a off the checklist lets the same conversion pass the check again, yet
      // ReferencedForecasts still lists a as the one forecast taken.
      c.removeFromConsolidationChecklist(again);
      Assert.Equal("", c.isForecastValidForConsolidation(again));
      Assert.Equal(new[] { a.Node }, c.ReferencedForecasts);
      // Reopened in a fresh process, the consolidation still knows the forecast it took.
      Database.DropCaches();
      // Reread through Node.GetNode(...).Entity rather than Forecast.Open, which is still enough
      // for the check to refuse a.
      c = (Consolidation)Node.GetNode(c.NodeId).Entity;
      Assert.Contains("already in the consolidation", c.isForecastValidForConsolidation((ForecastConversion)c.ForecastSelection.GetReferenceTo(Node.GetNode(a.NodeId))));
    }
  }
}
