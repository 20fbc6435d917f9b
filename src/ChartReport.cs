using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dalrilia.Model
{
    /// <summary>
    /// Report shaped for charts, with series type, filters, title, and a view cache keyed by
    /// report type, frequency and index.
    /// </summary>
    public abstract class ChartReport : Report
    {
        public abstract IEnumerable<string> ChartFilters { get; }
        public abstract SeriesType SeriesType { get; }

        public abstract string ChartTitle { get; }

        protected ChartReport(ForecastEntity parent) : base(parent) { }
        protected ChartReport(Node node) : base(node) { }

        private readonly ConcurrentDictionary<Tuple<NodeType, Frequency, int?>, DataView> CHART_CACHE = new ConcurrentDictionary<Tuple<NodeType, Frequency, int?>, DataView>();

        protected DataView GetDataTableCache(NodeType reportType, Frequency frequency, int? index, bool reload)
        {
            // The key holds reportType, so each report type has its own entry.
            var tuple = Tuple.Create(reportType, frequency, index);
            DataView dataView;
            // Fetched when reload is set or the key is missing, and the fetched view replaces the
            // cached one.
            if (!reload && CHART_CACHE.ContainsKey(tuple)) dataView = CHART_CACHE[tuple];
            else dataView = CHART_CACHE[tuple] = DalriliaDb.GetReportDataView(reportType, frequency, index, BankNodeId, RecordCode02, RecordCode03, BudgetNodeIds.ToArray());
            return dataView;
        }
    }
}
