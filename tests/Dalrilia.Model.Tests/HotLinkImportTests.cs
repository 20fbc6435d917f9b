/*
 * Tests that build a StandardForecast starting January 2027 and push data into it through each
 * import path: an Excel hot link, a hot link to another forecast's record, employee details from a
 * DataSet or the clipboard, budgets summed by GL code, Pronto actuals, sales prices and units, and
 * unit costs. Each test then reads period values back. They run in the "Database" collection, so
 * they share the one database that the fixture empties once per run, and they see records left by
 * earlier tests. Workbook writes its .xlsx by hand as a zip of XML parts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Text;
using Dalrilia.Common;
using Xunit;

namespace Dalrilia.Model.Tests
{
  [Collection("Database")]
  public class HotLinkImportTests
  {
    /// <summary>A one-sheet .xlsx (sheet "Data") whose row r, column c holds cells[r][c] as numbers.</summary>
    private static string Workbook(params decimal[][] cells)
    {
      string path = Path.Combine(Path.GetTempPath(), "hotlink-" + Guid.NewGuid().ToString("N") + ".xlsx");
      var sheet = new StringBuilder();
      // Row r becomes sheet row r + 1, and cell c gets the letter 'A' + c, so cells[1][2] is
      // written as C2. That lettering covers columns A to Z only.
      for (int r = 0; r < cells.Length; r++)
        sheet.Append("<row r=\"" + (r + 1) + "\">").Append(string.Concat(cells[r].Select((v, c) =>
          "<c r=\"" + (char)('A' + c) + (r + 1) + "\"><v>" + v + "</v></c>"))).Append("</row>");
      const string ns = "xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"";
      const string rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
      // These five parts are the least a package needs: content types, the root relationship to
      // the workbook, the workbook naming sheet "Data" as rId1, that id's relationship to sheet1,
      // and the sheet itself. There are no shared strings or styles, so every cell is a plain
      // number.
      using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
        foreach (var part in new[] {
          new[] { "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>" },
          new[] { "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>" },
          new[] { "xl/workbook.xml", "<workbook " + ns + " xmlns:r=\"" + rel + "\"><sheets><sheet name=\"Data\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>" },
          new[] { "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + rel + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>" },
          new[] { "xl/worksheets/sheet1.xml", "<worksheet " + ns + "><sheetData>" + sheet + "</sheetData></worksheet>" } })
          using (var writer = new StreamWriter(zip.CreateEntry(part[0]).Open()))
            writer.Write(part[1]);
      return path;
    }

    private static IncomeRecord NewSales(out StandardForecast forecast)
    {
      forecast = new StandardForecast((ForecastEntity)null) { ForecastStartDate = new DateTime(2027, 1, 1) };
      return (IncomeRecord)((CustomizableSection)forecast.Sections.First(s => s.Entity is SalesSection).Entity).AddRecord("Widgets");
    }

    [Fact]
    public void OpeningAForecastReloadsItsHotLinksFromTheWorkbookAndRefreshingFollowsTheFile()
    {
      var sales = NewSales(out var forecast);
      var source = (HotLinkDataSourceExcel)forecast.HotLinkDataSourceCollection.AddItem();
      source.DataSource = Workbook(new[] { 0m, 0m }, new[] { 0m, 120m, 130m, 140m });
      sales.NetProfit.DerivationType = NodeType.HotLink;
      var details = ((HotLink)sales.NetProfit.Derivation).HotLinkDetails;
      details.HotLinkDataSource = source;
      // Both indexes are zero-based. The link reads the second row from its second cell onwards,
      // B2, C2 and D2, into periods 0, 1 and 2. Period 3 lies past the row's last cell and stays
      // 0.
      details.RowIndex = 1;
      details.ColumnIndex = 1;
      // The id is kept because DropCaches discards every cached object, so the record must be
      // fetched again from the database.
      int salesId = sales.NodeId.Value;

      Database.DropCaches();
      Forecast.Open(Node.GetNode(forecast.NodeId));
      sales = (IncomeRecord)Node.GetNode(salesId).Entity;
      Assert.Equal(new[] { 120m, 130m, 140m, 0m }, Enumerable.Range(0, 4).Select(i => sales.NetProfit[i]).ToArray());

      string path = Workbook(new[] { 0m, 0m }, new[] { 0m, 200m });
      File.Copy(path, source.DataSource, true);
      // Overwriting the file and moving its last-write time a minute ahead gives it a time
      // different from when it was first read.
      File.SetLastWriteTime(source.DataSource, DateTime.Now.AddMinutes(1));
      // Opening another forecast leaves this one's hot links as they are.
      NewSales(out var other);
      Forecast.Open(other.Node);
      Assert.Equal(120m, sales.NetProfit[0]);
      sales.Forecast.RefreshAllHotlinks();
      // The new row holds only 200 in B2. After the refresh, period 1 falls back to 0 rather than
      // keeping 130.
      Assert.Equal(new[] { 200m, 0m }, new[] { sales.NetProfit[0], sales.NetProfit[1] });
    }

    [Fact]
    public void AHotLinkToAnotherForecastTakesTheValuesOfItsRecord()
    {
      // The first forecast is dropped and only its record is kept. The link finds that record by
      // TargetNodeId, not through any forecast object.
      var source = NewSales(out _);
      source.NetProfit.SetAllFromDisplay(70m, 0, 11);
      var sales = NewSales(out var forecast);
      sales.NetProfit.DerivationType = NodeType.HotLink;
      var details = ((HotLink)sales.NetProfit.Derivation).HotLinkDetails;
      details.HotLinkDataSource = new HotLinkDataSourceForecast(forecast.HotLinkDataSourceCollection);
      details.TargetNodeId = source.NodeId;
      sales.Calculate();
      Assert.Equal(new[] { 70m, 70m }, new[] { sales.NetProfit[0], sales.NetProfit[11] });

      source.NetProfit.SetAllFromDisplay(80m, 0, 11);
      forecast.RefreshAllHotlinks();
      // The new value of 80 is asserted only after RefreshAllHotlinks has run.
      Assert.Equal(80m, sales.NetProfit[5]);
    }

    [Fact]
    public void EmployeeDetailsFromExcelGoIntoANewSalariesRecordAndEmployeesLinkToTheirMemos()
    {
      // The import is given only the DataSet and picks the forecast by the "Forecast Name" column.
      // The Guid keeps that name from matching forecasts of other tests in the shared database.
      var forecast = new StandardForecast((ForecastEntity)null) { ForecastStartDate = new DateTime(2027, 1, 1), Name = "Payroll " + Guid.NewGuid() };
      var memo = (MemoRecord)((CustomizableSection)forecast.Sections.First(s => s.Entity is MemoRecordsSection).Entity).AddRecord("Ann");
      var sheet = new DataTable();
      foreach (string column in new[] { "Forecast Name", "Job Title", "Employee Name", "Record External Code", "Cost", "Loading", "Frequency Category", "Date Value" })
        sheet.Columns.Add(column);
      sheet.Rows.Add(forecast.Name, "Overheads", "Ann", "Salaries", "24000", "", "", "1");
      var set = new DataSet();
      set.Tables.Add(sheet);

      new ImportForecastDataExcel().ImportEmployeeDetailFromExcel(set);
      var wages = (WagesRecord)forecast.Records.Single(r => r.Name == "Salaries").Entity;
      var ann = ((EmployeesGroups)wages.NetWages.Derivation).EmployeeCollection.Single(e => e.Name == "Ann");
      wages.CalculateGrossWages();
      // The "Cost" of 24,000 a year gives 2,000 a month, held negative as a cost.
      Assert.Equal(-2000m, wages.GrossWages[0]);

      memo.Memo.SetAllFromDisplay(100m, 0, 11);
      EmployeeDetailImporter.UpdateEmployeeMemo(forecast);
      // The memo record has the employee's name, "Ann", and its 100 lands in her Commission.
      Assert.Equal(100m, ann.Commission[0]);
    }

    [Fact]
    public void EmployeeDetailsFromTheClipboardGoIntoTheirSalariesRecord()
    {
      // The clipboard of Windows Forms, which needs a display (xvfb-run in CI).
      var writer = new Thread(() => System.Windows.Forms.Clipboard.SetText("Overheads\tSalaries\tBob\t12000\t0\t\t2" + Environment.NewLine));
      // The Windows Forms clipboard can be used only from a single-threaded apartment thread. Join
      // waits until the text is set before the import reads it.
      writer.SetApartmentState(ApartmentState.STA);
      writer.Start();
      writer.Join();
      var forecast = new StandardForecast((ForecastEntity)null) { ForecastStartDate = new DateTime(2027, 1, 1) };

      Assert.True(EmployeeDetailImporter.CanImportFromClipboard());
      Assert.NotNull(EmployeeDetailImporter.ImportFromClipboard(forecast));
      var wages = (WagesRecord)forecast.Records.Single(r => r.Name == "Salaries").Entity;
      // Two employees at 12,000 a year.
      Assert.Equal(-2000m, wages.GrossWages[0]);
    }

    [Fact]
    public void ForecastDataFromExcelSumsTheRowsOfARecordsGLCodesIntoItsBudget()
    {
      var sales = NewSales(out var forecast);
      // Two GL codes separated by ';'. Rows of both are summed: January 100 + 20 = 120, February
      // 50 + 0 = 50 and March 0 + 5 = 5. Row 9999 matches no record and is ignored.
      sales.RecordCode01 = "4000;4010";
      var sheet = new DataTable();
      foreach (string column in new[] { "GL Code", "Project Code", "External Code", "Jan", "Feb", "Mar" })
        sheet.Columns.Add(column);
      sheet.Rows.Add("4000", "", "", "100", "50", "0");
      sheet.Rows.Add("4010", "", "", "20", "0", "5");
      sheet.Rows.Add("9999", "", "", "7", "7", "7");
      var set = new DataSet();
      set.Tables.Add(sheet);

      new ImportForecastDataExcel().ImportForecastDataFromExcel(set, 1, NodeType.ForecastBudget, false);
      // The second argument, 1, is the first period written. Period 0 stays 0, and period 4 stays
      // 0 past the three month columns.
      Assert.Equal(new[] { 0m, 120m, 50m, 5m, 0m }, Enumerable.Range(0, 5).Select(i => sales.NetProfit[i]).ToArray());

      // With full GL codes a row goes to the record whose full code it carries.
      sales.FullGLCode = "4000." + Guid.NewGuid();
      sheet.Rows.Add(sales.FullGLCode.ToUpper(), "", "", "30", "40", "60");
      new ImportForecastDataExcel().ImportForecastDataFromExcel(set, 1, NodeType.ForecastBudget, true);
      // These values replace the earlier ones rather than adding to them. The earlier rows 4000
      // and 4010 no longer match, because this import compares the full code, and the upper-case
      // row still matches, so the comparison ignores case.
      Assert.Equal(new[] { 30m, 40m, 60m }, Enumerable.Range(1, 3).Select(i => sales.NetProfit[i]).ToArray());
    }

    [Fact]
    public void ProntoActualsOfAGLCodeGoIntoThePeriodOfTaggedForecasts()
    {
      var sales = NewSales(out var forecast);
      forecast.Tag = "north";
      sales.RecordCode01 = "4000";
      sales.RecordCode02 = "0001";
      sales.RecordCode03 = "AB";
      sales.NetProfit.SetAllFromDisplay(100m, 0, 11);
      // A record with only a depreciation code has no value of its own, and the import goes on past it.
      ((Record)((CustomizableSection)forecast.Sections.First(s => s.Entity is OverheadsSection).Entity).AddRecord("Depreciation")).PLDepnGLCode = "AB00017000";
      var rent = (PnLRecord)((CustomizableSection)forecast.Sections.First(s => s.Entity is OverheadsSection).Entity).AddRecord("Rent");
      rent.RecordCode01 = "6000";
      rent.RecordCode02 = "0001";
      rent.RecordCode03 = "AB";
      var pronto = new DataTable();
      pronto.Columns.Add("FullGLCode");
      pronto.Columns.Add("Value");
      // The ledger codes follow RecordCode03 + RecordCode02 + RecordCode01, as in AB + 0001 +
      // 4000, and any suffix after '.' is ignored. Both rows of sales sum to -200, which goes into
      // the record as 200. The row for 0002 matches no record.
      pronto.Rows.Add("AB00014000.01", "-150");
      pronto.Rows.Add("AB00014000.02", "-50");
      pronto.Rows.Add("AB00024000.01", "-7");
      pronto.Rows.Add("AB00016000.01", "30");
      pronto.Rows.Add("AB00017000.01", "40");
      // The import reports its success, and makes the folder of its log (C:\Testing\logfile.txt).
      Assert.True(new ImportForecastDataExcel().ImportFromPronto(pronto, 2, new List<PLValues>(), "south;north"));
      Assert.Equal(2, forecast.CurrentActualsIndex);
      // The ledger's debit of rent is a cost, held negative; the plan goes on after the actuals.
      Assert.Equal(new[] { 200m, -30m, 100m }, new[] { sales.NetProfit[2], rent.NetProfit[2], sales.NetProfit[3] });
    }

    [Fact]
    public void SalesPriceAndVolumeFromExcelGoIntoTheUnitsOfTheRecordWithTheRowsCodes()
    {
      var sales = NewSales(out var forecast);
      // The GL code and the project are joined by ';'. The row's project "p01" still matches
      // "P01", so case is ignored.
      sales.FullGLCode = "4000;P01";
      sales.NetProfit.DerivationType = NodeType.CalculateFromUnits;
      var sheet = new DataTable();
      foreach (string column in new[] { "GL Code", "Project", "Price 1", "Units 1", "Value 1", "Price 2", "Units 2", "Value 2" })
        sheet.Columns.Add(column);
      sheet.Rows.Add("4000", "p01", "10", "5", "50", "12", "10", "120");
      sheet.Rows.Add("4999", "p01", "1", "1", "1", "1", "1", "1");
      var set = new DataSet();
      set.Tables.Add(sheet);

      DataTable unmatched = new ImportForecastDataExcel().ImportSalesDataFromExcel(set, 3, NodeType.ForecastBudget);
      var units = (CalculateFromUnits)sales.NetProfit.Derivation;
      // The row that matched no record comes back in the returned table, with its GL code in the
      // first column.
      Assert.Equal("4999", unmatched.Rows.Cast<DataRow>().Single()[0]);
      Assert.Equal(new[] { 10m, 5m, 12m, 10m }, new[] { units.Price[3], units.Unit[3], units.Price[4], units.Unit[4] });
      // The import starts at period 3. Period 3 gets 10 × 5 = 50 and period 4 gets 12 × 10 = 120,
      // which also equal the rows' Value columns, while period 2 is left at 0.
      Assert.Equal(new[] { 0m, 50m, 120m }, new[] { sales.NetProfit[2], sales.NetProfit[3], sales.NetProfit[4] });
      // A price that is not a number stops the import, and the caller is told.
      sheet.Rows[0][2] = "ten";
      Assert.Throws<FormatException>(() => new ImportForecastDataExcel().ImportSalesDataFromExcel(set, 3, NodeType.ForecastBudget));
    }

    [Fact]
    public void UnitCostsFromExcelGoIntoTheCostPerUnitOfTheCostsRecordOfTheRowsName()
    {
      var sales = NewSales(out var forecast);
      sales.NetProfit.DerivationType = NodeType.CalculateFromUnits;
      ((CalculateFromUnits)sales.NetProfit.Derivation).Unit.SetAllFromDisplay(10m, 0, 11);
      sales.Calculate();
      // The import is given no forecast and finds the record by name, so the Guid lets the row
      // match only this record.
      var costs = (CostsRecord)((CustomizableSection)forecast.Sections.First(s => s.Entity is CostsSection).Entity).AddRecord("Parts " + Guid.NewGuid());
      costs.NetProfit.DerivationType = NodeType.CostsUnits;
      ((CostsUnits)costs.NetProfit.Derivation).Selection.GetReferenceTo(sales.Node).IsSelected = true;
      var sheet = new DataTable();
      foreach (string column in new[] { "Name", "Jan", "Feb" })
        sheet.Columns.Add(column);
      // The upper-case name still matches, so the lookup ignores case.
      sheet.Rows.Add(costs.Name.ToUpper(), "2", "3");
      sheet.Rows.Add("No such record", "1", "1");
      var set = new DataSet();
      set.Tables.Add(sheet);

      DataTable unmatched = new ImportForecastDataExcel().ImportCostDataFromExcel(set, 1, NodeType.ForecastBudget);
      Assert.Equal("No such record", unmatched.Rows.Cast<DataRow>().Single()[0]);
      // The import starts at period 1. That period gets 2 per unit × 10 units = 20, and period 2
      // gets 3 × 10 = 30, both held negative. Periods 0 and 3 get nothing.
      Assert.Equal(new[] { 0m, -20m, -30m, 0m }, Enumerable.Range(0, 4).Select(i => costs.NetProfit[i]).ToArray());
    }
  }
}
