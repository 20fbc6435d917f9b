/*
 * Base for balance-sheet chart reports. It builds one view by merging the cached profit-and-loss
 * and trial-balance report views. Numeric period columns are then renamed to period labels, with a
 * suffix chosen by budget type. The merge and the renaming act on a copy, so the two cached views
 * are left unchanged for later calls.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System;
using System.Data;
using System.Text.RegularExpressions;

namespace Dalrilia.Model
{
    public abstract class BalanceSheetChartsData : ChartReport
    {
        public override DataView this[Frequency frequency, int? index, bool reload = false]
        {
            get
            {
                // Trace output goes through the shared info switch, tagged with the requested
                // frequency, index and reload flag.
                TraceSwitchFactory.TraceWriteLineWithTime(TraceSwitchFactory.TraceSwitch.TraceInfo, "REPORT CLASS - Getting dataview : [" + Frequency + "," + index.ToString() + ", " + reload.ToString() + "]");
                //Get the uncoverted table from the database
                var dataTable1 = GetDataTableCache(NodeType.ProfitAndLossReport, frequency, index, reload);
                // Each report type has its own cache entry, so reload refreshes both sources
                // independently.
                var dataTable2 = GetDataTableCache(NodeType.TrialBalanceReport, frequency, index, reload);

                // The merge goes into a copy, so the cached views stay as the data layer gave them.
                dataTable1 = dataTable1.Table.Copy().DefaultView;
                // DataTable.Merge folds in the trial-balance rows and adds any of its columns that
                // the copy lacks.
                dataTable1.Table.Merge(dataTable2.Table);

                // This matches whole-number column names such as "-1", "0" or "12", which are the
                // period-index columns. Names containing letters are skipped.
                Regex regex = new Regex(@"^-?\d+$");
                for (int col = 0; col < dataTable1.Table.Columns.Count; col++)
                {
                    DataColumn c = dataTable1.Table.Columns[col];
                    // Only numeric names below 180 are renamed; higher numbers keep their digits.
                    if (regex.IsMatch(c.ColumnName) && Convert.ToInt32(c.ColumnName) < 180)
                    {
                        int period = int.Parse(c.ColumnName);
                        // The period collection shifts indexes by one, so a column named "-1" gets
                        // the opening period's label.
                        c.ColumnName = Forecast.GetPeriodCollection(frequency)[(period)].Label;
                        // Comparison and variance budgets get " (Orig.)". Actuals and fixed
                        // budgets are marked Actual up to and including CurrentActualsDate, and
                        // Proj. after it. Any other budget type keeps the bare label.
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

                if (dataTable1 != null) TraceSwitchFactory.TraceWriteLineWithTime(TraceSwitchFactory.TraceSwitch.TraceInfo, "REPORT CLASS - Return Dataview  : [" + dataTable1.Table.Rows.Count.ToString() + "]");
                else TraceSwitchFactory.TraceWriteLineWithTime(TraceSwitchFactory.TraceSwitch.TraceInfo, "REPORT CLASS - Return Dataview  : [DATA VIEW IS NULL!]");

                TraceSwitchFactory.TraceWriteLineWithTime(TraceSwitchFactory.TraceSwitch.TraceInfo, "REPORT CLASS - Inserting Heading Row");
                return dataTable1;
            }
        }

        public BalanceSheetChartsData(ForecastEntity parent) : base(parent) { }

        public BalanceSheetChartsData(Node node) : base(node) { }
    }
}
