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
  }
}
