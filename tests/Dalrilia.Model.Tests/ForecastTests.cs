using System;
using System.Linq;
using Dalrilia.Common;
using Xunit;

namespace Dalrilia.Model.Tests
{
  [Collection("Database")]
  public class ForecastTests
  {
    private static StandardForecast NewForecast()
    {
      var forecast = new StandardForecast(Node.ROOT.ForecastEntity);
      forecast.ForecastStartDate = new DateTime(2027, 1, 1);
      forecast.PeriodFrequency = Frequency.Monthly;
      forecast.NumberOfYears = 1;
      return forecast;
    }

    private static PnLRecord Enter<TSection>(Forecast forecast, string name, decimal perMonth) where TSection : CustomizableSection
    {
      var section = (CustomizableSection)forecast.Sections.First(s => s.Entity.GetType() == typeof(TSection)).Entity;
      var record = (PnLRecord)section.AddRecord(name);
      record.NetProfit.SetAllFromDisplay(perMonth, record.NetProfit.StartIndex, record.NetProfit.EndIndex);
      return record;
    }

    [Fact]
    public void AForecastCalculatesItsProfitAndBankAndReopensWithTheSameFigures()
    {
      StandardForecast forecast = NewForecast();
      Assert.IsType<IncomeRecord>(Enter<SalesSection>(forecast, "Widgets", 100m));
      Assert.IsType<CostsRecord>(Enter<CostsSection>(forecast, "Materials", 40m));
      Enter<OverheadsSection>(forecast, "Rent", 30m);
      forecast.CalculateAllBudgetRecords();
      forecast.CalculateAllSystemRecords(true);

      void Check(Forecast f)
      {
        BudgetData profit = f.ProfitAndLossRecord.FormulaData, bank = f.MainBankAccount.BankBalance;
        Assert.Equal(12, f.NumberOfPeriods);
        Assert.All(Enumerable.Range(0, 12), i => Assert.Equal(30m, profit.Result[i]));
        // Receipts of 120 and payments of 84 (20% sales tax) arrive a month after the invoices; the
        // net tax of 6 a month is paid quarterly (6 in February, 18 in May, August and November).
        Assert.Equal(0m, bank.Result.GetBalance(0));
        Assert.Equal(36m * 11 - 60, bank.Result.GetBalance(11));
      }
      Check(forecast);
      int id = forecast.NodeId.Value;
      Database.DropCaches();
      Check(Forecast.Open(Node.GetNode(id)));
    }

    [Fact]
    public void RecordRulesNamesTypesDeletionAndRecalculation()
    {
      StandardForecast forecast = NewForecast();
      PnLRecord first = Enter<SalesSection>(forecast, "Widgets", 100m), second = Enter<SalesSection>(forecast, "Widgets", 50m);
      Assert.NotEqual(first.Name, second.Name);

      // A change of type rebuilds the record and keeps its entered values.
      second.Node.NodeType = NodeType.SeparatelyInvoicedIncomeRecord;
      var changed = Assert.IsType<SeparatelyInvoicedIncomeRecord>(second.Node.Entity);
      Assert.Equal(50m, changed.NetProfit[3]);

      Assert.False(forecast.MainBankAccount.CanDelete);
      Assert.Throws<CannotDeleteException>(() => forecast.MainBankAccount.Delete());

      // Recalculating a record reaches the profit and loss totals that depend on it.
      first.NetProfit.SetAllFromDisplay(200m, first.NetProfit.StartIndex, first.NetProfit.EndIndex);
      first.CalculateInclDependants(true);
      Assert.Equal(250m, forecast.ProfitAndLossRecord.FormulaData.Result[0]);
    }
  }
}
