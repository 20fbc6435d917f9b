// Stands in for System.Data.DataTableExtensions.AsDataView(EnumerableRowCollection<T>) of
// System.Data.DataSetExtensions, which Mono declares but throws PlatformNotSupportedException
// for. src/ImportForecastDataExcel.cs filters rows with it (rows.Where(...).AsDataView().ToTable()).
// Declared in Dalrilia.Model so that calls there bind to it before the System.Data one; the view
// is over a copy of the selected rows (with their table's columns), which is all ToTable needs.
using System.Data;
using System.Linq;

namespace Dalrilia.Model
{
    public static class DataViewStandIn
    {
        public static DataView AsDataView<T>(this EnumerableRowCollection<T> source) where T : DataRow
        {
            var rows = source.ToList();
            return (rows.Count > 0 ? rows.CopyToDataTable() : new DataTable()).DefaultView;
        }
    }
}
