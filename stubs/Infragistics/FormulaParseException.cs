// Stands in for Infragistics.Documents.Excel.FormulaParseException (Infragistics Documents, a
// commercial package not served here). src/HotLinkDataSourceExcel.cs catches it around
// Workbook.Load. Infragistics threw it for a formula it could not parse; this stand-in reads the
// result Excel stored with each formula and parses none, so nothing here throws it.
using System;

namespace Infragistics.Documents.Excel
{
    public class FormulaParseException : Exception
    {
        public FormulaParseException(string message) : base(message) { }
    }
}
