/*
 * Base class for reports that stores each report's settings (frequency, budget, variance budget,
 * bank and record codes), saving on each real change, and serves report data as DataViews. The
 * indexer fetches a view through a per-instance cache keyed by frequency and index, prunes
 * all-zero rows for listed report types, and then renames numeric period columns to period labels
 * with budget suffixes. OtrLabel builds a short caption, and insertHeadingRow produces a display
 * copy with a heading row and formatted numbers.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public abstract class Report : ForecastEntity, IDbTable_Report
    {
        #region Fields
        private bool _isChecked;
        /// <summary>
        /// Report types whose zero rows are removed when the forecast's HideZeroRows setting is on;
        /// every other report type keeps all its rows.
        /// </summary>
        private List<NodeType> ReportsToCheckZeroRow = new List<NodeType> { NodeType.ProfitAndLoss,
            NodeType.ProfitAndLossByDepartment, NodeType.BalanceSheet, NodeType.CashFlow, NodeType.FundsFlow,
            NodeType.GeneralReport_ProfitAndLossTotalAverageColumnSubReport,NodeType.DailyCashFlow };
        /// <summary>
        /// Null until read; the Frequency getter then fills it from the forecast.
        /// </summary>
        private Frequency _frequency;
        private int? _index;
        private int? _budgetNodeId;
        private int? _varianceBudgetNodeId;
        private int? _bankNodeId;
        private string _recordCode02 = "";
        private string _recordCode03 = "";
        #endregion //Fields

        public NodeType ReportType { get { return NodeType; } }
        /// <summary>
        /// The budget ids sent with the data query default to just the id of the selected Budget;
        /// being virtual, the property can be overridden to send more ids.
        /// </summary>
        public virtual IEnumerable<int?> BudgetNodeIds { get { yield return Budget.NodeId; } }

        /// <summary>
        /// Each setter below returns early when the value is unchanged, so DalriliaDb.Save is
        /// reached only for real changes.
        /// </summary>
        public bool IsChecked
        { get { return _isChecked; } set { if (_isChecked == value) return; _isChecked = value; DalriliaDb.Save(() => IsChecked); } }
        /// <summary>
        /// The getter fills a missing frequency from Forecast.PeriodFrequency by writing the field
        /// directly, so that default is not saved.
        /// </summary>
        public Frequency Frequency
        { get { if (_frequency == null) _frequency = Forecast.PeriodFrequency; return _frequency; } set { if (_frequency == value) return; _frequency = value; DalriliaDb.Save(() => Frequency); } }
        public int? Index
        { get { return _index; } set { if (_index == value) return; _index = value; DalriliaDb.Save(() => Index); } }

        /// <summary>
        /// UNKNOWN when no budget is set; otherwise the node type of the budget node, which picks
        /// the column suffixes in the indexer and the marker in OtrLabel.
        /// </summary>
        public virtual NodeType BudgetType { get { return !BudgetNodeId.HasValue ? NodeType.UNKNOWN : Node.GetNode(BudgetNodeId).NodeType; } }
        public int? BudgetNodeId
        { get { return _budgetNodeId; } set { if (_budgetNodeId == value) return; _budgetNodeId = value; DalriliaDb.Save(() => BudgetNodeId); } }
        public int? VarianceBudgetNodeId
        { get { return _varianceBudgetNodeId; } set { if (_varianceBudgetNodeId == value) return; _varianceBudgetNodeId = value; DalriliaDb.Save(() => VarianceBudgetNodeId); } }
        public int? BankNodeId
        { get { return _bankNodeId; } set { if (_bankNodeId == value) return; _bankNodeId = value; DalriliaDb.Save(() => BankNodeId); } }

        /// <summary>
        /// Cast to Budget, so BudgetNodeId must point at a budget entity; Bank likewise casts to
        /// BankAccountRecord.
        /// </summary>
        public virtual Budget Budget
        { get { return (Budget)Node.GetNode(BudgetNodeId).Entity; } }
        public BankAccountRecord Bank
        { get { return (BankAccountRecord)Node.GetNode(BankNodeId).Entity; } }
        /// <summary>
        /// These two codes are passed to the data layer as part of the query; changing them does
        /// not clear the cache.
        /// </summary>
        public string RecordCode02
        { get { return _recordCode02; } set { if (_recordCode02 == value) return; _recordCode02 = value; DalriliaDb.Save(() => RecordCode02); } }
        public string RecordCode03
        { get { return _recordCode03; } set { if (_recordCode03 == value) return; _recordCode03 = value; DalriliaDb.Save(() => RecordCode03); } }

        /// <summary>
        /// Returns report data for a frequency and optional index, and reload forces a fresh query.
        /// The view comes from the cache, so row removal and column renaming here change the cached
        /// view itself; a column renamed on an earlier call is renamed again only if its new name
        /// still matches the integer pattern.
        /// </summary>
        public virtual DataView this[Frequency frequency, int? index, bool reload = false]
        {
            get
            {
                // Initial check
                TraceSwitchFactory.TraceWriteLineWithTime(TraceSwitchFactory.TraceSwitch.TraceInfo, "REPORT CLASS - Getting dataview : [" + _frequency + "," + index + ", " + reload + "]");

                // Initialize objects
                var dv = GetDataTableCache(frequency, index, reload);
                // Matches whole integer column names such as "7" or "-2"; columns with these names
                // are treated as period columns.
                var regex = new Regex("^-?\\d+$");

                // Zero rows are pruned before relabeling, because CheckZeroRows also finds period
                // columns by their numeric names.
                CheckZeroRows(dv, regex);

                // Re-label columns
                for (int i = 0; i < (dv.Table).Columns.Count; i++)
                {
                    DataColumn dc = (dv.Table).Columns[i];

                    // For every column that is an int is a period column (excluding periods that are more than 180)
                    if (regex.IsMatch(dc.ColumnName) && Convert.ToInt32(dc.ColumnName) < 180)
                    {
                        // Example: column "3" becomes the label of entry 3 in this frequency's
                        // period collection, before any budget suffix is added.
                        int periodIndex = Int32.Parse(dc.ColumnName);
                        dc.ColumnName = Forecast.GetPeriodCollection(frequency)[periodIndex].Label;

                        switch (BudgetType)
                        {
                            // Original budgets and any What If based on them only append (Orig.)
                            case NodeType.OriginalBudget:
                            case NodeType.Budget_Original_WhatIf:
                                dc.ColumnName += " (Orig.)";
                                break;
                            // Rolling budgets and their what ifs, only appends (Actuals/Proj.) - Does not append (Orig.)
                            case NodeType.RollingBudget:
                            case NodeType.Budget_Rolling_WhatIf:
                                // A period dated on or before Forecast.CurrentActualsDate counts
                                // as actual, and any later one as projected.
                                dc.ColumnName += (Forecast.GetPeriodCollection(frequency)[periodIndex].Date <= Forecast.CurrentActualsDate) ? " (Actual)" : " (Proj.)";
                                break;
                            // Any other budget type, including UNKNOWN when no budget is set,
                            // leaves the period label bare.
                            default:
                                break;
                        }
                    }
                }

                if (dv != null)
                    TraceSwitchFactory.TraceWriteLineWithTime(TraceSwitchFactory.TraceSwitch.TraceInfo, "REPORT CLASS - Return Dataview  : [" + dv.Table.Rows.Count + "]");
                else
                    TraceSwitchFactory.TraceWriteLineWithTime(TraceSwitchFactory.TraceSwitch.TraceInfo, "REPORT CLASS - Return Dataview  : [DATA VIEW IS NULL!]");

                TraceSwitchFactory.TraceWriteLineWithTime(TraceSwitchFactory.TraceSwitch.TraceInfo, "REPORT CLASS - Inserting Heading Row");

                return dv;
            }
        }

        /// <summary>
        /// Removes rows from the view's table in place, but only when HideZeroRows is on and this
        /// report type is listed. Only rows whose NodeType value is above 50000 are examined, and
        /// such a row is removed when it has at least one period column and every period cell is
        /// null or zero. For example, period values 0, DBNull and 0 remove the row, while a row
        /// holding one value of 5 stays.
        /// </summary>
        private void CheckZeroRows(DataView dv, Regex regex)
        {
            if (Forecast.Settings.HideZeroRows && ReportsToCheckZeroRow.Contains(NodeType))
            {
                // The time taken by the pruning is written to the console when it finishes.
                Stopwatch sw = new Stopwatch();
                sw.Start();

                // Remove all zero rows
                for (int i = dv.Table.Rows.Count - 1; i >= 0; i--)
                {
                    // The table is walked from the last row back, so deleting a row never shifts
                    // the index of a row not yet visited.
                    DataRow dr = dv.Table.Rows[i];

                    // Rows already marked Deleted, rows with a null NodeType and rows at or below
                    // 50000 are skipped and always kept.
                    if (dr.RowState != DataRowState.Deleted && dr["NodeType"] != DBNull.Value && Convert.ToInt32(dr["NodeType"]) > 50000)
                    {
                        bool allZero = true;
                        bool hasPeriodColumns = false;

                        for (int j = 0; j < dv.Table.Columns.Count; j++)
                        {
                            DataColumn dc = dv.Table.Columns[j];

                            // For every column that is an int is a period column (excluding periods that are more than 180)
                            if (regex.IsMatch(dc.ColumnName) && Convert.ToInt32(dc.ColumnName) < 180)
                            {
                                // Set on the first period column, so a row in a table without
                                // period columns is never treated as all zero.
                                hasPeriodColumns = true;

                                // The first non-zero value ends the scan of this row.
                                if (dr.ItemArray[j] != DBNull.Value && Convert.ToDecimal(dr.ItemArray[j]) != 0)
                                {
                                    allZero = false;
                                    break;
                                }
                            }
                        }

                        if (allZero && hasPeriodColumns)
                        {
                            dr.Delete();
                        }
                    }
                }
                // AcceptChanges commits the deletions so the removed rows leave the table; it also
                // marks every remaining row as unchanged.
                dv.Table.AcceptChanges();

                sw.Stop();
                Console.WriteLine(sw.Elapsed);
            }
        }

        #region ValidFrequencies

        /// <summary>
        /// The daily cash flow allows only daily periods. All other reports offer the forecast's
        /// own frequency plus each coarser one among monthly, quarterly and annually; for example,
        /// a weekly forecast gives weekly, monthly, quarterly and annually.
        /// </summary>
        public IEnumerable<Frequency> ValidFrequencies
        {
            get
            {
                if (NodeType == NodeType.DailyCashFlow)
                {
                    yield return Frequency.Daily;
                }
                else
                {
                    // Always make sure the forecasts main frequency is there, no matter what
                    // the user does during runtime the forecast frequncy should always be there
                    yield return Forecast.PeriodFrequency;

                    if (Forecast.PeriodFrequency.IsMoreFrequentThan(Frequency.Monthly))
                        yield return Frequency.Monthly;

                    if (Forecast.PeriodFrequency.IsMoreFrequentThan(Frequency.Quarterly))
                        yield return Frequency.Quarterly;

                    if (Forecast.PeriodFrequency.IsMoreFrequentThan(Frequency.Annually))
                        yield return Frequency.Annually;
                }
            }
        }

        #endregion //ValidFrequencies

        #region Caching

        /// <summary>
        /// One cached DataView per (frequency, index) pair for this report instance. The key holds
        /// nothing else, so after BankNodeId or the budget ids change, the earlier view is still
        /// returned until a call passes reload as true.
        /// </summary>
        protected readonly ConcurrentDictionary<Tuple<Frequency, int?>, DataView> CACHE = new ConcurrentDictionary<Tuple<Frequency, int?>, DataView>();

        /// <summary>
        /// Returns the cached view unless reload is set or the key is missing; otherwise it queries
        /// DalriliaDb with the report type, bank, record codes and budget ids and stores the
        /// result, replacing any earlier entry.
        /// </summary>
        protected DataView GetDataTableCache(Frequency frequency, int? index, bool reload)
        {
            DataView dv;
            Tuple<Frequency, int?> key = Tuple.Create(frequency, index);

            // Get from cache
            if (!reload && CACHE.ContainsKey(key))
            {
                dv = CACHE[key];
            }
            // Get and Populate the cache
            else
            {
                CACHE[key] = dv = DalriliaDb.GetReportDataView(ReportType, frequency, index, BankNodeId, RecordCode02, RecordCode03, BudgetNodeIds.ToArray());
            }

            return dv;
        }

        #endregion //Caching

        public Report(ForecastEntity parent) : base(parent) { }
        public Report(Node node) : base(node) { }

        /// <summary>
        /// Builds a short caption from a fixed prefix per report family (a report, its note version
        /// and its variance version share one prefix), then "Var " plus the selected actuals period
        /// label for variance reports, then a budget marker. For example, a ProfitAndLoss report
        /// that is not a variance report and uses a RollingBudget gives "P&amp;L Roll ".
        /// </summary>
        public string OtrLabel
        {
            get
            {
                string label = "";
                string NodeTable = Localization.GetLocalizedLabel(NodeType);

                if (NodeType == NodeType.ProfitAndLoss || NodeType == NodeType.NoteReport_ProfitAndLoss || NodeType == NodeType.VarianceProfitAndLoss)
                {
                    label += "P&L ";
                }
                else if (NodeType == NodeType.ProfitAndLossByDepartment || NodeType == NodeType.NoteReport_ProfitAndLossByDepartment || NodeType == NodeType.VarianceProfitAndLossByDepartment)
                {
                    label += "P&LByDept ";
                }
                else if (NodeType == NodeType.CashFlow || NodeType == NodeType.NoteReport_CashFlow || NodeType == NodeType.VarianceCashFlow)
                {
                    label += "CashFlow ";
                }
                else if (NodeType == NodeType.FundsFlow || NodeType == NodeType.NoteReport_FundsFlow || NodeType == NodeType.VarianceFundsFlow)
                {
                    label += "FundsFlow ";
                }
                else if (NodeType == NodeType.BalanceSheet || NodeType == NodeType.NoteReport_BalanceSheet || NodeType == NodeType.VarianceBalanceSheet)
                {
                    label += "BalanceSheet ";
                }
                else if (NodeType == NodeType.EmployeeSchedule)
                {
                    label += "Employee Sche ";
                }
                else if (NodeType == NodeType.NoteReport_EmployeeSchedulePayrollTax)
                {
                    label += "Employee Sche ";
                }
                else if (NodeType == NodeType.LoansReceivedSchedule)
                {
                    label += "Loans Received ";
                }
                else if (NodeType == NodeType.LoansMadeSchedule)
                {
                    label += "Loans Made ";
                }
                else if (NodeType == NodeType.SalesTaxSchedule)
                {
                    // Uses the English label of the forecast's sales tax record rather than a
                    // fixed word.
                    label += Forecast.SalesTaxRecord.EnglishLabel + " Schedule ";
                }
                else if (NodeType == NodeType.StatisticsAndRatios)
                {
                    label += "Stats and Ratios ";
                }
                else if (NodeType == NodeType.AssociateInterestSchedule)
                {
                    label += "Associate Int Sche ";
                }
                else if (NodeType == NodeType.MinorityInterestSchedule)
                {
                    label += "Minority Int Sche ";
                }
                else if (NodeType == NodeType.EliminationBalanceSheetSchedule)
                {
                    label += "Elimination BS Sche ";
                }
                else if (NodeType == NodeType.EliminationPnLSchedule)
                {
                    label += "Elimination PnL Sche ";
                }
                else if (NodeType == NodeType.EliminationCashFlowSchedule)
                {
                    label += "Elimination CF Sche ";
                }

                else
                {
                    // Unlisted report types return the localized label alone and skip the variance
                    // and budget markers.
                    return NodeTable;
                }

                if (this is VarianceReport)
                {
                    label += "Var " + Forecast.Periods[Forecast.SelectedActualsIndex].Label;
                }


                // At most one of these three markers applies, since BudgetType has a single value.
                if (BudgetType == NodeType.OriginalBudget)
                {
                    label += "Orig ";
                }

                if (BudgetType == NodeType.RollingBudget)
                {
                    label += "Roll ";
                }

                if (BudgetType == NodeType.Budget_Forecast)
                {
                    label += "WHAT ";
                }

                return label;
            }
        }

        /// <summary>
        /// Builds a new display table from the given view's table. Columns are copied by name only,
        /// so they are string columns and every value is held as text. Row 0 is a heading row, and
        /// each source row follows with decimals formatted; the source must have RowNum and
        /// ParentRowNum columns.
        /// </summary>
        protected DataView insertHeadingRow(DataView view)
        {
            DataView Dv = view;
            DataTable t = new DataTable();
            t.Clear();
            DataRow r;

            // Build new Table Columns
            for (int i = 0; i < Dv.Table.Columns.Count; i++)
            {
                t.Columns.Add(Dv.Table.Columns[i].ColumnName);
            }

            // Add Heading Level as Row 0
            r = t.NewRow();
            // Starts at index 2, so the first two columns get no heading text.
            for (int i = 2; i < Dv.Table.Columns.Count; i++)
            {
                r[t.Columns[i].ColumnName] = t.Columns[i].ColumnName;
            }
            // RowNum 0 marks the heading row; its ParentRowNum stays null, so the final filter
            // keeps it.
            r["RowNum"] = 0;

            t.Rows.Add(r);

            // Add previous Table Rows
            for (int i = 0; i < Dv.Table.Rows.Count; i++)
            {
                // Rows are read from the underlying table, not the view, so every row is copied
                // regardless of the view's filter or sort.
                r = t.NewRow();

                for (int j = 0; j < Dv.Table.Columns.Count; j++)
                {
                    if (Dv.Table.Rows[i][j] is Decimal)
                    {
                        TraceSwitchFactory.TraceWriteLineWithTime(TraceSwitchFactory.TraceSwitch.TraceInfo, "REPORT CLASS - Parse Heading Column : [" + Dv.Table.Rows[i][j] + "]");
                        // Decimals are rounded to whole numbers with group separators, negatives
                        // are shown in parentheses and zero as a dash; with comma grouping,
                        // -1234.6 becomes "-1,235" and then "(1,235)", and 0.3 becomes "0" and
                        // then "-".
                        string value = ((decimal)Dv.Table.Rows[i][j]).ToString("N0");
                        TraceSwitchFactory.TraceWriteLineWithTime(TraceSwitchFactory.TraceSwitch.TraceInfo, "REPORT CLASS - Parse DECIMAL Heading Column : [" + value + "]");
                        value = decimal.Parse(value) < 0 ? "(" + Math.Abs(decimal.Parse(value)).ToString("N0") + ")" : value;
                        value = value == "0" ? "-" : value;
                        r[t.Columns[j].ColumnName] = value;
                    }
                    else
                    {
                        // Non-decimal values are copied as they are and stored as text by the
                        // string columns.
                        r[t.Columns[j].ColumnName] = Dv.Table.Rows[i][j];
                    }
                }

                t.Rows.Add(r);
            }

            // Create relations to preserve the order
            DataSet ds = new DataSet();
            ds.Tables.Add(t);

            DataColumn parentColumn = t.Columns["ParentRowNum"];
            DataColumn childColumn = t.Columns["RowNum"];

            // The relation uses RowNum as the parent key and ParentRowNum as the child key, and
            // false creates no constraints, so rows whose parent is missing are still allowed; the
            // returned view then keeps only rows whose ParentRowNum is null.
            DataRelation relation = new DataRelation
                                        ("self_reference",
                                        childColumn,
                                        parentColumn, false);
            ds.Relations.Add(relation);

            // Filter to preserve correct order and remove weird rows
            t.DefaultView.RowFilter = "ParentRowNum IS NULL";

            // Return
            return t.DefaultView;
        }
    }
}
