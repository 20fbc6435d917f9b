/*
 * Exercises whole standard forecasts held in the database: creating one and the forecast count,
 * calculating profit and bank balance, reopening after DropCaches, record naming, type changes and
 * deletion rules, closing, quarterly periods, added sections and departments, template currencies,
 * sample data and the removal of duplicate nodes, the forms of value entry, and recalculation
 * after tax rate, bank and currency changes. NewForecast places each forecast under the root's
 * forecast entity with twelve monthly periods and 30 days' credit. Tests that reopen keep node ids
 * before DropCaches and read them back through Node.GetNode.
 */
using System;
using System.Data;
using System.Linq;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using Npgsql;
using Xunit;

namespace Dalrilia.Model.Tests
{
  [Collection("Database")]
  public class ForecastTests
  {
    private static StandardForecast NewForecast()
    {
      // Created under the root's forecast entity, with one year of monthly periods set below.
      var forecast = new StandardForecast(Node.ROOT.ForecastEntity);
      forecast.ForecastStartDate = new DateTime(2027, 1, 1);
      forecast.PeriodFrequency = Frequency.Monthly;
      forecast.NumberOfYears = 1;
      // A month's credit on receipts and payments (the region's default is 20 days).
      forecast.Settings.ParameterDefaultsReceiptsDaysCredit.SetAllFromDisplay(30m, 0, 11);
      forecast.Settings.ParameterDefaultsPaymentsDaysCredit.SetAllFromDisplay(30m, 0, 11);
      return forecast;
    }

    private static PnLRecord Enter<TSection>(Forecast forecast, string name, decimal perMonth) where TSection : CustomizableSection
    {
      // Matches the section's exact runtime type, so a section of a derived type is not chosen.
      var section = (CustomizableSection)forecast.Sections.First(s => s.Entity.GetType() == typeof(TSection)).Entity;
      var record = (PnLRecord)section.AddRecord(name);
      record.NetProfit.SetAllFromDisplay(perMonth, record.NetProfit.StartIndex, record.NetProfit.EndIndex);
      return record;
    }

    [Fact]
    public void AForecastCalculatesItsProfitAndBankAndReopensWithTheSameFigures()
    {
      int count = SoftwareMaintenance.CurrentNumberOfForecasts;
      StandardForecast forecast = NewForecast();
      // Creating a forecast raises the count by exactly one.
      Assert.Equal(count + 1, SoftwareMaintenance.CurrentNumberOfForecasts);
      // The section decides the record class: a sales section gives an IncomeRecord and a costs
      // section a CostsRecord.
      var widgets = Assert.IsType<IncomeRecord>(Enter<SalesSection>(forecast, "Widgets", 100m));
      Assert.IsType<CostsRecord>(Enter<CostsSection>(forecast, "Materials", 40m));
      Enter<OverheadsSection>(forecast, "Rent", 30m);
      forecast.CalculateAllBudgetRecords();
      forecast.CalculateAllSystemRecords(true);

      // A local function, so the same checks run on the forecast just calculated and on the one
      // reopened from the database.
      void Check(Forecast f)
      {
        BudgetData profit = f.ProfitAndLossRecord.FormulaData, bank = f.MainBankAccount.BankBalance;
        Assert.Equal(12, f.NumberOfPeriods);
        // Each month's profit is 100 less 40 less 30.
        Assert.All(Enumerable.Range(0, 12), i => Assert.Equal(30m, profit.Result[i]));
        // Receipts of 120 and payments of 84 (20% sales tax) arrive a month after the invoices; the
        // net tax of 6 a month is paid quarterly (6 in February, 18 in May, August and November).
        Assert.Equal(0m, bank.Result.GetBalance(0));
        // From period 1 the bank gains 120 less 84, so 36 × 11 by period 11, less the 60 of tax
        // paid (6 + 18 × 3).
        Assert.Equal(36m * 11 - 60, bank.Result.GetBalance(11));
      }
      Check(forecast);
      // Ids are taken before the caches are dropped, since the cached objects are discarded.
      int id = forecast.NodeId.Value, widgetsId = widgets.NodeId.Value;
      Database.DropCaches();
      // A record read by id before its forecast is opened reads its own values.
      Assert.Equal(100m, ((PnLRecord)Node.GetNode(widgetsId).Entity).NetProfit.GetDisplayValue(3));
      Check(Forecast.Open(Node.GetNode(id)));
    }

    [Fact]
    public void RecordRulesNamesTypesDeletionAndRecalculation()
    {
      StandardForecast forecast = NewForecast();
      PnLRecord first = Enter<SalesSection>(forecast, "Widgets", 100m), second = Enter<SalesSection>(forecast, "Widgets", 50m);
      // A second record of the same name is given a different name.
      Assert.NotEqual(first.Name, second.Name);

      // A change of type rebuilds the record and keeps its entered values.
      second.Node.NodeType = NodeType.SeparatelyInvoicedIncomeRecord;
      var changed = Assert.IsType<SeparatelyInvoicedIncomeRecord>(second.Node.Entity);
      // The rebuilt record still holds the 50 entered before the change.
      Assert.Equal(50m, changed.NetProfit[3]);

      Assert.False(forecast.MainBankAccount.CanDelete);
      // The main bank account reports that it cannot be deleted, and Delete throws.
      Assert.Throws<CannotDeleteException>(() => forecast.MainBankAccount.Delete());

      // Recalculating a record reaches the profit and loss totals that depend on it.
      first.NetProfit.SetAllFromDisplay(200m, first.NetProfit.StartIndex, first.NetProfit.EndIndex);
      first.CalculateInclDependants(true);
      // 200 from the first record plus the 50 of the retyped second.
      Assert.Equal(250m, forecast.ProfitAndLossRecord.FormulaData.Result[0]);
    }

    /// <summary>
    /// Matches the exact runtime type and casts, so T must be the section's own class.
    /// </summary>
    private static T Section<T>(Forecast forecast) where T : Section => (T)forecast.Sections.First(s => s.Entity.GetType() == typeof(T)).Entity;

    [Fact]
    public void AClosedForecastIsDroppedFromTheCacheAndReopensAfresh()
    {
      StandardForecast forecast = NewForecast();
      int id = forecast.NodeId.Value;
      forecast.Close();
      Assert.True(forecast.IsClosed);
      // Waits up to two seconds for background work to start after closing; whether it starts is
      // not asserted.
      System.Threading.SpinWait.SpinUntil(() => forecast.IsBackgroundTasking, 2000);
      // The work must then finish within 30 seconds before the forecast is reopened.
      Assert.True(System.Threading.SpinWait.SpinUntil(() => !forecast.IsBackgroundTasking, 30000));
      Forecast reopened = Forecast.Open(Node.GetNode(id));
      // Reopening builds a new instance rather than handing back the closed one.
      Assert.NotSame(forecast, reopened);
      Assert.False(reopened.IsClosed);
    }

    [Fact]
    public void QuarterlyPeriodsFollowTheStartDateAndAreReadBack()
    {
      StandardForecast forecast = NewForecast();
      forecast.ForecastStartDate = new DateTime(2027, 7, 1);
      forecast.PeriodFrequency = Frequency.Quarterly;
      forecast.NumberOfYears = 2;
      forecast.FirstDataPeriodIndex = 6; // beyond a year of four quarters: 6 mod 4
      // Two years of quarters give 8 periods, and an index of 6 becomes 6 mod 4, which is 2.
      Assert.Equal(new[] { 8, 2 }, new[] { forecast.NumberOfPeriods, forecast.FirstDataPeriodIndex });
      // Period 2 begins two quarters after a July start, in January of the next year.
      Assert.Equal(new DateTime(2028, 1, 1), forecast.GetDateOf(2));
      Assert.Equal("2028 Q1", forecast.Periods[2].Label);

      // A new start date starts the data again at the first period.
      forecast.ForecastStartDate = new DateTime(2027, 8, 1);
      // Moving the start date resets the first data period to 0.
      Assert.Equal(0, forecast.FirstDataPeriodIndex);
      Assert.Equal("Aug-Oct 27", forecast.Periods[0].Label);

      int id = forecast.NodeId.Value;
      Database.DropCaches();
      // The forecast is read back through Node.GetNode(...).Entity without Forecast.Open.
      var reread = (Forecast)Node.GetNode(id).Entity;
      Assert.Equal(Frequency.Quarterly, reread.PeriodFrequency);
      Assert.Equal(8, reread.NumberOfPeriods);
      // Period 3 begins nine months after an August start, in May of the next year.
      Assert.Equal(new DateTime(2028, 5, 1), reread.GetDateOf(3));
    }

    [Fact]
    public void AnAddedSalesSectionCountsInTheProfitAndOptionalSectionsAreInPlace()
    {
      StandardForecast forecast = NewForecast();
      Enter<SalesSection>(forecast, "Widgets", 100m);
      SalesSection sales = Section<SalesSection>(forecast);
      Assert.True(sales.Node.CanAddSection);
      var services = Assert.IsType<SalesSection>(sales.AddSection("Services"));
      // An added section is placed right after the one it was added from.
      Assert.Equal(sales.OrderIndex + 1, services.OrderIndex);
      var consulting = (PnLRecord)services.AddRecord("Consulting");
      consulting.NetProfit.SetAllFromDisplay(50m, 0, 11);
      forecast.CalculateAllSystemRecords(true);
      // The added section's 50 counts in the profit with Widgets' 100.
      Assert.Equal(150m, forecast.ProfitAndLossRecord.FormulaData.Result[0]);

      Assert.True(forecast.HasAssumptionsSection && forecast.HasFactoringSection && forecast.HasDepreciationSection);
      Node assumptions = forecast.AddAssumptionsSection();
      // The assumptions section is placed just before the forecast records section.
      Assert.Equal(forecast.ForecastRecordsSection.OrderIndex - 1, assumptions.OrderIndex);
      Assert.IsType<AssumptionsSection>(assumptions.Entity);
    }

    [Fact]
    public void ADepartmentSetsThePercentageDisplayOfItsCostSections()
    {
      StandardForecast forecast = NewForecast();
      CostsSection costs = Section<CostsSection>(forecast);
      Department north = costs.AddDepartment("North");
      // The department is placed right after the costs section.
      Assert.Equal(costs.OrderIndex + 1, north.OrderIndex);
      var northCosts = (CostsSection)costs.AddSection(north.Node, "North costs", NodeType.CostsSection, 0);
      // A section added under a department cannot take sections of its own.
      Assert.False(northCosts.Node.CanAddSection);
      north.ShowDepartmentPercentage = true;
      // The department's percentage setting shows on its costs section.
      Assert.True(northCosts.ShowDepartmentPercentage);
      northCosts.AddNewDepartment(north.NodeId, false);
      Assert.Same(north, northCosts.Department);
      // After AddNewDepartment links the section to north, north's setting reads false, as
      // asserted.
      Assert.False(north.ShowDepartmentPercentage);

      // A record without a department of its own takes the forecast's default one.
      Record rent = Enter<OverheadsSection>(forecast, "Rent", 30m);
      Assert.Same(forecast.DepartmentCollection.DefaultItem, rent.Department);
    }

    [Fact]
    public void ACurrencyOfTheDefaultTemplateIsCopiedIntoAForecast()
    {
      ForecastTemplate template = ForecastTreeRoot.DefaultForecastTemplate;
      // The default template is a direct child of the root and holds no budgets.
      Assert.Contains(Node.ROOT.Children, n => n.Id == template.NodeId);
      Assert.Empty(template.Budgets);
      Currency dollar = template.Settings.CurrencyCollection.AddItem();
      dollar.Tla = "USD";
      dollar.SetAllFromDisplay(2m, 0, 11);

      StandardForecast forecast = NewForecast();
      Currency copy = forecast.Settings.CurrencyCollection.AddItem();
      // Copy carries the template currency's code and rates into the forecast's new currency.
      copy.Copy(dollar);
      Assert.Equal("USD", copy.Tla);
      // Period 5's displayed rate shows that the rate of 2 was copied with the code.
      Assert.Equal(2m, copy.GetDisplayValue(5));
    }

    [Fact]
    public void SampleDataGivesAProfitOf7450AndTheCleanUpKeepsOnlyTheLaterOfTwoAlikeNodes()
    {
      StandardForecast forecast = NewForecast();
      forecast.AddSampleData();
      forecast.CalculateAllSystemRecords(true);
      // Sales 12000 + 3500, less costs 4800 + 600 and overheads 1500 + 350 + 800.
      Assert.Equal(7450m, forecast.ProfitAndLossRecord.FormulaData.Result[5]);

      // The duplicate clean-up keeps every node of a sound forecast; of two alike value nodes, the later.
      int id = forecast.NodeId.Value, nodes = DalriliaDb.LoadTree(id).Rows.Count;
      forecast.ExecuteDeleteDuplicateScript(id);
      Assert.Equal(nodes, DalriliaDb.LoadTree(id).Rows.Count);
      // removed is the row count LoadTree gives for the profit record's formula data node plus
      // one; after the copy adds a row, exactly that many must go.
      int original = forecast.ProfitAndLossRecord.FormulaData.NodeId.Value, removed = DalriliaDb.LoadTree(original).Rows.Count + 1;
      using (var connection = new NpgsqlConnection(DalriliaDb.DatabaseDetails.ConnectionString))
      {
        connection.Open();
        // Inserts a node with the same parent, type and name as the original; RETURNING gives the
        // new id.
        var copy = new NpgsqlCommand("INSERT INTO \"Node\" (\"ParentNodeId\", \"NodeType\", \"Name\") SELECT \"ParentNodeId\", \"NodeType\", \"Name\""
          + " FROM \"Node\" WHERE \"Id\" = @id RETURNING \"Id\"", connection);
        copy.Parameters.AddWithValue("id", original);
        int later = (int)copy.ExecuteScalar();
        forecast.ExecuteDeleteDuplicateScript(id);
        int[] left = DalriliaDb.LoadTree(id).Rows.Cast<DataRow>().Select(r => (int)r["Id"]).ToArray();
        Assert.Equal(nodes + 1 - removed, left.Length);
        // Of the two alike nodes, the later copy is the one kept.
        Assert.Contains(later, left);
      }
    }

    [Fact]
    public void ValuesAreEnteredAsTotalsPatternsAndSingleCellsInDisplayedForm()
    {
      StandardForecast forecast = NewForecast();
      var sales = (PnLRecord)Section<SalesSection>(forecast).AddRecord("Widgets");
      // A total of 1200 over periods 0 to 11 is spread as 100 a month.
      sales.NetProfit.SetTotalFromDisplay(1200m, 0, 11);
      Assert.Equal(new[] { 100m, 100m }, new[] { sales.NetProfit[0], sales.NetProfit[11] });
      sales.NetProfit.Pattern = new[] { 10m, 20m };
      // The pattern's last value carries on to the end, unlike the pasted import pattern, which
      // cycles.
      Assert.Equal(new[] { 10m, 20m, 20m }, new[] { sales.NetProfit[0], sales.NetProfit[1], sales.NetProfit[11] });

      var costs = (PnLRecord)Section<CostsSection>(forecast).AddRecord("Materials");
      costs.NetProfit.SetValueFromDisplay(1, 40m);
      // Only period 1 is entered, so period 0 displays 0.
      Assert.Equal(new[] { 0m, 40m }, new[] { costs.NetProfit.GetDisplayValue(0), costs.NetProfit.GetDisplayValue(1) });
      forecast.CalculateAllSystemRecords(true);
      // Period 0's profit is the pattern's 10; period 1's is 20 less the 40 of costs.
      Assert.Equal(new[] { 10m, -20m }, new[] { forecast.ProfitAndLossRecord.FormulaData.Result[0], forecast.ProfitAndLossRecord.FormulaData.Result[1] });

      // A pattern on a list with an opening leaves the opening as it is.
      var goodwill = forecast.GoodwillRecord.Goodwill;
      goodwill.SetValueFromDisplay(-1, 50m);
      decimal opening = goodwill[-1];
      goodwill.Pattern = new[] { 1m, 2m };
      // The pattern fills from period 0 onward.
      Assert.Equal(new[] { opening, 1m, 2m }, new[] { goodwill[-1], goodwill[0], goodwill[1] });

      // Values copied while system records recalculate reach the database.
      Result result = sales.NetProfit[forecast.LocalCurrency, forecast.CurrentBudget];
      // The copy is made while the forecast is marked as recalculating system records; the flag is
      // cleared again straight after.
      forecast.IsSystemRecordRecalc = true;
      result.Copy(new TempValueList(forecast, 70m));
      forecast.IsSystemRecordRecalc = false;
      // Clearing the value cache makes the next read come from the database, so 70 shows the copy
      // was stored.
      DalriliaDb.ClearValueCache(result.ValuesNodeId);
      Assert.Equal(70m, result[3]);
    }

    [Fact]
    public void ChangingTheTaxRateOrBankRecalculatesAndCodesAreKept()
    {
      StandardForecast forecast = NewForecast();
      var sales = Enter<SalesSection>(forecast, "Widgets", 100m);
      // A zero tax rate leaves no tax, so the receipt in period 1 is 100 rather than 120.
      sales.SalesTaxRateNodeId = forecast.Settings.SalesTaxRateCollection.First(r => r is ZeroSalesTaxRate).NodeId;
      Assert.Equal(new[] { 0m, 100m }, new[] { sales.TaxInvoiced[0], sales.GrossCashFlow[1] });

      forecast.MainBankAccount.Calculate();
      Assert.Equal(100m, forecast.MainBankAccount.TotalReceipts.Result[1]);
      var savings = (BankAccountRecord)Section<BankAccountsSection>(forecast).AddRecord("Savings");
      sales.BankNodeId = savings.NodeId;
      // Setting BankNodeId alone moves the receipts from the main account to savings.
      Assert.Equal(new[] { 0m, 100m }, new[] { forecast.MainBankAccount.TotalReceipts.Result[1], savings.TotalReceipts.Result[1] });

      // A currency chosen on the record just added is the one its values are entered in.
      Currency dollar = forecast.Settings.CurrencyCollection.AddItem();
      var exports = (PnLRecord)Section<SalesSection>(forecast).AddRecord("Exports");
      exports.CurrencyNodeId = dollar.NodeId;
      exports.NetProfit.SetValueFromDisplay(0, 100m);
      // The 100 entered is held in the dollar result of the current budget.
      Assert.Equal(100m, exports.NetProfit[dollar, forecast.CurrentBudget][0]);

      sales.RecordCode01 = "4000";
      Database.DropCaches();
      // The record code is still there when the record is read back after the caches are dropped.
      Assert.Equal("4000", ((Record)Node.GetNode(sales.NodeId).Entity).RecordCode01);
    }
  }
}
