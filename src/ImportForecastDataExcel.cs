/*
 * Pushes values from imported tables (a Pronto ledger extract and several Excel sheet layouts)
 * into forecast records and their budget data. The constructor loads a list of records with their
 * external codes into AllRecordListView, and each import matches incoming rows against that list
 * by code, GL code or name. ImportFromPronto and ImportForecastDataFromExcel work in two phases:
 * matched rows are first queued in RecordsToUpdate, keyed by forecast node id, and then each
 * queued forecast is opened and its values are written. The sales and cost imports write as they
 * match. In every import, GetNodeType picks the budget data to write by record type, and the
 * change is recalculated up the hierarchy. TotalForecastCount and ForecastCount report progress
 * through PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.IO;

namespace Dalrilia.Model
{
    /// <summary>
    /// Holds the record list and the update queue that the imports share, so one instance carries
    /// state from one import call to the next.
    /// </summary>
    public class ImportForecastDataExcel : INotifyPropertyChanged
    {
        private int _TotalForecastCount;
        /// <summary>
        /// Backing fields for the two progress properties; each setter raises PropertyChanged, so
        /// writes should go through the properties.
        /// </summary>
        private int _ForecastCount;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the event to a local before testing it, so a handler removed between the null
        /// check and the call cannot cause a call through null.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate"),
        System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062")]
        internal void OnPropertyChanged(System.Linq.Expressions.Expression<Func<object>> propertyExpression)
        {
            string name = null;

            // When the property is a value type, the object-returning lambda boxes it, so the body
            // is a Convert node around the member access and the member has to be read from the
            // operand.
            if (propertyExpression.Body is System.Linq.Expressions.UnaryExpression)
            {
                var unary = propertyExpression.Body as System.Linq.Expressions.UnaryExpression;
                // Any body that is not a member access, possibly behind one conversion, fails this
                // cast with InvalidCastException.
                name = ((System.Linq.Expressions.MemberExpression)unary.Operand).Member.Name;
            }
            else
            {
                name = ((System.Linq.Expressions.MemberExpression)propertyExpression.Body).Member.Name;
            }

            OnPropertyChanged(name);
        }
        #region Properties
        /// <summary>
        /// Set once before the parallel Excel update to the number of forecasts in the queue. Every
        /// set raises the event, even when the value is unchanged.
        /// </summary>
        public int TotalForecastCount
        {
            get
            {
                return this._TotalForecastCount;
            }
            set
            {
                this._TotalForecastCount = value;
                OnPropertyChanged("TotalForecastCount");
            }
        }

        /// <summary>
        /// Raised once per processed forecast in both update phases. Nothing in this class resets
        /// it, so it keeps counting across calls on the same instance.
        /// </summary>
        public int ForecastCount
        {
            get
            {
                return this._ForecastCount;
            }
            set
            {
                this._ForecastCount = value;
                OnPropertyChanged("ForecastCount");
            }
        }
        #endregion

        /// <summary>
        /// Record list with external codes, loaded from the database. The imports read RecordCode01
        /// to 03, FullGLCode, Name, NodeType, ForecastNodeId, RecordNodeID and the two depreciation
        /// code columns from it.
        /// </summary>
        DataTable AllRecordListView = new DataTable();
        /// <summary>
        /// Filled only by GetAllRecordsForPronto; the import methods below match against
        /// AllRecordListView instead.
        /// </summary>
        DataTable AllRecordPronto = new DataTable();
        /// <summary>
        /// Maps a forecast node id to a table holding one row per record to update in that
        /// forecast. ImportFromPronto and ImportForecastDataFromExcel both fill and drain it, and
        /// the code here only adds and updates entries, so queued tables stay for the lifetime of
        /// the instance.
        /// </summary>
        private readonly Dictionary<int?, DataTable> RecordsToUpdate = new Dictionary<int?, DataTable>();
        /// <summary>
        /// Loads the record list at construction, so every import on this instance matches against
        /// that snapshot until GetAllRecordsView is called again.
        /// </summary>
        public ImportForecastDataExcel()
        {
            //Populate list View
            GetAllRecordsView();
        }
        /// <summary>
        /// Convert pronto list data to precalculate recordcode 1 values
        /// </summary>
        /// <param name="datatoImport"></param>
        public bool ImportFromPronto(DataTable datatoImport,int periodIndex,List<PLValues> pLValues,string importTag)
        {
            // Becomes true only when at least one value has been written through
            // SetActualFromDialog. The caller therefore gets false when nothing matched, when no
            // queued forecast passed the tag check, or when an exception occurred.
            bool valid = false;
            try
            {
                Console.WriteLine("Forecast 5 Data Recieved");

                // With an empty record list nothing is matched or written and the method returns
                // false.
                if (AllRecordListView.Rows.Count > 0)
                {
                    // The three scratch columns are dropped before being added again, because a
                    // run that ended in an exception leaves them in place and adding a column name
                    // that already exists would throw.
                    if (AllRecordListView.Columns.Contains("valuestoImport"))
                    {
                        AllRecordListView.Columns.Remove("valuestoImport");
                    }
                    if (AllRecordListView.Columns.Contains("BStoImport"))
                    {
                        AllRecordListView.Columns.Remove("BStoImport");
                    }
                    if (AllRecordListView.Columns.Contains("DepImport"))
                    {
                        AllRecordListView.Columns.Remove("DepImport");
                    }
                    // Added without a type, so they are string columns; the decimal sums put into
                    // them are stored as text and parsed back when written.
                    AllRecordListView.Columns.Add("valuestoImport");
                    AllRecordListView.Columns.Add("BStoImport");
                    AllRecordListView.Columns.Add("DepImport");

                    // Each record gets two independent passes: a sum over its record codes, then a
                    // sum over its depreciation codes. Either pass can queue the record.
                    foreach (DataRow records in AllRecordListView.Rows)
                    {
                        DataTable filteredImportTemp = new DataTable();
                        DataTable filteredImport = new DataTable();

                        // The code-based pass needs all three record codes to be non-empty;
                        // otherwise valuestoImport stays empty for this record.
                        if (records["RecordCode01"].ToString() != null && records["RecordCode02"].ToString() != null && records["RecordCode03"].ToString() != null && records["RecordCode01"].ToString() != string.Empty && records["RecordCode02"].ToString() != string.Empty && records["RecordCode03"].ToString() != string.Empty)
                        {
                            // Both code lists may hold several values separated by ';', and every
                            // project and GL pair is tried, so one record can collect ledger lines
                            // from several accounts.
                            var projectCodes = records["RecordCode02"].ToString().Split(';');
                            var Glcodes = records["RecordCode01"].ToString().Split(';');
                            if (Glcodes.Count() > 0)
                            {

                                decimal? result = 0;
                                bool filtered = false;
                                foreach (var projectCode in projectCodes)
                                {
                                    foreach (var glCode in Glcodes)
                                    {
                                        // A ledger line matches when the first 10 characters of
                                        // its FullGLCode, ignoring case, equal RecordCode03 +
                                        // project + GL code. For example "AB" + "123" + "45678"
                                        // gives "ab12345678", which matches "AB12345678-01". A
                                        // joined key that is not exactly 10 characters long can
                                        // never match, and lines shorter than 10 characters are
                                        // skipped.
                                        filteredImportTemp = datatoImport.AsEnumerable().Where(importData => importData.Field<string>("FullGLCode").Length >= 10 && importData.Field<string>("FullGLCode").ToLower().Substring(0, 10) == records["RecordCode03"].ToString().ToLower() + projectCode.ToLower() + glCode.ToLower()).AsDataView().ToTable();
                                        if (filteredImportTemp.Rows.Count > 0)
                                        {
                                            foreach(DataRow importData in filteredImportTemp.Rows)
                                            {
                                                // A value whose text is exactly "0" is skipped.
                                                // Every other value is parsed with decimal.Parse
                                                // under the current culture, and text that does not
                                                // parse throws and ends the whole import through the
                                                // catch below.
                                                if(importData["Value"].ToString() != "0")
                                                {
                                                    result += decimal.Parse(importData["Value"].ToString());
                                                }
                                            }
                                            // Set on any match, even one whose values sum to zero,
                                            // so such a record is still queued and written as 0.
                                            filtered = true;
                                 
                                        }
                                       
                                    }
                                }

                                // Written for every record that has all three codes, even with no
                                // match, in which case the stored value is 0.
                                records["valuestoImport"] = result;
                                if (filtered)
                                {
                                    // Both ids are read from the record list as text and parsed; a
                                    // missing or non-numeric id throws and ends the import.
                                    int ForecastNodeId = int.Parse(records["ForecastNodeId"].ToString());
                                    int RecordNodeId = int.Parse(records["RecordNodeID"].ToString());
                                    // When the forecast already has a queued table, a record that
                                    // is already in it keeps its earlier row, so only the first
                                    // queued copy of a record is used.
                                    if(RecordsToUpdate.ContainsKey(ForecastNodeId))
                                    { 
                                        var olddt = RecordsToUpdate[ForecastNodeId];
                                        // Field<int> needs RecordNodeID to be an integer column in
                                        // the record list, whose schema this table copied.
                                        if (olddt.Select().Where(p => p.Field<int>("RecordNodeID").ToString() == RecordNodeId.ToString()).Count() == 0)
                                        {
                                            olddt.Rows.Add(records.ItemArray);
                                            // The table was changed in place; this only stores the
                                            // same reference again.
                                            RecordsToUpdate[ForecastNodeId]= olddt;
                                        }
                                    }
                                    else
                                    {
                                        // The new table copies the record list's schema, including
                                        // the three scratch columns, so the ItemArray of a record
                                        // row lines up with it column by column.
                                        DataTable dt = new DataTable();
                                        foreach (DataColumn dc in AllRecordListView.Columns)
                                        {
                                            dt.Columns.Add(dc.ColumnName, dc.DataType);                                            
                                        }
                                        dt.Rows.Add(records.ItemArray);
                                        RecordsToUpdate.Add(ForecastNodeId, dt);
                                    }
                                }
                            }
                        }
                        // Runs when either depreciation code is non-empty, whatever the first pass
                        // did; && binds tighter than ||, so each side tests one column.
                        if (records["AccumDepnGLCode"].ToString() != null && records["AccumDepnGLCode"].ToString() != string.Empty || records["PLDepnGLCode"].ToString() != null && records["PLDepnGLCode"].ToString() != string.Empty)
                        {
                            bool filtered = false;
                            // Both sums start at 0, so a record with only one of the two codes
                            // still writes 0 for the other.
                            decimal AccumDepnGLCodeResult = 0;
                            decimal PLDepnGLCodeResult = 0;

                            if (records["AccumDepnGLCode"].ToString() != null && records["AccumDepnGLCode"].ToString() != string.Empty)
                            {
                                // Like the record codes, a depreciation code column may list
                                // several codes separated by ';'.
                                var AccumDepnGLCodes = records["AccumDepnGLCode"].ToString().Split(';');
                                if (AccumDepnGLCodes.Count() > 0)
                                {
                                    foreach (var accumDepnGL in AccumDepnGLCodes)
                                    {
                                        // Unlike the first pass, a code is compared on its own
                                        // with the first 10 characters of FullGLCode, so only a
                                        // 10-character code can match, and "0" values are not
                                        // skipped; adding them changes nothing.
                                        filteredImport = datatoImport.AsEnumerable().Where(importData => importData.Field<string>("FullGLCode").Length >= 10 && importData.Field<string>("FullGLCode").ToLower().Substring(0,10) == accumDepnGL.ToLower()).AsDataView().ToTable();
                                        if (filteredImport.Rows.Count > 0)
                                        {
                                            foreach (DataRow importData in filteredImport.Rows)
                                            {
                                                AccumDepnGLCodeResult += decimal.Parse(importData["Value"].ToString());
                                            }
                                            filtered = true;
                                        }
                                    }
                                }
                            }
                            if (records["PLDepnGLCode"].ToString() != null && records["PLDepnGLCode"].ToString() != string.Empty)
                            {
                                var PLDepnGLCodes = records["PLDepnGLCode"].ToString().Split(';');
                                if (PLDepnGLCodes.Count() > 0)
                                {
                                    foreach (var PLDepnGLCode in PLDepnGLCodes)
                                    {
                                        // Same matching as for the accumulated depreciation codes,
                                        // summed into the P&L depreciation result.
                                        filteredImport = datatoImport.AsEnumerable().Where(importData => importData.Field<string>("FullGLCode").Length >= 10 && importData.Field<string>("FullGLCode").ToLower().Substring(0, 10) == PLDepnGLCode.ToLower()).AsDataView().ToTable();
                                        if (filteredImport.Rows.Count > 0)
                                        {
                                            foreach (DataRow importData in filteredImport.Rows)
                                            {
                                                PLDepnGLCodeResult += decimal.Parse(importData["Value"].ToString());
                                            }
                                            filtered = true;
                                        }
                                    }
                                   
                                }
                            }

                            // Stored even when nothing matched, in which case both columns hold 0.
                            records["BStoImport"] = AccumDepnGLCodeResult;
                            records["DepImport"] = PLDepnGLCodeResult;
                            if (filtered)
                            {
                                // A row queued by the first pass was copied before these two
                                // columns were filled, so for a record that is already queued the
                                // amounts must be written onto that copy instead of adding a
                                // second row.
                                int ForecastNodeId = int.Parse(records["ForecastNodeId"].ToString());
                                int RecordNodeId = int.Parse(records["RecordNodeID"].ToString());
                                if (RecordsToUpdate.ContainsKey(ForecastNodeId))
                                {
                                    var olddt = RecordsToUpdate[ForecastNodeId];
                                    // Done only to count matches: the filtered copy is used to
                                    // decide between adding a new row and updating the queued one.
                                    DataTable dt = olddt.AsEnumerable().Where(p => p.Field<int>("RecordNodeID").ToString() == RecordNodeId.ToString()).AsDataView().ToTable();
                                    if (dt.Rows.Count == 0)
                                    {
                                        olddt.Rows.Add(records.ItemArray);
                                        RecordsToUpdate[ForecastNodeId] = olddt;
                                    }
                                    else
                                    {
                                        // The amounts go onto the row whose RecordNodeID matched.
                                        DataRow matched = olddt.Select().First(p => p.Field<int>("RecordNodeID") == RecordNodeId);
                                        // Written into the queued table itself, so the later write
                                        // phase sees the depreciation amounts together with the
                                        // value from the first pass.
                                        matched["BStoImport"] = AccumDepnGLCodeResult;
                                        matched["DepImport"] = PLDepnGLCodeResult;
                                        // Stores the same table reference again; the rows were
                                        // already changed in place.
                                        RecordsToUpdate[ForecastNodeId] = olddt;
                                    }
                                }
                                else
                                {
                                    // Same schema copy as in the first pass, for a forecast that
                                    // no record has queued yet.
                                    DataTable dt5 = new DataTable();
                                    foreach (DataColumn dc in AllRecordListView.Columns)
                                    {
                                        dt5.Columns.Add(dc.ColumnName, dc.DataType);
                                    }
                                    dt5.Rows.Add(records.ItemArray);

                                    RecordsToUpdate.Add(ForecastNodeId, dt5);
                                }
                            }
                        }
                    }
                    // Second phase: each queued forecast is opened and the collected values are
                    // written into its rolling budget.
                    if (RecordsToUpdate.Count > 0)
                    {
                        // Iterates over a snapshot of the dictionary, so the queue can be changed
                        // while the loop runs without breaking enumeration.
                        foreach (KeyValuePair<int?, DataTable> entry in RecordsToUpdate.ToList())
                        {
                            // Counted before the tag check, so forecasts that are skipped also
                            // advance the progress count.
                            ForecastCount++;
                            int? nodeId = entry.Key;

                            var currentdt = entry.Value;
                            WritetoExcel(currentdt, nodeId.ToString());
                           
                            // The forecast and, below, each record are disposed when their using
                            // blocks end, once per queued forecast.
                            using (Forecast forecast = (Forecast)Node.GetNode(nodeId).ForecastEntity)
                            {
                                // Only forecasts whose Tag equals one of the ';'-separated import
                                // tags are written, compared exactly and with case. For example,
                                // import tag "North;South" accepts Tag "South" but not "south".
                                if (forecast.NodeId > 0 && importTag.Split(';').Contains(forecast.Tag))
                                {
                                    // The actuals index only moves forward: with the current index
                                    // at 5 and periodIndex 3 it stays 5, and with periodIndex 7 it
                                    // becomes 7.
                                    if (forecast.CurrentActualsIndex < periodIndex)
                                    {
                                        forecast.CurrentActualsIndex = periodIndex;
                                    }
                                    LogText("Forecast 5 Data Import to Forecast " + forecast.NodeId + " -" + forecast.Name);
                                    Console.WriteLine("Forecast 5 Data Import to Forecast " + forecast.Name);
                                    // Only the first rolling budget is used. A forecast without
                                    // one is logged as completed but receives no values.
                                    var budget = forecast.Budgets.Where(x => x.NodeType == NodeType.RollingBudget).FirstOrDefault();


                                    if (budget != null && budget.NodeType == NodeType.RollingBudget)
                                    {

                                        // Resets the actuals from the import's index on, and fills
                                        // those periods again from the plan.
                                        DalriliaDb.ResetActualsDataView(periodIndex, budget.NodeId, resetLowerHierarchy: true, populatePlan: true);

                                        // One queued row per record, holding the sums from the
                                        // first phase in the scratch columns.
                                        foreach (DataRow records in currentdt.Rows)
                                        {
                                            // "RecordNodeId" finds the RecordNodeID column because
                                            // a DataTable falls back to a case-insensitive name
                                            // lookup when no column has the exact case.
                                            int recordNodeid = int.Parse(records["RecordNodeId"].ToString());
                                            using (var record = forecast.Records.Where(x => x.NodeId == recordNodeid).FirstOrDefault())
                                            {
                                                // Rows whose record is no longer in the forecast, or
                                                // is not a Record entity, are skipped silently.
                                                if (record != null && record.ForecastEntity is Record)
                                                {
                                                    // Picks the budget data type that receives the main
                                                    // value. Unmapped record types give Unknown, and the
                                                    // main value is then not written.
                                                    var budgetType = GetNodeType(record.NodeType);

                                                    // The three bipod cashflow record types also take
                                                    // the depreciation sums: BStoImport as a balance
                                                    // sheet import and DepImport as a P&L import.
                                                    if (record.NodeType == NodeType.BipodGrant || record.NodeType == NodeType.BipodContribution || record.NodeType == NodeType.BipodLoanExpense)
                                                    {
                                                        //There are three account under bipod cashflow, contribution, grant, loan, each account is sitted in two tabs( normal and more)
                                                        var BSbudgetType = NodeType.BudgetBalanceSheetImport;


                                                        // Empty when the row was queued only by the first
                                                        // pass, since those columns were still unset when it
                                                        // was copied; the balance sheet write is then
                                                        // skipped.
                                                        if (records["BStoImport"].ToString() != null && records["BStoImport"].ToString() != string.Empty)
                                                        {
                                                            decimal value = decimal.Parse(records["BStoImport"].ToString());
                                                            decimal val = decimal.Parse(records["DepImport"].ToString());
                                                            // Rounding comes before the sign rule, so
                                                            // GetIntegrationResultValue works on the rounded
                                                            // amount.
                                                            value = Calculator.RoundOff(value, 1);

                                                            // The displayed budget data is searched first; the
                                                            // more-displayed list is tried only when no match is
                                                            // found here.
                                                            var displayBSBudgetDatas = ((Record)record.ForecastEntity).DisplayedBudgetData.Where(x => x.NodeType == BSbudgetType).FirstOrDefault();
                                                            if (displayBSBudgetDatas != null)
                                                            {
                                                                //Import BS
                                                               
                                                                value = GetIntegrationResultValue(displayBSBudgetDatas.NodeId, value);

                                                                // Writes the amount as the actual for periodIndex,
                                                                // the same period the actuals index was moved to
                                                                // above.
                                                                SetActualFromDialog(displayBSBudgetDatas.NodeId, true, value, periodIndex);
                                                                valid = true;
                                                            }
                                                            else
                                                            {
                                                                // Fallback for budget data that sits on the second
                                                                // list of the record.
                                                                var moreBSBudgetDatas = ((Record)record.ForecastEntity).MoreDisplayedBudgetData.Where(x => x.NodeType == BSbudgetType).FirstOrDefault();
                                                                if (moreBSBudgetDatas != null)
                                                                {
                                                                    //Import BS

                                                                    value = GetIntegrationResultValue(moreBSBudgetDatas.NodeId, value);

                                                                    SetActualFromDialog(moreBSBudgetDatas.NodeId, true, value, periodIndex);
                                                                    valid = true;
                                                                }
                                                            }

                                                        }

                                                        // Independent of the balance sheet write above, so a
                                                        // record can receive either amount, both or neither.
                                                        if (records["DepImport"].ToString() != null && records["DepImport"].ToString() != string.Empty)
                                                        {
                                                         
                                                            var DepbudgetType = NodeType.BudgetPLImport;
                                                           
                                                            // The P&L depreciation sum as stored in the queued
                                                            // row, text parsed back to a decimal.
                                                            decimal value2 = decimal.Parse(records["DepImport"].ToString());

                                                            value2 = Calculator.RoundOff(value2, 1);

                                                            // Found by the P&L import type; despite its name,
                                                            // this variable holds P&L budget data.
                                                            var displayBSBudgetDatas = ((Record)record.ForecastEntity).DisplayedBudgetData.Where(x => x.NodeType == DepbudgetType).FirstOrDefault();
                                                            if (displayBSBudgetDatas != null)
                                                            {
                                                                value2 = GetIntegrationResultValue(displayBSBudgetDatas.NodeId, value2);

                                                                SetActualFromDialog(displayBSBudgetDatas.NodeId, true, value2, periodIndex);
                                                                valid = true;
                                                            }
                                                            else
                                                            {
                                                                var moreBSBudgetDatas = ((Record)record.ForecastEntity).MoreDisplayedBudgetData.Where(x => x.NodeType == DepbudgetType).FirstOrDefault();
                                                                if (moreBSBudgetDatas != null)
                                                                {
                                                                    // Same sign rule and write as for the displayed
                                                                    // list, applied to the budget data on the
                                                                    // more-displayed list.
                                                                    value2 = GetIntegrationResultValue(moreBSBudgetDatas.NodeId, value2);

                                                                    SetActualFromDialog(moreBSBudgetDatas.NodeId, true, value2, periodIndex);
                                                                    valid = true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // A record collected only for its depreciation codes has no value of its own.
                                                    if (budgetType != NodeType.Unknown && records["valuestoImport"].ToString() != string.Empty)
                                                    {
                                                        // Reached only for mapped record types with a stored
                                                        // code-based sum.
                                                        Console.WriteLine("Forecast 5 Data Import to Record " + record.Name);
                                                        // The sum was stored as text in a string column and
                                                        // is parsed back here under the current culture.
                                                        decimal value = decimal.Parse(records["valuestoImport"].ToString());

                                                        // A retained earnings record also takes the P&L
                                                        // total whose external code equals its RecordCode03.
                                                        // For example, an imported 1000 with a P&L total of
                                                        // 250 gives 1250 before rounding.
                                                        if (record.ForecastEntity is RetainedEarningsRecord)
                                                        {
                                                            var plvalue = pLValues.Where(x => x.externalCode == ((Record)record.ForecastEntity).RecordCode03).FirstOrDefault();
                                                            if (plvalue != null)
                                                            {
                                                                value += decimal.Parse(plvalue.Total.ToString());
                                                            }
                                                        }
                                                        // Rounded before the sign rule, as for the bipod
                                                        // amounts.
                                                        value = Calculator.RoundOff(value,1);

                                                        // Same lookup order as for the bipod amounts: the
                                                        // displayed list first, then the more-displayed
                                                        // list.
                                                        var displayBudgetDatas = ((Record)record.ForecastEntity).DisplayedBudgetData.Where(x => x.NodeType == budgetType).FirstOrDefault();
                                                        if (displayBudgetDatas != null)
                                                        {
                                                            value = GetIntegrationResultValue(displayBudgetDatas.NodeId, value);
                                                            SetActualFromDialog(displayBudgetDatas.NodeId, true, value, periodIndex);
                                                            valid = true;
                                                        }
                                                        else
                                                        {
                                                            var moreDisplayBudgetDatas = ((Record)record.ForecastEntity).MoreDisplayedBudgetData.Where(x => x.NodeType == budgetType).FirstOrDefault();
                                                            if (moreDisplayBudgetDatas != null)
                                                            {
                                                                value = GetIntegrationResultValue(moreDisplayBudgetDatas.NodeId, value);
                                                                SetActualFromDialog(moreDisplayBudgetDatas.NodeId, true, value, periodIndex);
                                                                valid = true;
                                                            }
                                                        }

                                                    }
                                                    ((Record)record.ForecastEntity).Calculate(calculateParent: true);
                                                }
                                            }
                                        }
                                    }
                                    // Logged for every forecast that passed the tag check, whether
                                    // or not it had a rolling budget.
                                    LogText("Completed Forecast 5 Data Import to Forecast " + forecast.NodeId + " -" + forecast.Name);


                                }
                            }
                        }
                    }
                    // Removes the scratch columns so the record list is back to its loaded shape.
                    // After an exception they remain, and the next call removes them at its start.
                    AllRecordListView.Columns.Remove("valuestoImport");
                    AllRecordListView.Columns.Remove("BStoImport");
                    AllRecordListView.Columns.Remove("DepImport");
                }
            }
            catch (Exception e)
            {
                // Any exception ends the whole import and makes the result false, even when
                // earlier records had already been written.
                valid = false;
                LogText("pronto exception import: " + e.Message + e.StackTrace);
            }
            return valid;
        }

        private void WritetoExcel(DataTable dataTable, string fileName)
        {
        }

        /// <summary>
        /// Each call creates the folder if needed, appends one line and closes the file again, so
        /// every log line costs an open and a close.
        /// </summary>
        public void LogText(string s)
        {
            StreamWriter log;

            Directory.CreateDirectory("C:\\Testing");
            log = File.AppendText(Path.Combine("C:\\Testing", "logfile.txt"));
            log.WriteLine("Yada yada :" + s);
            log.Close();
        }

        /// <summary>
        /// The section test uses the record that owns the budget data, not the record being
        /// imported. The node is looked up again for every condition.
        /// </summary>
        private decimal GetIntegrationResultValue(int? budgetDataNodeId, decimal result)
        {
            // Income, other income and costs sections (overheads among them) are sign-flipped, and
            // Subscription or Grants records are flipped again; a Grants record in an Income
            // section is flipped twice and keeps its sign, e.g. 500 stays 500.
            if (((BudgetData)Node.GetNode(budgetDataNodeId).Entity).Record.Section.NodeType == NodeType.SalesSection || ((BudgetData)Node.GetNode(budgetDataNodeId).Entity).Record.Section.NodeType == NodeType.OtherIncomeSection || ((BudgetData)Node.GetNode(budgetDataNodeId).Entity).Record.Section is CostsSection)
            {
                // For example, 200 imported for an overheads record in a costs section is written
                // as -200.
                result *= -1;
            }

            if (((BudgetData)Node.GetNode(budgetDataNodeId).Entity).Record.NodeType == NodeType.Subscription || ((BudgetData)Node.GetNode(budgetDataNodeId).Entity).Record.NodeType == NodeType.Grants)
            {
                // Applied on top of the section flip, so two flips cancel out.
                result *= -1;
            }

            return result;
        }
        /// <summary>
        /// A budget data id without a value is ignored. Otherwise the value is set as the actual
        /// for the given period index, in the currency of the record that owns the budget data.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062")]
        public void SetActualFromDialog(int? budgetDataNodeId, bool localCurrency, decimal value, int Index)
        {
            if (!budgetDataNodeId.HasValue)
            {
                return;
            }

            BudgetData budgetData = (BudgetData)Node.GetNode(budgetDataNodeId).Entity;
            budgetData.SetActualFromDialog(budgetData.Record.Currency, Index, value, false);
        }


        /// <summary>
        /// Each sheet row is matched to records by its first two cells joined with ';'. For
        /// example, cells "4000" and "P1" match a FullGLCode of "4000;p1", ignoring case. Rows that
        /// match no record are returned in a table with the sheet's schema.
        /// </summary>
        public DataTable ImportSalesDataFromExcel(DataSet DatatoBeImported, int startIndex, NodeType forecastBudgetType)
        {
            // Clone copies only the columns, so the returned table starts empty and collects just
            // the unmatched rows.
            DataTable errorData = DatatoBeImported.Tables[0].Clone();
            // With an empty record list no row is checked and the empty error table is returned.
            if (AllRecordListView.Rows.Count > 0)
            {
                try
                {
                    foreach (DataRow row in DatatoBeImported.Tables[0].Rows)
                    {
                        DataTable filteredrecord = new DataTable();
                        // A record with an empty or null FullGLCode is never matched; several
                        // records with the same code are all updated from the same row.
                        filteredrecord = AllRecordListView.AsEnumerable().Where(records => records.Field<string>("FullGLCode") != null && records.Field<string>("FullGLCode") != string.Empty && records.Field<string>("FullGLCode").ToLower() == row[0].ToString().ToLower() + ";" + row[1].ToString().ToLower()).AsDataView().ToTable();


                        if (filteredrecord.Rows.Count > 0)
                        {
                            foreach (DataRow record in filteredrecord.Rows)
                            {
                                int ForecastNodeId = int.Parse(record["ForecastNodeId"].ToString());
                                int RecordNodeId = int.Parse(record["RecordNodeID"].ToString());
                                using (Forecast forecast = (Forecast)Node.GetNode(ForecastNodeId).ForecastEntity)
                                {
                                    // A forecast that does not resolve to a positive node id is
                                    // skipped for this record.
                                    if (forecast.NodeId > 0)
                                    {
                                        var budget = forecast.Budgets.Where(x => x.NodeType == forecastBudgetType).FirstOrDefault();
                                        // The budget type comes from the caller, for example a
                                        // normal or pre-tax budget; a forecast without one is
                                        // skipped.
                                        if (budget != null && budget.NodeType == forecastBudgetType)
                                        {
                                            using (var record1 = forecast.Records.Where(x => x.NodeId == RecordNodeId).FirstOrDefault())
                                            {
                                                if (record1 != null && record1.ForecastEntity is Record)
                                                {
                                                    // Record types without a budget data mapping are
                                                    // left unchanged.
                                                    var budgetType = GetNodeType(record1.NodeType);
                                                    if (budgetType != NodeType.Unknown)
                                                    {
                                                        using (BudgetData budgetData = ((Record)record1.ForecastEntity).DisplayedBudgetData.Where(x => x.NodeType == budgetType).FirstOrDefault())
                                                        {
                                                            if (budgetData != null)
                                                            {
                                                                // Only budget data derived from units gets values.
                                                                // Any other derivation is recalculated below with
                                                                // its current data.
                                                                if (budgetData.Derivation is CalculateFromUnits)
                                                                {
                                                                    // After the two key cells, the row holds price, unit
                                                                    // and value triples, one per month. For example, 14
                                                                    // cells give (14 - 2) / 3 = 4 months, reading cells
                                                                    // 2 to 13; with 15 cells the last cell is ignored.
                                                                    int monthcout = (row.ItemArray.Length - 2) / 3;
                                                                    int k = 2;
                                                                    for (int j = 0; j < monthcout; j++)
                                                                    {
                                                                        ((CalculateFromUnits)budgetData.Derivation).Price[startIndex + j] = decimal.Parse(row[k].ToString());
                                                                        k++;
                                                                        ((CalculateFromUnits)budgetData.Derivation).Unit[startIndex + j] = decimal.Parse(row[k].ToString());
                                                                        k++;
                                                                        // The third cell of each triple is converted from
                                                                        // its display form before being stored in the
                                                                        // local-currency series of the chosen budget.
                                                                        budgetData[forecast.LocalCurrency, budget][startIndex + j] = budgetData.ConvertFromDisplay(decimal.Parse(row[k].ToString()));
                                                                        k++;
                                                                    }
                                                                }
                                                                // Recalculates the record and its parents once per
                                                                // matched record, after all months have been
                                                                // written.
                                                                budgetData[forecast.LocalCurrency, budget].Calculate(calculateParent: true);
                                                            }
                                                        }

                                                    }
                                                }
                                            }

                                        }
                                    }
                                }

                            }
                        }
                        else
                        {
                            // Unmatched rows are returned so the caller can show them; any
                            // exception ends the import and reaches the caller.
                            errorData.Rows.Add(row.ItemArray);
                        }

                    }
                }
                catch (Exception)
                {
                    // Rethrowing with a bare throw keeps the original stack trace for the caller.
                    throw;
                }
            }
            return errorData;
        }

        /// <summary>
        /// Groups sheet rows by the Forecast Name column and hands each row to the employee
        /// importer, together with its position within its group.
        /// </summary>
        public DataTable ImportEmployeeDetailFromExcel(DataSet DatatoBeImported)
        {
            DataTable errorData = DatatoBeImported.Tables[0].Clone();
            if (AllRecordListView.Rows.Count > 0)
            {
                // GroupBy keeps the order in which names first appear, and CopyToDataTable gives
                // each group its own table with the sheet's columns.
                foreach (DataTable group in DatatoBeImported.Tables[0].AsEnumerable()
                    .GroupBy(r => r.Field<string>("Forecast Name")).Select(g => g.CopyToDataTable()).ToList())
                {
                    // Restarts at 0 for every forecast and also advances for rows whose forecast
                    // is not found, so it is the row's position within its group.
                    int increment = 0;
                    foreach (DataRow dr in group.Rows)
                    {
                        // The columns are read by position: forecast name, job title, employee
                        // name, record external code, cost, loading percent and frequency, then an
                        // optional eighth column with a date value.
                        string forecastName = dr[0].ToString();
                        string EmployeeName = dr[2].ToString();
                        string EmployeeJobtitle = dr[1].ToString();
                        string recordExternalCode = dr[3].ToString();
                        // The cost must parse or the whole import throws. An unparsable loading
                        // percent becomes 0 through TryParse.
                        Decimal RecordCost = Decimal.Parse(dr[4].ToString());
                        Decimal LoadingPerc;
                        Decimal.TryParse(dr[5].ToString(), out LoadingPerc);
                        string FrequencyCategory = dr[6].ToString();
                        Decimal DateValue = 0;
                        if (dr.ItemArray.Length > 7)
                        {
                            DateValue = Decimal.Parse(dr[7].ToString());
                        }

                        // The forecast list is fetched again for every row, and the name must
                        // match exactly, with case. A row without a matching forecast is skipped
                        // without being reported.
                        var filteredrecord = DalriliaDb.GetForecastList(UserMaintenance.CurrentUser.NodeId).Table
                        .AsEnumerable().Where(x => x.Field<string>("Name") == forecastName).FirstOrDefault();

                        if (filteredrecord != null)
                        {
                            EmployeeDetailImporter.ImportEmployeeDetailNew((Forecast)Node.GetNode(filteredrecord.Field<int>("NodeId")).ForecastEntity, recordExternalCode, EmployeeJobtitle, EmployeeName, RecordCost, FrequencyCategory, LoadingPerc, DateValue, increment);
                        }
                        increment++;
                    }


                }

            }

            return errorData;
        }

        /// <summary>
        /// Each row names a costs record in its first cell and gives one price per period in the
        /// cells after it; rows that match no costs record are returned.
        /// </summary>
        public DataTable ImportCostDataFromExcel(DataSet DatatoBeImported, int startIndex, NodeType forecastBudgetType)
        {
            DataTable errorData = DatatoBeImported.Tables[0].Clone();
            if (AllRecordListView.Rows.Count > 0)
            {
                // The period count is taken from the first row that has more than one cell; later
                // rows are assumed to be just as wide.
                int unitCost = 0;
                foreach (DataRow row in DatatoBeImported.Tables[0].Rows)
                {
                    if (unitCost == 0)
                    {
                        // For example, a row with 13 cells gives 12 prices, written to periods
                        // startIndex to startIndex + 11.
                        unitCost = row.ItemArray.Length - 1;
                    }
                    DataTable filteredrecord = new DataTable();
                    // Unit-cost rows match records by name, case-insensitively, and only costs
                    // records.
                    filteredrecord = AllRecordListView.AsEnumerable().Where(records => records.Field<string>("Name").ToLower() == row[0].ToString().ToLower() && records.Field<int>("NodeType").ToString() == ((int)NodeType.CostsRecord).ToString()).AsDataView().ToTable();


                    // Every costs record with that name, in any forecast, takes the same prices.
                    if (filteredrecord.Rows.Count > 0)
                    {
                        foreach (DataRow record in filteredrecord.Rows)
                        {
                            int ForecastNodeId = int.Parse(record["ForecastNodeId"].ToString());
                            int RecordNodeId = int.Parse(record["RecordNodeID"].ToString());
                            using (var forecast = (Forecast)Node.GetNode(ForecastNodeId).ForecastEntity)
                            {
                                if (forecast.NodeId > 0)
                                {

                                    var budget = forecast.Budgets.Where(x => x.NodeType == forecastBudgetType).FirstOrDefault();
                                    if (budget != null && budget.NodeType == forecastBudgetType)
                                    {

                                        using (var record1 = forecast.Records.Where(x => x.NodeId == RecordNodeId).FirstOrDefault())
                                        {
                                            // The node type is checked again on the forecast's own
                                            // record, not only in the record list.
                                            if (record1 != null && record1.ForecastEntity is Record && record1.NodeType == NodeType.CostsRecord)
                                            {
                                                var budgetType = GetNodeType(record1.NodeType);
                                                if (budgetType != NodeType.Unknown)
                                                {
                                                    using (BudgetData budgetData = ((Record)record1.ForecastEntity).DisplayedBudgetData.Where(x => x.NodeType == budgetType).FirstOrDefault())
                                                    {
                                                        if (budgetData != null)
                                                        {
                                                            // Prices go into the Price child of a units
                                                            // derivation; budget data derived in any other way
                                                            // is only recalculated.
                                                            if (budgetData.Derivation is SalesUnits)
                                                            {
                                                                for (int i = 0; i < unitCost; i++)
                                                                {
                                                                    ((ValueList)((SalesUnits)budgetData.Derivation).Children.Where(x => x.NodeType == NodeType.Price).FirstOrDefault().ForecastEntity)[startIndex + i] = decimal.Parse(row[i + 1].ToString());
                                                                }
                                                            }
                                                            // One recalculation per matched record, after all
                                                            // prices have been written.
                                                            budgetData[forecast.LocalCurrency, budget].Calculate(calculateParent: true);
                                                        }
                                                    }

                                                }
                                            }
                                        }


                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        errorData.Rows.Add(row.ItemArray);
                    }

                }

            }
            return errorData;
        }

        /// <param name="DatatoBeImported"></param>
        /// <param name="startIndex">Index of the month inside Protal DB</param>
        /// <param name="forecastBudgetType">Normal/PreTax</param>
        public void ImportForecastDataFromExcel(DataSet DatatoBeImported, int startIndex, NodeType forecastBudgetType, bool UseFullGLCode)
        {
            if (AllRecordListView.Rows.Count > 0)
            {
                // Every table in the data set is searched, and all of them queue into the same
                // RecordsToUpdate.
                foreach (DataTable currentDT in DatatoBeImported.Tables)
                {
                    if (currentDT.Rows.Count > 0)
                    {
                        foreach (DataRow records in AllRecordListView.Rows)
                        {
                            DataTable filteredImport = new DataTable();

                            if (UseFullGLCode)
                            {
                                // Full GL code mode: a row matches when its GL Code equals the
                                // record's FullGLCode, ignoring case. Only the first matching row
                                // per record is kept by AddRecordToUpdate.
                                filteredImport = currentDT.AsEnumerable().Where(importRecords => importRecords.Field<string>("GL Code") != null && importRecords.Field<string>("GL Code") != string.Empty && importRecords.Field<string>("GL Code").ToLower() == records["FullGLCode"].ToString().ToLower()).AsDataView().ToTable();
                                foreach (DataRow item in filteredImport.Rows)
                                {
                                    AddRecordToUpdate(currentDT, item, int.Parse(records["ForecastNodeId"].ToString()), int.Parse(records["RecordNodeID"].ToString()));
                                }
                            }
                            else
                            {
                                // Code mode: RecordCode01 may list several GL codes separated by
                                // ';', and the rows found for all of them are summed into one row.
                                var Glcodes = records["RecordCode01"].ToString().Split(';');
                                if (Glcodes.Count() > 0)
                                {
                                    DataTable filteredImportTemp = new DataTable();
                                    DataTable dt = new DataTable();
                                    string recordCode1 = records["RecordCode01"].ToString();
                                    string recordCode2 = records["RecordCode02"].ToString();
                                    string recordCode3 = records["RecordCode03"].ToString();
                                    int forecastNodeId = int.Parse(records["ForecastNodeId"].ToString());
                                    int recordNodeId = int.Parse(records["RecordNodeID"].ToString());
                                    foreach (var glCode in Glcodes)
                                    {
                                        // Skips empty pieces, such as the one after a trailing ';'
                                        // in "4000;".
                                        if (!String.IsNullOrEmpty(glCode))
                                        {
                                            // Each GL code is trimmed before comparison, while the
                                            // sheet's GL Code cell is compared as it stands.
                                            filteredImport = currentDT.AsEnumerable().Where(records1 => records1.Field<string>("GL Code") != null && records1.Field<string>("GL Code") != string.Empty && records1.Field<string>("GL Code").ToLower() == glCode.Trim().ToLower()).AsDataView().ToTable();

                                            // The project filter applies only when RecordCode02 is
                                            // not blank, and compares the whole RecordCode02 value
                                            // with the Project Code cell.
                                            if (!String.IsNullOrEmpty(records["RecordCode02"].ToString().Trim()))
                                            {
                                                if (filteredImport.Rows.Count > 0)
                                                {
                                                    filteredImport = filteredImport.AsEnumerable().Where(records1 => records1.Field<string>("Project Code") != null && records1.Field<string>("Project Code") != string.Empty && records1.Field<string>("Project Code").ToLower() == records["RecordCode02"].ToString().ToLower()).AsDataView().ToTable();
                                                }
                                            }
                                            // Likewise, the External Code filter applies only when
                                            // RecordCode03 is not blank.
                                            if (!String.IsNullOrEmpty(records["RecordCode03"].ToString().Trim()))
                                            {
                                                if (filteredImport.Rows.Count > 0)
                                                {
                                                    //For job code
                                                    filteredImport = filteredImport.AsEnumerable().Where(records1 => records1.Field<string>("External Code") != null && records1.Field<string>("External Code") != string.Empty && records1.Field<string>("External Code").ToLower() == records["RecordCode03"].ToString().ToLower()).AsDataView().ToTable();

                                                }
                                            }
                                            if (filteredImport.Rows.Count > 0)
                                            {

                                                // The collecting table takes its schema from the
                                                // first non-empty match and then gathers the rows
                                                // found for every GL code of this record.
                                                if (filteredImportTemp.Rows.Count == 0)
                                                {
                                                    foreach (DataColumn dc in filteredImport.Columns)
                                                    {
                                                        filteredImportTemp.Columns.Add(dc.ColumnName, dc.DataType);
                                                    }

                                                }

                                                foreach (DataRow item in filteredImport.Rows)
                                                {
                                                    filteredImportTemp.Rows.Add(item.ItemArray);
                                                }

                                            }
                                        }

                                    }

                                    if (filteredImportTemp.Rows.Count > 0)
                                    {
                                        // dt is new for each record, so it holds at most the one
                                        // summed row.
                                        if (dt.Columns.Count == 0)
                                        {
                                            foreach (DataColumn dc in filteredImportTemp.Columns)
                                            {
                                                dt.Columns.Add(dc.ColumnName, dc.DataType);
                                            }

                                        }
                                        dt.Rows.Add(dt.NewRow());

                                        // Builds one row per record. The first three cells are
                                        // replaced by the record's codes, and every later column
                                        // is the sum over all collected rows; for example, 100 and
                                        // 50 in the same month give 150.
                                        for (int val = 0; val < filteredImportTemp.Columns.Count; val++)
                                        {
                                            if (val == 0)
                                            {
                                                dt.Rows[0][0] = recordCode1;
                                            }
                                            else if (val == 1)
                                            {
                                                dt.Rows[0][1] = recordCode2;
                                            }
                                            else if (val == 2)
                                            {
                                                dt.Rows[0][2] = recordCode3;
                                            }
                                            else
                                            {
                                                decimal valSum = 0;
                                                foreach (DataRow item in filteredImportTemp.Rows)
                                                {
                                                    valSum = valSum + Convert.ToDecimal(item[(val)]);
                                                }
                                                dt.Rows[0][val] = valSum;
                                            }

                                        }
                                    }
                                    // Only a record with at least one summed row is queued.
                                    if (dt.Rows.Count > 0)
                                    {
                                        foreach (DataRow item in dt.Rows)
                                        {
                                            if (recordCode1 != null && !String.IsNullOrEmpty(recordCode1))
                                            {
                                                // dt has the same columns as the sheet because its
                                                // schema came from the sheet rows, so the ItemArray
                                                // lines up with the queued table.
                                                AddRecordToUpdate(currentDT, item, forecastNodeId, recordNodeId);
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }

                foreach (var item in RecordsToUpdate)
                {
                    WritetoExcel(item.Value, item.Key.ToString());
                }
                if (RecordsToUpdate.Count > 0)
                {
                    
                    // Counts every queued forecast, including any left in the queue by earlier
                    // calls on this instance.
                    TotalForecastCount = RecordsToUpdate.Count;
                    // Forecasts are written concurrently, each through its own forecast object.
                    // ForecastCount, and with it PropertyChanged, is updated from worker threads.
                    Parallel.ForEach(RecordsToUpdate.ToList(), (item) =>
                    {
                        DataTable currentdt = item.Value;
                        ForecastCount = ForecastCount + 1;
                        int? nodeId = item.Key;

                        using (Forecast forecast = (Forecast)Node.GetNode(nodeId).ForecastEntity)
                        {
                            if (forecast.NodeId > 0)
                            {
                                var budget = forecast.Budgets.Where(x => x.NodeType == forecastBudgetType).FirstOrDefault();
                                if (budget != null && budget.NodeType == forecastBudgetType)
                                {

                                    foreach (DataRow records in currentdt.Rows)
                                    {
                                        int recordNodeid = int.Parse(records["RecordNodeId"].ToString());
                                        using (var record = forecast.Records.Where(x => x.NodeId == recordNodeid).FirstOrDefault())
                                        {
                                            if (record != null && record.ForecastEntity is Record)
                                            {
                                                var budgetType = GetNodeType(record.NodeType);
                                                if (budgetType != NodeType.Unknown)
                                                {
                                                    using (BudgetData budgetData = ((Record)record.ForecastEntity).DisplayedBudgetData.Where(x => x.NodeType == budgetType).FirstOrDefault())
                                                    {
                                                        if (budgetData != null)
                                                        {
                                                            int j = startIndex;
                                                            // Cells from the fourth column up to, but not
                                                            // including, the last RecordNodeID column go to
                                                            // consecutive periods. For example, three code
                                                            // columns, 12 months and RecordNodeID give 16 cells;
                                                            // cells 3 to 14 go to periods startIndex to
                                                            // startIndex + 11.
                                                            for (int i = 3; i < records.ItemArray.Length - 1; i++)
                                                            {
                                                                budgetData[forecast.LocalCurrency, budget][j] = budgetData.ConvertFromDisplay(decimal.Parse(records[i].ToString()));
                                                                j++;
                                                            }
                                                            // Recalculates once per record, after all periods
                                                            // have been set.
                                                            budgetData[forecast.LocalCurrency, budget].Calculate(calculateParent: true);
                                                        }

                                                    }

                                                }
                                            }
                                        }


                                    }
                                }
                            }
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Queues a matched row for the record; a record already queued keeps its first row.
        /// </summary>
        private void AddRecordToUpdate(DataTable currentDT, DataRow item, int forecastNodeId, int recordNodeId)
        {
            // One table per forecast. A record already present, compared as text, is not added
            // again.
            if (RecordsToUpdate.ContainsKey(forecastNodeId))
            {
                var olddt = RecordsToUpdate[forecastNodeId];
                if (olddt.Select().Where(p => p.Field<string>("RecordNodeID") == recordNodeId.ToString()).Count() == 0)
                {
                    olddt.Rows.Add(item.ItemArray);
                    // The row has one cell fewer than the table, so RecordNodeID starts empty and
                    // is filled here.
                    olddt.Rows[olddt.Rows.Count - 1]["RecordNodeID"] = recordNodeId;

                    RecordsToUpdate[forecastNodeId] = olddt;
                }
            }
            else
            {
                DataTable dt2 = new DataTable();
                foreach (DataColumn dc in currentDT.Columns)
                {
                    dt2.Columns.Add(dc.ColumnName, dc.DataType);
                }
                // Added without a type, so it is a string column; this is why record ids are
                // compared as text above.
                dt2.Columns.Add("RecordNodeID");
                dt2.Rows.Add(item.ItemArray);
                dt2.Rows[0]["RecordNodeID"] = recordNodeId;
                RecordsToUpdate.Add(forecastNodeId, dt2);
            }
        }

        /// <summary>
        /// Maps a record node type to the node type of the budget data that receives imported
        /// values. Several record types share a target, for example employee, contractor, bonus and
        /// commission records all map to salaries and wages. Any type not listed gives Unknown,
        /// which the imports treat as not importable.
        /// </summary>
        public Dalrilia.Common.NodeType GetNodeType(NodeType type)
        {
            NodeType nodetype = NodeType.Unknown;
            switch (type)
            {

                case NodeType.IncomeRecord:
                    nodetype = NodeType.NetSales;
                    break;
                case NodeType.CostsRecord:
                    nodetype = NodeType.NetCosts;
                    break;
                case NodeType.AssetRecord:
                    nodetype = NodeType.BudgetAssets;
                    break;
                case NodeType.BalanceSheetRecord:
                    nodetype = NodeType.BudgetBalanceSheet;
                    break;
                case NodeType.Interest:
                    nodetype = NodeType.BudgetInterest;
                    break;
                case NodeType.OtherIncomeRecord:
                    nodetype = NodeType.BudgetOtherIncome;
                    break;
                case NodeType.CostOfSalesRecord:
                    nodetype = NodeType.BudgetCostOfSales;
                    break;
                case NodeType.SalesRecord:
                    nodetype = NodeType.BudgetSales;
                    break;
                case NodeType.EmployeeRecord:
                    nodetype = NodeType.BudgetSalariesAndWages;
                    break;
                case NodeType.ContractorRecord:
                    nodetype = NodeType.BudgetSalariesAndWages;
                    break;
                case NodeType.BipodContribution:
                    nodetype = NodeType.BudgetBipodCashflow;
                    break;
                case NodeType.BipodGrant:
                    nodetype = NodeType.BudgetBipodCashflow;
                    break;
                case NodeType.BipodLoanExpense:
                    nodetype = NodeType.BudgetBipodCashflow;
                    break;
                case NodeType.OtherExpenses:
                    nodetype = NodeType.BudgetExpenses;
                    break;
                case NodeType.DepreciationRecord:
                    nodetype = NodeType.BudgetDepreciation;
                    break;
                case NodeType.DebtorRecord:
                    nodetype = NodeType.BudgetBalanceSheet;
                    break;
                case NodeType.CreditorRecord:
                    nodetype = NodeType.BudgetBalanceSheet;
                    break;
                case NodeType.Bonus:
                    nodetype = NodeType.BudgetSalariesAndWages;
                    break;
                case NodeType.BankAccountRecord:
                    nodetype = NodeType.BudgetBalanceSheet;
                    break;
                case NodeType.RetainedEarningRecord:
                    nodetype = NodeType.BudgetBalanceSheet;
                    break;
                case NodeType.Capex:
                    nodetype = NodeType.BudgetCapex;
                    break;
                case NodeType.Commission:
                    nodetype = NodeType.BudgetSalariesAndWages;
                    break;
                case NodeType.SundryIncome:
                    nodetype = NodeType.BudgetSales;
                    break;
                case NodeType.Utilities:
                    nodetype = NodeType.BudgetExpenses;
                    break;
                case NodeType.UnitCosts:
                    nodetype = NodeType.BudgetCostOfSales;
                    break;
                case NodeType.DetailedEmployeeRecord:
                    nodetype = NodeType.BudgetDetailedSalariesAndWages;
                    break;
                case NodeType.COI:
                    nodetype = NodeType.BudgetCalculatedData;
                    break;
                case NodeType.TradeRecord:
                    nodetype = NodeType.BudgetBalanceSheet;
                    break;
                case NodeType.AmortisationRecord:
                    nodetype = NodeType.BudgetAssets;
                    break;
                case NodeType.LoanRecord:
                    nodetype = NodeType.BudgetLoan;
                    break;
                case NodeType.Subscription:
                    nodetype = NodeType.BudgetSubscription;
                    break;
                case NodeType.Rent:
                    nodetype = NodeType.BudgetRent;
                    break;
                case NodeType.TaxLiability:
                    nodetype = NodeType.BudgetTaxLiability;
                    break;
                case NodeType.Grants:
                    nodetype = NodeType.BudgetCashFlowImport;
                    break;
                // Both types map to the payroll tax budget data.
                case NodeType.State:
                case NodeType.District:
                    nodetype = NodeType.BudgetPayrollTax;
                    break;
                case NodeType.Executive:
                    nodetype = NodeType.BudgetExecutive;
                    break;
                case NodeType.Children:
                    nodetype = NodeType.BudgetChildren;
                    break;
                case NodeType.Comm:
                    nodetype = NodeType.BudgetComm;
                    break;
                case NodeType.BonusCommission:
                    nodetype = NodeType.BudgetBonusCommission;
                    break;
            }
            return nodetype;
        }

        /// <summary>
        /// Replaces the record list with a fresh copy from the database; later imports on this
        /// instance match against the new list.
        /// </summary>
        public void GetAllRecordsView()
        {
            AllRecordListView = DalriliaDb.GetAllRecordWithExternalCodes().ToTable();
        }

        /// <summary>
        /// Refreshes the separate Pronto record list; the imports in this class do not read it.
        /// </summary>
        public void GetAllRecordsForPronto()
        {
            AllRecordPronto = DalriliaDb.GetAllRecordsForPronto().ToTable();

        }
    }

}
