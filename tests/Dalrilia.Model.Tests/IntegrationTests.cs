/*
 * Runs the accounting integrations against MYOB Advanced and Xero stub servers, each listening on
 * a free loopback port and seeded with accounts and journal entries. It also runs Sage 200 with a
 * connection string aimed at a closed port. Each test goes through Connect, which makes a new
 * forecast of the chosen integration type and fills its settings. The test then asks
 * settings.IntegrationDB for lists and period values and checks them against sums of the seeded
 * entries. The mapping and Sage tests also check what the shared database keeps per forecast id.
 */
using System;
using System.Data;
using System.Linq;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using Stubs.Web;
using Xunit;
using M = Stubs.Myob.MyobAdvancedServer;
using X = Stubs.Xero.XeroServer;

namespace Dalrilia.Model.Tests
{
  [Collection("Database")]
  public class IntegrationTests
  {
    [Fact]
    public void MyobAdvancedGivesAccountsAndPeriodBalancesFromItsLedger()
    {
      // The stub is given the user, password and company it serves, and Connect below is handed
      // the same values.
      using (var myob = new M(LoopbackJsonServer.FreePort(), "admin", "secret", "Acme"))
      {
        myob.Accounts.Add(new M.Account("1000", "Bank", "Bank Accounts", "Asset"));
        myob.Accounts.Add(new M.Account("3000", "Capital", "Capital Accounts", "Liability"));
        myob.Accounts.Add(new M.Account("4000", "Sales", "Sales", "Income"));
        myob.Accounts.Add(new M.Account("6000", "Rent", "Overheads", "Expense"));
        myob.Branches.Add(new M.Branch("HQ", "Head office"));
        myob.Branches.Add(new M.Branch("EAST", "East"));
        // Each entry gives a date, a branch, two account codes and an amount; only this 2023 entry
        // falls before the financial year set below.
        myob.Entries.Add(new M.Entry(new DateTime(2023, 12, 1), "HQ", "1000", "3000", 1000));
        myob.Entries.Add(new M.Entry(new DateTime(2024, 1, 15), "HQ", "1000", "4000", 500));
        myob.Entries.Add(new M.Entry(new DateTime(2024, 2, 10), "EAST", "1000", "4000", 300));
        myob.Entries.Add(new M.Entry(new DateTime(2024, 2, 20), "HQ", "6000", "1000", 200));

        ForecastIntegrationSettings settings = Connect(SoftwareIntegrationType.MyObAdvanced, myob.EndpointUrl, "admin", "secret", "Acme");
        Forecast forecast = settings.Forecast;
        settings.FinancialYear = new DateTime(2024, 1, 1);

        IIntegrationDatabase db = settings.IntegrationDB;
        Assert.True(db.TestConnection(out string reason), reason);
        // The branch list opens with an "ALL BRANCHES" item and then gives branch descriptions,
        // not codes.
        Assert.Equal(new[] { "ALL BRANCHES", "Head office", "East" }, db.GetBrachList());
        DataView gl = db.GetGLAccounts("", forecast.NodeId, "");
        DataRow sales = gl.Table.Select("Code = '4000'").Single(), bank = gl.Table.Select("Code = '1000'").Single();
        Assert.Equal(((int)NodeType.Sales).ToString(), sales["Type"]);
        // Sales columns: 500 from the January entry, 300 from February's, then 0.
        Assert.Equal(new[] { 500m, 300m, 0m }, Periods(sales));
        // The bank's columns run 1000, 1500, 1600: the December entry, then +500, then +300 − 200,
        // so earlier entries carry forward.
        Assert.Equal(new[] { 1000m, 1500m, 1600m }, Periods(bank));
        Assert.Equal(1600m, db.GetGLPeriodValue("1", "1000", "2024", true, false, null, NodeType.Bank_Accounts));
        // The semicolon list sums two accounts: period 1 gives 500, the February rent adding
        // nothing.
        Assert.Equal(500m, db.GetGLPeriodValue("1", "4000;6000", "2024", false, false, null, NodeType.Sales));
        Assert.Equal(1000m, db.GetGLPeriodValue("12", "3000", "2023", true, true, null, NodeType.Capital_Accounts));

        // Choosing a branch code narrows both the account list and the period values to that
        // branch, here East's 300 in February.
        settings.SelectedChartOfAccounts = "EAST";
        DataRow eastSales = settings.IntegrationDB.GetGLAccounts("", forecast.NodeId, "").Table.Select("Code = '4000'").Single();
        Assert.Equal(300m, settings.IntegrationDB.GetGLPeriodValue("1", "4000", "2024", false, false, null, NodeType.Sales));
        Assert.Equal(new[] { 0m, 300m, 0m }, Periods(eastSales));
      }
    }

    [Fact]
    public void MyobAdvancedSubAccountsAndSegmentsAreKeptPerForecastAndSplitTheAccounts()
    {
      using (var myob = new M(LoopbackJsonServer.FreePort(), "admin", "secret", "Acme"))
      {
        myob.Accounts.Add(new M.Account("4000", "Sales", "Sales", "Income"));
        myob.Accounts.Add(new M.Account("1000", "Bank", "Bank Accounts", "Asset"));
        myob.SubAccounts.Add(new M.SubAccount("000100", "Retail"));
        myob.SubAccounts.Add(new M.SubAccount("000200", "Trade"));
        myob.Segments.Add(new M.Segment("SUBACCOUNT", "2", "Channel"));
        myob.SegmentValues.Add(new M.SegmentValue("2", "100", "Retail"));
        myob.SegmentValues.Add(new M.SegmentValue("2", "200", "Trade"));
        myob.Entries.Add(new M.Entry(new DateTime(2024, 1, 15), "HQ", "1000", "4000", 500, "000100"));
        myob.Entries.Add(new M.Entry(new DateTime(2024, 2, 10), "HQ", "1000", "4000", 300, "000200"));
        ForecastIntegrationSettings settings = Connect(SoftwareIntegrationType.MyObAdvanced, myob.EndpointUrl, "admin", "secret", "Acme");
        settings.FinancialYear = new DateTime(2024, 1, 1);
        int? forecastId = settings.Forecast.NodeId;

        // Sub-accounts are listed per forecast id; marking the second one selected is what the
        // split below uses.
        Assert.Equal(new[] { "000100", "000200" }, settings.IntegrationDB.GetSubAccountList(forecastId).Select(a => a.Code));
        settings.IntegrationDB.GetSubAccountList(forecastId)[1].IsSelected = true;
        Assert.Equal("Channel", settings.IntegrationDB.GetSegments(forecastId).Single().Description);
        Assert.Equal(new[] { "Retail", "Trade" }, settings.IntegrationDB.GetSegmentValues("2", forecastId).Select(v => v.Description));
        // The only segment comes back selected although the test never set it.
        Assert.True(settings.IntegrationDB.GetSegments(forecastId).Single().IsSelected);
        settings.UseSubAccounts = true;
        // With UseSubAccounts only the selected sub-account 000200 splits the account, so the one
        // sales row is named after it and holds February's 300.
        DataRow sales = settings.IntegrationDB.GetGLAccounts("", forecastId, "").Table.Rows[0];
        Assert.Equal("Sales - 000200", sales["Name"]);
        Assert.Equal(new[] { 0m, 300m, 0m }, Periods(sales));

        Database.DropCaches();
        // With caches dropped the settings are read back through the forecast's node, so the flags
        // set next act on reloaded settings.
        settings = ((Forecast)Node.GetNode(forecastId.Value).ForecastEntity).IntegrationSettings;
        settings.UseSubAccounts = false;
        settings.UseSegmentSubAccounts = true;
        DataView gl = settings.IntegrationDB.GetGLAccounts("", forecastId, "");
        // With segment sub-accounts, rows are named by segment description. Retail holds January's
        // 500 in Period0, while Trade's 300 falls in February, so its Period0 is 0.
        Assert.Equal(new[] { "Sales - Retail 500", "Sales - Trade 0", "Bank 0" }, gl.Cast<DataRowView>().Select(r => r["Name"] + " " + r["Period0"]));
      }
    }

    [Fact]
    public void XeroGivesAccountsSplitByTrackingAndBalancesFromItsJournals()
    {
      using (var xero = new X(LoopbackJsonServer.FreePort(), "client", "secret", "Demo Company"))
      {
        xero.Accounts.Add(new X.Account("090", "Business Bank", "BANK"));
        xero.Accounts.Add(new X.Account("200", "Sales", "REVENUE"));
        xero.Accounts.Add(new X.Account("400", "Advertising", "OVERHEADS"));
        xero.Accounts.Add(new X.Account("970", "Owner Funds", "EQUITY"));
        // One tracking category, Region, with two options; entries name an option as their last
        // argument.
        xero.TrackingCategories.Add("Region", new[] { "North", "South" });
        xero.Entries.Add(new X.Entry(new DateTime(2023, 12, 1), "090", "970", 1000));
        xero.Entries.Add(new X.Entry(new DateTime(2024, 1, 10), "090", "200", 500, "North"));
        xero.Entries.Add(new X.Entry(new DateTime(2024, 2, 5), "090", "200", 300, "South"));
        xero.Entries.Add(new X.Entry(new DateTime(2024, 2, 20), "400", "090", 200, "North"));

        // Unlike the MYOB stub, the Xero one is reached through BaseUrl.
        ForecastIntegrationSettings settings = Connect(SoftwareIntegrationType.Xero, xero.BaseUrl, "client", "secret", "Demo Company");
        Forecast forecast = settings.Forecast;
        settings.FinancialYearStart = new DateTime(2024, 1, 1);
        settings.IncludeTrackingCodes = true;

        IIntegrationDatabase db = settings.IntegrationDB;
        Assert.True(db.TestConnection(out string reason), reason);
        Assert.Equal("Connected to Demo Company", forecast.GetIntegrationStatus());
        Assert.Equal(new[] { "Demo Company" }, db.GetCompanyList());
        DataView gl = db.GetGLAccounts("", forecast.NodeId, "");
        // Sales and advertising get one row per tracking option their entries used, while the bank
        // and owner funds rows stay whole.
        Assert.Equal(new[] { "Business Bank", "Sales - North", "Sales - South", "Advertising - North", "Owner Funds" },
                     gl.Cast<DataRowView>().Select(r => (string)r["Name"]));
        // Bank columns: 1000 + 500 = 1500, then +300 − 200 = 1600, then 1600 again.
        Assert.Equal(new[] { 1500m, 1600m, 1600m }, Periods(gl[0].Row));
        Assert.Equal(new[] { 0m, 300m, 0m }, Periods(gl[2].Row));
        Assert.Equal(300m, db.GetGLPeriodValue("1", "200", "", false, false, "South", NodeType.Sales));
        Assert.Equal(1500m, db.GetGLPeriodValue("1", "090", "2024", true, true, "", NodeType.Bank_Accounts));

        IntegrationSegment north = db.GetSegments().Single(s => s.SegmentCode == "North");
        north.Settings = settings;
        // Dimensions and the chosen segment codes are kept as comma-led lists in the settings, so
        // selecting North gives ",North".
        settings.SelectedDimensions = ",Region";
        north.IsSelected = true;
        Assert.Equal(",North", settings.Dimension1SelectedSegments);
        // "Nort" is a prefix of "North", yet it reads as not selected, and deselecting it leaves
        // ",North" intact, so whole codes are compared.
        var nort = new IntegrationSegment { Settings = settings, DimentionCode = north.DimentionCode, SegmentCode = "Nort" };
        Assert.False(nort.IsSelected);
        nort.IsSelected = false;
        Assert.Equal(",North", settings.Dimension1SelectedSegments);
        // Deselecting the last segment also drops its dimension, leaving both strings empty.
        north.IsSelected = false;
        Assert.Equal("", settings.SelectedDimensions + settings.Dimension1SelectedSegments);
      }
    }

    [Fact]
    public void AMappingOfAccountsToSectionsIsSavedAndReloaded()
    {
      int forecastId = new StandardForecast((ForecastEntity)null).NodeId.Value;
      // The new forecast's node id keys the mapping, which starts empty.
      var mapping = new IntegrationMapping(forecastId);
      Assert.Empty(mapping.AccountMapping);
      foreach (var (code, section) in new[] { ("4000", NodeType.Sales), ("6000", NodeType.Overheads), ("9999", NodeType.General) })
        mapping.AccountMapping.Add(new GLAccountSectionMapping { IntegrationMappingId = mapping.Id, GLAccountCode = code, GLAccountName = "GL " + code, Level = " 1 ", ForecastSectionType = section });
      mapping.SaveMapping();
      // Removing the third mapping and saving again deletes its stored row, not just adds new
      // ones.
      mapping.AccountMapping.RemoveAt(2);
      mapping.SaveMapping();

      Database.DropCaches();
      var reread = new IntegrationMapping(forecastId);
      // After reload the mapping keeps its Id, the 9999 entry is gone and Level " 1 " comes back
      // trimmed to "1".
      Assert.Equal(mapping.Id, reread.Id);
      Assert.Equal(new[] { "4000 Sales 1", "6000 Overheads 1" },
                   reread.AccountMapping.Select(m => m.GLAccountCode + " " + m.ForecastSectionType + " " + m.Level));
    }

    [Fact]
    public void Sage200BuildsItsDepartmentFilterFromTheSelectionSavedForTheForecast()
    {
      // Port 1 on the loopback address with a two-second timeout gives a connection attempt that
      // fails quickly.
      ForecastIntegrationSettings settings = Connect(SoftwareIntegrationType.Sage200, "Server=127.0.0.1,1;Database=Sage;User Id=sa;Password=x;Connect Timeout=2", "", "", "Acme");
      var sage = (Sage200Databse)settings.IntegrationDB;
      int id = settings.Forecast.NodeId.Value;
      // Two department values are inserted directly into IntegrationSegments for this forecast,
      // with the first column left out of both the column list and the values.
      foreach (string department in new[] { "3", "7" })
        DalriliaDb.Insert("IntegrationSegments", DalriliaDb.GetColumns(typeof(SegmentValues)).Skip(1), DalriliaDb.GetPropertyValues(
          new SegmentValues { ForecastNodeId = id, SegmentID = "1", SegmentValueId = department, SegmentValue = "D" + department, Description = "Dept " + department }).Skip(1).ToArray());
      // Stored rows alone give no filter; a department enters it only once saved as selected.
      Assert.Equal("", sage.GenerateDepartmentFilterString(id));
      sage.SaveIntegrationSegements(id, "7", true);
      // Only department 7 was saved as selected, so 3 stays out of the list.
      Assert.Equal(" and NLDepartmentID in (7)", sage.GenerateDepartmentFilterString(id));
      Assert.False(sage.TestConnection(out string reason));
      // The failed test reports false and names the exception type in its reason.
      Assert.Contains("SqlException", reason);
    }

    /// <summary>
    /// Makes a new forecast of the given integration type and fills its settings. The company goes
    /// into DataFileLocation, and "All" is the starting chart-of-accounts choice, which the first
    /// test later replaces with a branch code.
    /// </summary>
    private static ForecastIntegrationSettings Connect(SoftwareIntegrationType type, string address, string user, string password, string company)
    {
      var forecast = new StandardForecast((ForecastEntity)null) { SoftwareIntegrationType = type };
      ForecastIntegrationSettings settings = forecast.IntegrationSettings;
      settings.DbConnectionString = address;
      settings.Username = user;
      settings.Password = password;
      settings.DataFileLocation = company;
      settings.SelectedChartOfAccounts = "All";
      return settings;
    }

    /// <summary>
    /// Reads the columns Period0 to Period2 of a GL row as decimals.
    /// </summary>
    private static decimal[] Periods(DataRow row) => Enumerable.Range(0, 3).Select(i => (decimal)row["Period" + i]).ToArray();
  }
}
