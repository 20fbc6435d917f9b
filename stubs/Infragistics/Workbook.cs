// Stands in for Infragistics.Documents.Excel.Workbook (Infragistics Documents, a commercial
// package not served here). Only what src uses: Workbook.Load(Stream) and Worksheets.
// Loading hands on to ExcelDataReader, which reads .xls (BIFF) and .xlsx files, and copies every
// cell value of every worksheet, so the values come from the real workbook. The stand-in is
// read-only: nothing in src writes a workbook.
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace Infragistics.Documents.Excel
{
    public class Workbook
    {
        private Workbook(WorksheetCollection worksheets)
        {
            Worksheets = worksheets;
        }

        public WorksheetCollection Worksheets { get; }

        /// <summary>
        /// Reads the whole workbook from the stream (.xls or .xlsx, told apart by the file's own
        /// signature) and leaves the stream open, so the caller may close it straight after.
        /// Throws whatever ExcelDataReader throws for a stream that is not a readable workbook.
        /// Formulas are not parsed: a formula cell gives the result Excel stored with it.
        /// </summary>
        public static Workbook Load(Stream stream)
        {
            var worksheets = new List<Worksheet>();
            var configuration = new ExcelReaderConfiguration { LeaveOpen = true };
            using (var reader = ExcelReaderFactory.CreateReader(stream, configuration))
            {
                do
                {
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        for (int column = 0; column < row.Length; column++)
                            row[column] = reader.GetValue(column);
                        rows.Add(row);
                    }
                    worksheets.Add(new Worksheet(reader.Name, rows));
                }
                while (reader.NextResult());
            }
            return new Workbook(new WorksheetCollection(worksheets));
        }
    }
}
