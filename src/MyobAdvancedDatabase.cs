/*
 * Turns general ledger data read through MyobRestService into the DataTable, sub account and
 * segment lists that the IIntegrationDatabase interface hands to the rest of the program. The
 * constructor stores the login and selection settings, builds the empty table and creates the
 * service client. updateSelection keeps that client and the cached rows in line with the latest
 * settings. GetGLAccounts fills the cached table only when it is empty, signing each account's
 * twelve period amounts by the section found for it. GetGLPeriodValue asks the service afresh for
 * a single period on each call. Sub account and segment choices are kept per forecast node in the
 * IntegrationSubAccounts and IntegrationSegments tables through DalriliaDb, and are read from the
 * service the first time a node has none.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using Xero.NetStandard.OAuth2.Models;
using Xero.NetStandard.OAuth2.Token;

namespace Dalrilia.Model
{
    /// <summary>
    /// Holds the login settings, the current selection (financial year, branch, sub account and
    /// segment modes), a service client bound to that branch, and a cached table of account rows
    /// built from them.
    /// </summary>
    public class MyobAdvancedDatabase : IntegrationDatabase, IIntegrationDatabase
    {
        /// <summary>
        /// The five login values below are passed to every MyobRestService this class creates.
        /// Branch also goes into every account enquiry, and changing it through updateSelection
        /// replaces the client.
        /// </summary>
        private string UserName { get; set; }
        private string Password { get; set; }
        private string Company { get; set; }
        private string Branch { get; set; }
        private string Url { get; set; }

        /// <summary>
        /// Used in GetGLAccounts as the year for every period enquiry, in place of the filter
        /// argument the caller passes.
        /// </summary>
        public string FinancialYear { get; set; }

        public bool IsAuthenitcated => throw new NotImplementedException();

        public bool IsTokenAvailable => throw new NotImplementedException();

        public bool IsTenantLoaded => throw new NotImplementedException();

        public Tenant SelectedTenant { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public List<Tenant> Tenants { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public bool IsHanaDatabase { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool includeTrackingCategories { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool includeTrackingCategories2 { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        /// <summary>
        /// Cache for GetSections; it is filled on first use or when a refresh is asked for.
        /// </summary>
        private List<Range<int>> sections = new List<Range<int>>();
        /// <summary>
        /// Cache of account rows for GetGLAccounts. It is refilled only when it has no rows, so
        /// clearing its rows is how a new selection forces the service to be read again.
        /// </summary>
        DataTable _gls = new DataTable();
        /// <summary>
        /// Display text for the extra leading entry that both branch lists add when the service
        /// returns at least one branch.
        /// </summary>
        const string ALL_BRANCHES = "ALL BRANCHES";
        /// <summary>
        /// Bound to the Branch it was built with, so it is replaced whenever the branch changes.
        /// </summary>
        MyobRestService _myobService;

        string IIntegrationDatabase.DatabaseName
        {
            get => throw new NotImplementedException();
            set => throw new NotImplementedException();
        }

        /// <summary>
        /// A plain stored value; nothing in this class reads it.
        /// </summary>
        string IIntegrationDatabase.ConnectionString { get; set; }

        /// <summary>
        /// Settings are stored before initTable runs and before the client is built, so the client
        /// gets the final url, user, company and branch values.
        /// </summary>
        public MyobAdvancedDatabase(string url, string username, string password, string company, string branch, bool useSubAccounts, bool useSegmentSubAccounts, bool IsTrialBalanceReversed, string FinancialYear)
        {
            this.Url = url;
            this.UserName = username;
            this.Password = password;
            this.Company = company;
            this.Branch = branch;
            this.UseSubAccounts = useSubAccounts;
            this.UseSegmentSubAccounts = useSegmentSubAccounts;
            this.IsTrialBalanceReversed = IsTrialBalanceReversed;
            this.FinancialYear = FinancialYear;
            initTable();

            _myobService = new MyobRestService(this.Url, this.UserName, this.Password, this.Company, this.Branch, "");
        }
        public void updateSelection(bool useSubAccounts, bool useSegmentSubAccounts, bool IsTrialBalanceReversed, string FinancialYear, string branch)
        {
                // This runs on every read of IntegrationDB, so the cached rows are dropped only
                // when a setting they were read with has changed.
                if (UseSubAccounts != useSubAccounts || UseSegmentSubAccounts != useSegmentSubAccounts
                    || this.FinancialYear != FinancialYear || Branch != branch)
                {
                    _gls.Rows.Clear();
                }
                // These assignments come after the comparison above. Making them first would hide
                // every change and leave stale rows in the table. IsTrialBalanceReversed is stored
                // without clearing the cache because the rows built in GetGLAccounts don't depend
                // on it.
                UseSubAccounts = useSubAccounts;
                UseSegmentSubAccounts = useSegmentSubAccounts;
                this.IsTrialBalanceReversed = IsTrialBalanceReversed;
                this.FinancialYear = FinancialYear;

                // Branch is compared again here because the client holds the branch. Only a real
                // change builds a new client, so an unchanged branch keeps the existing one.
                if (Branch != branch)
                {
                    Branch = branch;
                    _myobService = new MyobRestService(Url, UserName, Password, Company, Branch, "");
                }
            
        }

        /// <summary>
        /// Builds the 21-column layout that every row array in GetGLAccounts must follow in order:
        /// nine descriptive columns, then Period0 to Period11 for the twelve months. Adding,
        /// removing or reordering a column means changing each object array passed to Rows.Add.
        /// </summary>
        private void initTable()
        {
            _gls = new DataTable();
            _gls.Columns.Add("AccountId", typeof(string));
            _gls.Columns.Add("Code", typeof(string));
            _gls.Columns.Add("Name", typeof(string));
            _gls.Columns.Add("Type", typeof(string));
            _gls.Columns.Add("IsPnl", typeof(bool));
            _gls.Columns.Add("IsLiability", typeof(bool));
            _gls.Columns.Add("Description", typeof(string));
            _gls.Columns.Add("TrackingOption1", typeof(string));
            _gls.Columns.Add("TrackingOption2", typeof(string));
            _gls.Columns.Add("Period0", typeof(decimal));
            _gls.Columns.Add("Period1", typeof(decimal));
            _gls.Columns.Add("Period2", typeof(decimal));
            _gls.Columns.Add("Period3", typeof(decimal));
            _gls.Columns.Add("Period4", typeof(decimal));
            _gls.Columns.Add("Period5", typeof(decimal));
            _gls.Columns.Add("Period6", typeof(decimal));
            _gls.Columns.Add("Period7", typeof(decimal));
            _gls.Columns.Add("Period8", typeof(decimal));
            _gls.Columns.Add("Period9", typeof(decimal));
            _gls.Columns.Add("Period10", typeof(decimal));
            _gls.Columns.Add("Period11", typeof(decimal));
        }

        IEnumerable<string> IIntegrationDatabase.GetBankAccounts()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// This is an iterator, so the branches are requested from the service only when
        /// enumeration starts. ALL_BRANCHES is yielded first, and only if the service returned at
        /// least one branch; an empty result yields nothing.
        /// </summary>
        IEnumerable<string> IIntegrationDatabase.GetBrachList()
        {
            List<MYOBAdvancedBranch> myobBranchs = _myobService.getBranches();

            //Adding All the Branches at the Begining

            if (myobBranchs.Count() > 0)
                yield return ALL_BRANCHES;
             foreach (MYOBAdvancedBranch c in myobBranchs)
                {
                    yield return c.BranchName.Value;
                }
        }

        IEnumerable<string> IIntegrationDatabase.GetCompanyList()
        {
            throw new NotImplementedException();
        }

        string IIntegrationDatabase.GetDimention(int index)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Builds one or more rows per account from period enquiries. A row is made for the whole
        /// account, or one row per selected sub account, or one row per active segment value,
        /// depending on UseSegmentSubAccounts and UseSubAccounts. The table's default view is
        /// returned in every case, so the caller sees cached rows without any service calls until
        /// updateSelection clears them.
        /// </summary>
        DataView IIntegrationDatabase.GetGLAccounts(string filter, int? forecastNodeId, string filter2)
        {

            // The caller's filter is replaced by FinancialYear. Every enquiry below therefore uses
            // the year set in the constructor or in updateSelection, and the trace line shows that
            // year.
            filter = FinancialYear;
            TraceSwitchFactory.TraceWriteLineWithTime(TraceSwitchFactory.TraceSwitch.TraceInfo, "MYOB ADVANCED DATABASE CLASS - GetGLAccounts : [" + filter + "," + filter2 + "]");
            
            // Accounts are fetched only while the table is empty; later calls return the cached
            // rows until a selection setting changes.
            if (_gls.Rows.Count == 0)
            {
                TraceSwitchFactory.TraceWriteLineWithTime(TraceSwitchFactory.TraceSwitch.TraceWarning, "MYOB ADVANCED DATABASE CLASS - GetGLAccounts : [GL Row count is 0. Getting Data.]");
               
              
                // Every account is read in a single call, and each one then costs at least one
                // more enquiry in the loop below.
                List<MyobAdvancedAccount> myobAccounts = _myobService.getAccounts();
                TraceSwitchFactory.TraceWriteLineWithTime(TraceSwitchFactory.TraceSwitch.TraceWarning, string.Format("MYOB ADVANCED DATABASE CLASS - GetGLAccounts : [Got {0} GL Accounts]", myobAccounts.Count));

                //Get Subaccounts
                ObservableCollection<SubAccount> obsSubAccount = null;
                // The stored sub accounts are loaded only when needed; they carry the IsSelected
                // flags that isSubAccountSelected checks later.
                if (UseSubAccounts)
                {
                    obsSubAccount = GetSubAccountList(forecastNodeId);
                }

                //Get SegmentValue
                ObservableCollection<SegmentValues> obsSegValues = null;
                // Segment values are loaded only in segment mode, where the loop reads them for
                // each Sales, Cost or Overheads account.
                if (UseSegmentSubAccounts)
                {
                    obsSegValues = GetSelectedSegmentValues(forecastNodeId);
                }
                foreach (MyobAdvancedAccount account in myobAccounts)
                {
                   
                    TraceSwitchFactory.TraceWriteLineWithTime(TraceSwitchFactory.TraceSwitch.TraceWarning, "MYOB ADVANCED DATABASE CLASS - GetGLAccounts : [ " + account.Account.Value + " : " + account.Description.Value + " ]");
                    
                    // The section label attached to the account decides both how its amounts are
                    // signed and which segment branch it takes; labels that aren't recognised
                    // become General.
                    NodeType nodeType = GetF5SectionType(account.DalriliaSection);
                    // Passing null as the sub account asks for the whole account's periods for the
                    // year. In sub account and segment mode this result is used mainly for its
                    // last period, which selects the sub account list.
                    MyobAccountByPeriodInquiry result = _myobService.getAccountAccountEnquiry(account.Account.Value, filter , Branch, null);

                    
                    //Segment sub accounts
                    if (UseSegmentSubAccounts)
                    {
                        try
                        {
                            double[] resultArray3 = new double[12];

                            // Only Sales, Cost and Overheads accounts are split by segment. Every
                            // other account falls through to the else branch and gets one
                            // whole-account row.
                            if (nodeType == NodeType.Sales || nodeType == NodeType.Cost || nodeType == NodeType.Overheads)
                            {

                                if (result.Result != null && result.Result.Count > 0 && result.Result[0] != null)
                                {
                                    // The sub accounts to look at are taken from the enquiry for
                                    // the last period that the whole-account result returned.
                                    MyobAccountBySubAccountInquiry resulst4 = _myobService.getAccountBySubAccountInquiry(account.Account.Value, result.Result[result.Result.Count - 1].Period.Value, Branch);

                                    // Each segment value yields at most one row; a value is
                                    // skipped when it is null or marked inactive.
                                    foreach (SegmentValues seg in obsSegValues)
                                    {
                                        if (seg.SegmentValue != null)
                                        {
                                            if (seg.Active)
                                            {
                                                // The array is cleared for each segment value
                                                // because the loop below adds into it with +=, so
                                                // totals from one value must not carry into the
                                                // next.
                                                for (int i = 0; i < resultArray3.Length; i++)
                                                {
                                                    resultArray3[i] = 0;
                                                }

                                                for (int i = 0; i < resulst4.Result.Count; i++)
                                                {
                                                    // Segments are read as fixed three-character slices
                                                    // of the sub account code: segment n starts at 3n -
                                                    // 3. For example, SegmentID "2" compares characters
                                                    // 3 to 5 with the segment value. Every sub account
                                                    // whose slice matches adds into the same row.
                                                    if ((resulst4.Result != null && resulst4.Result.Count > 0 && resulst4.Result[0] != null) && resulst4.Result[i].SubAccount.Value.Substring((int.Parse(seg.SegmentID) * 3 - 3), 3) == seg.SegmentValue)
                                                    {
                                                        // Each matching sub account gets its own period
                                                        // enquiry for the year, and all of its periods go
                                                        // into resultArray3.
                                                        MyobAccountByPeriodInquiry data = _myobService.getAccountAccountEnquiry(account.Account.Value, filter, Branch, resulst4.Result[i].SubAccount.Value);

                                                        for (int j = 0; j < data.Result.Count; j++)
                                                        {
                                                            // The first two characters of the period give the
                                                            // month, so a period beginning "03" goes into slot
                                                            // 2.
                                                            int periodIndex = getFinancialPeriodIndex(data.Result[j].Period.Value);

                                                            if (periodIndex < 12 && j < data.Result.Count)
                                                            {
                                                                if (nodeType == NodeType.Sales || nodeType == NodeType.Other_Income)
                                                                {
                                                                    // Here amounts are summed, unlike the whole-account
                                                                    // branches, which assign, so that several sub
                                                                    // accounts sharing one segment value add up.
                                                                    resultArray3[periodIndex] += (data.Result[j].CreditTotal?.Value ?? 0) - (data.Result[j].DebitTotal?.Value ?? 0);
                                                                }
                                                                else if (nodeType == NodeType.Cost || nodeType == NodeType.Overheads)
                                                                {
                                                                    resultArray3[periodIndex] += (data.Result[j].DebitTotal?.Value ?? 0) - (data.Result[j].CreditTotal?.Value ?? 0);
                                                                }
                                                                else
                                                                {
                                                                    // Balance-type sections take the opening balance
                                                                    // when present, otherwise the ending balance with
                                                                    // its sign flipped. For example, a missing
                                                                    // BegBalance and an EndingBalance of 40 store -40.
                                                                    resultArray3[periodIndex] += data.Result[j].BegBalance == null ? -(data.Result[j].EndingBalance?.Value ?? 0) : data.Result[j].BegBalance.Value;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                // A segment row is added only when at least one of
                                                // its months is non-zero, whereas whole-account and
                                                // sub account rows are added even when every month
                                                // is zero.
                                                if (CheckIfAccountHaveValues(resultArray3))
                                                {
                                                    // The segment description is added to the account
                                                    // name, and TrackingOption1 holds the segment value
                                                    // so that rows of one account can be told apart.
                                                    // IsPnl and IsLiability are always false here.
                                                    _gls.Rows.Add(new object[] { account.Id, account.Account.Value, account.Description.Value + " - " + seg.Description, (int)nodeType, false, false,
                                //Add Subaccounts (Add Segment Values)
                                "", seg.SegmentValue, "", (decimal)resultArray3[0], (decimal)resultArray3[1], (decimal)resultArray3[2],
                                                    (decimal)resultArray3[3], (decimal)resultArray3[4], (decimal)resultArray3[5], (decimal)resultArray3[6],
                                                    (decimal)resultArray3[7], (decimal)resultArray3[8], (decimal)resultArray3[9], (decimal)resultArray3[10], (decimal)resultArray3[11] });
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A non-split account in segment mode gets one row from the
                                // whole-account enquiry, signed the same way as in the plain
                                // branch below.
                                double[] resultArray1 = new double[12];
                                if (result.Result != null && result.Result.Count > 0 && result.Result[0] != null)
                                {

                                    for (int i = 0; i < result.Result.Count; i++)
                                    {
                                        int periodIndex = getFinancialPeriodIndex(result.Result[i].Period.Value);

                                        if (periodIndex < 12 && i < result.Result.Count)
                                        {
                                            if (nodeType == NodeType.Sales || nodeType == NodeType.Other_Income)
                                            {
                                                // Sales and other income are stored as credit minus
                                                // debit, so credits of 500 and debits of 120 give
                                                // 380. Cost and overhead accounts use debit minus
                                                // credit, and a missing side counts as zero.
                                                resultArray1[periodIndex] = (result.Result[i].CreditTotal?.Value ?? 0) - (result.Result[i].DebitTotal?.Value ?? 0);
                                            }
                                            else if (nodeType == NodeType.Cost || nodeType == NodeType.Overheads)
                                            {
                                                resultArray1[periodIndex] = (result.Result[i].DebitTotal?.Value ?? 0) - (result.Result[i].CreditTotal?.Value ?? 0);
                                            }
                                            else
                                            {
                                                resultArray1[periodIndex] = result.Result[i].BegBalance == null ? -(result.Result[i].EndingBalance?.Value ?? 0) : result.Result[i].BegBalance.Value;
                                            }
                                        }
                                    }
                                }

                                _gls.Rows.Add(new object[] { account.Id, account.Account.Value, account.Description.Value,
                            //Add Subaccounts
                            (int)nodeType, false, false,"", "", "", (decimal)resultArray1[0], (decimal)resultArray1[1], (decimal)resultArray1[2],
                                (decimal)resultArray1[3], (decimal)resultArray1[4], (decimal)resultArray1[5], (decimal)resultArray1[6],
                                (decimal)resultArray1[7], (decimal)resultArray1[8], (decimal)resultArray1[9], (decimal)resultArray1[10], (decimal)resultArray1[11] });
                            }
                            // Moves straight to the next account, so in segment mode the sub
                            // account logic below never runs, whatever UseSubAccounts is set to.
                            continue;

                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }

                    // Without sub accounts each account gives exactly one row, and an account with
                    // no period data gets a row of zeros.
                    if (!UseSubAccounts)
                    {
                        double[] resultArray = new double[12];
                        // The result list is checked for null, emptiness and a null first entry
                        // before the periods are read, so an account with no returned data keeps
                        // the zeroed array.
                        if (result.Result != null && result.Result.Count > 0 && result.Result[0] != null)
                        {
                            for (int i = 0; i < result.Result.Count; i++)
                            {
                                int periodIndex = getFinancialPeriodIndex(result.Result[i].Period.Value);

                                // Months are assigned rather than summed here, so if two entries
                                // share a month the later one wins.
                                if (periodIndex < 12 && i < result.Result.Count)
                                {
                                    if (nodeType == NodeType.Sales || nodeType == NodeType.Other_Income)
                                    {
                                        resultArray[periodIndex] = (result.Result[i].CreditTotal?.Value ?? 0) - (result.Result[i].DebitTotal?.Value ?? 0);
                                    }
                                    else if (nodeType == NodeType.Cost || nodeType == NodeType.Overheads)
                                    {
                                        resultArray[periodIndex] = (result.Result[i].DebitTotal?.Value ?? 0) - (result.Result[i].CreditTotal?.Value ?? 0);
                                    }
                                    else
                                    {
                                        resultArray[periodIndex] = result.Result[i].BegBalance == null ? -(result.Result[i].EndingBalance?.Value ?? 0) : result.Result[i].BegBalance.Value;
                                    }
                                }
                            }
                         }

                        _gls.Rows.Add(new object[] { account.Id, account.Account.Value, account.Description.Value,
                            //Add Subaccounts
                            (int)nodeType, false, false,"", "", "", (decimal)resultArray[0], (decimal)resultArray[1], (decimal)resultArray[2],
                                (decimal)resultArray[3], (decimal)resultArray[4], (decimal)resultArray[5], (decimal)resultArray[6],
                                (decimal)resultArray[7], (decimal)resultArray[8], (decimal)resultArray[9], (decimal)resultArray[10], (decimal)resultArray[11] });
                    }
                    else
                    {
                        try
                        {
                            double[] resultArray2 = new double[12];
                            if (result.Result != null && result.Result.Count > 0 && result.Result[0] != null)
                            {
                                // Lists the account's sub accounts for its last returned period.
                                // When the whole-account enquiry returns nothing, no sub account
                                // rows are made for that account at all.
                                MyobAccountBySubAccountInquiry result2 = _myobService.getAccountBySubAccountInquiry(account.Account.Value, result.Result[result.Result.Count-1].Period.Value, Branch);
                                for (int i = 0; i < result2.Result.Count; i++)
                                {
                                  
                                    // The array is cleared for each sub account so that a row
                                    // never shows months left over from the one before.
                                    for (int j = 0; j < resultArray2.Length; j++ ) {
                                        resultArray2 [j] = 0;
                                    }
                                    // Only sub accounts whose code is stored as selected for this
                                    // forecast node are queried; the rest are skipped without a
                                    // service call.
                                    if (result2.Result != null && result2.Result.Count > 0 && result2.Result[0] != null && isSubAccountSelected(obsSubAccount, result2.Result[i].SubAccount.Value))
                                    {
                                        // One more enquiry per selected sub account, which limits
                                        // the period values to that sub account for the year.
                                        MyobAccountByPeriodInquiry result3 = _myobService.getAccountAccountEnquiry(account.Account.Value, filter, Branch, result2.Result[i].SubAccount.Value);

                                        for (int j = 0; j < result3.Result.Count; j++)
                                        {
                                            int periodIndex = getFinancialPeriodIndex(result3.Result[j].Period.Value);

                                            if (periodIndex < 12 && j < result3.Result.Count)
                                            {
                                                if (nodeType == NodeType.Sales || nodeType == NodeType.Other_Income)
                                                {
                                                    resultArray2[periodIndex] = (result3.Result[j].CreditTotal?.Value ?? 0) - (result3.Result[j].DebitTotal?.Value ?? 0);
                                                }
                                                else if (nodeType == NodeType.Cost || nodeType == NodeType.Overheads)
                                                {
                                                    resultArray2[periodIndex] = (result3.Result[j].DebitTotal?.Value ?? 0) - (result3.Result[j].CreditTotal?.Value ?? 0); 
                                                }
                                                else
                                                {
                                                    resultArray2[periodIndex] = result3.Result[j].BegBalance == null ? -(result3.Result[j].EndingBalance?.Value ?? 0) : result3.Result[j].BegBalance.Value;
                                                }
                                            }
                                        }

                                        // The row name gets " - " and the sub account code added,
                                        // and TrackingOption1 stores that code. Each selected sub
                                        // account therefore becomes its own row under the same
                                        // account id and code.
                                        _gls.Rows.Add(new object[] { account.Id, account.Account.Value, account.Description.Value + " - " + result2.Result[i].SubAccount.Value,
                                //Add Subaccounts
                                    (int)nodeType, false, false,"", result2.Result[i].SubAccount.Value, "", (decimal)resultArray2[0], (decimal)resultArray2[1], (decimal)resultArray2[2],
                                (decimal)resultArray2[3], (decimal)resultArray2[4], (decimal)resultArray2[5], (decimal)resultArray2[6],
                                (decimal)resultArray2[7], (decimal)resultArray2[8], (decimal)resultArray2[9], (decimal)resultArray2[10], (decimal)resultArray2[11] });
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {                           
                            throw ex;
                        }
                    }
                }


            }
            return _gls.DefaultView;
        }

        /// <summary>
        /// Returns true as soon as any month is non-zero; an array of all zeros, or an empty one,
        /// gives false.
        /// </summary>
        private bool CheckIfAccountHaveValues(double[] resultArray3)
        {
            bool status = false;
            foreach(double val in resultArray3)
            {
                if(val != 0)
                {
                    status = true;
                    break;
                }
            }
            return status;
        }
        #region Segment Sub Accounts
        /// <summary>
        /// Deletes every IntegrationSegments record held for the forecast node, and does so only
        /// when at least one exists.
        /// </summary>
        private void RemoveSegmentsIfExists(string segmentID, int? forecastNodeId)
        {
            string tableName = "IntegrationSegments";
            if (DalriliaDb.Exists(tableName, "ForecastNodeId", forecastNodeId))
            {
                DalriliaDb.RemoveRecord(tableName, "ForecastNodeId", forecastNodeId);
            }
        }
        /// <summary>
        /// On the first call for a given node and segment id, any other segment's stored values for
        /// that node are removed. The service's values for this segment are then saved and
        /// returned. Later calls return the stored rows, so Active flags changed in the database
        /// are kept. In the insert, the first column and its matching property value are both left
        /// out, so names and values stay aligned.
        /// </summary>
        public ObservableCollection<SegmentValues> GetSegmentValues(string segmentID, int? forecastNodeId)
        {
            string tableName = "IntegrationSegments";
            bool segmentValueExists = DalriliaDb.SpecificExists(tableName, "ForecastNodeId", forecastNodeId, "SegmentID", int.Parse(segmentID));


            ObservableCollection<SegmentValues> obsSegmentValue = new ObservableCollection<SegmentValues>();
            if (!segmentValueExists)
            {
                RemoveSegmentsIfExists(segmentID, forecastNodeId);
                ObservableCollection<MyobSegmentValues> obsSegmentValues = new ObservableCollection<MyobSegmentValues>();
                // All segment values are fetched and then narrowed to the requested segment on the
                // client side.
                foreach (MyobSegmentValues segValues in _myobService.getSegmentValues().Where(x => x.SegmentID.Value == segmentID).ToList())
                {

                    SegmentValues objSegmentValue = new SegmentValues();
                    objSegmentValue.ForecastNodeId = forecastNodeId;
                    objSegmentValue.SegmentValueId = segValues.Id.ToString();
                    objSegmentValue.SegmentID = segValues.SegmentID.Value;
                    objSegmentValue.Active = segValues.Active.Value;
                    objSegmentValue.SegmentValue = segValues.SegmentValue.Value;
                    objSegmentValue.Description = segValues.Description.Value;

                    DalriliaDb.Insert(tableName, DalriliaDb.GetColumns(typeof(SegmentValues)).Skip(1), DalriliaDb.GetPropertyValues(objSegmentValue).Skip(1).ToArray());

                    obsSegmentValue.Add(objSegmentValue);
                }
            }
            else
            {
                // The stored rows are read back with their Id, which the insert path above doesn't
                // set on the returned objects.
                foreach (DataRow sub in DalriliaDb.LoadSegments(forecastNodeId, int.Parse(segmentID)).Rows)
                {
                    SegmentValues objSegmentValue = new SegmentValues();
                    objSegmentValue.Id = (int)sub["Id"];
                    objSegmentValue.ForecastNodeId = forecastNodeId;
                    objSegmentValue.SegmentValueId = (string)sub["SegmentValueId"];
                    objSegmentValue.SegmentID = (string)sub["SegmentID"];
                    objSegmentValue.Description = (string)sub["Description"];
                    objSegmentValue.SegmentValue = (string)sub["SegmentValue"];
                    objSegmentValue.Active = (bool)sub["Active"];
                    obsSegmentValue.Add(objSegmentValue);
                }
            }
            return obsSegmentValue;
        }

        /// <summary>
        /// Reads the stored segment values for the node that GetGLAccounts iterates, passing 0 as
        /// the segment id to LoadSegments. Nothing is fetched from the service here, so values must
        /// have been saved earlier through GetSegmentValues.
        /// </summary>
        private ObservableCollection<SegmentValues> GetSelectedSegmentValues(int? forecastNodeId)
        {
         
            ObservableCollection<SegmentValues> obsSegmentValue = new ObservableCollection<SegmentValues>();
            {
                foreach (DataRow sub in DalriliaDb.LoadSegments(forecastNodeId, 0).Rows)
                {
                    SegmentValues objSegmentValue = new SegmentValues();
                    objSegmentValue.Id = (int)sub["Id"];
                    objSegmentValue.ForecastNodeId = forecastNodeId;
                    objSegmentValue.SegmentValueId = (string)sub["SegmentValueId"];
                    objSegmentValue.SegmentID = (string)sub["SegmentID"];
                    objSegmentValue.Description = (string)sub["Description"];
                    objSegmentValue.SegmentValue = (string)sub["SegmentValue"];
                    objSegmentValue.Active = (bool)sub["Active"];
                    obsSegmentValue.Add(objSegmentValue);
                }
            }
            return obsSegmentValue;
        }




        /// <summary>
        /// Lists only the sub account key's segments, and drops any without a description. A
        /// segment is marked selected when the service flags it or when its id matches the one
        /// stored for the node. With nothing stored, selectedSegment stays 0, and only an id of "0"
        /// would match it.
        /// </summary>
        public ObservableCollection<Segment> GetSegments(int? forecastNodeId)
        {
            ObservableCollection<MyobSegments> obsMyobSegment = new ObservableCollection<MyobSegments>();
            ObservableCollection<MyobSegments> obsTempSegment = _myobService.getSegments();
            ObservableCollection<Segment> obsSegment = new ObservableCollection<Segment>();
            int selectedSegment = 0;
            if (DalriliaDb.Exists("IntegrationSegments", "ForecastNodeId", forecastNodeId))
            {
                selectedSegment = DalriliaDb.GetSelectedSegment(forecastNodeId);
            }
            foreach (MyobSegments mySeg in obsTempSegment.Where(x => x.SegmentedKeyID.Value == "SUBACCOUNT").ToList())
            {
                if (mySeg.Description.Value != null && mySeg.SegmentedKeyID.Value != null)
                {
                    Segment seg = new Segment();
                    seg.ForecastNodeId = forecastNodeId;
                    seg.Id = mySeg.Id.ToString();
                    seg.SegmentID = mySeg.SegmentID.Value;
                    seg.Description = mySeg.Description.Value;
                    seg.IsSelected = mySeg.Selected;
                    seg.SegmentKeyId = mySeg.SegmentedKeyID.Value;
                    if (seg.SegmentID == selectedSegment.ToString())
                    {
                        seg.IsSelected = true;
                    }
                    obsSegment.Add(seg);
                }
            }
            return obsSegment;
        }

        /// <summary>
        /// Like GetBrachList but returns objects: a leading "All" entry marked active, added only
        /// when the service returned at least one branch, followed by each branch with its own id,
        /// name and active flag.
        /// </summary>
        public ObservableCollection<Branches> GetBranchesList()
        {
            List<MYOBAdvancedBranch> myobBranchs = new List<MYOBAdvancedBranch>();
            myobBranchs = _myobService.getBranches();
            ObservableCollection<Branches> obsBranches = new ObservableCollection<Branches>();
            //Adding Dummy Branch Code for All Options
            if (myobBranchs.Count > 0)
            {
                Branches objBranch = new Branches();
                objBranch.BranchCode = "All";
                objBranch.BranchName = ALL_BRANCHES;
                objBranch.IsActive = true;
                obsBranches.Add(objBranch);

            }
            foreach (MYOBAdvancedBranch myobBranch in myobBranchs)
            {
                Branches objBranch = new Branches();
                objBranch.BranchCode = myobBranch.BranchID.Value;
                objBranch.BranchName = myobBranch.BranchName.Value;
                objBranch.IsActive = myobBranch.Active.Value;
                obsBranches.Add(objBranch);
            }
            return obsBranches;
        }
        #endregion

        /// <summary>
        /// On the first call for a node, the active sub accounts that have a description are
        /// fetched, saved with the service's Selected flag, and returned. From then on the stored
        /// rows are returned, so selections saved to IntegrationSubAccounts decide which sub
        /// accounts GetGLAccounts queries. Inactive sub accounts are never stored, so they can
        /// never be selected.
        /// </summary>
        public ObservableCollection<SubAccount> GetSubAccountList(int? forecastNodeId)
        {

            ObservableCollection<SubAccount> obsSubAccounts = new ObservableCollection<SubAccount>();
            string tableName = "IntegrationSubAccounts";
            //Subaccount not there
            if (!DalriliaDb.Exists(tableName, "ForecastNodeId", forecastNodeId))
            {
                ObservableCollection<MyobSubAccount> obsMyobSubAccounts = new ObservableCollection<MyobSubAccount>();
                obsMyobSubAccounts = _myobService.getSubAccounts();
                foreach (MyobSubAccount subAccount in obsMyobSubAccounts)
                {
                    if (subAccount.Description.Value != null && subAccount.Active.Value == true)
                    {
                        SubAccount objSubAccount = new SubAccount();
                        objSubAccount.ForecastNodeId = forecastNodeId;
                        objSubAccount.SubAccountId = subAccount.Id.ToString();
                        objSubAccount.Code = subAccount.SubAccount.Value;
                        objSubAccount.Description = subAccount.Description.Value;
                        objSubAccount.IsSelected = subAccount.Selected;
                        objSubAccount.Active = subAccount.Active.Value;

                        DalriliaDb.Insert(tableName, DalriliaDb.GetColumns(typeof(SubAccount)).Skip(1), DalriliaDb.GetPropertyValues(objSubAccount).Skip(1).ToArray());

                        obsSubAccounts.Add(objSubAccount);
                    }
                }
            }
            else
            {
                foreach (DataRow sub in DalriliaDb.LoadSubAccounts(forecastNodeId).Rows)
                {
                        SubAccount objSubAccount = new SubAccount();
                        objSubAccount.Id = (int)sub["Id"];
                        objSubAccount.ForecastNodeId = forecastNodeId;
                        objSubAccount.SubAccountId = (string)sub["SubAccountId"];
                        objSubAccount.Code = (string)sub["Code"];
                        objSubAccount.Description = (string)sub["Description"];
                        objSubAccount.IsSelected = (bool)sub["IsSelected"];
                        objSubAccount.Active = (bool)sub["Active"];
                        obsSubAccounts.Add(objSubAccount);
                    
                }
            }
            return obsSubAccounts;
        }

        /// <summary>
        /// Linear search: true only when a stored entry has the same code and is selected. An
        /// unknown code gives false.
        /// </summary>
        private bool isSubAccountSelected(ObservableCollection<SubAccount> selectedSubAccounts, string subAccount)
        {
            foreach (SubAccount subact in selectedSubAccounts)
            {
                if (subact.Code == subAccount && subact.IsSelected == true)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Turns a period string that starts with a two-digit month into a zero-based slot; a
        /// period beginning "12" gives 11.
        /// </summary>
        private int getFinancialPeriodIndex(string myobPeriod)
        {
            int index = Convert.ToInt32(myobPeriod.Substring(0, 2)) - 1;
            return index;
        }
        /// <summary>
        /// Returns the position in Result of the entry whose month equals periodIndex + 1, or -1
        /// when none matches. For example, periodIndex 2 finds the first entry whose period starts
        /// with "03".
        /// </summary>
        private int getFinancialPeriodIndex(MyobAccountByPeriodInquiry myobInq, int periodIndex)
        {
            for (int i = 0; i < myobInq.Result.Count; i++)
            {
                if ((Convert.ToInt32(myobInq.Result[i].Period.Value.Substring(0, 2))) == periodIndex + 1)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Maps the section label to a NodeType by exact, case-sensitive text match. A null value,
        /// a null label, or any label not matched below gives General, and so do the five labels
        /// that are listed explicitly.
        /// </summary>
        private NodeType GetF5SectionType(MyobValue AccountType)
        {

            if (AccountType == null)
                return NodeType.General;

            if (AccountType.Value == null)
                return NodeType.General;

            //Sales
            //Costs
            //Overheads
            //OtherIncome
            //Cash
            //FixedAssets
            //Loan
            //OtherAssets/liablilities
            //CapitalAccounts
            //MemoRecords
            //Depreciation
            //Assumptions
            //Journal
            //ForecastRecord

            switch (AccountType.Value)
            {
                case ("Sales"):
                    return NodeType.Sales;

                case ("Costs"):
                    return NodeType.Cost;

                case ("Overheads"):
                    return NodeType.Overheads;

                case ("Other Income"):
                    return NodeType.Other_Income;
                
                case ("Bank Accounts"):
                    return NodeType.Bank_Accounts;

                case ("Fixed Assets"):
                    return NodeType.Fixed_Assets;

                case ("Loans"):
                    return NodeType.Loans;
                
                case ("Other Assets or Liabilities"):
                    return NodeType.Other_Liabilities;
                
                case ("Capital Accounts"):
                    return NodeType.Capital_Accounts; 

                case ("Memo Records"):
                    return NodeType.General;
                
                case ("Depreciation"):
                    return NodeType.General;
                
                case ("Assumptions"):
                    return NodeType.General;
                
                case ("Journal"):
                    return NodeType.General;

                case ("Forecast Records"):
                    return NodeType.General;

                default:
                    return NodeType.General;
            }
        }

        /// <summary>
        /// Sums one period's figure across several account codes, with a new service enquiry per
        /// code on every call. bal with isOpening gives opening balances, bal alone gives closing
        /// balances, and without bal it gives the movement, ending minus beginning. Empty or null
        /// GLCodes return 0.
        /// </summary>
        decimal IIntegrationDatabase.GetGLPeriodValue(string period, string GLCodes, string filter, bool bal, bool isOpening, string subAccount,  NodeType recordType)
        {
            decimal value1 = default(decimal);
            string[] unusedFilter = new string[1];


            if (string.IsNullOrEmpty(GLCodes))
            {
                return value1;
            }
            // Codes are separated by ';'. Empty pieces, such as those from a trailing separator,
            // are skipped in the loop.
            string[] glCodesArr = GLCodes.Split(";".ToCharArray());

            // A period past 11 is wrapped into 0 to 11, and the filter is moved forward by the
            // number of whole years. For example, period 14 becomes 2 and a filter of 5 becomes 6.
            // When the filter is null or empty, only the period is wrapped.
            if (period != "-1" && Convert.ToInt32(period) > 11)
            {
                int num2 = Convert.ToInt32(period);
                int num3 = num2 - 12 * (num2 / 12);
                period = num3.ToString();

                if (filter != null && filter != "")
                {
                    num3 = Convert.ToInt32(filter) + num2 / 12;
                    filter = num3.ToString();
                }
            }

            int num;
            // "-1" is read as the first month.
            num = (period == "-1") ? 0 : Convert.ToInt32(period);

            foreach (string glCode in glCodesArr)
            {
                if (!string.IsNullOrEmpty(glCode))
                {
                    MyobAccountByPeriodInquiry result = _myobService.getAccountAccountEnquiry(glCode, filter, Branch, subAccount);

                    if (result.Result != null)
                    {
                        // Finds the entry for month num + 1 in the returned list instead of
                        // assuming that position matches month order.
                        int periodIndex = getFinancialPeriodIndex(result, num);

                        // A code adds to the total only when its month was found; otherwise it
                        // contributes nothing.
                        if (result.Result.Count >= periodIndex && result.Result != null && result.Result.Count > 0 && periodIndex != -1)
                        {

                            if (bal)
                            {
                                if (isOpening)
                                {
                                    // Opening and closing balances count a missing side as zero,
                                    // like the movement branch.
                                    value1 += (decimal)(result.Result[periodIndex].BegBalance?.Value ?? 0);
                                }
                                else
                                {
                                    value1 += (decimal)(result.Result[periodIndex].EndingBalance?.Value ?? 0);
                                }
                            }
                            else
                            {
                                // For movement, a missing balance counts as zero. A beginning of
                                // 100 and an ending of 150 add 50.
                                decimal value2 = (result.Result[periodIndex].BegBalance == null) ? decimal.Zero : (decimal)result.Result[periodIndex].BegBalance.Value;
                                decimal value3 = (result.Result[periodIndex].EndingBalance == null) ? decimal.Zero : (decimal)result.Result[periodIndex].EndingBalance.Value;
                                value1 += value3 - value2;
                            }
                        }
                    }
                }
            }
            return value1;
        }

        IEnumerable<string> IIntegrationDatabase.GetIntegrationPeriods()
        {
            // Returns a single empty string as the only period.
            return new string[] { "" };
        }

        /// <summary>
        /// Returns the cached list of eleven sections, rebuilding it only when refresh is true or
        /// the list is empty. The first entry, "DO NOT IMPORT", is General, and the labels here are
        /// display names that differ from the ones GetF5SectionType matches, such as "Direct
        /// Costs".
        /// </summary>
        public IEnumerable<Range<int>> GetSections(bool refresh)
        {
            if (refresh || sections.Count == 0)
            {
                sections.Clear();
                sections.Add(new Range<int>(0, 0, "DO NOT IMPORT", "", NodeType.General));
                sections.Add(new Range<int>(0, 0, "Sales", "", NodeType.Sales));
                sections.Add(new Range<int>(0, 0, "Direct Costs", "", NodeType.Cost));
                sections.Add(new Range<int>(0, 0, "Overheads", "", NodeType.Overheads));
                sections.Add(new Range<int>(0, 0, "Other Income", "", NodeType.Other_Income));
                sections.Add(new Range<int>(0, 0, "Bank Accounts", "", NodeType.Bank_Accounts));
                sections.Add(new Range<int>(0, 0, "Fixed Assets", "", NodeType.Fixed_Assets));
                sections.Add(new Range<int>(0, 0, "Loans", "", NodeType.Loans));
                sections.Add(new Range<int>(0, 0, "Other Assets/Liabilities", "", NodeType.Other_Liabilities));
                sections.Add(new Range<int>(0, 0, "Capital Accounts", "", NodeType.Capital_Accounts));
                sections.Add(new Range<int>(0, 0, "Forecast Records", "", NodeType.Forecast_Record));
            }
            return sections;
        }

        List<IntegrationSegment> IIntegrationDatabase.GetSegments()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Counts a successful full account read as a working connection; any exception returns
        /// false with the exception's full text as the reason.
        /// </summary>
        bool IIntegrationDatabase.TestConnection(out string reason)
        {
            try
            {
                _myobService.getAccounts();
                reason = "";
                return true;
            }
            catch (Exception ex)
            {
                reason = ex.ToString();
                return false;
            }
        }
        #region MS Graph
        public void GetAuthenticated(Forecast f)
        {
            throw new NotImplementedException();
        }
        public void GetTokens()
        {
            throw new NotImplementedException();
        }
        public void SetSelectedTenants(Tenant tenant)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region Xero
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Xero.NetStandard.OAuth2.Models.Tenant>> GetConnections()
        {
            throw new NotImplementedException();
        }

        public IXeroToken GetXeroTenants(int forecastNodeID)
        {
            throw new NotImplementedException();
        }

        public DataView GetGLChildAccounts(string filter, int? forecastNodeId, string filter2 = "")
        {
            throw new NotImplementedException();
        }

        public DataView GetGLBankAccounts(string startDate, string filter)
        {
            throw new NotImplementedException();
        }

        public DataView GetGLAccountsBalance(string AccountCode, string StartDate, int todatlNumOfMonths)
        {
            throw new NotImplementedException();
        }

        public DataView GetGLAccountCodes(string parentAccount)
        {
            throw new NotImplementedException();
        }

        public DataView GetBranchView()
        {
            throw new NotImplementedException();
        }

        public List<IntegrationSegment> GetDepartments(int forecastNodeID)
        {
            throw new NotImplementedException();
        }

        public List<IntegrationSegment> GetCostCenters(int forecastNodeID)
        {
            throw new NotImplementedException();
        }

        public void SaveIntegrationSegements(int forecastNodeID, string segmentID, bool IsSelected)
        {
            throw new NotImplementedException();
        }

        public void DisconnectConnecitons()
        {
            throw new NotImplementedException();
        }
        #endregion

        #region Integration Settings
        /// <summary>
        /// Set by the constructor and updateSelection; GetGLAccounts does not read it.
        /// </summary>
        public bool IsTrialBalanceReversed { get; set; }
        /// <summary>
        /// These capability flags are all fixed at false, whatever the connection or selection.
        /// </summary>
        public bool CanMapPeriods
        {
            get
            {
                return false;
            }
        }

        public bool CanSelectBranch
        {
            get
            {
                return false;
            }
        }

        public bool CanSelectCompany
        {
            get
            {
                return false;
            }
        }

        public bool CanSelectSegmentSettings
        {
            get
            {
                return false;
            }
        }

        public bool CanSelectStartDate
        {
            get
            {
                return false;
            }
        }

        public bool CanSelectSubsectionAsFolder
        {
            get
            {
                return false;
            }
        }

        public bool CanSelectPeriodOnImport
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Chooses the sub account branch of GetGLAccounts. Changing it through updateSelection
        /// clears the cached rows.
        /// </summary>
        public bool UseSubAccounts { get; set; }

        /// <summary>
        /// Segment mode takes priority over UseSubAccounts in GetGLAccounts, and changing it
        /// through updateSelection also clears the cached rows.
        /// </summary>
        public bool UseSegmentSubAccounts { get; set; }

        /// <summary>
        /// Always reads the company given to the constructor; the setter ignores the value assigned
        /// to it.
        /// </summary>
        public string CompanyName
        {
            get
            {
                return Company;
            }
            set
            {
            }
        }
        List<string> IIntegrationDatabase.Dimensions => throw new NotImplementedException();
        #endregion
    }
}
