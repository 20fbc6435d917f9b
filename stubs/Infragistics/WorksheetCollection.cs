// Stands in for Infragistics.Documents.Excel.WorksheetCollection (Infragistics Documents, a
// commercial package not served here): the worksheets of a Workbook, by position or by name.
using System;
using System.Collections.Generic;

namespace Infragistics.Documents.Excel
{
    public class WorksheetCollection
    {
        private readonly List<Worksheet> _worksheets;

        internal WorksheetCollection(List<Worksheet> worksheets)
        {
            _worksheets = worksheets;
        }

        /// <summary>The worksheet at a zero-based position, in workbook order; throws
        /// ArgumentOutOfRangeException past the end.</summary>
        public Worksheet this[int index] => _worksheets[index];

        /// <summary>
        /// The worksheet with that name, compared ignoring case as Excel does (a workbook cannot
        /// hold two sheets whose names differ only in case); throws KeyNotFoundException when
        /// there is none.
        /// </summary>
        public Worksheet this[string name]
        {
            get
            {
                if (name == null)
                    throw new ArgumentNullException(nameof(name));
                foreach (var worksheet in _worksheets)
                {
                    if (string.Equals(worksheet.Name, name, StringComparison.OrdinalIgnoreCase))
                        return worksheet;
                }
                throw new KeyNotFoundException("The workbook has no worksheet named '" + name + "'.");
            }
        }
    }
}
