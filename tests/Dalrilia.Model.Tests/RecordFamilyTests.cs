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
      return (T)f.Sections.First(s => s.Entity.GetType() == typeof(T)).Entity;
    }

    /// <summary>A report row's figure, read afresh, at the end of the first (or given) quarter (after the opening column of balance reports).</summary>
    static object QuarterEnd(Forecast f, NodeType report, string name, int quarter = 1)
    {
      return f.DefaultReportCollection[report, f.Budget][Frequency.Quarterly, null, true].Table.Rows.Cast<System.Data.DataRow>().Single(r => (string)r["Name"] == name)[4 + quarter];
    }

    /// <summary>The balance sheet's sections (credits and capital held negative) summed in each column, the opening first.</summary>
    static decimal[] BalanceSheetSums(Forecast f, Frequency frequency)
    {
      var table = f.DefaultReportCollection[NodeType.BalanceSheet, f.Budget][frequency, null].Table;
      var sections = table.Rows.Cast<System.Data.DataRow>().Where(r => r["ParentRowNum"] is DBNull && !(r["NodeType"] is DBNull)).ToArray();
      return Enumerable.Range(4, table.Columns.Count - 4).Select(c => sections.Sum(r => (decimal)r[c])).ToArray();
    }

    /// <summary>The quarterly profit and loss report's rows, checking its Net Profit is the record's in every quarter.</summary>
    static System.Data.DataRow[] ReportedNetProfit(Forecast f)
    {
      var rows = f.DefaultReportCollection[NodeType.ProfitAndLoss, f.Budget][Frequency.Quarterly, null, true].Table.Rows.Cast<System.Data.DataRow>().ToArray();
      var profit = f.ProfitAndLossRecord.FormulaData.Result;
      Assert.Equal(Enumerable.Range(0, 4).Select(q => Enumerable.Range(3 * q, 3).Sum(i => profit[i])), rows.Single(r => (string)r["Name"] == "Net Profit").ItemArray.Skip(4).Cast<decimal>());
      return rows;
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
      // A month's credit on receipts and payments (the region's default is 20 days).
      f.Settings.ParameterDefaultsReceiptsDaysCredit.SetAllFromDisplay(30m, 0, 11);
      f.Settings.ParameterDefaultsPaymentsDaysCredit.SetAllFromDisplay(30m, 0, 11);
      f.Settings.DefaultDepreciationPercent = 1m;
      var asset = (FixedAssetRecord)Section<FixedAssetsSection>(f).AddRecord("Van", NodeType.FixedAssetRecord);
      // Purchases are stored negative (costs).
      asset.AssetsAdded.SetValueFromDisplay(0, -1200m);

      Assert.IsType<StraightLine>(asset.Depreciation.Derivation);
      Assert.Equal(-100m, asset.Depreciation[0]);
      Assert.Equal(-100m, asset.Depreciation[11]);
      Assert.Equal(1100m, asset.Asset.GetBalance(0));
      Assert.Equal(0m, asset.Asset.GetBalance(11));
      // Calculating again gives the same last period: depreciation stops only once the cost is spent.
      f.CalculateAllBudgetRecords();
      Assert.Equal(-100m, asset.Depreciation[11]);
      f.CalculateAllSystemRecords(true);
      Assert.Equal(-100m, f.ProfitAndLossRecord.FormulaData.Result[0]);
      Assert.Equal(900m, QuarterEnd(f, NodeType.BalanceSheet, "Van"));
      // A diminishing method chosen on the record takes 30% a year of what is left each month (60, 58.5, 57.04 in whole units).
      f.Settings.DefaultDepreciationPercent = 0.3m;
      var car = (FixedAssetRecord)Section<FixedAssetsSection>(f).AddRecord("Car", NodeType.FixedAssetRecord);
      car.Depreciation.DerivationType = NodeType.DiminishingMonthly;
      car.AssetsAdded.SetValueFromDisplay(0, -2400m);
      Assert.Equal(new[] { -60m, -59m, -57m }, new[] { car.Depreciation[0], car.Depreciation[1], car.Depreciation[2] });
      // Purchases are paid and sales received a month later with sales tax; the gain on sale is in the net profit and the report's.
      car.AssetsSold.SetValueFromDisplay(3, 700m);
      car.GainLossOnSale.SetValueFromDisplay(3, 100m);
      f.CalculateAllBudgetRecords();
      f.CalculateAllSystemRecords(true);
      Assert.Equal(new[] { -1440m, -2880m, 840m }, new[] { asset.GrossPayments[1], car.GrossPayments[1], car.GrossReceipts[4] });
      Assert.Equal(new[] { -4320m, 840m }, new[] { f.MainBankAccount.TotalPayments.Result[1], f.MainBankAccount.TotalReceipts.Result[4] });
      Assert.Equal(asset.Depreciation[3] + car.Depreciation[3] + 100m, f.ProfitAndLossRecord.FormulaData.Result[3]);
      ReportedNetProfit(f);
      // Depreciation entered by hand writes the asset down by what is entered.
      var manual = (FixedAssetRecord)Section<FixedAssetsSection>(f).AddRecord("Manual", NodeType.FixedAssetRecord);
      manual.Depreciation.DerivationType = NodeType.ManuallyEntered;
      manual.AssetsAdded.SetValueFromDisplay(0, -1200m);
      manual.Depreciation.SetAllFromDisplay(-100m, 0, 11);
      manual.Calculate();
      Assert.Equal(new[] { 1100m, 0m }, new[] { manual.Asset.GetBalance(0), manual.Asset.GetBalance(11) });
      // A cost balance entered lower (a sale) and then corrected higher for the same month is a purchase alone.
      manual.AssetOriginalLessDepreciationOnSale.SetActualFromDialog(f.LocalCurrency, 5, 1000m);
      manual.AssetOriginalLessDepreciationOnSale.SetActualFromDialog(f.LocalCurrency, 5, 1500m);
      Assert.Equal(new[] { -300m, 0m }, new[] { manual.AssetsAdded[5], manual.AssetsSold[5] });
    }
  
    [Fact]
    public void CalculatedLoanRepaysEvenlyAndIsSaved()
    {
      var f = NewForecast();
      var loan = (CalculatedLoanTakenRecord)Section<LoansSection>(f).AddRecord("Bank loan", NodeType.CalculatedLoanTakenRecord);
      loan.LoanDetails.LoanBalance = 12000m;
      loan.LoanDetails.Term = 12;

      Assert.Equal(1000m, loan.LoanDetails.Payment);
      // A loan taken is received, paid back and owed as a credit, held negative.
      Assert.Equal(new[] { 12000m, -1000m }, new[] { loan.LoanCapitalIn[0], loan.LoanCashOut[1] });
      Assert.Equal(-12000m, loan.LoanBalance.GetBalance(0));
      Assert.Equal(0m, loan.LoanBalance.GetBalance(12));
      // A second loan at 12% a year is charged 1% of 12,000 in its first month, in the profit and loss.
      var dearer = ((CalculatedLoanTakenRecord)Section<LoansSection>(f).AddRecord("Dearer loan", NodeType.CalculatedLoanTakenRecord)).LoanDetails;
      dearer.InterestRate = 12m; dearer.LoanBalance = 12000m; dearer.Term = 12;
      f.CalculateAllBudgetRecords();
      f.CalculateAllSystemRecords(true);
      Assert.Equal(new[] { 24000m, 21934m }, new[] { f.MainBankAccount.BankBalance.Result.GetBalance(0), f.MainBankAccount.BankBalance.Result.GetBalance(1) });
      Assert.Equal(-120m, f.ProfitAndLossRecord.FormulaData.Result[1]);
      Assert.Equal(1066.19, Math.Round(Calculator.TermPayment(12000m, 0.01m, 12), 2));
      // A financed asset's loan is taken: it pays for the asset, so the bank pays only the sales tax, then the repayments.
      var truck = (FinancedAssetRecord)Section<FixedAssetsSection>(f).AddRecord("Truck", NodeType.FinancedAssetRecord);
      truck.LoanDetails.LoanBalance = 6000m; truck.LoanDetails.Term = 12;
      f.CalculateAllBudgetRecords();
      Assert.Equal(new[] { 6000m, -500m, -1200m, -500m }, new[] { truck.LoanCapitalIn[0], truck.LoanCashOut[1], truck.GrossPayments[0], truck.GrossPayments[1] });
      // At 12% the report shows the truck's depreciation under Depreciation and its interest under Loans, as the net profit sums them.
      truck.LoanDetails.InterestRate = 12m;
      f.CalculateAllBudgetRecords();
      f.CalculateAllSystemRecords(true);
      var rows = ReportedNetProfit(f);
      Assert.Equal(new[] { "Depreciation", "Loans" }, rows.Where(r => (string)r["Name"] == "Truck").Select(r => (string)rows.Single(p => p["RowNum"].Equals(r["ParentRowNum"]))["Name"]));
      // A capital-out loan repaid quarterly in arrears pays 3,000 and 360 of interest at the end of each quarter only.
      var quarterly = (CalculatedLoanTakenRecord)Section<LoansSection>(f).AddRecord("Quarterly loan", NodeType.CalculatedLoanTakenRecord);
      var q = quarterly.LoanDetails;
      q.InterestRate = 12m; q.InterestType = InterestType.CompoundAndCapitalOut; q.PaymentFrequency = Frequency.Quarterly; q.LoanBalance = 12000m; q.Term = 12;
      Assert.Equal(new[] { 0m, 0m, -3360m, 0m, -9000m }, new[] { quarterly.LoanCashOut[1], quarterly.LoanCashOut[2], quarterly.LoanCashOut[3], quarterly.LoanCashOut[4], quarterly.LoanBalance.GetBalance(3) });
      // Sales tax financed in the loan: 10,000 and 20% draws 12,000, charged 1% (120) in its first month.
      var van = (FinancedAssetRecord)Section<FixedAssetsSection>(f).AddRecord("Van", NodeType.FinancedAssetRecord);
      van.GetChild<SalesTaxInLoanOption>().IsSelected = true;
      van.LoanDetails.InterestRate = 12m; van.LoanDetails.LoanBalance = 10000m; van.LoanDetails.Term = 12;
      Assert.Equal(new[] { 12000m, -120m }, new[] { van.LoanCapitalIn[0], van.Interest[1] });
      // With no term one is derived from the payment: a payment below a month's interest (100 of 120) never repays
      // the loan, so none is; at 1,000 it takes 13 months.
      var derived = ((CalculatedLoanTakenRecord)Section<LoansSection>(f).AddRecord("Derived term", NodeType.CalculatedLoanTakenRecord)).LoanDetails;
      derived.InterestRate = 12m; derived.LoanBalance = 12000m; derived.Payment = 100m;
      Assert.Equal(0, derived.Term);
      derived.Payment = 1000m;
      Assert.Equal(13, derived.Term);
      // A loan entered by hand offers its interest taken, calculated or entered, as a loan made does.
      var overdraft = (ManuallyEnteredLoanTakenRecord)Section<LoansSection>(f).AddRecord("Overdraft", NodeType.ManuallyEnteredLoanTakenRecord);
      Assert.Equal(new[] { NodeType.InterestTaken, NodeType.InterestCalculated, NodeType.InterestManual }, overdraft.Interest.ValidDerivationTypes.ToArray());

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
      // Wages are held negative on the record, as costs.
      Assert.Equal(new[] { -4000m, -4000m }, new[] { wages.GrossWages[0], wages.GrossWages[11] });
      Assert.Equal(4000m, wages.GrossWages.GetDisplayValue(0));
      Assert.Equal(wages.GrossWages[0], wages.NetWages[0] + wages.PAYE[0]);
      Assert.True(wages.PAYE[0] < 0);
      // A 10% bonus in the last month reaches the group's bonuses for both employees.
      employee.Bonuses.SetValueFromDisplay(11, 110m);
      f.CalculateBonuses();
      Assert.Equal(new[] { 0m, 400m }, new[] { employee.GroupBonuses[0], employee.GroupBonuses[11] });
      f.CalculateAllBudgetRecords();
      f.CalculateAllSystemRecords(true);
      Assert.Equal(-4000m, f.ProfitAndLossRecord.FormulaData.Result[0]);
      // The PAYE is owed until the record pays it a month later; the bank pays the net wages at once.
      Assert.Equal(wages.PAYE[0], f.PAYERecord.PayableBalance.GetChild<OtherCreditors>().Result.GetBalance(0));
      Assert.Equal(wages.PAYE[2], QuarterEnd(f, NodeType.BalanceSheet, f.PAYERecord.Name));
      Assert.Equal(new[] { wages.NetWages[0], -4000m }, new[] { f.MainBankAccount.TotalPayments.Result[0], f.MainBankAccount.TotalPayments.Result[1] });
      // Rates in thirds and sevenths leave long fractions on the wage lines; the bank still sums them.
      var weekly = group.EmployeeCollection.AddItem();
      weekly.NumberOfEmployees = 11;
      weekly.GrossWagesRateFrequency = Frequency.Weekly;
      weekly.SetCycleRateFromDisplay(0, 10000m / 7m);
      employee.NumberOfEmployees = 5;
      employee.SetCycleRateFromDisplay(0, 10000m / 3m);
      f.CalculateBonuses();
      f.CalculateAllBudgetRecords();
      f.CalculateAllSystemRecords(true);
      Assert.Equal(Math.Round(wages.NetWages[2] + f.PAYERecord.GrossCashFlow[2], 10), f.MainBankAccount.TotalPayments.Result[2]);
    }
  
    [Fact]
    public void FactoringAdvanceIsReceivedAndRepaid()
    {
      var f = NewForecast();
      var factor = (FinancingRecord)Section<FactoringSection>(f).AddRecord("Factor", NodeType.FinancingRecord);
      // An advance is held as a negative (owed) balance.
      factor.AdvanceBalance.SetValueFromDisplay(0, -1000m);
      ((FinanceInterest)factor.Interest).CalculateOverdraftInterest.InterestRate.SetAllFromDisplay(12m, 0, 11);

      Assert.Equal(1000m, factor.GrossReceipts[0]);
      Assert.Equal(-1000m, factor.LoanBalance.GetBalance(0));
      Assert.Equal(-1000m, factor.LoanCashOut[1]);
      Assert.Equal(0m, factor.LoanBalance.GetBalance(1));
      f.CalculateAllBudgetRecords();
      Assert.Equal(new[] { 1000m, 0m }, new[] { f.MainBankAccount.BankBalance.Result.GetBalance(0), f.MainBankAccount.BankBalance.Result.GetBalance(1) });
      // A month's interest at 12% on the advance is a cost in February, paid in March.
      f.CalculateAllSystemRecords(true);
      Assert.Equal(new[] { -10m, -10m }, new[] { f.ProfitAndLossRecord.FormulaData.Result[1], f.MainBankAccount.BankBalance.Result.GetBalance(2) });
      ReportedNetProfit(f);
      // An advance of 80% of the trade debtors (1,200 owed of each month's sales).
      ((PnLRecord)Section<SalesSection>(f).AddRecord("Widgets")).NetProfit.SetAllFromDisplay(1000m, 0, 11);
      var debtors = (FinancingRecord)Section<FactoringSection>(f).AddRecord("Debtors factor", NodeType.FinancingRecord);
      debtors.AdvanceBalance.DerivationType = NodeType.AsPercentageOfAllTradeDebtors;
      ((AsPercentageOfAllTradeDebtors)debtors.AdvanceBalance.Derivation).Percentage.SetAllFromDisplay(80m, 0, 11);
      f.CalculateAllBudgetRecords();
      Assert.Equal(new[] { -960m, 960m }, new[] { debtors.AdvanceBalance[0], debtors.GrossReceipts[0] });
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
      Assert.Equal(500m, QuarterEnd(f, NodeType.BalanceSheet, "Widgets"));
      // Five units sold from stock on hand leave five, worth 250.
      var sales = (PnLRecord)Section<SalesSection>(f).AddRecord("Widget sales");
      sales.NetProfit.DerivationType = NodeType.FromStockOnHand;
      var fromStock = (FromStockOnHand)sales.NetProfit.Derivation;
      fromStock.Selection.GetReferenceTo(stock.Node).IsSelected = true;
      fromStock.StockUnits.SetValueFromDisplay(0, 5m);
      fromStock.Price.SetValueFromDisplay(0, 80m);
      // Bought-in stock: 500 added, 200 used (held negative, as a cost) reaches the net profit, and the report's.
      var parts = (StockRecord)Section<CostsSection>(f).AddRecord("Parts", NodeType.StockRecord);
      parts.AddToStock.SetValueFromDisplay(0, 500m);
      parts.StockUsage.SetValueFromDisplay(0, -200m);
      f.CalculateAllBudgetRecords();
      f.CalculateAllSystemRecords(true);
      Assert.Equal(new[] { 5m, 250m, 300m }, new[] { stock.StockUnitsOnHand.GetBalance(0), stock.StockBalance.GetBalance(0), parts.StockBalance.GetBalance(0) });
      // The five units sold cost 250 in the net profit, so the balance sheet adds up to 0.
      Assert.Equal(400m - 200 - 250, f.ProfitAndLossRecord.FormulaData.Result[0]);
      Assert.Equal(new decimal[13], BalanceSheetSums(f, Frequency.Monthly));
      ReportedNetProfit(f);

      // With the cost of a month taken at its start, units sold in the first two months cost
      // the average of what was bought.
      var g = NewForecast();
      g.Settings.StockOnHandCostPerUnitMonthTiming = StockOnHandCostPerUnitMonthTiming.GBers4;
      var gadgets = (StockOnHandRecord)Section<OtherAssetsLiabilitiesSection>(g).AddRecord("Gadgets", NodeType.StockOnHandRecord);
      gadgets.StockUsage.SetValueFromDisplay(0, 10m);
      gadgets.StockComponentCollection.AddItem().AddToStock.SetValueFromDisplay(0, 500m);
      var gadgetSales = (PnLRecord)Section<SalesSection>(g).AddRecord("Gadget sales");
      gadgetSales.NetProfit.DerivationType = NodeType.FromStockOnHand;
      var fromGadgets = (FromStockOnHand)gadgetSales.NetProfit.Derivation;
      fromGadgets.Selection.GetReferenceTo(gadgets.Node).IsSelected = true;
      fromGadgets.StockUnits.SetValueFromDisplay(0, 2m);
      fromGadgets.StockUnits.SetValueFromDisplay(1, 2m);
      fromGadgets.Price.SetAllFromDisplay(80m, 0, 11);
      g.CalculateAllBudgetRecords();
      g.CalculateAllSystemRecords(true);
      Assert.Equal(new[] { 50m, 50m }, new[] { gadgets.PricePerUnit[0], gadgets.PricePerUnit[1] });
      Assert.Equal(new[] { 400m, 300m }, new[] { gadgets.StockBalance.GetBalance(0), gadgets.StockBalance.GetBalance(1) });
    }
  
    [Fact]
    public void ProvisionsTaxAndDividendsNetTheirWriteOffs()
    {
      var f = NewForecast();
      var sales = (PnLRecord)Section<SalesSection>(f).AddRecord("Widgets");
      sales.NetProfit.SetAllFromDisplay(100m, 0, 11);
      // Bad debts of 10% of the invoices of 120 (with sales tax).
      var badDebts = (AsPercentageOfTradeDebtors)f.BadDebtsRecord.NewProvisioning.Derivation;
      badDebts.Percentage.SetAllFromDisplay(10m, 0, 11);
      badDebts.Selection.GetReferenceTo(sales.Node).IsSelected = true;
      // The derivation holds bad debts negative, a cost as the provisions entered are, so they are written off as shown positive.
      f.BadDebtsRecord.WriteOff.SetValueFromDisplay(2, 12m);
      f.ObsoleteStockRecord.NewProvisioning.SetValueFromDisplay(0, 30m);
      f.ObsoleteStockRecord.WriteOff.SetValueFromDisplay(1, 10m);
      // Tax and dividends are shown positive and held negative, as their own derivations give them.
      f.IncomeTaxProvisionRecord.NewProvisioning.SetValueFromDisplay(0, 120m);
      f.IncomeTaxProvisionRecord.WriteOff.SetValueFromDisplay(3, 120m);
      f.DividendRecord.NewProvisioning.SetValueFromDisplay(0, 200m);
      f.DividendRecord.WriteOff.SetValueFromDisplay(2, 200m);

      Assert.Equal(new[] { -12m, -24m }, new[] { f.BadDebtsRecord.NewProvisioning[0], f.BadDebtsRecord.NetProvisioning.Result.GetBalance(2) });
      Assert.Equal(new[] { -30m, -20m }, new[] { f.ObsoleteStockRecord.NetProvisioning.Result.GetBalance(0), f.ObsoleteStockRecord.NetProvisioning.Result.GetBalance(1) });
      Assert.Equal(new[] { -120m, 0m }, new[] { f.IncomeTaxProvisionRecord.NetProvisioning.Result.GetBalance(2), f.IncomeTaxProvisionRecord.NetProvisioning.Result.GetBalance(3) });
      Assert.Equal(new[] { -200m, 0m }, new[] { f.DividendRecord.NetProvisioning.Result.GetBalance(1), f.DividendRecord.NetProvisioning.Result.GetBalance(2) });
      // The bank pays the dividends and the tax when they are paid.
      Assert.Equal(new[] { -200m, -120m }, new[] { f.MainBankAccount.TotalPayments.Result[2], f.MainBankAccount.TotalPayments.Result[3] });
      f.CalculateAllSystemRecords(true);
      // The new provisions are charged in the net profit (and the report's); retained earnings take the profit, the tax charged and the dividends declared.
      var profit = f.ProfitAndLossRecord.FormulaData.Result;
      Assert.Equal(100m - 12 - 30, profit[0]);
      ReportedNetProfit(f);
      Assert.Equal(profit[0] + profit[1] + profit[2] + profit[3] - 120m - 200m, f.RetainedEarningsRecord.TotalRetainedEarnings.Result.GetBalance(3));
      // At the end of March the tax is still owed.
      Assert.Equal(-120m, QuarterEnd(f, NodeType.BalanceSheet, f.IncomeTaxProvisionRecord.Name));
      // The debtors (80 on 20 days' credit) are lower by the 12 written off from March, so the balance sheet adds up to 0 in
      // January and then stays out by the obsolete stock's write-off of February alone, which does not reach the stock.
      Assert.Equal(new[] { 80m, 80m }.Concat(Enumerable.Repeat(68m, 10)), Enumerable.Range(0, 12).Select(i => f.TradeDebtorsRecord.TradeBalance.Result.GetBalance(i)));
      var sums = BalanceSheetSums(f, Frequency.Monthly);
      Assert.Equal(new decimal[2], sums.Take(2));
      Assert.All(sums.Skip(3), s => Assert.Equal(sums[2], s));
      // The setting names the tax record and renames it.
      Assert.Equal(f.IncomeTaxProvisionRecord.Name, f.Settings.IncomeTaxProvRecordName);
      f.Settings.IncomeTaxProvRecordName = "Tax";
      Assert.Equal("Tax", f.IncomeTaxProvisionRecord.Name);
      Assert.Contains(f.ProfitAndLossRecord.Node, f.GetProvisionsDestinations());
      // Tax derived as 30% of the profit before tax (February's 88: sales of 100 less the bad debts of 12; 26.4 with January's 0.4 rounded off).
      var tax = f.IncomeTaxProvisionRecord.NewProvisioning;
      tax.DerivationType = NodeType.AsPercentageOfProfit;
      var ofProfit = (AsPercentageOfProfit)tax.Derivation;
      ofProfit.Percentage.SetAllFromDisplay(30m, 0, 11);
      tax.Calculate();
      Assert.Equal(-27m, tax[1]);
    }
  
    [Fact]
    public void CapitalChangesReachCapitalReservesAndTheBank()
    {
      var f = NewForecast();
      var capital = Section<CapitalAccountsSection>(f);
      var shares = (CapitalChangesRecord)capital.AddRecord("Shares", NodeType.CapitalChangesRecord);
      Assert.IsType<ReceiveToCapital>(shares.ReceiptsPayments.Derivation);
      shares.ReceiptsPayments.SetValueFromDisplay(0, 1000m);
      var drawings = (CapitalChangesRecord)capital.AddRecord("Drawings", NodeType.CapitalChangesRecord);
      drawings.ReceiptsPayments.DerivationType = NodeType.ReceiveToRetainedEarnings;
      drawings.ReceiptsPayments.SetValueFromDisplay(1, -200m);
      var bonus = (CapitalChangesRecord)capital.AddRecord("Bonus issue", NodeType.CapitalChangesRecord);
      bonus.ReceiptsPayments.DerivationType = NodeType.TransferToCapital;
      bonus.ReceiptsPayments.SetValueFromDisplay(2, 500m);
      var reserve = (CapitalReserveRecord)capital.AddRecord("Reserve", NodeType.CapitalReserveRecord);
      Assert.IsType<TransferInFromCapital>(reserve.TransferInOut.Derivation);
      // A transfer into the reserve is held negative.
      reserve.TransferInOut.SetValueFromDisplay(3, -300m);
      f.CalculateAllBudgetRecords();
      f.CalculateAllSystemRecords(true);

      Assert.Equal(new[] { -200m, -500m, 0m }, new[] { drawings.RECashInOut[1], bonus.RETransferInOut[2], bonus.CapitalReceiptsPayments[2] });
      Assert.Equal(-300m, reserve.CapitalReserves.Result.GetBalance(3));
      // 1,000 received, 500 transferred in and 300 moved out to the reserve.
      Assert.Equal(new[] { 1000m, 1200m }, new[] { f.CapitalRecord.TotalCapitalBalance.Result.GetBalance(0), f.CapitalRecord.TotalCapitalBalance.Result.GetBalance(3) });
      Assert.Equal(new[] { 1000m, 800m, 800m }, Enumerable.Range(0, 3).Select(i => f.MainBankAccount.BankBalance.Result.GetBalance(i)));
      // Drawings of 200 and the bonus issue of 500 come out of retained earnings.
      Assert.Equal(new[] { -200m, -700m }, new[] { f.RetainedEarningsRecord.TotalRetainedEarnings.Result.GetBalance(1), f.RetainedEarningsRecord.TotalRetainedEarnings.Result.GetBalance(2) });
    }
  
    [Fact]
    public void OtherCreditorBalanceFollowsItsReceipts()
    {
      var f = NewForecast();
      var creditor = (OtherCreditorDebtorRecord)Section<OtherAssetsLiabilitiesSection>(f).AddRecord("Deposits held", NodeType.OtherCreditorDebtorRecord);
      var formula = ((FormulaData)creditor.CapitalIn.Derivation).FormulaDetails;
      // 100 received a month and owed: a credit, held negative.
      formula.AddItem(NodeType.FormulaDecimalOperand, 100m, null);
      f.CalculateAllBudgetRecords();
      f.CalculateAllSystemRecords(true);

      Assert.Equal(-1200m, creditor.Asset.Result.GetBalance(11));
      Assert.Equal(1200m, f.MainBankAccount.BankBalance.Result.GetBalance(11));
      Assert.Equal(-300m, QuarterEnd(f, NodeType.BalanceSheet, "Deposits held"));
      // A long liability's typed payments stay (its next-year view shares them): 6,000 received in January, 500 repaid a month from July.
      var credit = (LongLiabilityRecord)Section<OtherAssetsLiabilitiesSection>(f).AddRecord("Supplier long credit", NodeType.LongLiabilityWorkingCapitalRecord);
      credit.CapitalIn.DerivationType = credit.CapitalOut.DerivationType = NodeType.ManuallyEntered;
      credit.CapitalIn.SetValueFromDisplay(0, 6000m);
      credit.CapitalOut.SetAllFromDisplay(500m, 6, 11);
      Assert.Equal(-500m, credit.CapitalOut[6]);
      f.CalculateAllBudgetRecords();
      f.CalculateAllSystemRecords(true);
      Assert.Equal(new[] { -5500m, -3000m, 4200m }, new[] { credit.Asset.Result.GetBalance(6), credit.Asset.Result.GetBalance(11), f.MainBankAccount.BankBalance.Result.GetBalance(11) });
      Assert.Equal(-4500m, QuarterEnd(f, NodeType.BalanceSheet, "Supplier long credit", 3));
      // Lines may be entered by hand, and journals have their own section: 500 shown paid out is a debit.
      var journal = (OtherCreditorDebtorRecord)Section<JournalSection>(f).AddRecord("Accrual", NodeType.JournalRecord);
      journal.CapitalIn.DerivationType = NodeType.ManuallyEntered;
      journal.CapitalIn.SetValueFromDisplay(0, 500m);
      f.CalculateAllBudgetRecords();
      Assert.Equal(new[] { -500m, 500m }, new[] { journal.CapitalIn[0], journal.Asset.Result.GetBalance(0) });
    }
  
    [Fact]
    public void MemoCountsTheSelectedSalesUnits()
    {
      var f = NewForecast();
      var sales = (PnLRecord)Section<SalesSection>(f).AddRecord("Widgets");
      sales.NetProfit.DerivationType = NodeType.CalculateFromUnits;
      ((CalculateFromUnits)sales.NetProfit.Derivation).Unit.SetAllFromDisplay(10m, 0, 11);
      ((CalculateFromUnits)sales.NetProfit.Derivation).Price.SetAllFromDisplay(5m, 0, 11);
      sales.Calculate();
      var memo = (MemoRecord)Section<MemoRecordsSection>(f).AddRecord("Units sold");
      memo.Memo.DerivationType = NodeType.MemoSalesUnits;
      ((MemoSalesUnits)memo.Memo.Derivation).Selection.GetReferenceTo(sales.Node).IsSelected = true;
      memo.Calculate();

      Assert.Equal(new[] { 10m, 10m }, new[] { memo.Memo[0], memo.Memo[11] });
      Assert.IsType<AssumptionRecord>(Section<AssumptionsSection>(f).AddRecord("Growth of 5%"));
    }
  }
}
