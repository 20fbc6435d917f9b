// Stands in for Infragistics.Documents.Excel.Worksheet (Infragistics Documents, a commercial
// package not served here). Only what src uses: Name and GetCell(string) with an A1 address.
using System;
using System.Collections.Generic;

namespace Infragistics.Documents.Excel
{
    public class Worksheet
    {
        // Largest sheet Excel allows (.xlsx): columns A..XFD, rows 1..1048576.
        private const int MaxColumns = 16384;
        private const int MaxRows = 1048576;

        // Row r, column c of the sheet (both zero-based, r = 0 being row 1, c = 0 column A) as
        // the file holds them; rows and columns past the ends are empty.
        private readonly List<object[]> _rows;

        internal Worksheet(string name, List<object[]> rows)
        {
            Name = name;
            _rows = rows;
        }

        public string Name { get; }

        /// <summary>
        /// The cell at an A1-style address such as "B7" (column letters then row number,
        /// either may carry a leading '$'; letters in either case). An empty cell, or one past
        /// the used area, has a null Value. Throws ArgumentException for anything that is not
        /// a single cell address inside the sheet's limits.
        /// </summary>
        public WorksheetCell GetCell(string address)
        {
            if (address == null)
                throw new ArgumentNullException(nameof(address));

            int position = 0;
            if (position < address.Length && address[position] == '$')
                position++;

            int column = 0;
            int letters = 0;
            while (position < address.Length && IsAsciiLetter(address[position]))
            {
                column = column * 26 + (char.ToUpperInvariant(address[position]) - 'A' + 1);
                position++;
                letters++;
                if (letters > 3)
                    throw InvalidAddress(address);
            }
            if (letters == 0)
                throw InvalidAddress(address);

            if (position < address.Length && address[position] == '$')
                position++;

            int row = 0;
            int digits = 0;
            while (position < address.Length && address[position] >= '0' && address[position] <= '9')
            {
                row = row * 10 + (address[position] - '0');
                position++;
                digits++;
                if (digits > 7)
                    throw InvalidAddress(address);
            }
            if (digits == 0 || position != address.Length)
                throw InvalidAddress(address);
            if (column > MaxColumns || row < 1 || row > MaxRows)
                throw InvalidAddress(address);

            return new WorksheetCell(ValueAt(row - 1, column - 1));
        }

        private object ValueAt(int rowIndex, int columnIndex)
        {
            if (rowIndex >= _rows.Count)
                return null;
            var row = _rows[rowIndex];
            return columnIndex < row.Length ? row[columnIndex] : null;
        }

        private static bool IsAsciiLetter(char c) => (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z');

        private static ArgumentException InvalidAddress(string address) =>
            new ArgumentException("'" + address + "' is not a cell address of a worksheet.", nameof(address));
    }
}
