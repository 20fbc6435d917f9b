/*
 * Defines five chart reports, each fixing a series type, a title and a sequence of filter names.
 * The debtor days, net bank and working capital days charts derive from the balance sheet chart
 * data and only set those three values. The EBITDA and sales charts derive from the profit and
 * loss chart data and also override the data indexer. That indexer fetches the cached table for
 * the custom P&L report type. It then renames the numeric period columns to period labels and
 * appends an original, actual or projected marker chosen by the budget type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using Infragistics.Documents.Excel;

namespace Dalrilia.Model
{
    /// <summary>
    /// Bar chart whose filter sequence is empty, while every other chart here yields at least one
    /// filter name.
    /// </summary>
    public class DebtorDaysChartReport : BalanceSheetChartsData
    {
        public override SeriesType SeriesType => SeriesType.Bar;

        public override string ChartTitle => "Debtor Days";

        public override IEnumerable<string> ChartFilters => Enumerable.Empty<string>();

        #region Constructors

        public DebtorDaysChartReport(ForecastEntity parent) : base(parent)
        {
        }

        public DebtorDaysChartReport(Node node) : base(node)
        {
        }

        #endregion
    }

    /// <summary>
    /// Bar chart with four filter names, produced in the fixed order below.
    /// </summary>
    public class EbitdaChartDataReport : ProfitAndLossChartsData
    {
        public override SeriesType SeriesType => SeriesType.Bar;

        public override string ChartTitle => "EBITDA";

        /// <summary>
        /// An iterator, so each enumeration produces a fresh sequence in this order.
        /// </summary>
        public override IEnumerable<string> ChartFilters
        {
            get
            {
                yield return "EBITDA";
                yield return "Interest Expense";
                yield return "Depreciation";
                yield return "Net Profit";
            }
        }

        #region Public Properties

        public override DataView this[Frequency frequency, int? index, bool reload = false]
        {
            get
            {
                // Requests the data of the custom P&L report type rather than this report's own
                // type, passing reload through unchanged.
                var dataView = GetDataTableCache(NodeType.CustomReportPnl, frequency, index, reload);

                // Matches names that are whole integers, optionally negative, such as "12" or
                // "-3". Names like "Total" or "12a" are skipped.
                var periodPattern = new Regex(@"^-?\d+$");

                for (int i = 0; i < dataView.Table.Columns.Count; i++)
                {
                    DataColumn column = dataView.Table.Columns[i];
                    // Only integer names below 180 are treated as period indexes: "179" is
                    // relabelled, "180" keeps its name. Convert.ToInt32 throws OverflowException
                    // for digit strings beyond the Int32 range.
                    if (periodPattern.IsMatch(column.ColumnName) && Convert.ToInt32(column.ColumnName) < 180)
                    {
                        int periodIndex = int.Parse(column.ColumnName);
                        // The column is renamed in place on the table behind the view, using the
                        // period collection for the requested frequency.
                        column.ColumnName = Forecast.GetPeriodCollection(frequency)[periodIndex].Label;

                        // Original-as-published and last-year budgets get " (Orig.)". Manual and
                        // forecast budgets get " (Actual)" or " (Proj.)", and other types keep the
                        // bare label. Each continue only moves on to the next column.
                        switch (BudgetType)
                        {
                            case NodeType.BudgetTypeOriginalAsPublished:
                            case NodeType.BudgetTypeLastYear:
                                column.ColumnName += " (Orig.)";
                                continue;
                            case NodeType.BudgetTypeManual:
                            case NodeType.BudgetTypeForecast:
                                // A period dated exactly on CurrentActualsDate counts as actual;
                                // only strictly later periods are marked as projected.
                                column.ColumnName += Forecast.GetPeriodCollection(frequency)[periodIndex].Date <= Forecast.CurrentActualsDate ? " (Actual)" : " (Proj.)";
                                continue;
                            default:
                                continue;
                        }
                    }
                }

                return dataView;
            }
        }

        #endregion

        #region Constructors

        public EbitdaChartDataReport(ForecastEntity parent) : base(parent)
        {
        }

        public EbitdaChartDataReport(Node node) : base(node)
        {
        }

        #endregion
    }

    /// <summary>
    /// Bar chart with the single filter name "Net Bank".
    /// </summary>
    public class NetBankChartReport : BalanceSheetChartsData
    {
        public override SeriesType SeriesType => SeriesType.Bar;

        public override string ChartTitle => "Net Bank";

        public override IEnumerable<string> ChartFilters
        {
            get { yield return "Net Bank"; }
        }

        #region Constructors

        public NetBankChartReport(ForecastEntity parent) : base(parent)
        {
        }

        public NetBankChartReport(Node node) : base(node)
        {
        }

        #endregion
    }

    /// <summary>
    /// Line chart with five filter names; unlike the EBITDA chart, it draws lines rather than bars.
    /// </summary>
    public class SalesChartDataReport : ProfitAndLossChartsData
    {
        public override SeriesType SeriesType => SeriesType.Line;

        public override string ChartTitle => "Sales";

        public override IEnumerable<string> ChartFilters
        {
            get
            {
                yield return "Revenue";
                yield return "Cogs";
                yield return "Gross Profit";
                yield return "Expenses";
                yield return "Net Profit";
            }
        }

        #region Public Properties

        /// <summary>
        /// Repeats the EBITDA chart's relabelling step for step. Integer names under 180 become
        /// period labels with the budget-type suffix, and other columns pass through untouched.
        /// </summary>
        public override DataView this[Frequency frequency, int? index, bool reload = false]
        {
            get
            {
                var dataView = GetDataTableCache(NodeType.CustomReportPnl, frequency, index, reload);

                var periodPattern = new Regex(@"^-?\d+$");

                for (int i = 0; i < dataView.Table.Columns.Count; i++)
                {
                    DataColumn column = dataView.Table.Columns[i];
                    if (periodPattern.IsMatch(column.ColumnName) && Convert.ToInt32(column.ColumnName) < 180)
                    {
                        int periodIndex = int.Parse(column.ColumnName);
                        column.ColumnName = Forecast.GetPeriodCollection(frequency)[periodIndex].Label;

                        switch (BudgetType)
                        {
                            case NodeType.BudgetTypeOriginalAsPublished:
                            case NodeType.BudgetTypeLastYear:
                                column.ColumnName += " (Orig.)";
                                continue;
                            case NodeType.BudgetTypeManual:
                            case NodeType.BudgetTypeForecast:
                                column.ColumnName += Forecast.GetPeriodCollection(frequency)[periodIndex].Date <= Forecast.CurrentActualsDate ? " (Actual)" : " (Proj.)";
                                continue;
                            default:
                                continue;
                        }
                    }
                }

                return dataView;
            }
        }

        #endregion

        #region Constructors

        public SalesChartDataReport(ForecastEntity parent) : base(parent)
        {
        }

        public SalesChartDataReport(Node node) : base(node)
        {
        }

        #endregion
    }

    /// <summary>
    /// Bar chart with a single filter name, written in upper case.
    /// </summary>
    public class WorkingCapitalDaysChartReport : BalanceSheetChartsData
    {
        public override SeriesType SeriesType => SeriesType.Bar;

        public override string ChartTitle => "Working Capital Days";

        public override IEnumerable<string> ChartFilters
        {
            get { yield return "WORKING CAPITAL DAYS"; }
        }

        #region Constructors

        public WorkingCapitalDaysChartReport(ForecastEntity parent) : base(parent)
        {
        }

        public WorkingCapitalDaysChartReport(Node node) : base(node)
        {
        }

        #endregion
    }
}
