/*
 * Reads general-ledger accounts, balances and period values from a SQL Server accounting database
 * at ConnectionString, and serves them through the integration-database interface. Department and
 * cost-centre lists are kept per forecast node in the IntegrationSegments table through
 * DalriliaDb. The first request for a node copies every NLDepartment or NLCostCentre row there as
 * inactive, and later requests load the saved rows with their Active flags. When UseSegments is
 * set, GetGLChildAccounts turns the selected entries into ID filters on the account query. The
 * balance methods take department and cost-centre values from a '$'-separated string. Each Get
 * call replaces the departments and segments fields, so the filter builders call those loaders
 * before reading the lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model 
{
    public class Sage200Databse : IntegrationDatabase, IIntegrationDatabase
    {
        /// <summary>
        /// Cache for GetSections: filled on the first call or on refresh, then the same list
        /// instance is returned until the next refresh.
        /// </summary>
        private List<Range<int>> sections = new List<Range<int>>();


        /// <summary>
        /// Holds the cost-centre list from the latest GetCostCenters call, for whichever node was
        /// asked last; GenerateCostCenterFilterString reads it right after reloading it.
        /// </summary>
        private List<IntegrationSegment> segments = new List<IntegrationSegment>();

        public string CompanyName { get; set; }
        public string DatabaseName { get; set; }
        public string ConnectionString { get; set; }

        /// <summary>
        /// Always reads false; assigning has no effect because the setter only overwrites its own
        /// value parameter, and no field stores it.
        /// </summary>
        public bool CanSelectBranch
        {
            get =>  false;
            set => value = false;
        }

        public bool CanSelectCompany
        {
            get => false;
            set => value = false;
        }

        /// <summary>
        /// Has no setter and is not assigned in the constructor, so it keeps the default false.
        /// </summary>
        public bool CanSelectStartDate { get; }
        public bool CanSelectSegmentSettings
        {
            get => false;
        }
        public bool CanSelectSubsectionAsFolder
        {
            get => false;
        }

        public bool CanSelectPeriodOnImport
        {
            get => false ;
        }
        public bool CanMapPeriods
        {
            get => false;
        }

        /// <summary>
        /// SegmentId values written to IntegrationSegments, so department rows (1) and cost-centre
        /// rows (2) for the same forecast node can be told apart.
        /// </summary>
        private const int DepartmentSegments = 1;
        private const int CostCenterSegments = 2;
        /// <summary>
        /// Holds the department list from the latest GetDepartments call;
        /// GenerateDepartmentFilterString reloads it for its node before reading it.
        /// </summary>
        private List<IntegrationSegment> departments = new List<IntegrationSegment>();

        public bool IsHanaDatabase { get; set; }

        public bool includeTrackingCategories
        {
            get; set;
           
        }

        /// <summary>
        /// None of these get-only members is assigned in this class, so Dimensions reads null and
        /// the three flags read false.
        /// </summary>
        public List<string> Dimensions { get; }
        public Xero.NetStandard.OAuth2.Models.Tenant SelectedTenant { get; set; }
        public List<Xero.NetStandard.OAuth2.Models.Tenant> Tenants { get; set; }
        public bool IsAuthenitcated { get; }
        public bool IsTokenAvailable { get; }
        public bool IsTenantLoaded { get; }

        public void GetAuthenticated(Forecast f)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<string> GetBankAccounts()
        {
            throw new NotImplementedException();
        }

        public IEnumerable<string> GetBrachList()
        {
            throw new NotImplementedException();
        }

        public System.Collections.ObjectModel.ObservableCollection<Branches> GetBranchesList()
        {
            throw new NotImplementedException();
        }

        public DataView GetBranchView()
        {
            throw new NotImplementedException();
        }

        public IEnumerable<string> GetCompanyList()
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<List<Xero.NetStandard.OAuth2.Models.Tenant>> GetConnections()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reloads the departments for the node, then joins the DimentionCode (NLDepartmentID) of
        /// each selected entry with commas. The result is a WHERE-clause fragment such as " and
        /// NLDepartmentID in (3,7)". It is an empty string when nothing is selected, which is
        /// always the case on the first call for a node, because freshly fetched entries start
        /// unselected.
        /// </summary>
        public string GenerateDepartmentFilterString(int ForecastNodeID)
        {
            GetDepartments(ForecastNodeID);
            string selectedValues = "";
            foreach (var s in departments)
            {
                if (s.Selected)
                    selectedValues = selectedValues + s.DimentionCode + ",";
            }

            // Drops the trailing comma left by the loop, e.g. "3,7," becomes "3,7"; the guard
            // keeps Substring from running on an empty string.
            if (selectedValues != "")
                selectedValues = selectedValues.Substring(0, selectedValues.Length - 1);

            string DepartmentFilter = "";

            if (selectedValues != "")
                DepartmentFilter = " and NLDepartmentID in (" + selectedValues + ")";
            return DepartmentFilter;
        }

        /// <summary>
        /// Same as GenerateDepartmentFilterString but for cost centres: reloads the segments field
        /// for the node and returns " and NLCostCentreID in (...)" for the selected NLCostCentreID
        /// values, or an empty string if none are selected.
        /// </summary>
        public string GenerateCostCenterFilterString(int ForecastNodeID)
        {
            GetCostCenters(ForecastNodeID);
            string selectedValues = "";
            foreach (var s in segments)
            {
                if (s.Selected)
                    selectedValues = selectedValues + s.DimentionCode + ",";
            }

            if (selectedValues != "")
                selectedValues = selectedValues.Substring(0, selectedValues.Length - 1);

            string CostCenterFilter = "";

            if (selectedValues != "")
                CostCenterFilter = " and NLCostCentreID in (" + selectedValues + ")";
            return CostCenterFilter;
        }

        public string GetDimention(int index)
        {
            throw new NotImplementedException();
        }

        public DataView GetGLAccountCodes(string parentAccount)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// None of the parameters is used. The query joins report type, category type and category
        /// down to nominal accounts of type 0 but selects only report columns, so each category
        /// appears once for every matching account.
        /// </summary>
        public DataView GetGLAccounts(string filter, int? forecastNodeId, string filter2 = "")
        {
            try
            {
                string sqlCmd = "";

                sqlCmd = "Select NRT.*," +
                                        "NRCT.NLAccountReportCategoryTypeID," +
                                        "NRCT.NLAccountReportTypeID NRCTTypeID," +
                                        "NRCT.Name as ReportCategoryName," +

                                        "NRC.NLAccountReportCategoryID   NRCCategoryID," +
                                        "NRC.NLAccountReportTypeID  NRCRTID," +
                                        "NRC.Code  NRCCode," +
                                        "NRC.Description  NRCDescription," +
                                        "NRC.NLAccountReportCategoryTypeID  NRCRCTID " +


                                  " FROM [NLAccountReportType] NRT" +
                                  " inner join [NLAccountReportCategoryType] NRCT" +
                                    " on NRCT.NLAccountReportTypeID=NRT.NLAccountReportTypeID" +
                                    " inner join [NLAccountReportCategory] NRC " +
                                    " on NRC.NLAccountReportCategoryTypeID=NRCT.NLAccountReportCategoryTypeID" +
                                    " inner join NLNominalAccount NLA on NRC.NLAccountReportCategoryID=NLA.NLAccountReportCategoryID" +
                                  " where NLA.NLAccountTypeID = 0";

                // Fill opens and closes the connection itself; the using block disposes it before
                // the detached DefaultView is returned.
                using (SqlConnection sqlConn = new SqlConnection(ConnectionString))
                {
                    SqlDataAdapter sqlAdpt = new SqlDataAdapter(sqlCmd, sqlConn);
                    DataTable sqlData = new DataTable();
                    sqlAdpt.Fill(sqlData);
                    return sqlData.DefaultView;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Stores the segment mode and financial year that later queries read; updateSelection
        /// changes both after construction.
        /// </summary>
        public Sage200Databse(bool useSegments, string FinancialYear)
        {
            UseSegments = useSegments;
            this.FinancialYear = FinancialYear;
        }

        public bool UseSegments { get; set; }

        public string FinancialYear { get; set; }

        public bool includeTrackingCategories2
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Sets the same two values as the constructor, so a caller can switch segment mode on an
        /// existing instance before running further queries.
        /// </summary>
        public void updateSelection(bool useSegments, string FinancialYear)
        {
            UseSegments = useSegments;
            this.FinancialYear = FinancialYear;
        }

        /// <summary>
        /// StartDate is "year$department$costCentre", and only the year part is required. It must
        /// parse as an int or a FormatException escapes. The result is one row per accounting
        /// PeriodNumber, with actual, budget and after-close adjustment summed for account
        /// AccountCode across every financial year whose start date falls in the chosen year list.
        /// </summary>
        public DataView GetGLAccountsBalance(string AccountCode, string StartDate, int todatlNumOfMonths)
        {
            try
            {
                string[] segs = StartDate.Split('$');
                string Department = "";
                string CostCenter = "";
                string departmentValue = "";
                string costCenterValue = "";
                string year = int.Parse(segs[0]).ToString();

                // Spans of more than 12 months widen the year list by whole years counted from the
                // start year: 24 months from "2021" gives "2021,2022", 36 gives three years, and
                // 18 gives 18/12 = 1 year, "2021".
                if (todatlNumOfMonths > 12)
                {
                    year = "";
                    for (int i = 0; i < (todatlNumOfMonths / 12); i++)
                    {
                        if (i == 0)
                        {
                            year = (int.Parse(segs[0]) + i).ToString();
                        }
                        else
                        {
                            year = year + "," + (int.Parse(segs[0]) + i).ToString();
                        }
                    }
                }

                // Department and cost-centre filters apply only in segment mode. Each is added
                // only when its part of StartDate is present and not blank, e.g. "2021$5" adds the
                // department clause with value "5" and no cost-centre clause.
                if (UseSegments)
                {
                    // The whole second part is bound as one parameter, so IN compares the column
                    // with that single value, not with a list.
                    if (segs.Length > 1)  if (segs[1].Trim() != "") { Department = " and AccountDepartment in (@department)"; departmentValue = segs[1]; }
                    if (segs.Length > 2) if (segs[2].Trim() != "") { CostCenter = " and AccountCostCentre in (@costCentre)"; costCenterValue = segs[2]; }
                }
                string sqlCmd = "";


                // The year list comes from parsed integers and is written into the text; the
                // account number and segment values go in as parameters.
                sqlCmd = "Select Sum(NPV.ActualValue) ActualValue, Sum(NPV.BudgetValue) BudgetValue, SUM(NPV.AdjustmentAfterYearEndClose) AdjustmentAfterYearEndClose, SAP.PeriodNumber from NLAccountPeriodValue " +
                        " NPV inner join SYSAccountingPeriod SAP on NPV.SYSAccountingPeriodID = SAP.SYSAccountingPeriodID inner join SYSFinancialYear SFY on SAP.SYSFinancialYearID = SFY.SYSFinancialYearID inner join NLNominalAccount NLA" +
                        " on NPV.NLNominalAccountID=NLA.NLNominalAccountID where NLA.AccountNumber = @accountNumber and Year(CONVERT(DATETIME, SFY.FinancialYearStartDate,103)) in (" + year +
                        " )" + Department + CostCenter + " Group by SAP.PeriodNumber";

                using (SqlConnection sqlConn = new SqlConnection(ConnectionString))
                {
                    SqlDataAdapter sqlAdpt = new SqlDataAdapter(sqlCmd, sqlConn);
                    // Both segment parameters are bound on every call, whether or not the clause
                    // that refers to them was appended.
                    sqlAdpt.SelectCommand.Parameters.AddWithValue("@accountNumber", AccountCode ?? "");
                    sqlAdpt.SelectCommand.Parameters.AddWithValue("@department", departmentValue);
                    sqlAdpt.SelectCommand.Parameters.AddWithValue("@costCentre", costCenterValue);
                    DataTable sqlData = new DataTable();
                    sqlAdpt.Fill(sqlData);
                    return sqlData.DefaultView;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns null rather than an empty view, so callers must check for null before use.
        /// </summary>
        public DataView GetGLBankAccounts(string startDate, string filter)
        {
            return null;
        }

        /// <summary>
        /// filter is the report category ID; the result lists the type-0 nominal accounts in that
        /// category, with Postable shown as 'Y' or 'N'. In segment mode forecastNodeId must have a
        /// value, because the cast to int throws InvalidOperationException on null.
        /// </summary>
        public DataView GetGLChildAccounts(string filter, int? forecastNodeId, string filter2 = "")
        {
            try
            {
                string CostCenterFilter = null;
                string DepartmentFilter = null;
                if (UseSegments)
                {
                    // These calls also seed IntegrationSegments for the node on first use, as a
                    // side effect of loading the lists.
                    CostCenterFilter = GenerateCostCenterFilterString((int)forecastNodeId);
                    DepartmentFilter = GenerateDepartmentFilterString((int)forecastNodeId);
                }
                string sqlCmd = "";

                if (UseSegments)
                {
                    // One row per NLNominalAccount row, so each department or cost-centre variant
                    // of an account number is listed on its own, narrowed by the node's selected
                    // segments.
                    sqlCmd = "Select NLA.AccountNumber,NLA.AccountName, NLA.NLAccountReportCategoryID , NLNominalAccountID, NLA.AccountCostCentre, NLA.AccountDepartment, " +
                        "Case when NLA.AllowJournalsToBePosted=1 Then 'Y' else 'N' END as Postable, NLA.NLCostCentreID, NLA.NLDepartmentID FROM [NLAccountReportType] NRT" +
                        " inner join [NLAccountReportCategoryType] NRCT on NRCT.NLAccountReportTypeID=NRT.NLAccountReportTypeID inner join [NLAccountReportCategory] NRC  " +
                        "on NRC.NLAccountReportCategoryTypeID=NRCT.NLAccountReportCategoryTypeID inner join NLNominalAccount NLA on NRC.NLAccountReportCategoryID=NLA.NLAccountReportCategoryID" +
                        " where NLA.NLAccountTypeID = 0" +
                        " and NLA.NLAccountReportCategoryID=@categoryId" + CostCenterFilter + DepartmentFilter;

                }
                else
                {
                    // Without segments the batch keeps one row per distinct account number. It
                    // numbers the numbers in a table variable, loops over them copying a TOP 1 row
                    // for each, and then filters by category. The blank segment columns keep the
                    // same column names as the segment-mode query, so callers can read either
                    // result the same way.
                    sqlCmd = "Declare  @temp_accountNumber table(id int identity(1,1),AccountNumber nvarchar(255));" +
                        " Declare @temp_account table(id int identity(1, 1), AccountName nvarchar(max),AccountNumber nvarchar(255),  " +
                        "NLAccountReportCategoryID bigint, NLNominalAccountID bigint, AllowJournalsToBePosted bit);" +
                        " insert into @temp_accountNumber  Select Distinct AccountNumber from NLNominalAccount where NLAccountTypeID = 0;" +
                        "Declare @count int= 1, @totalcount int, @currentAccoutnUmber nvarchar(255); " +
                        " Select @totalcount = count(id) from @temp_accountNumber; " +
                        " While(@count <= @totalcount) BEGIN " +
                        " Select @currentAccoutnUmber = AccountNumber from @temp_accountNumber where id = @count;" +
                        " insert into @temp_account " +
                        " Select top 1 AccountName,AccountNumber,NLAccountReportCategoryID,NLNominalAccountID, AllowJournalsToBePosted from NLNominalAccount" +
                        " where AccountNumber = @currentAccoutnUmber;" +
                        " set @count = @count + 1;" +
                        " END " +
                        " Select NLA.AccountNumber,NLA.AccountName, NLA.NLAccountReportCategoryID ," +
                        " NLNominalAccountID, '' AccountCostCentre, '' AccountDepartment, " +
                        " Case when NLA.AllowJournalsToBePosted = 1 Then 'Y' else 'N' END as Postable," +
                        " '' NLCostCentreID, '' NLDepartmentID" +
                        " FROM @temp_account NLA" +
                        " where " +
                        " NLA.NLAccountReportCategoryID=@categoryId";
                }

                using (SqlConnection sqlConn = new SqlConnection(ConnectionString))
                {
                    SqlDataAdapter sqlAdpt = new SqlDataAdapter(sqlCmd, sqlConn);
                    // The category ID is bound as a parameter; a null filter is sent as an empty
                    // string.
                    sqlAdpt.SelectCommand.Parameters.AddWithValue("@categoryId", filter ?? "");
                    DataTable sqlData = new DataTable();
                    sqlAdpt.Fill(sqlData);
                    return sqlData.DefaultView;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// GLCodes is a ';'-separated list of account numbers. filter is '$'-separated, with the
        /// department in part 2 and the cost centre in part 3; these apply whatever UseSegments
        /// says. filter must be non-null, since it is split before GLCodes is checked. The result
        /// is the total over all codes. isOpening and subAccount are not read.
        /// </summary>
        public decimal GetGLPeriodValue(string period, string GLCodes, string filter, bool bal, bool isOpening, string subAccount, Dalrilia.Common.NodeType recordType)
        {
            try
            {
                decimal val = 0.0m;
                string[] segs = filter.Split('$');
                string Department = "";
                string CostCenter = "";
                string departmentValue = "";
                string costCenterValue = "";


                if (segs.Length > 1) if (segs[1].Trim() != "") { Department = " and AccountDepartment in (@department)"; departmentValue = segs[1]; }
                if (segs.Length > 2)  if (segs[2].Trim() != "") { CostCenter = " and AccountCostCentre in (@costCentre)"; costCenterValue = segs[2]; }

                // An empty or null code list yields 0 without touching the database.
                if (string.IsNullOrEmpty(GLCodes)) return val;

                // Duplicates are removed before querying, e.g. "4000;4010;4000;" gives "4000",
                // "4010" and "", and the blank entry is skipped below.
                string[] sCodes = GLCodes.Split(";".ToCharArray()).Distinct().ToArray();

                foreach (string code in sCodes)
                {
                    if (code != "")
                    {
                        string sqlCmd = "";


                        // With bal set, every accounting period starting on or before @period is
                        // summed, which gives a running balance up to that period. Without it,
                        // only the period that starts exactly on @period is read.
                        if (bal)
                        {

                            // Expense nodes sum posted transactions in base currency instead of
                            // period values.
                            if (recordType == NodeType.GLExpense)
                            {
                                // Constant 0 columns for BValue and the adjustment keep the same
                                // column names as the other query, so the shared summing loop
                                // reads both the same way.
                                sqlCmd = "Select Sum(NPV.GoodsValueInBaseCurrency) Value, 0 BValue, 0 AdjustmentAfterYearEndClose, SAP.PeriodNumber from NLPostedNominalTran " +
                                   " NPV inner join SYSAccountingPeriod SAP on NPV.SYSAccountingPeriodID = SAP.SYSAccountingPeriodID inner join SYSFinancialYear SFY on SAP.SYSFinancialYearID = SFY.SYSFinancialYearID inner join NLNominalAccount NLA" +
                                   " on NPV.NLNominalAccountID=NLA.NLNominalAccountID where NLA.AccountNumber = @accountNumber and SAP.StartDate<=CONVERT(DateTime,@period)" + Department + CostCenter + " Group by SAP.PeriodNumber";
                            }
                            else
                            {
                                sqlCmd = "Select Sum(NPV.ActualValue) Value, Sum(NPV.BudgetValue) BValue, SUM(NPV.AdjustmentAfterYearEndClose) AdjustmentAfterYearEndClose, SAP.PeriodNumber from NLAccountPeriodValue " +
                                    " NPV inner join SYSAccountingPeriod SAP on NPV.SYSAccountingPeriodID = SAP.SYSAccountingPeriodID inner join SYSFinancialYear SFY on SAP.SYSFinancialYearID = SFY.SYSFinancialYearID inner join NLNominalAccount NLA" +
                                    " on NPV.NLNominalAccountID=NLA.NLNominalAccountID where NLA.AccountNumber = @accountNumber and SAP.StartDate<=CONVERT(DateTime,@period)" + Department + CostCenter + " Group by SAP.PeriodNumber";
                            }



                            // A separate connection and query run for each distinct account code,
                            // and their results build up in val.
                            using (SqlConnection sqlConn = new SqlConnection(ConnectionString))
                            {
                                SqlDataAdapter sqlAdpt = new SqlDataAdapter(sqlCmd, sqlConn);
                                sqlAdpt.SelectCommand.Parameters.AddWithValue("@accountNumber", code);
                                sqlAdpt.SelectCommand.Parameters.AddWithValue("@period", period ?? "");
                                sqlAdpt.SelectCommand.Parameters.AddWithValue("@department", departmentValue);
                                sqlAdpt.SelectCommand.Parameters.AddWithValue("@costCentre", costCenterValue);
                                DataTable sqlData = new DataTable();
                                sqlAdpt.Fill(sqlData);
                                if (sqlData.Rows.Count > 0)
                                {
                                    foreach (DataRow row in sqlData.AsEnumerable())
                                    {
                                        // Each period row adds its value plus its after-close
                                        // adjustment; e.g. rows (100, 0) and (50, 10) add 160.
                                        val = val + decimal.Parse(row["Value"].ToString().Trim()) + decimal.Parse(row["AdjustmentAfterYearEndClose"].ToString().Trim());
                                    }
                                }
                            }
                        }
                        else
                        {
                            // This query neither selects nor adds AdjustmentAfterYearEndClose, and
                            // the equality test returns rows only when @period converts to a
                            // period's exact start date.
                            sqlCmd = "Select Sum(NPV.ActualValue) Value, Sum(NPV.BudgetValue) BValue, SAP.PeriodNumber from NLAccountPeriodValue " +
                                " NPV inner join SYSAccountingPeriod SAP on NPV.SYSAccountingPeriodID = SAP.SYSAccountingPeriodID inner join SYSFinancialYear SFY on SAP.SYSFinancialYearID = SFY.SYSFinancialYearID inner join NLNominalAccount NLA" +
                                " on NPV.NLNominalAccountID=NLA.NLNominalAccountID where NLA.AccountNumber = @accountNumber and SAP.StartDate=CONVERT(DateTime,@period)" + Department + CostCenter + " Group by SAP.PeriodNumber";

                            using (SqlConnection sqlConn = new SqlConnection(ConnectionString))
                            {
                                SqlDataAdapter sqlAdpt = new SqlDataAdapter(sqlCmd, sqlConn);
                                sqlAdpt.SelectCommand.Parameters.AddWithValue("@accountNumber", code);
                                sqlAdpt.SelectCommand.Parameters.AddWithValue("@period", period ?? "");
                                sqlAdpt.SelectCommand.Parameters.AddWithValue("@department", departmentValue);
                                sqlAdpt.SelectCommand.Parameters.AddWithValue("@costCentre", costCenterValue);
                                DataTable sqlData = new DataTable();
                                sqlAdpt.Fill(sqlData);
                                if (sqlData.Rows.Count > 0)
                                {
                                    foreach (DataRow row in sqlData.AsEnumerable())
                                    {
                                        val = val + decimal.Parse(row["Value"].ToString().Trim());
                                    }
                                }
                            }
                        }
                    }
                }

                return val;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns a single blank entry rather than an empty sequence, so callers listing periods
        /// get one item.
        /// </summary>
        public IEnumerable<string> GetIntegrationPeriods()
        {
            return new List<string>() { "" };
        }

        /// <summary>
        /// Builds a fixed list of ten sections, each with a zero range, a display name and its
        /// NodeType. Every section except Forecast Records gets an empty AccountTypes list;
        /// Forecast Records keeps whatever Range sets by default.
        /// </summary>
        public IEnumerable<Range<int>> GetSections(bool refresh)
        {
            if (refresh || sections.Count == 0)
            {
                sections.Clear();
                sections.Add(new Range<int>(0, 0, "Sales", "", NodeType.SageSales) { AccountTypes = new List<string>() });
                sections.Add(new Range<int>(0, 0, "Direct Costs", "", NodeType.SageDirectCost) { AccountTypes = new List<string>() });
                sections.Add(new Range<int>(0, 0, "Overheads", "", NodeType.SageOverheads) { AccountTypes = new List<string>() });
                sections.Add(new Range<int>(0, 0, "Other Income", "", NodeType.SageOtherIncome) { AccountTypes = new List<string>() });
                sections.Add(new Range<int>(0, 0, "Bank Accounts", "", NodeType.SageBankAccounts) { AccountTypes = new List<string>() });
                sections.Add(new Range<int>(0, 0, "Fixed Assets", "", NodeType.SageFixedAssets) { AccountTypes = new List<string>() });
                sections.Add(new Range<int>(0, 0, "Loans", "", NodeType.SageLoans) { AccountTypes = new List<string>() });
                sections.Add(new Range<int>(0, 0, "Other Assets/Liabilities", "", NodeType.SageOtherAssetLiabilities) { AccountTypes = new List<string>() });
                sections.Add(new Range<int>(0, 0, "Capital Accounts", "", NodeType.SageCapitalAccounts) { AccountTypes = new List<string>() });
                sections.Add(new Range<int>(0, 0, "Forecast Records", "", NodeType.SageForecastRecords));
            }

            return sections;
        }

        public List<IntegrationSegment> GetSegments()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// When IntegrationSegments has no department rows (SegmentId 1) for the node, all
        /// NLDepartment rows are read, saved as inactive and returned unselected. Otherwise the
        /// saved rows are loaded and Selected mirrors their Active flag. Either way the departments
        /// field is replaced by the result.
        /// </summary>
        public List<IntegrationSegment> GetDepartments(int forecastNodeID)
        {
            try
            {
                string TableName = "IntegrationSegments";
                if (!DalriliaDb.SpecificExists(TableName, "ForecastNodeId", forecastNodeID, "SegmentId", DepartmentSegments))
                {
                    // The list is rebuilt from Sage for this node and saved, so rows from another
                    // node do not carry over.
                    departments = new List<IntegrationSegment>();
                    if (departments.Count == 0)
                    {
                        using (SqlConnection sqlConn = new SqlConnection(ConnectionString))
                        {
                            SqlDataAdapter sqlAdpt = new SqlDataAdapter("Select NLDepartmentID, Code, [Name] from NLDepartment", sqlConn);
                            DataTable sqlData = new DataTable();
                            sqlAdpt.Fill(sqlData);
                            foreach (DataRow row in sqlData.Rows)
                            {
                                // DimentionCode holds the NLDepartmentID, which
                                // GenerateDepartmentFilterString puts into its IN list.
                                IntegrationSegment s = new IntegrationSegment()
                                {
                                    DimentionCode = row["NLDepartmentID"].ToString().Trim(),
                                    DimentionDescription = row["Name"].ToString().Trim(),
                                    SegmentCode = row["Code"].ToString().Trim(),
                                    Selected = false,
                                    SegmentDescription = row["Name"].ToString().Trim(),

                                };

                                SegmentValues Ivalue = new SegmentValues
                                {
                                    ForecastNodeId = forecastNodeID,
                                    SegmentID = DepartmentSegments.ToString(),
                                    SegmentValueId = row["NLDepartmentID"].ToString().Trim(),
                                    Active = false,
                                    SegmentValue = row["Code"].ToString().Trim(),
                                    Description = row["Name"].ToString().Trim()
                                };

                                // Skip(1) on both the column list and the value list keeps each
                                // name paired with its value; which member is left out depends on
                                // the order GetColumns and GetPropertyValues return.
                                DalriliaDb.Insert(TableName, DalriliaDb.GetColumns(typeof(SegmentValues), false).Skip(1), DalriliaDb.GetPropertyValues(Ivalue).Skip(1).ToArray());

                                departments.Add(s);
                            }
                        }
                    }
                }
                else
                {
                    departments = new List<IntegrationSegment>();
                    // Saved rows are read with direct casts, so SegmentValueId, SegmentValue and
                    // Description must be non-null strings and Active a non-null bit, or an
                    // InvalidCastException is thrown.
                    foreach (DataRow row in DalriliaDb.LoadSegments(forecastNodeID, DepartmentSegments).Rows)
                    {
                        var s = new IntegrationSegment()
                        {
                            DimentionCode = (string)row["SegmentValueId"],
                            DimentionDescription = (string)row["Description"],
                            Selected = (bool)row["Active"],
                            SegmentCode = (string)row["SegmentValue"],
                            SegmentDescription = (string)row["Description"],

                        };
                        departments.Add(s);
                    }
                }

                return departments;

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public System.Collections.ObjectModel.ObservableCollection<Segment> GetSegments(int? forecastNodeId)
        {
            throw new NotImplementedException();
        }

        public System.Collections.ObjectModel.ObservableCollection<SegmentValues> GetSegmentValues(string segmentID, int? forecastNodeId)
        {
            throw new NotImplementedException();
        }

        public System.Collections.ObjectModel.ObservableCollection<SubAccount> GetSubAccountList(int? forecastNodeId)
        {
            throw new NotImplementedException();
        }

        public void GetTokens()
        {
            throw new NotImplementedException();
        }

        public Xero.NetStandard.OAuth2.Token.IXeroToken GetXeroTenants(int forecastNodeID)
        {
            throw new NotImplementedException();
        }

        public void SetSelectedTenants(Xero.NetStandard.OAuth2.Models.Tenant tenant)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Any exception becomes false, with its full text in reason; otherwise reason is empty and
        /// the result comes from TestConnection(ConnectionString).
        /// </summary>
        public bool TestConnection(out string reason)
        {
            try
            {
                reason = "";
                return TestConnection(ConnectionString);
            }
            catch (Exception e)
            {
                reason = e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Mirrors GetDepartments for cost centres: SegmentId 2, source table NLCostCentre, and the
        /// segments field as the cache that GenerateCostCenterFilterString reads.
        /// </summary>
        public List<IntegrationSegment> GetCostCenters(int forecastNodeID)
        {
            try
            {
                string TableName = "IntegrationSegments";
                if (!DalriliaDb.SpecificExists(TableName, "ForecastNodeId", forecastNodeID, "SegmentId", CostCenterSegments))
                {
                    // The list is rebuilt from Sage for this node and saved, so rows from another
                    // node do not carry over.
                    segments = new List<IntegrationSegment>();
                    if (segments.Count == 0)
                    {
                        using (SqlConnection sqlConn = new SqlConnection(ConnectionString))
                        {
                            SqlDataAdapter sqlAdpt = new SqlDataAdapter("Select NLCostCentreID, Code, [Name] from NLCostCentre", sqlConn);
                            DataTable sqlData = new DataTable();
                            sqlAdpt.Fill(sqlData);
                            foreach (DataRow row in sqlData.Rows)
                            {
                                // DimentionCode holds the NLCostCentreID that
                                // GenerateCostCenterFilterString matches against
                                // NLA.NLCostCentreID.
                                IntegrationSegment s = new IntegrationSegment()
                                {
                                    DimentionCode = row["NLCostCentreID"].ToString().Trim(),
                                    DimentionDescription = row["Name"].ToString().Trim(),
                                    SegmentCode = row["Code"].ToString().Trim(),
                                    Selected = false,
                                    SegmentDescription = row["Name"].ToString().Trim(),

                                };

                                SegmentValues Ivalue = new SegmentValues
                                {
                                    ForecastNodeId = forecastNodeID,
                                    SegmentID = CostCenterSegments.ToString(),
                                    SegmentValueId = row["NLCostCentreID"].ToString().Trim(),
                                    Active = false,
                                    SegmentValue = row["Code"].ToString().Trim(),
                                    Description = row["Name"].ToString().Trim()
                                };

                                DalriliaDb.Insert(TableName, DalriliaDb.GetColumns(typeof(SegmentValues), false).Skip(1), DalriliaDb.GetPropertyValues(Ivalue).Skip(1).ToArray());

                                segments.Add(s);
                            }
                        }
                    }
                }
                else
                {
                    segments = new List<IntegrationSegment>();
                    // Selected comes from the saved Active column, so selections stored for this
                    // node carry into the next cost-centre filter.
                    foreach (DataRow row in DalriliaDb.LoadSegments(forecastNodeID, CostCenterSegments).Rows)
                    {
                        var s = new IntegrationSegment()
                        {
                            DimentionCode = (string)row["SegmentValueId"],
                            DimentionDescription = (string)row["Description"],
                            Selected = (bool)row["Active"],
                            SegmentCode = (string)row["SegmentValue"],
                            SegmentDescription = (string)row["Description"],

                        };

                        segments.Add(s);
                    }
                }

                return segments;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Hands the selection change to DalriliaDb. GetDepartments and GetCostCenters read
        /// selection from the saved Active column when they load an existing node.
        /// </summary>
        public void SaveIntegrationSegements(int forecastNodeID, string segmentID, bool IsSelected)
        {
            DalriliaDb.UpdateSegmentSelection(forecastNodeID, segmentID, IsSelected);
        }

        public void DisconnectConnecitons()
        {
            throw new NotImplementedException();
        }
    }
}
