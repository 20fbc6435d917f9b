using System;
using System.Linq;
using Dalrilia.Common;
using Xunit;

namespace Dalrilia.Model.Tests
{
  [Collection("Database")]
  public class BudgetJobTests
  {
    private static IncomeRecord Sales(out StandardForecast f, decimal value)
    {
      f = new StandardForecast((ForecastEntity)null);
      f.ForecastStartDate = new DateTime(2027, 1, 1);
      var section = (CustomizableSection)f.Sections.First(s => s.Entity is SalesSection).Entity;
      var record = (IncomeRecord)section.AddRecord("Widgets");
      record.NetProfit.SetAllFromDisplay(value, record.NetProfit.StartIndex, record.NetProfit.EndIndex);
      return record;
    }

    [Fact]
    public void WhatIfMultiplierScalesSalesInTheWhatIfBudget()
    {
      var record = Sales(out var f, 100m);
      WhatIfBudget whatIf = f.CurrentWhatIfBudget;
      record.WhatIfMultiplier[whatIf] = 1.1m;
      Assert.Equal(110m, record.NetProfit[record.Currency, whatIf][3]);
      f.WhatIfsSelected = true;
      Assert.Equal(110m, record.NetProfit[0]);
      f.WhatIfsSelected = false;
      f.ResetWhatIfs();
      Assert.Equal(100m, record.NetProfit[record.Currency, whatIf][3]);
    }

    [Fact]
    public void WhatIfMultipliersMultiplyDownTheTreeAreStoredAndCanBeKept()
    {
      var record = Sales(out var f, 100m);
      var section = (SalesSection)f.Sections.First(s => s.Entity is SalesSection).Entity;
      WhatIfBudget whatIf = f.CurrentWhatIfBudget;
      record.WhatIfMultiplier[whatIf] = 1.1m;
      section.WhatIfMultiplier[whatIf] = 1.2m;
      Assert.Equal(132m, record.NetProfit[record.Currency, whatIf][0]);

      Database.DropCaches();
      f = (StandardForecast)Node.GetNode(f.NodeId).Entity;
      record = f.Sections.First(s => s.Entity is SalesSection).Children.Select(n => n.Entity).OfType<IncomeRecord>().Single();
      Assert.Equal(1.32m, record.TotalWhatIfMultiplier[f.CurrentWhatIfBudget]);
      f.ResetWhatIfsKeepChanges();
      Assert.Equal(132m, record.NetProfit[record.Currency, f.Budget][0]);
      Assert.Equal(1m, record.TotalWhatIfMultiplier[f.CurrentWhatIfBudget]);
      Assert.Equal(132m, record.NetProfit[record.Currency, f.CurrentWhatIfBudget][0]);
    }

    [Fact]
    public void StartingActualsCopiesTheBudgetAndActualsGoToTheRollingBudget()
    {
      var record = Sales(out var f, 100m);
      BudgetData sales = record.NetProfit;
      f.StartActuals();
      Assert.Same(f.RollingBudget, f.CurrentBudget);
      Assert.Equal(100m, sales[record.Currency, f.OriginalBudget][5]);
      sales.SetActualFromDialog(record.Currency, 0, 80m);
      f.CurrentActualsIndex++;
      Assert.Equal(80m, sales[0]);
      Assert.Equal(100m, sales[record.Currency, f.Budget][0]);
      Assert.Equal(2, f.ActualPeriods.Count());
      // An actual debtors balance entered on the system record is kept when it is recalculated.
      f.TradeDebtorsRecord.TradeBalance.SetActualFromDialog(record.Currency, 0, 50m);
      f.CalculateAllSystemRecords(true);
      Assert.Equal(50m, f.TradeDebtorsRecord.TradeBalance[0]);
    }

    [Fact]
    public void ResettingActualsKeepsThemInTheBudgetOrRestoresTheOriginal()
    {
      var record = Sales(out var f, 100m);
      BudgetData sales = record.NetProfit;
      f.StartActuals();
      sales.SetActualFromDialog(record.Currency, 0, 80m);
      f.ResetActuals(keepActuals: false);
      Assert.False(f.ActualsStarted);
      Assert.Equal(100m, sales[0]);
      f.StartActuals();
      sales.SetActualFromDialog(record.Currency, 0, 80m);
      f.ResetActuals(keepActuals: true);
      Assert.Equal(80m, sales[0]);
    }

    [Fact]
    public void ResettingActualsFromAPeriodRefillsTheRollingBudgetFromThePlan()
    {
      var record = Sales(out var f, 100m);
      BudgetData sales = record.NetProfit;
      f.StartActuals();
      sales.SetActualFromDialog(record.Currency, 0, 80m);
      sales.SetActualFromDialog(record.Currency, 1, 90m);
      f.ResetActuals(1, isPNL: true);
      Assert.Equal(80m, sales[0]);
      Assert.Equal(100m, sales[1]);
      f.ResetActuals(0, isPNL: false);
      Assert.Equal(0m, sales[0]);
    }

    [Fact]
    public void ExtendingAOneYearForecastCopiesLastYearAndAmendsSalesPrices()
    {
      var record = Sales(out var f, 100m);
      f.NumberOfYears = 2;
      f.ExtentPeriods(12, 23, f.Node);
      Assert.Equal(100m, record.NetProfit[12]);
      Assert.Equal(100m, record.NetProfit[23]);
      f.AmendSalesPriceTo = 110;
      f.AmendPeriods(12, 23, record.Node);
      Assert.Equal(110m, record.NetProfit[20]);
      Assert.Equal(100m, record.NetProfit[11]);
    }

    [Fact]
    public void AmendingCostsOnExtendingLeavesSalesAndCompoundsYearByYear()
    {
      var record = Sales(out var f, 100m);
      var section = (CustomizableSection)f.Sections.First(s => s.Entity is CostsSection).Entity;
      var costs = (PnLRecord)section.AddRecord("Materials");
      costs.NetProfit.SetAllFromDisplay(50m, 0, 11);
      var wages = (WagesRecord)section.AddRecord("Staff", NodeType.WagesRecord);
      wages.NetWages.DerivationType = NodeType.EmployeesGroups;
      var employee = ((EmployeesGroups)wages.NetWages.Derivation).EmployeeCollection.AddItem();
      employee.GrossWagesRateFrequency = Frequency.Monthly;
      employee.SetCycleRateFromDisplay(0, 2000m);
      f.NumberOfYears = 3;
      f.AmendCostsTo = 120;
      f.AmendListWagesTo = 110;
      f.ExtentPeriods(12, 35, f.Node);
      Assert.Equal(100m, record.NetProfit[30]);
      Assert.Equal(60m, costs.NetProfit.GetDisplayValue(12));
      Assert.Equal(72m, costs.NetProfit.GetDisplayValue(35));
      // The employee works on into the added years at the re-rated wages (held negative).
      Assert.Equal(35, employee.ToPeriodIndex);
      Assert.Equal(new[] { -2200m, -2420m }, new[] { wages.GrossWages[12], wages.GrossWages[35] });
      // Amending an extended year again keeps its cells within a decimal and the days of credit as they were.
      f.AmendCostsTo = 90;
      f.AmendPeriods(24, 35, costs.Node, false);
      Assert.Equal(new[] { 54m, 20m, 20m }, new[] { costs.NetProfit.GetDisplayValue(35), ((DaysCredit)costs.GrossCashFlow.Derivation).Days[12], ((DaysCredit)costs.GrossCashFlow.Derivation).Days[35] });
    }

    [Fact]
    public void DeletingTheFirstYearMovesYearTwoToYearOne()
    {
      var record = Sales(out var f, 100m);
      f.NumberOfYears = 2;
      record.NetProfit.SetAllFromDisplay(200m, 12, 23);
      // Rent of 20 a month; a month's credit (the region's default is 20 days), so December's invoices are owed at the year's end.
      var rent = (PnLRecord)((CustomizableSection)f.Sections.First(s => s.Entity is OverheadsSection).Entity).AddRecord("Rent");
      rent.NetProfit.SetAllFromDisplay(20m, 0, 23);
      foreach (PnLRecord r in new[] { record, rent }) ((ValueList)((DaysCredit)r.GrossCashFlow.Derivation).Days).SetAllFromDisplay(30m, 0, 23);
      // A loan of 12,000 drawn in January of year 1 and repaid over two years.
      var loan = (CalculatedLoanTakenRecord)((CustomizableSection)f.Sections.First(s => s.Entity is LoansSection).Entity).AddRecord("Bank loan", NodeType.CalculatedLoanTakenRecord);
      loan.LoanDetails.LoanBalance = 12000m; loan.LoanDetails.Term = 24;
      // A machine of 6,000 financed over two years from January of year 1, repaid 250 a month.
      var machine = (FinancedAssetRecord)((CustomizableSection)f.Sections.First(s => s.Entity is FixedAssetsSection).Entity).AddRecord("Machine", NodeType.FinancedAssetRecord);
      machine.LoanDetails.LoanBalance = 6000m; machine.LoanDetails.Term = 24;
      f.CalculateAllBudgetRecords();
      f.CalculateAllSystemRecords(true);
      decimal closing = f.MainBankAccount.BankBalance.Result.GetBalance(11), yearTwo = f.MainBankAccount.BankBalance.Result.GetBalance(23);
      Result earnings = f.RetainedEarningsRecord.TotalRetainedEarnings[f.LocalCurrency, f.Budget];
      decimal retained = earnings.GetBalance(11);
      Assert.NotEqual(0m, closing);
      f.DeleteFirstYear();
      // The first year's closing balances are the new first year's openings: the bank, the records' debtors and
      // creditors (December's 120 and 24 with tax, creditors held negative) and the retained earnings.
      Assert.Equal(closing, f.MainBankAccount.BankBalance.Result[-1]);
      Assert.Equal(new[] { 120m, -24m, retained }, new[] { record.TradeBalance.Result[-1], rent.TradeBalance.Result[-1], earnings[-1] });
      Assert.Equal(200m, record.NetProfit[0]);
      Assert.Equal(200m, record.NetProfit[11]);
      Assert.Equal(0m, record.NetProfit[12]);
      Assert.True(System.Threading.SpinWait.SpinUntil(() => f.ForecastStartDate.Year == 2028, 120000));
      // Recalculated, the new year's bank closes where the old second year's did.
      Assert.True(System.Threading.SpinWait.SpinUntil(() => !f.IsBackgroundTasking, 120000));
      Assert.Equal(yearTwo, f.MainBankAccount.BankBalance.Result.GetBalance(11));
      // The system debtors (the records' openings summed) open at year 1's 120 and close at year 2's 240; the loan, not drawn
      // again, opens at year 1's 6,500 owed and closes at year 2's 500.
      Result debtors = f.TradeDebtorsRecord.TradeBalance.Result;
      Assert.Equal(new[] { 120m, 240m, -6500m, -500m }, new[] { debtors[-1], debtors.GetBalance(11), loan.LoanBalance.Result[-1], loan.LoanBalance.GetBalance(11) });
      // So is the machine: not bought again, its loan opens at 3,250 owed and closes at 250.
      Assert.Equal(new[] { 0m, -3250m, -250m }, new[] { machine.AssetsAdded[0], machine.LoanBalance.Result[-1], machine.LoanBalance.GetBalance(11) });
    }
  }
}
