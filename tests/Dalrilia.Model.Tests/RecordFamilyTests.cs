using System;
using System.Linq;
using Dalrilia.Common;
using Xunit;

namespace Dalrilia.Model.Tests
{
  [Collection("Database")]
  public class RecordFamilyTests
  {
    static T Section<T>(Forecast f) where T : Section
    {
      return (T)f.Sections.First(s => s.Entity is T).Entity;
    }

    static StandardForecast NewForecast()
    {
      var f = new StandardForecast((ForecastEntity)null);
      f.ForecastStartDate = new DateTime(2027, 1, 1);
      return f;
    }

    [Fact]
    public void FixedAssetDepreciatesStraightLine()
    {
      var f = NewForecast();
      f.Settings.DefaultDepreciationPercent = 1m;
      var asset = (FixedAssetRecord)Section<FixedAssetsSection>(f).AddRecord("Van", NodeType.FixedAssetRecord);
      // Purchases are stored negative (costs).
      asset.AssetsAdded.SetValueFromDisplay(0, -1200m);

      Assert.IsType<StraightLine>(asset.Depreciation.Derivation);
      Assert.Equal(-100m, asset.Depreciation[0]);
      Assert.Equal(-100m, asset.Depreciation[11]);
      Assert.Equal(1100m, asset.Asset.GetBalance(0));
      Assert.Equal(0m, asset.Asset.GetBalance(11));
    }
  
    [Fact]
    public void CalculatedLoanRepaysEvenlyAndIsSaved()
    {
      var f = NewForecast();
      var loan = (CalculatedLoanTakenRecord)Section<LoansSection>(f).AddRecord("Bank loan", NodeType.CalculatedLoanTakenRecord);
      loan.LoanDetails.LoanBalance = 12000m;
      loan.LoanDetails.Term = 12;

      Assert.Equal(1000m, loan.LoanDetails.Payment);
      Assert.Equal(1000m, loan.LoanCashOut[1]);
      Assert.Equal(12000m, loan.LoanBalance.GetBalance(0));
      Assert.Equal(0m, loan.LoanBalance.GetBalance(12));
      Assert.Equal(1066.19, Math.Round(Calculator.TermPayment(12000m, 0.01m, 12), 2));

      int id = loan.LoanDetails.NodeId.Value;
      Database.DropCaches();
      var reread = (LoanDetails)Node.GetNode(id).Entity;
      Assert.Equal(12, reread.Term);
      Assert.Equal(12000m, reread.LoanBalance);
    }
  
    [Fact]
    public void EmployeesGroupPaysTwoMonthlyWages()
    {
      var f = NewForecast();
      // The settings' schemes and bands are copied from the region on first read, as the settings dialog does.
      Assert.NotEmpty(f.Settings.PensionSchemeCollection);
      Assert.NotEmpty(f.Settings.NationalInsuranceSchemeCollection);
      Assert.NotEmpty(f.Settings.IncomeTaxRateBanding);
      var wages = (WagesRecord)Section<CostsSection>(f).AddRecord("Staff", NodeType.WagesRecord);
      wages.NetWages.DerivationType = NodeType.EmployeesGroups;
      var group = (EmployeesGroups)wages.NetWages.Derivation;
      Assert.NotNull(group.Profile);
      var employee = group.EmployeeCollection.AddItem();
      employee.NumberOfEmployees = 2;
      employee.GrossWagesRateFrequency = Frequency.Monthly;
      employee.SetCycleRateFromDisplay(0, 2000m);
      f.CalculateBonuses();

      Assert.Equal(2000m, employee.GetDisplayedGrossWagesRate(0));
      Assert.Equal(4000m, wages.GrossWages[0]);
      Assert.Equal(4000m, wages.GrossWages[11]);
      Assert.Equal(wages.GrossWages[0], wages.NetWages[0] + wages.PAYE[0]);
      Assert.True(wages.PAYE[0] > 0);
    }
  
    [Fact]
    public void FactoringAdvanceIsReceivedAndRepaid()
    {
      var f = NewForecast();
      var factor = (FinancingRecord)Section<FactoringSection>(f).AddRecord("Factor", NodeType.FinancingRecord);
      // An advance is held as a negative (owed) balance.
      factor.AdvanceBalance.SetValueFromDisplay(0, -1000m);

      Assert.Equal(1000m, factor.GrossReceipts[0]);
      Assert.Equal(-1000m, factor.LoanBalance.GetBalance(0));
      Assert.Equal(-1000m, factor.LoanCashOut[1]);
      Assert.Equal(0m, factor.LoanBalance.GetBalance(1));
    }
  
    [Fact]
    public void StockOnHandAveragesItsComponentsCost()
    {
      var f = NewForecast();
      f.Settings.StockOnHandCostPerUnitMonthTiming = StockOnHandCostPerUnitMonthTiming.Budgie;
      var stock = (StockOnHandRecord)Section<OtherAssetsLiabilitiesSection>(f).AddRecord("Widgets", NodeType.StockOnHandRecord);
      stock.StockUsage.SetValueFromDisplay(0, 10m);
      stock.StockComponentCollection.AddItem().AddToStock.SetValueFromDisplay(0, 500m);
      stock.Calculate();
      // Additions are held negative (credits to the stock line).
      Assert.Equal(-500m, stock.AddToStock[stock.Currency, f.CurrentBudget][0]);
      Assert.Equal(10m, stock.StockUnitsOnHand.GetBalance(0));
      Assert.Equal(50m, stock.PricePerUnit[0]);
      Assert.Equal(500m, stock.StockBalance.GetBalance(0));
    }
  }
}
