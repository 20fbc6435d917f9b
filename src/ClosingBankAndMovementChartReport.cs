/*
 * Area chart of closing bank balance and net cash flow, filtered by those two series names. Its
 * indexer fetches the cached ClosingBankAndMovement view and renames numeric period columns to
 * period labels, adding a suffix by budget type.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;

namespace Dalrilia.Model
{
    public class ClosingBankAndMovementChartReport : CashFlowChartsData
    {
        public override SeriesType SeriesType => SeriesType.Area;

        public override string ChartTitle => "Closing Bank And Movement";

        /// <summary>
        /// These filter strings are the two series the chart shows.
        /// </summary>
        public override IEnumerable<string> ChartFilters { get { yield return "Closing Bank"; yield return "Net Cash Flow"; } }

        public override DataView this[Frequency frequency, int? index, bool reload = false]
        {
            get
            {
                //Get the uncoverted table from the database
                var dataTable = GetDataTableCache(NodeType.ClosingBankAndMovement, frequency, index, reload);
                // Whole-number names, including "-1" for the opening period, identify period
                // columns.
                Regex regex = new Regex(@"^-?\d+$");
                for (int col = 0; col < dataTable.Table.Columns.Count; col++)
                {
                    DataColumn c = dataTable.Table.Columns[col];
                    // Names of 180 or more stay numeric; smaller ones map through the period
                    // collection, whose indexer shifts by one.
                    if (regex.IsMatch(c.ColumnName) && Convert.ToInt32(c.ColumnName) < 180)
                    {
                        int period = int.Parse(c.ColumnName);
                        c.ColumnName = Forecast.GetPeriodCollection(frequency)[(period)].Label;
                        // The suffix rules are the same as in BalanceSheetChartsData: " (Orig.)"
                        // for comparison and variance budgets, and an Actual or Proj. split at
                        // CurrentActualsDate for actuals and fixed budgets.
                        switch (BudgetType)
                        {
                            case NodeType.ComparisonBudget:
                            case NodeType.VarianceBudget:
                                c.ColumnName += " (Orig.)";
                                break;
                            case NodeType.Actuals:
                            case NodeType.FixedBudget:
                                c.ColumnName += (Forecast.GetPeriodCollection(frequency)[period].Date <= Forecast.CurrentActualsDate) ? " (Actual)" : " (Proj.)";
                                break;
                        }
                    }
                }
                // Renaming acts on the cached view itself, so a later call without reload finds
                // label names that no longer match the regex and leaves them as they are.
                return dataTable;
            }
        }

        public ClosingBankAndMovementChartReport(ForecastEntity parent) : base(parent) { }

        public ClosingBankAndMovementChartReport(Node node) : base(node) { }
    }
}
