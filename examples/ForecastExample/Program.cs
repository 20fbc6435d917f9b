/*
 * Runs in one of two modes chosen by the argument count. With no argument it builds the forecast,
 * calculates it and prints it, then starts itself again with the new forecast's node id and
 * returns that child's exit code. With exactly one argument it only parses that id, reopens the
 * forecast and prints it. Both modes share Print, so the two outputs line up column for column and
 * can be compared. The database details are set first because every node and forecast call needs
 * them.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using Dalrilia.Model;

namespace ForecastExample
{
  /// <summary>
  /// Builds a one-year monthly forecast with a sales, a direct-costs and an overheads record, lets
  /// it calculate and prints what the calculator produced and the annual profit and loss report;
  /// then a fresh process reopens the forecast from the database and prints the same figures. The
  /// database comes from the settings DALRILIA_DB_HOST, _NAME, _USER and _PASSWORD (local defaults).
  /// </summary>
  public static class Program
  {
    public static int Main(string[] args)
    {
      // Both processes run this same assignment, so parent and child reach the same database when
      // the child inherits the parent's environment, which Process.Start does by default.
      DalriliaDb.DatabaseDetails = new DatabaseDetails
      {
        ServerName = Setting("HOST", "localhost"),
        DatabaseName = Setting("NAME", "dalrilia"),
        Login = Setting("USER", "dalrilia"),
        Password = Setting("PASSWORD", "dalrilia"),
      };

      // Exactly one argument marks the child run; any other count, including two or more, builds a
      // new forecast. int.Parse throws on a non-numeric argument.
      if (args.Length == 1)
      {
        Console.WriteLine("Reopened from the database in a fresh process:");
        Print(Forecast.Open(Node.GetNode(int.Parse(args[0]))));
        return 0;
      }

      var forecast = new StandardForecast(Node.ROOT.ForecastEntity);
      // The timestamp in the name lets repeated runs against the same database be told apart.
      forecast.Node.Name = "Example forecast " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
      forecast.ForecastStartDate = new DateTime(2027, 1, 1);
      forecast.PeriodFrequency = Frequency.Monthly;
      forecast.NumberOfYears = 1;
      // A month's credit on receipts and payments (the region's default is 20 days).
      forecast.Settings.ParameterDefaultsReceiptsDaysCredit.SetAllFromDisplay(30m, 0, 11);
      // Indices 0 to 11 cover the twelve monthly periods of the single year set above.
      forecast.Settings.ParameterDefaultsPaymentsDaysCredit.SetAllFromDisplay(30m, 0, 11);

      Enter<SalesSection>(forecast, "Widgets", 1000m);
      Enter<CostsSection>(forecast, "Materials", 400m);
      Enter<OverheadsSection>(forecast, "Rent", 250m);

      // Print reads the profit record's formula results and the bank balance, so both calculation
      // calls must run before it.
      forecast.CalculateAllBudgetRecords();
      forecast.CalculateAllSystemRecords(true);
      Console.WriteLine("Calculated:");
      Print(forecast);

      // When running on Mono, the assembly path is passed, quoted, as the first argument to the
      // mono command; otherwise the executable is started directly. Either way the forecast's
      // NodeId becomes the single argument that selects the reopen branch.
      string exe = typeof(Program).Assembly.Location;
      bool mono = Type.GetType("Mono.Runtime") != null;
      var process = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + forecast.NodeId)
        { UseShellExecute = false });
      // Waiting keeps the child's output after the parent's and makes the child's exit code this
      // process's result.
      process.WaitForExit();
      return process.ExitCode;
    }

    private static void Enter<TSection>(Forecast forecast, string name, decimal perMonth) where TSection : CustomizableSection
    {
      // First throws if no section's entity has exactly the type TSection; a subclass does not
      // match because the type comparison is exact.
      var section = (CustomizableSection)forecast.Sections.First(s => s.Entity.GetType() == typeof(TSection)).Entity;
      // The cast assumes AddRecord returns a PnLRecord for these sections; the monthly figure is
      // entered on that record's NetProfit data.
      BudgetData net = ((PnLRecord)section.AddRecord(name)).NetProfit;
      // Writes the same display value into every period from StartIndex to EndIndex. For example,
      // Widgets gets 1000 in each month.
      net.SetAllFromDisplay(perMonth, net.StartIndex, net.EndIndex);
    }

    private static void Print(Forecast forecast)
    {
      // Records are matched by name with First, so a duplicated name resolves to the first match
      // and a missing one throws.
      Record Find(string name) => forecast.Records.First(n => n.Name == name).Entity as Record;
      BudgetData sales = ((PnLRecord)Find("Widgets")).NetProfit, materials = ((PnLRecord)Find("Materials")).NetProfit,
        rent = ((PnLRecord)Find("Rent")).NetProfit, profit = forecast.ProfitAndLossRecord.FormulaData,
        bank = forecast.MainBankAccount.BankBalance;
      Console.WriteLine("{0,-10}{1,10}{2,10}{3,10}{4,12}{5,10}", "Period", "Sales", "Costs", "Overheads", "Net profit", "Bank");
      // Record values are converted from stored to display form. The profit and bank figures are
      // printed straight from the calculated results.
      for (int i = 0; i < forecast.NumberOfPeriods; i++)
        Console.WriteLine("{0,-10}{1,10:N0}{2,10:N0}{3,10:N0}{4,12:N0}{5,10:N0}", forecast.GetDateOf(i).ToString("MMM yyyy"),
          sales.ConvertToDisplay(sales[i]), materials.ConvertToDisplay(materials[i]), rent.ConvertToDisplay(rent[i]),
          profit.Result[i], bank.Result.GetBalance(i));

      DataView report = forecast.DefaultReportCollection[NodeType.ProfitAndLoss, forecast.Budget][Frequency.Annually, null];
      // Column 4 is taken as the figure column, and its header is printed as the report's title.
      Console.WriteLine("Profit and loss report, {0}:", report.Table.Columns[4].ColumnName);
      // Rows with no ParentRowNum are top-level and get a shallower indent than their child rows.
      foreach (DataRowView row in report)
        Console.WriteLine("{0,-22}{1,10:N0}", (row["ParentRowNum"] is DBNull ? "  " : "    ") + row["Name"], row[4]);
    }

    /// <summary>
    /// Reads DALRILIA_DB_ plus the name, and an unset or empty variable gives the fallback. For
    /// example, an unset DALRILIA_DB_HOST yields localhost.
    /// </summary>
    private static string Setting(string name, string fallback) =>
      Environment.GetEnvironmentVariable("DALRILIA_DB_" + name) is string value && value.Length > 0 ? value : fallback;
  }
}
