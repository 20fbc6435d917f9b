using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dalrilia.Model
{
    /// <summary>
    /// Report shaped for charts, with series type, filters, title, and a view cache keyed by
    /// frequency and index.
    /// </summary>
    public abstract class ChartReport : Report
    {
        public abstract IEnumerable<string> ChartFilters { get; }
        public abstract SeriesType SeriesType { get; }

        public abstract string ChartTitle { get; }

        protected ChartReport(ForecastEntity parent) : base(parent) { }
        protected ChartReport(Node node) : base(node) { }

        protected DataView GetDataTableCache(NodeType reportType, Frequency frequency, int? index, bool reload)
        {
            // The key leaves out reportType, so two report types with the same frequency and index
            // share one cache entry.
            var tuple = Tuple.Create(frequency, index);
            DataView dataView;
            // Fetched when reload is set or the key is missing, and the fetched view replaces the
            // cached one.
            if (!reload && CACHE.ContainsKey(tuple)) dataView = CACHE[tuple];
            else dataView = CACHE[tuple] = DalriliaDb.GetReportDataView(reportType, frequency, index, BankNodeId, RecordCode02, RecordCode03, BudgetNodeIds.ToArray());
            return dataView;
        }
    }
}
