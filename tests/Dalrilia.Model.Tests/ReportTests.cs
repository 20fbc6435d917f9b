using System;
using System.Data;
using System.Linq;
using Dalrilia.Common;
using Xunit;

namespace Dalrilia.Model.Tests
{
  [Collection("Database")]
  public class ReportTests
  {
    private readonly StandardForecast f = new StandardForecast((ForecastEntity)null);
    private readonly PnLRecord widgets, parts;

    /// <summary>A year from January 2027: sales of 100 a month (Widgets) and direct costs of 40 (Parts, kept negative).</summary>
    public ReportTests()
    {
      f.ForecastStartDate = new DateTime(2027, 1, 1);
      // A month's credit on receipts and payments (the region's default is 20 days).
      f.Settings.ParameterDefaultsReceiptsDaysCredit.SetAllFromDisplay(30m, 0, 11);
      f.Settings.ParameterDefaultsPaymentsDaysCredit.SetAllFromDisplay(30m, 0, 11);
      widgets = (PnLRecord)((CustomizableSection)f.Sections.First(s => s.Entity is SalesSection).Entity).AddRecord("Widgets");
      parts = (PnLRecord)((CustomizableSection)f.Sections.First(s => s.Entity is CostsSection).Entity).AddRecord("Parts");
      widgets.NetProfit.SetAllFromDisplay(100m, widgets.NetProfit.StartIndex, widgets.NetProfit.EndIndex);
      parts.NetProfit.SetAllFromDisplay(40m, parts.NetProfit.StartIndex, parts.NetProfit.EndIndex);
    }

    private static DataRow Row(DataView view, string name) => view.Table.Rows.Cast<DataRow>().Single(r => (string)r["Name"] == name);

    private static decimal[] Periods(DataView view, string name) => Row(view, name).ItemArray.Skip(4).Cast<decimal>().ToArray();

    [Fact]
    public void ProfitAndLossGivesGrossProfitOf60AMonthAnd720AYear()
    {
      f.Calculate();
      Report report = f.DefaultReportCollection[NodeType.ProfitAndLoss, f.Budget];

      DataView monthly = report[Frequency.Monthly, null];
      Assert.Equal(Enumerable.Repeat(60m, 12), Periods(monthly, "Gross Profit"));
      Assert.Equal("Jan 27", monthly.Table.Columns[4].ColumnName);
      Assert.Equal(Row(monthly, "Sales")["RowNum"], Row(monthly, "Widgets")["ParentRowNum"]);
      Assert.Equal("P&L ", report.OtrLabel);

      DataView annual = report[Frequency.Annually, null];
      Assert.Equal(new[] { 1200m }, Periods(annual, "Sales"));
      Assert.Equal(new[] { -480m }, Periods(annual, "Direct Costs"));
      Assert.Equal(new[] { 720m }, Periods(annual, "Gross Profit"));
      Assert.Equal(new[] { 720m }, Periods(annual, "Net Profit"));

      // Exports of 100 dollars a month (the entered figures are kept on choosing dollars) at 1.25 dollars to the local unit are reported as 80 a month.
      var export = (PnLRecord)((CustomizableSection)f.Sections.First(s => s.Entity is SalesSection).Entity).AddRecord("Export");
      export.NetProfit.SetAllFromDisplay(100m, export.NetProfit.StartIndex, export.NetProfit.EndIndex);
      var dollar = f.Settings.CurrencyCollection.AddItem();
      dollar.SetAllFromDisplay(1.25m, 0, 11);
      export.CurrencyNodeId = dollar.NodeId;
      f.Calculate();
      Assert.Equal(100m, export.NetProfit[dollar, f.Budget][0]);
      Assert.Equal(new[] { 960m }, Periods(report[Frequency.Annually, null, true], "Export"));
    }

    [Fact]
    public void OriginalAndRollingBudgetReportsMarkTheirColumnsAndLabels()
    {
      f.StartActuals();
      Report original = f.DefaultReportCollection[NodeType.ProfitAndLoss, f.OriginalBudget];
      DataView view = original[Frequency.Quarterly, null];
      Assert.Equal("2027 Q1 (Orig.)", view.Table.Columns[4].ColumnName);
      Assert.Equal(new[] { 180m, 180, 180, 180 }, Periods(view, "Gross Profit"));
      Assert.Equal("P&L Orig ", original.OtrLabel);

      Report rolling = f.DefaultReportCollection[NodeType.ProfitAndLoss, f.RollingBudget];
      Assert.Equal(new[] { "2027 Q1 (Actual)", "2027 Q2 (Proj.)" }, rolling[Frequency.Quarterly, null].Table.Columns.Cast<DataColumn>().Skip(4).Take(2).Select(c => c.ColumnName));
      Assert.Equal("P&L Roll ", rolling.OtrLabel);
    }

    [Fact]
    public void ZeroRowsAreHiddenOnlyWhenTheSettingIsOn()
    {
      ((CustomizableSection)f.Sections.First(s => s.Entity is OverheadsSection).Entity).AddRecord("Rent");
      Report report = f.DefaultReportCollection[NodeType.ProfitAndLoss, f.Budget];

      Assert.DoesNotContain(report[Frequency.Quarterly, null].Table.Rows.Cast<DataRow>(), r => (string)r["Name"] == "Rent");
      f.Settings.HideZeroRows = false;
      Assert.Equal(new[] { 0m, 0, 0, 0 }, Periods(report[Frequency.Quarterly, null, true], "Rent"));
      Assert.Equal(new[] { 180m, 180, 180, 180 }, Periods(report[Frequency.Quarterly, null], "Net Profit"));
    }

    [Fact]
    public void TrackingReportTakesOnlyTheRecordsOfItsCodes()
    {
      widgets.RecordCode02 = "North";
      Assert.Equal(new[] { "North" }, f.AllRecordCode02);

      Report north = f.DefaultReportCollection[NodeType.ProfitAndLossByTracking, f.Budget, null, "North", ""];
      DataView view = north[Frequency.Annually, null];
      Assert.Equal(new[] { 1200m }, Periods(view, "Gross Profit"));
      Assert.Equal(new[] { 0m }, Periods(view, "Direct Costs"));

      // Reopened, the report keeps its codes: asked for again it is found, and the report of no codes is another.
      Database.DropCaches();
      var reopened = (Forecast)Node.GetNode(f.NodeId).Entity;
      Assert.Equal(north.NodeId, reopened.DefaultReportCollection[NodeType.ProfitAndLossByTracking, reopened.Budget, null, "North", ""].NodeId);
      Assert.NotEqual(north.NodeId, reopened.DefaultReportCollection[NodeType.ProfitAndLossByTracking, reopened.Budget].NodeId);
    }

    [Fact]
    public void ProfitAndLossByDepartmentShowsTheDepartmentsCostsBelowGrossProfit()
    {
      // A North department with its own costs section: rent of 30 a month.
      var costs = (CostsSection)f.Sections.First(s => s.Entity is CostsSection).Entity;
      Department north = costs.AddDepartment("North");
      var northCosts = (CostsSection)costs.AddSection(north.Node, "North costs", NodeType.CostsSection, 0);
      var rent = (PnLRecord)northCosts.AddRecord("North rent");
      rent.NetProfit.SetAllFromDisplay(30m, rent.NetProfit.StartIndex, rent.NetProfit.EndIndex);
      // And its own overheads section: an office of 70 a month.
      var northOverheads = (CustomizableSection)costs.AddSection(north.Node, "North overheads", NodeType.OverheadsSection, 1);
      ((PnLRecord)northOverheads.AddRecord("North office")).NetProfit.SetAllFromDisplay(70m, 0, 11);

      DataView view = f.DefaultReportCollection[NodeType.ProfitAndLossByDepartment, f.Budget][Frequency.Annually, null];
      Assert.Equal(Row(view, "North")["RowNum"], Row(view, "North costs")["ParentRowNum"]);
      Assert.Equal(new[] { -360m - 840 }, Periods(view, "North"));
      Assert.Equal(new[] { 720m }, Periods(view, "Gross Profit"));
      Assert.Equal(new[] { 720m - 1200 }, Periods(view, "Net Profit"));

      // The layouts without departments show the department's sections under their own kind's sections.
      DataView plain = f.DefaultReportCollection[NodeType.ProfitAndLoss, f.Budget][Frequency.Annually, null];
      Assert.Equal(Row(plain, "Overheads")["RowNum"], Row(plain, "North overheads")["ParentRowNum"]);
      Assert.Equal(new[] { -840m }, Periods(plain, "Overheads"));
      Assert.Equal(new[] { 720m - 360 }, Periods(plain, "Gross Profit"));
      Assert.Equal(new[] { 720m - 1200 }, Periods(plain, "Net Profit"));
      Assert.Equal(new[] { 720m - 1200 }, Periods(f.DefaultReportCollection[NodeType.EbitdaChartDataReport, f.Budget][Frequency.Annually, null], "Net Profit"));
    }

    [Fact]
    public void VarianceReportComparesTheSelectedPeriodOfTwoBudgets()
    {
      // After actuals, March's sales are 150: the rolling budget is compared with the original one.
      f.StartActuals();
      widgets.NetProfit.SetValueFromDisplay(2, 150m);
      Report report = f.DefaultReportCollection[NodeType.VarianceProfitAndLoss, f.RollingBudget];
      DataView view = report[Frequency.Monthly, 2];
      Assert.StartsWith("P&L Var ", report.OtrLabel);
      Assert.Equal(f.OriginalBudget.NodeId, ((VarianceReport)report).VarianceBudgetNodeId);

      DataRow gross = Row(view, "Gross Profit");
      Assert.Equal(new object[] { 110m, 60m, 50m }, gross.ItemArray.Skip(4).ToArray());
      Assert.Equal("Mar 27", view.Table.Columns[4].ColumnName);
      Assert.Equal("Mar 27 Budget (Orig.)", view.Table.Columns[5].ColumnName);
      Assert.Equal("2027 Q2", report[Frequency.Quarterly, 1].Table.Columns[4].ColumnName);

      // The forecast's budget is compared with the rolling budget.
      Report budget = f.DefaultReportCollection[NodeType.VarianceProfitAndLoss, f.Budget];
      Assert.Equal(new object[] { 60m, 110m, -50m }, Row(budget[Frequency.Monthly, 2], "Gross Profit").ItemArray.Skip(4).ToArray());
    }

    [Fact]
    public void BalanceSheetCarriesTheOpeningBankBalanceThroughEveryQuarter()
    {
      f.MainBankAccount.BankBalance[f.LocalCurrency, f.Budget].Opening = 500m;

      DataView view = f.DefaultReportCollection[NodeType.BalanceSheet, f.Budget][Frequency.Quarterly, null];
      Assert.Equal("Opening", view.Table.Columns[4].ColumnName);
      Assert.Equal(new[] { 500m, 500, 500, 500, 500 }, Periods(view, "Net Bank"));
      Assert.Equal(new[] { 500m, 500, 500, 500, 500 }, Periods(view, "Main Bank Account"));

      // With rent, an employee, a van depreciated monthly (bought on a month's credit), a loan at 12% and an opening
      // of 500 in retained earnings, the sections (credits and capital held negative) add up to 0 in every month.
      var overheads = (CustomizableSection)f.Sections.First(s => s.Entity is OverheadsSection).Entity;
      ((PnLRecord)overheads.AddRecord("Rent")).NetProfit.SetAllFromDisplay(25m, 0, 11);
      var staff = (WagesRecord)overheads.AddRecord("Staff", NodeType.WagesRecord);
      staff.NetWages.DerivationType = NodeType.EmployeesGroups;
      var employee = ((EmployeesGroups)staff.NetWages.Derivation).EmployeeCollection.AddItem();
      employee.GrossWagesRateFrequency = Frequency.Monthly;
      employee.SetCycleRateFromDisplay(0, 3000m);
      f.CalculateBonuses();
      f.Settings.DefaultDepreciationPercent = 1m;
      ((FixedAssetRecord)((CustomizableSection)f.Sections.First(s => s.Entity is FixedAssetsSection).Entity).AddRecord("Van", NodeType.FixedAssetRecord))
        .AssetsAdded.SetValueFromDisplay(0, -1200m);
      var loan = ((CalculatedLoanTakenRecord)((CustomizableSection)f.Sections.First(s => s.NodeType == NodeType.LoansSection).Entity)
        .AddRecord("Bank loan", NodeType.CalculatedLoanTakenRecord)).LoanDetails;
      loan.LoanBalance = 1200m; loan.Term = 12; loan.InterestRate = 12m;
      f.RetainedEarningsRecord.TotalRetainedEarnings[f.LocalCurrency, f.Budget].Opening = 500m;
      // Insurance and Subscriptions of 100 a month, their year's 1,200 invoiced (a memo) and paid or received with tax in January.
      var invoiced = (MemoRecord)((CustomizableSection)f.Sections.First(s => s.Entity is MemoRecordsSection).Entity).AddRecord("Invoiced");
      invoiced.Memo.SetValueFromDisplay(0, 1200m);
      foreach (var record in new[] { (AccruedPrepaidPnLRecord)((CustomizableSection)f.Sections.First(s => s.Entity is CostsSection).Entity).AddRecord("Insurance", NodeType.AccruedPrepaidCostsRecord),
        (AccruedPrepaidPnLRecord)((CustomizableSection)f.Sections.First(s => s.Entity is SalesSection).Entity).AddRecord("Subscriptions", NodeType.AccruedPrepaidIncomeRecord) })
      {
        record.NetProfit.SetAllFromDisplay(100m, 0, 11);
        var formula = ((FormulaData)record.NetInvoices.Derivation).FormulaDetails;
        formula.AddItem(NodeType.FormulaDataOperand, invoiced, null);
        formula.NegateValues = record is AccruedPrepaidCostsRecord;
        record.GrossCashFlow.SetValueFromDisplay(0, 1440m);
      }
      // And dividends from shares (investment income) of 100 a month, received in the month.
      ((InvestmentIncomeRecord)((CustomizableSection)f.Sections.First(s => s.Entity is OtherIncomeSection).Entity)
        .AddRecord("Dividends from shares", NodeType.InvestmentIncomeRecord)).NetProfit.SetAllFromDisplay(100m, 0, 11);
      f.CalculateAllBudgetRecords();
      f.CalculateAllSystemRecords(true);
      view = f.DefaultReportCollection[NodeType.BalanceSheet, f.Budget][Frequency.Monthly, null];
      DataRow[] sections = view.Table.Rows.Cast<DataRow>().Where(r => r["ParentRowNum"] is DBNull && !(r["NodeType"] is DBNull)).ToArray();
      Assert.Equal(new decimal[13], Enumerable.Range(4, 13).Select(c => sections.Sum(r => (decimal)r[c])));
      // Nine months are prepaid and received in advance at March.
      Assert.Equal(new[] { 900m, -900 }, new[] { Periods(view, "Insurance")[3], Periods(view, "Subscriptions")[3] });
      // The van's unpaid purchase is its own creditor in January; the bank is the cash flow's closing bank.
      Assert.Equal(1100m - 1440, Periods(view, "Van")[1]);
      Assert.Equal(Periods(f.DefaultReportCollection[NodeType.CashFlow, f.Budget][Frequency.Monthly, null], "Closing Bank"), Periods(view, "Net Bank").Skip(1));
      decimal closing = Periods(view, "Net Bank").Last();
      // The dividends are in the profit, and in the report under Other Income.
      DataView pnl = f.DefaultReportCollection[NodeType.ProfitAndLoss, f.Budget][Frequency.Annually, null];
      Assert.Equal(Row(pnl, "Other Income")["RowNum"], Row(pnl, "Dividends from shares")["ParentRowNum"]);
      Assert.Equal(new[] { 1200m }, Periods(pnl, "Dividends from shares"));
      Assert.Equal(new[] { Enumerable.Range(0, 12).Sum(i => f.ProfitAndLossRecord.FormulaData.Result[i]) }, Periods(pnl, "Net Profit"));

      // Over all periods the variance balance sheet (after actuals, of the rolling budget against the original)
      // takes the closing balance, not the sum of the columns.
      f.StartActuals();
      DataView variance = f.DefaultReportCollection[NodeType.VarianceBalanceSheet, f.RollingBudget][Frequency.Quarterly, null];
      Assert.Equal(new object[] { closing, closing, 0m }, Row(variance, "Net Bank").ItemArray.Skip(4).ToArray());
    }

    [Fact]
    public void BalanceSheetAndDebtorDaysTakeTheDebtorsOfSeparatelyInvoicedIncome()
    {
      // Contract's 600 a month (720 with tax) is invoiced and never received; Subscriptions' 100 a month is invoiced
      // for the year in January (1,440 with tax) and received in April.
      var sales = (CustomizableSection)f.Sections.First(s => s.Entity is SalesSection).Entity;
      ((SeparatelyInvoicedIncomeRecord)sales.AddRecord("Contract", NodeType.SeparatelyInvoicedIncomeRecord)).NetProfit.SetAllFromDisplay(600m, 0, 11);
      var invoiced = (MemoRecord)((CustomizableSection)f.Sections.First(s => s.Entity is MemoRecordsSection).Entity).AddRecord("Invoiced");
      invoiced.Memo.SetValueFromDisplay(0, 1200m);
      var subscriptions = (AccruedPrepaidPnLRecord)sales.AddRecord("Subscriptions", NodeType.AccruedPrepaidIncomeRecord);
      subscriptions.NetProfit.SetAllFromDisplay(100m, 0, 11);
      ((FormulaData)subscriptions.NetInvoices.Derivation).FormulaDetails.AddItem(NodeType.FormulaDataOperand, invoiced, null);
      subscriptions.GrossCashFlow.SetValueFromDisplay(3, 1440m);
      f.CalculateAllBudgetRecords();
      f.CalculateAllSystemRecords(true);

      DataView view = f.DefaultReportCollection[NodeType.BalanceSheet, f.Budget][Frequency.Quarterly, null];
      DataRow[] sections = view.Table.Rows.Cast<DataRow>().Where(r => r["ParentRowNum"] is DBNull && !(r["NodeType"] is DBNull)).ToArray();
      Assert.Equal(new decimal[5], Enumerable.Range(4, 5).Select(c => sections.Sum(r => (decimal)r[c])));
      Assert.Equal(new[] { 0m, 2160, 4320, 6480, 8640 }, Periods(view, "Contract"));
      // At March Subscriptions' 1,440 is owed, less the 900 received in advance.
      Assert.Equal(540m, Periods(view, "Subscriptions")[1]);
      // The first quarter's debtors (Widgets' 120 of March, Contract's and Subscriptions') over its 2,400 of sales.
      Assert.Equal((120m + 2160 + 1440) / 2400 * 91.25m,
        Periods(f.DefaultReportCollection[NodeType.DebtorDaysChartReport, f.Budget][Frequency.Quarterly, null], "DEBTOR DAYS")[0]);
      // A formula kept to its negative values drops the 1,200 invoiced; kept to its positive values it keeps it.
      var formula = ((FormulaData)subscriptions.NetInvoices.Derivation).FormulaDetails;
      formula.IncludeType = IncludeType.NegativeOnly;
      Assert.Equal(0m, subscriptions.NetInvoices[0]);
      formula.IncludeType = IncludeType.PositiveOnly;
      Assert.Equal(1200m, subscriptions.NetInvoices[0]);
    }

    [Fact]
    public void CashFlowReceivesSalesWithTaxAMonthLaterAndEndsWithTheClosingBank()
    {
      f.CalculateAllBudgetRecords();
      f.CalculateAllSystemRecords(true);

      // 100 of sales plus 20% tax received and 40 plus tax paid a month later: 72 a month from February,
      // less the net tax of 12 a month paid quarterly (12 in February, 36 in May, August and November).
      DataView view = f.DefaultReportCollection[NodeType.CashFlow, f.Budget][Frequency.Quarterly, null];
      Assert.Equal(new[] { 240m, 360, 360, 360 }, Periods(view, "Widgets"));
      Assert.Equal(new[] { 132m, 180, 180, 180 }, Periods(view, "Net Cash Flow"));
      Assert.Equal(new[] { 132m, 312, 492, 672 }, Periods(view, "Closing Bank"));

      DataView chart = f.DefaultReportCollection[NodeType.ClosingBankAndMovementChartReport, f.Budget][Frequency.Annually, null];
      Assert.Equal(new[] { "Net Cash Flow", "Closing Bank" }, chart.Table.Rows.Cast<DataRow>().Select(r => (string)r["Name"]));
      Assert.Equal(new[] { 672m }, Periods(chart, "Closing Bank"));

      // Trade debtors and creditors are owed March's invoices at each quarter's end (120 of sales, 48 of costs, with tax).
      DataView balances = f.DefaultReportCollection[NodeType.BalanceSheet, f.Budget][Frequency.Quarterly, null];
      Assert.Equal(new[] { 0m, 120, 120, 120, 120 }, Periods(balances, f.TradeDebtorsRecord.Name));
      Assert.Equal(new[] { 0m, -48, -48, -48, -48 }, Periods(balances, f.TradeCreditorsRecord.Name));
      Assert.Equal(Periods(view, "Closing Bank"), Periods(balances, "Net Bank").Skip(1));

      // The daily cash flow: only daily, over the 90 days of January to March 2027, its flows adding up to the closing bank.
      Report daily = f.DefaultReportCollection[NodeType.DailyCashFlow, f.Budget];
      Assert.Equal(new[] { Frequency.Daily }, daily.ValidFrequencies);
      DataView days = daily[Frequency.Daily, null];
      Assert.Equal(90, Periods(days, "Net Cash Flow").Length);
      Assert.Equal(132m, Periods(days, "Net Cash Flow").Sum());
      Assert.Equal(132m, Periods(days, "Closing Bank").Last());

      // From April its first day starts from March's closing balance, and the start date is kept on reopening.
      f.DailyCashFlowStartDate = new DateTime(2027, 4, 1);
      days = daily[Frequency.Daily, null, true];
      Assert.Equal("Thu Apr 1, 27", days.Table.Columns[4].ColumnName);
      Assert.Equal(132m, Periods(days, "Closing Bank")[0] - Periods(days, "Net Cash Flow")[0]);
      Database.DropCaches();
      Assert.Equal(new DateTime(2027, 4, 1), ((Forecast)Node.GetNode(f.NodeId).Entity).DailyCashFlowStartDate);
    }

    private Record LoanToBob()
    {
      // A loan of 600 made in January, repaid at 100 a month from February to July.
      var loan = (CalculatedLoanMadeRecord)((CustomizableSection)f.Sections.First(s => s.NodeType == NodeType.LoansSection).Entity)
        .AddRecord("Loan to Bob", NodeType.CalculatedLoanMadeRecord);
      loan.LoanDetails.LoanBalance = 600m;
      loan.LoanDetails.Term = 6;
      return loan;
    }

    [Fact]
    public void FundsFlowTakesBothTheLoansPaymentAndItsRepaymentsAndEndsWithTheClosingBank()
    {
      LoanToBob();
      f.CalculateAllBudgetRecords();
      f.CalculateAllSystemRecords(true);

      DataView view = f.DefaultReportCollection[NodeType.FundsFlow, f.Budget][Frequency.Quarterly, null];
      Assert.Equal(new[] { -400m, 300, 100, 0 }, Periods(view, "Loan to Bob"));
      Assert.Equal(new[] { 132m - 400, 180 + 300, 180 + 100, 180 }, Periods(view, "Net Cash Flow"));
      Assert.Equal(new[] { -268m, 212, 492, 672 }, Periods(view, "Closing Bank"));
    }

    [Fact]
    public void FactoringAdvanceIsInTheCashFlowAndTheBalanceSheet()
    {
      // An advance of 1,000 (owed, kept negative) received in January and repaid in February.
      var factor = (FinancingRecord)((CustomizableSection)f.Sections.First(s => s.Entity is FactoringSection).Entity).AddRecord("Factor", NodeType.FinancingRecord);
      factor.AdvanceBalance.SetValueFromDisplay(0, -1000m);
      f.CalculateAllBudgetRecords();
      f.CalculateAllSystemRecords(true);

      Assert.Equal(new[] { 1000m, -1000, 0 }, Periods(f.DefaultReportCollection[NodeType.CashFlow, f.Budget][Frequency.Monthly, null], "Factor").Take(3));
      Assert.Equal(new[] { 0m, -1000, 0 }, Periods(f.DefaultReportCollection[NodeType.BalanceSheet, f.Budget][Frequency.Monthly, null], "Factor").Take(3));
    }

    [Fact]
    public void SchedulesShowTheBalancesOfFixedAssetsAndLoans()
    {
      // A van of 1,200 bought in January, depreciated by 100 a month.
      f.Settings.DefaultDepreciationPercent = 1m;
      var van = (FixedAssetRecord)((CustomizableSection)f.Sections.First(s => s.Entity is FixedAssetsSection).Entity).AddRecord("Van", NodeType.FixedAssetRecord);
      van.AssetsAdded.SetValueFromDisplay(0, -1200m);
      LoanToBob();

      DataView assets = f.DefaultReportCollection[NodeType.FixedAssetSchedule, f.Budget][Frequency.Quarterly, null];
      Assert.Equal(new[] { 0m, 900, 600, 300, 0 }, Periods(assets, "Van"));
      Assert.Equal(new[] { 0m, 400, 100, 0, 0 }, Periods(f.DefaultReportCollection[NodeType.LoansMadeSchedule, f.Budget][Frequency.Quarterly, null], "Loan to Bob"));

      // The van's depreciation is in the profit and loss record's net profit and, under depreciation, in every profit and loss layout.
      f.CalculateAllBudgetRecords();
      f.CalculateAllSystemRecords(true);
      Assert.Equal(720m - 1200, Enumerable.Range(0, 12).Sum(i => f.ProfitAndLossRecord.FormulaData.Result[i]));
      DataView pnl = f.DefaultReportCollection[NodeType.ProfitAndLoss, f.Budget][Frequency.Annually, null];
      Assert.Equal(new[] { -1200m }, Periods(pnl, "Depreciation"));
      Assert.Equal(Row(pnl, "Depreciation")["RowNum"], Row(pnl, "Van")["ParentRowNum"]);
      Assert.Equal(new[] { 720m - 1200 }, Periods(pnl, "Net Profit"));
      Assert.Equal(new[] { 720m - 1200 }, Periods(f.DefaultReportCollection[NodeType.ProfitAndLossByDepartment, f.Budget][Frequency.Annually, null], "Net Profit"));
      DataView ebitda = f.DefaultReportCollection[NodeType.EbitdaChartDataReport, f.Budget][Frequency.Annually, null];
      Assert.Equal(new[] { -1200m }, Periods(ebitda, "Depreciation"));
      Assert.Equal(new[] { 720m - 1200 }, Periods(ebitda, "Net Profit"));
    }

    [Fact]
    public void AssumptionsReportListsTheAssumptions()
    {
      ((CustomizableSection)f.Sections.First(s => s.Entity is AssumptionsSection).Entity).AddRecord("Prices rise 3% in July");

      DataView view = f.DefaultReportCollection[NodeType.AssumptionsReport, f.Budget][Frequency.Annually, null];
      Assert.Equal(new[] { "Assumptions", "Prices rise 3% in July" }, view.Table.Rows.Cast<DataRow>().Select(r => (string)r["Name"]));
    }

    [Fact]
    public void EmployeeScheduleListsTheWagesRecords()
    {
      var staff = (WagesRecord)((CustomizableSection)f.Sections.First(s => s.Entity is OverheadsSection).Entity).AddRecord("Staff", NodeType.WagesRecord);
      staff.NetProfit.SetAllFromDisplay(200m, staff.NetProfit.StartIndex, staff.NetProfit.EndIndex);

      DataView view = f.DefaultReportCollection[NodeType.EmployeeSchedule, f.Budget][Frequency.Annually, null];
      Assert.Equal(new[] { -2400m }, Periods(view, "Staff"));
      Assert.DoesNotContain(view.Table.Rows.Cast<DataRow>(), r => (string)r["Name"] == "Widgets");
      Assert.Equal(new[] { 720m - 2400 }, Periods(f.DefaultReportCollection[NodeType.ProfitAndLoss, f.Budget][Frequency.Annually, null], "Net Profit"));
    }

    [Fact]
    public void ChartsReadTheirOwnQueries()
    {
      Assert.Equal(new[] { 720m }, Periods(f.DefaultReportCollection[NodeType.SalesChartDataReport, f.Budget][Frequency.Annually, null], "Gross Profit"));

      // The net bank chart merges the profit and loss query with the trial balance query.
      Report chart = f.DefaultReportCollection[NodeType.NetBankChartReport, f.Budget];
      DataView netBank = chart[Frequency.Annually, null];
      Assert.Single(netBank.Table.Rows.Cast<DataRow>(), r => (string)r["Name"] == "Net Bank");
      Assert.Single(netBank.Table.Rows.Cast<DataRow>(), r => (string)r["Name"] == "Net Profit");
      // Read again, without reloading, it gives the same rows and columns.
      DataView again = chart[Frequency.Annually, null];
      Assert.Equal(netBank.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName), again.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
      Assert.Single(again.Table.Rows.Cast<DataRow>(), r => (string)r["Name"] == "Net Bank");

      // At the year's end December's sales of 120 with tax are owed, and its costs of 48: 36.5 and 21.9 days of the year's 1,200 of sales.
      f.CalculateAllBudgetRecords();
      f.CalculateAllSystemRecords(true);
      Assert.Equal(36.5m, Periods(f.DefaultReportCollection[NodeType.DebtorDaysChartReport, f.Budget][Frequency.Annually, null], "DEBTOR DAYS")[0]);
      Assert.Equal(21.9m, Periods(f.DefaultReportCollection[NodeType.WorkingCapitalDaysChartReport, f.Budget][Frequency.Annually, null], "WORKING CAPITAL DAYS")[0]);
    }
  }
}
