using System;
using System.Data;
using System.Globalization;

namespace Dalrilia.Model.Extensions
{
    /// <summary>
    /// Reads a column of the current row by ordinal, giving the type's empty value instead of
    /// failing when the column is NULL (DBNull). Used by the SQL Server connectors
    /// (Sage300_Database, MyobExo_Database) on SqlDataReader; any IDataRecord works.
    /// A non-null value is converted with the invariant culture, so a column of a wider or
    /// different numeric type than asked for (float, money, int, ...) still reads; a value that
    /// does not fit throws, as Convert does.
    /// </summary>
    public static class DataReaderExtensions
    {
        /// <summary>The column as text; "" when it is NULL, so callers may Trim() the result.</summary>
        public static string SafeGetString(this IDataRecord record, int ordinal)
        {
            var value = record.GetValue(ordinal);
            return value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>The column as decimal; 0 when it is NULL (e.g. SUM over no rows).</summary>
        public static decimal SafeGetDecimal(this IDataRecord record, int ordinal)
        {
            var value = record.GetValue(ordinal);
            return value is DBNull ? 0m : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        /// <summary>The column as short; 0 when it is NULL.</summary>
        public static short SafeGetInt16(this IDataRecord record, int ordinal)
        {
            var value = record.GetValue(ordinal);
            return value is DBNull ? (short)0 : Convert.ToInt16(value, CultureInfo.InvariantCulture);
        }

        /// <summary>The column as int; 0 when it is NULL.</summary>
        public static int SafeGetInt32(this IDataRecord record, int ordinal)
        {
            var value = record.GetValue(ordinal);
            return value is DBNull ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }
    }
}
