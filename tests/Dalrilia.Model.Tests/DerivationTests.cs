/*
 * Checks how record values are derived from other data: a percentage of chosen sales, units times
 * a price or multiplier, receipts and tax at a number of days' credit, opening debtors and
 * creditors, interest on a savings account, formulas, pasted rows, and conversion between
 * currencies. Each test builds a fresh forecast, adds records to sections picked by type, sets a
 * derivation by assigning DerivationType and casting the object it creates, then calculates and
 * checks the held values. Some assertions also query DalriliaDb directly, so those values must
 * have been stored by the preceding Calculate calls.
 */
using System;
using System.Linq;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using Xunit;

namespace Dalrilia.Model.Tests
{
  [Collection("Database")]
  public class DerivationTests
  {
    private static StandardForecast Forecast()
    {
      // Periods 0 to 11 get 30 days' credit on both receipts and payments.
      var f = new StandardForecast((ForecastEntity)null) { ForecastStartDate = new DateTime(2027, 1, 1) };
      // A month's credit on receipts and payments (the region's default is 20 days).
      f.Settings.ParameterDefaultsReceiptsDaysCredit.SetAllFromDisplay(30m, 0, 11);
      f.Settings.ParameterDefaultsPaymentsDaysCredit.SetAllFromDisplay(30m, 0, 11);
      return f;
    }

    /// <summary>
    /// Uses `is`, so a section of a type derived from T also matches; the first match in section
    /// order wins.
    /// </summary>
    private static CustomizableSection Section<T>(Forecast f) => (CustomizableSection)f.Sections.First(s => s.Entity is T).Entity;

    private static PnLRecord Sales(Forecast f, string name, decimal value)
    {
      var record = (PnLRecord)Section<SalesSection>(f).AddRecord(name);
      record.NetProfit.SetAllFromDisplay(value, record.NetProfit.StartIndex, record.NetProfit.EndIndex);
      return record;
    }

    [Fact]
    public void CostsAtFortyPercentOfTheSelectedSalesAreForty()
    {
      var f = Forecast();
      var sales = Sales(f, "Widgets", 100m);
      var costs = (PnLRecord)Section<CostsSection>(f).AddRecord("Materials");
      // Assigning the DerivationType creates the derivation object that the next line casts.
      costs.NetProfit.DerivationType = NodeType.AsPercentageOfSales;
      var derivation = (AsPercentageOfSales)costs.NetProfit.Derivation;
      derivation.Percentage.SetAllFromDisplay(40m, 0, 11);
      derivation.Selection.GetReferenceTo(sales.Node).IsSelected = true;
      costs.Calculate();
      // Costs are held negative and shown positive; the profit falls by them.
      Assert.Equal(new[] { -40m, -40m }, new[] { costs.NetProfit[0], costs.NetProfit[11] });
      Assert.Equal(40m, costs.NetProfit.ConvertToDisplay(costs.NetProfit[0]));
      f.CalculateAllSystemRecords(true);
      // Profit is the sales of 100 less the 40 of costs.
      Assert.Equal(60m, f.ProfitAndLossRecord.FormulaData.Result[0]);
    }

    [Fact]
    public void SalesAsAPercentageOfOtherSalesSumTheStoredResults()
    {
      var f = Forecast();
      var widgets = Sales(f, "Widgets", 100m);
      // Widgets is calculated before Spares is added, so its values are stored for the database
      // sum below.
      f.Calculate();
      var spares = (PnLRecord)Section<SalesSection>(f).AddRecord("Spares");
      spares.NetProfit.DerivationType = NodeType.AsPercentageOfSales;
      var derivation = (AsPercentageOfSales)spares.NetProfit.Derivation;
      derivation.Percentage.SetAllFromDisplay(10m, 0, 11);
      derivation.Selection.GetReferenceTo(widgets.Node).IsSelected = true;
      spares.Calculate();
      // The database sum of Widgets' net sales for period 3 is its 100.
      Assert.Equal(100m, DalriliaDb.GetSumOfDataType(false, 3, new int?[] { widgets.NodeId }, f.LocalCurrency.NodeId, null, null, f.CurrentBudget.NodeId, NodeType.NetSales));
      // 10% of that stored 100 gives Spares 10.
      Assert.Equal(10m, spares.NetProfit[3]);
    }

    [Fact]
    public void TenUnitsAtFiveSellForFiftyAndCostTwentyAtTwoEach()
    {
      var f = Forecast();
      var sales = (PnLRecord)Section<SalesSection>(f).AddRecord("Widgets");
      sales.NetProfit.DerivationType = NodeType.CalculateFromUnits;
      var units = (CalculateFromUnits)sales.NetProfit.Derivation;
      units.Unit.SetAllFromDisplay(10m, 0, 11);
      units.Price.SetAllFromDisplay(5m, 0, 11);
      sales.Calculate();
      var costs = (PnLRecord)Section<CostsSection>(f).AddRecord("Bought in");
      costs.NetProfit.DerivationType = NodeType.CostsUnits;
      var costUnits = (CostsUnits)costs.NetProfit.Derivation;
      costUnits.Multiplier.SetAllFromDisplay(2m, 0, 11);
      costUnits.Selection.GetReferenceTo(sales.Node).IsSelected = true;
      costs.Calculate();
      // Sales are 10 units at 5 each, 50; costs are the same 10 units at a multiplier of 2, 20,
      // held as -20.
      Assert.Equal(new[] { 50m, -20m }, new[] { sales.NetProfit[4], costs.NetProfit[4] });
    }

    [Fact]
    public void SalesOfHundredAtTwentyPercentTaxAreReceivedAMonthLaterAtThirtyDaysCredit()
    {
      var f = Forecast();
      var sales = Sales(f, "Widgets", 100m);
      var receipts = sales.GrossCashFlow;
      // A sales record's receipts start out derived by days of credit.
      Assert.IsType<DaysCredit>(receipts.Derivation);
      ((ValueList)((DaysCredit)receipts.Derivation).Days).SetAllFromDisplay(30m, 0, 11);
      sales.Calculate();
      // The default tax rate gives 20 on sales of 100.
      Assert.Equal(20m, sales.TaxInvoiced[0]);
      // At 30 days each month's 120 (100 plus 20 tax) is received a month later, so period 0
      // receives nothing.
      Assert.Equal(new[] { 0m, 120m, 120m }, new[] { receipts[0], receipts[1], receipts[2] });
      // The sales record is found through its tax rate's node.
      Assert.Equal(new[] { sales.NodeId.Value }, DalriliaDb.GetRecordNodeIdsBySalesTax(Node.GetNode(sales.SalesTaxRateNodeId.Value)));
      // The sales tax record owes the 20 a month (kept negative) and pays it in quarters ending
      // January, April...: January's in February, February to April's in May.
      f.CalculateAllSystemRecords(true);
      var vat = f.SalesTaxRecord.NetReceiptsPayments;
      Assert.Equal(new[] { -20m, -20m, 0m, -60m }, new[] { f.SalesTaxRecord.TotalSalesTaxOnSales.Result[0], vat.Result[1], vat.Result[2], vat.Result[4] });
      // A query result's total takes its sign, as its period values do.
      Assert.Equal(-60m, f.SalesTaxRecord.TotalSalesTaxOnSales.Result.GetTotal(0, 2));
    }

    [Fact]
    public void OpeningDebtorsGoIntoEveryBudgetAndAreReceivedInTheFirstMonth()
    {
      var f = Forecast();
      var sales = Sales(f, "Widgets", 100m);
      // Index -1 holds the opening balance: 500 owed by debtors, and -200 owed to creditors below.
      sales.TradeBalance.SetActualFromDialog(f.LocalCurrency, -1, 500m);
      var costs = (PnLRecord)Section<CostsSection>(f).AddRecord("Materials");
      costs.NetProfit.SetAllFromDisplay(40m, 0, 11);
      costs.TradeBalance.SetActualFromDialog(f.LocalCurrency, -1, -200m);
      // InitOpenings is called after the openings are entered; the original and rolling budgets
      // must both hold the 500 after it.
      f.InitOpenings();
      sales.Calculate();
      Assert.Equal(new[] { 500m, 500m }, new[] { sales.TradeBalance[f.LocalCurrency, f.OriginalBudget][-1], sales.TradeBalance[f.LocalCurrency, f.RollingBudget][-1] });
      // The opening 500 is received in period 0; January's 120 arrives in period 1.
      Assert.Equal(new[] { 500m, 120m }, new[] { sales.GrossCashFlow[0], sales.GrossCashFlow[1] });
      // At 20 days the opening debtors are all received in January and at 45 days the creditors
      // paid once, in January; then the balances are the invoices not yet due (20/30 and 45/30 months').
      ((ValueList)((DaysCredit)sales.GrossCashFlow.Derivation).Days).SetAllFromDisplay(20m, 0, 11);
      ((ValueList)((DaysCredit)costs.GrossCashFlow.Derivation).Days).SetAllFromDisplay(45m, 0, 11);
      sales.Calculate();
      costs.Calculate();
      // Sales: 540 is 500 plus 120 × 10/30, and 80 is 120 × 20/30 still owed. Costs invoice 48 a
      // month (40 plus 20% tax): -24 is half of it and -72 one and a half months of it.
      Assert.Equal(new[] { 540m, 80m, -200m, -24m, -72m }, new[] { sales.GrossCashFlow[0], sales.TradeBalance.Result.GetBalance(5), costs.GrossCashFlow[0], costs.GrossCashFlow[1], costs.TradeBalance.Result.GetBalance(5) });

      // A separately invoiced income record's opening debtors go into its trade balance.
      var invoiced = Sales(f, "Invoiced", 100m);
      // Changing the node type rebuilds the entity, so the new record is read back from
      // Node.Entity.
      invoiced.Node.NodeType = NodeType.SeparatelyInvoicedIncomeRecord;
      var record = (SeparatelyInvoicedIncomeRecord)invoiced.Node.Entity;
      ((TradeDebtorsOpeningEntry)record.RecordOptions.Single()).Value = 400m;
      record.Calculate();
      // April: 400 and four months' invoices of 120.
      Assert.Equal(new[] { 400m, 880m }, new[] { record.TradeBalance.Result.GetBalance(-1), record.TradeBalance.Result.GetBalance(3) });
    }

    [Fact]
    public void ReceiptsPaidIntoASavingsAccountEarnItsCreditInterest()
    {
      var f = Forecast();
      var sales = Sales(f, "Widgets", 100m);
      var savings = (BankAccountRecord)Section<BankAccountsSection>(f).AddRecord("Savings");
      // Receipts of the sales record are paid into the savings account rather than the main
      // account.
      sales.BankNodeId = savings.NodeId;
      savings.BankCreditInterest.CalculateCreditInterest.InterestRate.SetAllFromDisplay(12m, 0, 11);
      sales.Calculate();
      // The sales record is calculated before the forecast, so its receipts exist when the bank
      // accounts are worked out.
      f.Calculate();
      // 120 received in February earns 12% a year for a month: 1.20, shown as 1.
      Assert.Equal(new[] { 120m, 1m, 121m }, new[] { savings.TotalReceipts.Result[1], savings.BankCreditInterest.Result[1], savings.BankBalance.Result.GetBalance(1) });
      // The main account receives nothing from these sales.
      Assert.Equal(0m, f.MainBankAccount.TotalReceipts.Result[1]);
      // The database lists the sales record as paying into the savings account.
      Assert.Equal(new[] { sales.NodeId.Value }, DalriliaDb.GetBankAccountRecordIds(savings.NodeId));
      // Interest paid out leaves the savings account and reaches the main account.
      savings.GetChild<PayOutInterestOption>().IsSelected = true;
      // Budget records are recalculated before system records.
      f.CalculateAllBudgetRecords();
      f.CalculateAllSystemRecords(true);
      // The interest of 1 is paid out, leaving the savings balance at the 120 received.
      Assert.Equal(new[] { 1m, 120m }, new[] { savings.PayOutInterest.Result[1], savings.BankBalance.Result.GetBalance(1) });
      // The main account's balance less its receipts and payments leaves the 1 of interest paid
      // in.
      Assert.Equal(1m, f.MainBankAccount.BankBalance.Result[1] - f.MainBankAccount.TotalReceipts.Result[1] - f.MainBankAccount.TotalPayments.Result[1]);
    }

    [Fact]
    public void AFormulaIsWorkedLeftToRight()
    {
      var f = Forecast();
      var sales = Sales(f, "Widgets", 100m);
      var fees = (PnLRecord)Section<CostsSection>(f).AddRecord("Fees");
      fees.NetProfit.DerivationType = NodeType.FormulaData;
      var formula = ((FormulaData)fees.NetProfit.Derivation).FormulaDetails;
      // AddItem's third argument is the item to add after; here 100 is added first and + after it.
      var plus = formula.AddItem(NodeType.FormulaPlus, null, formula.AddItem(NodeType.FormulaDecimalOperand, 100m, null));
      var operand = formula.AddItem(NodeType.FormulaDataOperand, sales, plus);
      // An operand may not follow an operand, but an operator may.
      Assert.False(formula.CanAddItem(NodeType.FormulaDecimalOperand, operand));
      Assert.True(formula.CanAddItem(NodeType.FormulaMultiply, operand));
      formula.AddItem(NodeType.FormulaDecimalOperand, 0.25m, formula.AddItem(NodeType.FormulaMultiply, null, operand));
      fees.Calculate();
      // (100 + 100) * 0.25, with no precedence of * over +.
      Assert.Equal(50m, fees.NetProfit[5]);

      // 2 * ( Widgets + 10 ) + 5: the group ends at its own bracket.
      formula.Clear();
      Node last = null;
      foreach (var item in new object[] { 2m, NodeType.FormulaMultiply, NodeType.FormulaLeftParenthesis, sales, NodeType.FormulaPlus, 10m, NodeType.FormulaRightParenthesis, NodeType.FormulaPlus, 5m })
        last = formula.AddItem(item is NodeType type ? type : item is decimal ? NodeType.FormulaDecimalOperand : NodeType.FormulaDataOperand, item, last);
      fees.Calculate();
      // 2 × (100 + 10) + 5 is 225; without the brackets, left to right would give 215.
      Assert.Equal(225m, fees.NetProfit[5]);
    }

    [Fact]
    public void APastedRowRepeatsOverThePeriods()
    {
      var f = Forecast();
      var record = (IncomeRecord)Section<SalesSection>(f).AddRecord("Pasted");
      ((ValueList)record.RecordListData).ImportPattern = new decimal[] { 1, 2, 3 };
      // The three values repeat from period 3, so period 3 reads 1 again.
      Assert.Equal(new[] { 1m, 2m, 3m, 1m }, Enumerable.Range(0, 4).Select(i => record.NetProfit[i]));
    }

    [Fact]
    public void ARecordInAnotherCurrencyIsConvertedAtItsRate()
    {
      var f = Forecast();
      var export = Sales(f, "Export", 50m);
      var currency = f.Settings.CurrencyCollection.AddItem();
      currency.Tla = "USD";
      currency.SetAllFromDisplay(2m, 0, 11);
      export.CurrencyNodeId = currency.NodeId;
      f.Calculate();
      // The entered figures are kept as entered, now in dollars: 50 dollars are 25 pounds at 2 to the pound.
      Assert.Equal(50m, export.NetProfit[currency, f.CurrentBudget][0]);
      Assert.Equal(25m, export.NetProfit[f.LocalCurrency, f.CurrentBudget][0]);
      // The export record is found through its currency's node.
      Assert.Equal(new[] { export.NodeId.Value }, DalriliaDb.GetRecordNodeIdsByCurrency(currency.Node));

      // Making USD the local currency rebases every rate by USD's 2, the currencies after it too.
      var euro = f.Settings.CurrencyCollection.AddItem();
      // A further currency at 1.25 shows that rates added after USD are rebased too.
      euro.SetAllFromDisplay(1.25m, 0, 11);
      var pound = f.LocalCurrency;
      f.Settings.CurrencyCollection.DefaultItem = currency;
      // Each rate is divided by USD's 2: 1 to 0.5, 2 to 1 and 1.25 to 0.625.
      Assert.Equal(new[] { 0.5m, 1m, 0.625m }, new[] { pound[0], currency[0], euro[0] });
    }
  }
}
