// Stands in for Infragistics.Documents.Excel.WorksheetCell (Infragistics Documents, a commercial
// package not served here). Only what src uses: the cell's Value.
namespace Infragistics.Documents.Excel
{
    public class WorksheetCell
    {
        internal WorksheetCell(object value)
        {
            Value = value;
        }

        /// <summary>
        /// The value the file holds for the cell, as ExcelDataReader gives it: double for a
        /// number, string, bool, DateTime for a number formatted as a date, the stored result
        /// for a formula; null for an empty cell.
        /// </summary>
        public object Value { get; }
    }
}
