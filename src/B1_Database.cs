using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Dalrilia.Common;
using Dalrilia.Model.Extensions;
using Xero.NetStandard.OAuth2.Models;
using Xero.NetStandard.OAuth2.Token;

namespace Dalrilia.Model
{
    /// <summary>
    /// Reads a SAP Business One company database on SQL Server (ConnectionString; DatabaseName,
    /// when set, switches to that database after connecting). Tables: OACT (chart of accounts),
    /// JDT1 (journal entry lines), OFPR (posting periods), ODIM and OOCR (dimensions and their
    /// distribution rules), OBPL (branches), OADM (company). Amounts are JDT1 Debit - Credit in
    /// the local currency, so a debit reads positive. A company on SAP HANA (IsHanaDatabase) is
    /// not served: it needs the HANA client, not SqlClient.
    /// </summary>
    public class B1_Database : IntegrationDatabase, IIntegrationDatabase
    {
        /// <summary>
        /// Head entry of GetBrachList; as a filter it means no branch condition (so does an empty
        /// filter). Compared without regard to case.
        /// </summary>
        private const string ALL_BRANCHES = "ALL BRANCHES";

        public string CompanyName { get; set; }
        public string DatabaseName { get; set; }
        public string ConnectionString { get; set; }

        public bool CanSelectBranch => true;
        public bool CanSelectCompany => false;
        public bool CanSelectStartDate => false;
        public bool CanSelectSegmentSettings => true;
        public bool CanSelectSubsectionAsFolder => false;
        public bool CanSelectPeriodOnImport => true;
        public bool CanMapPeriods => true;

        /// <summary>True when the company runs on SAP HANA; every database call then throws.</summary>
        public bool IsHanaDatabase { get; set; }

        public bool includeTrackingCategories { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool includeTrackingCategories2 { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public bool IsAuthenitcated => throw new NotImplementedException();
        public bool IsTokenAvailable => throw new NotImplementedException();
        public bool IsTenantLoaded => throw new NotImplementedException();
        public Tenant SelectedTenant { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public List<Tenant> Tenants { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        /// <summary>
        /// Caches filled on first use and kept until the object is discarded; GetSections
        /// rebuilds its list on request.
        /// </summary>
        private readonly List<Range<int>> sections = new List<Range<int>>();
        private List<string> _dimensions;
        private List<string> _dimensionDescriptions;
        private List<string> _periods;

        /// <summary>
        /// The forecast sections in the order offered, each with the OACT.GroupMask values
        /// (account drawers) that fall into it, as text. Cash accounts (OACT.Finanse = 'Y') go to
        /// Bank Accounts whatever their drawer. Drawer 8 (tax and extraordinary items) and
        /// unknown drawers read as General.
        /// </summary>
        private static readonly SectionDefinition[] SectionDefinitions =
        {
            new SectionDefinition("Sales", NodeType.Sales, "4"),
            new SectionDefinition("Direct Costs", NodeType.Cost, "5"),
            new SectionDefinition("Overheads", NodeType.Overheads, "6"),
            new SectionDefinition("Other Income", NodeType.Other_Income, "7"),
            new SectionDefinition("Bank Accounts", NodeType.Bank_Accounts),
            new SectionDefinition("Fixed Assets", NodeType.Fixed_Assets),
            new SectionDefinition("Loans", NodeType.Loans),
            new SectionDefinition("Other Assets/Liabilities", NodeType.Other_Liabilities, "1", "2"),
            new SectionDefinition("Capital Accounts", NodeType.Capital_Accounts, "3"),
            new SectionDefinition("Forecast Records", NodeType.Forecast_Record)
        };

        public B1_Database()
        {

        }

        #region Connection

        /// <summary>
        /// Opens the company database: ConnectionString, then DatabaseName when one is set.
        /// </summary>
        private SqlConnection OpenConnection()
        {
            if (IsHanaDatabase)
            {
                throw new NotSupportedException("This SAP Business One company runs on SAP HANA; only SQL Server company databases can be read.");
            }
            var connection = new SqlConnection(ConnectionString);
            try
            {
                connection.Open();
                if (!string.IsNullOrWhiteSpace(DatabaseName))
                {
                    connection.ChangeDatabase(DatabaseName.Trim());
                }
                return connection;
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }

        /// <summary>Runs a query with its parameters and returns the filled table.</summary>
        private DataTable Query(string sql, IDictionary<string, object> parameters = null)
        {
            using (SqlConnection connection = OpenConnection())
            using (var adapter = new SqlDataAdapter(sql, connection))
            {
                if (parameters != null)
                {
                    foreach (KeyValuePair<string, object> parameter in parameters)
                    {
                        adapter.SelectCommand.Parameters.AddWithValue(parameter.Key, parameter.Value ?? DBNull.Value);
                    }
                }
                var table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// Connects and reads the company name from OADM, so a database that is not a Business One
        /// company fails too. Any failure gives false and its text.
        /// </summary>
        public bool TestConnection(out string reason)
        {
            try
            {
                using (SqlConnection connection = OpenConnection())
                using (SqlCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT TOP 1 CompnyName FROM OADM";
                    command.CommandType = CommandType.Text;
                    command.ExecuteScalar();
                }
                reason = "";
                return true;
            }
            catch (Exception ex)
            {
                reason = ex.ToString();
                return false;
            }
        }

        #endregion

        #region Company, branches, periods

        /// <summary>The company's name (OADM.CompnyName).</summary>
        public IEnumerable<string> GetCompanyList()
        {
            if (string.IsNullOrEmpty(ConnectionString))
            {
                return Enumerable.Empty<string>();
            }
            return Query("SELECT CompnyName FROM OADM").Rows.Cast<DataRow>()
                                                       .Select(r => r["CompnyName"].ToString().Trim())
                                                       .ToList();
        }

        /// <summary>
        /// "ALL BRANCHES" then the names of the enabled branches (OBPL); empty when the company
        /// has none.
        /// </summary>
        public IEnumerable<string> GetBrachList()
        {
            if (string.IsNullOrEmpty(ConnectionString))
            {
                return Enumerable.Empty<string>();
            }
            List<string> names = Query("SELECT BPLName FROM OBPL WHERE ISNULL(Disabled, 'N') <> 'Y' ORDER BY BPLId")
                .Rows.Cast<DataRow>()
                .Select(r => r["BPLName"].ToString().Trim())
                .ToList();
            if (names.Count > 0)
            {
                names.Insert(0, ALL_BRANCHES);
            }
            return names;
        }

        /// <summary>Every branch: BPLId, BPLName and Disabled ('Y' or 'N').</summary>
        public DataView GetBranchView()
        {
            return Query("SELECT BPLId, BPLName, ISNULL(Disabled, 'N') AS Disabled FROM OBPL ORDER BY BPLId").DefaultView;
        }

        /// <summary>Every branch, after an "All" entry when there is any.</summary>
        public ObservableCollection<Branches> GetBranchesList()
        {
            var branches = new ObservableCollection<Branches>();
            DataTable table = GetBranchView().Table;
            if (table.Rows.Count > 0)
            {
                branches.Add(new Branches { BranchCode = "All", BranchName = ALL_BRANCHES, IsActive = true });
            }
            foreach (DataRow row in table.Rows)
            {
                branches.Add(new Branches
                {
                    BranchCode = row["BPLId"].ToString().Trim(),
                    BranchName = row["BPLName"].ToString().Trim(),
                    IsActive = row["Disabled"].ToString().Trim() != "Y"
                });
            }
            return branches;
        }

        /// <summary>The posting period codes (OFPR.Code, e.g. "2024-01"), oldest first.</summary>
        public IEnumerable<string> GetIntegrationPeriods()
        {
            if (string.IsNullOrEmpty(ConnectionString))
            {
                return Enumerable.Empty<string>();
            }
            if (_periods == null)
            {
                _periods = Query("SELECT Code FROM OFPR ORDER BY F_RefDate, Code").Rows.Cast<DataRow>()
                                                                                  .Select(r => r["Code"].ToString().Trim())
                                                                                  .ToList();
            }
            return _periods;
        }

        #endregion

        #region Dimensions and distribution rules

        /// <summary>
        /// The dimension names (ODIM.DimName) in DimCode order, all five, so position i is
        /// dimension i + 1 and IntegrationSegment keeps its choices in Dimension(i + 1)SelectedSegments.
        /// </summary>
        public List<string> Dimensions
        {
            get
            {
                LoadDimensions();
                return _dimensions;
            }
        }

        /// <summary>The dimension's description (ODIM.DimDesc), or its name when that is empty; "" past the end.</summary>
        public string GetDimention(int index)
        {
            LoadDimensions();
            return index >= 0 && index < _dimensionDescriptions.Count ? _dimensionDescriptions[index] : "";
        }

        private void LoadDimensions()
        {
            if (_dimensions != null)
            {
                return;
            }
            DataTable table = Query("SELECT DimCode, DimName, DimDesc FROM ODIM ORDER BY DimCode");
            _dimensions = new List<string>();
            _dimensionDescriptions = new List<string>();
            foreach (DataRow row in table.Rows)
            {
                string name = row["DimName"].ToString().Trim();
                string description = row["DimDesc"].ToString().Trim();
                _dimensions.Add(name);
                _dimensionDescriptions.Add(description == "" ? name : description);
            }
        }

        /// <summary>
        /// Every distribution rule (OOCR) with its dimension: DimentionCode is the dimension's
        /// name as in Dimensions, SegmentCode the rule's code (OcrCode, as JDT1 carries it).
        /// </summary>
        public List<IntegrationSegment> GetSegments()
        {
            const string sql = @"SELECT d.DimCode, d.DimName, d.DimDesc, r.OcrCode, r.OcrName
FROM OOCR r
    INNER JOIN ODIM d ON d.DimCode = r.DimCode
ORDER BY d.DimCode, r.OcrCode";
            var segments = new List<IntegrationSegment>();
            foreach (DataRow row in Query(sql).Rows)
            {
                string dimension = row["DimName"].ToString().Trim();
                string description = row["DimDesc"].ToString().Trim();
                segments.Add(new IntegrationSegment
                {
                    DimentionCode = dimension,
                    DimentionDescription = description == "" ? dimension : description,
                    SegmentCode = row["OcrCode"].ToString().Trim(),
                    SegmentDescription = row["OcrName"].ToString().Trim()
                });
            }
            return segments;
        }

        #endregion

        #region Accounts and values

        /// <summary>
        /// The fixed sections, each carrying its OACT.GroupMask values in AccountTypes.
        /// </summary>
        public IEnumerable<Range<int>> GetSections(bool refresh)
        {
            if (refresh || sections.Count == 0)
            {
                sections.Clear();
                foreach (SectionDefinition definition in SectionDefinitions)
                {
                    var range = new Range<int>(0, 0, definition.Name, "", definition.NodeType);
                    if (definition.GroupMasks.Length > 0)
                    {
                        range.AccountTypes = new List<string>(definition.GroupMasks);
                    }
                    sections.Add(range);
                }
            }
            return sections;
        }

        /// <summary>The cash accounts (OACT.Finanse = 'Y') that can be posted to, by AcctCode.</summary>
        public IEnumerable<string> GetBankAccounts()
        {
            return Query("SELECT AcctCode FROM OACT WHERE Finanse = 'Y' AND Postable = 'Y' ORDER BY AcctCode")
                .Rows.Cast<DataRow>()
                .Select(r => r["AcctCode"].ToString().Trim())
                .ToList();
        }

        /// <summary>
        /// The chart of accounts, title accounts too, ordered by AcctCode: AcctCode (the code the
        /// other members take), FormatCode, AcctName, GroupMask, Levels, FatherNum (the title
        /// account above), Postable, Finanse, ActType, and Type (the section's NodeType as a
        /// number). filter is a branch name ("ALL BRANCHES" or empty: every branch); filter2 lists
        /// posting period codes in brackets, "[2024-01], [2024-02]", and each becomes a column
        /// holding the account's movement in that period. forecastNodeId is not used.
        /// </summary>
        public DataView GetGLAccounts(string filter, int? forecastNodeId, string filter2 = "")
        {
            const string accountColumns = "a.AcctCode, a.FormatCode, a.AcctName, a.GroupMask, a.Levels, a.FatherNum, a.Postable, a.Finanse, a.ActType";
            var parameters = new Dictionary<string, object>();
            List<string> periods = ParseBracketedNames(filter2);
            string sql;
            if (periods.Count == 0)
            {
                sql = "SELECT " + accountColumns + " FROM OACT a ORDER BY a.AcctCode";
            }
            else
            {
                var periodParameters = new List<string>();
                var pivotColumns = new List<string>();
                for (int k = 0; k < periods.Count; k++)
                {
                    periodParameters.Add("@period" + k.ToString(CultureInfo.InvariantCulture));
                    pivotColumns.Add("[" + periods[k].Replace("]", "]]") + "]");
                    parameters["@period" + k.ToString(CultureInfo.InvariantCulture)] = periods[k];
                }
                sql = "SELECT * FROM (\r\n" +
                      "SELECT " + accountColumns + ", p.Code AS PeriodCode,\r\n" +
                      "    SUM(ISNULL(j.Debit, 0) - ISNULL(j.Credit, 0)) AS Amount\r\n" +
                      "FROM OACT a\r\n" +
                      "    CROSS JOIN OFPR p\r\n" +
                      "    LEFT JOIN JDT1 j ON j.Account = a.AcctCode AND j.RefDate >= p.F_RefDate AND j.RefDate <= p.T_RefDate" + BranchCondition(filter, parameters) + "\r\n" +
                      "WHERE p.Code IN (" + string.Join(", ", periodParameters) + ")\r\n" +
                      "GROUP BY " + accountColumns + ", p.Code) src\r\n" +
                      "PIVOT (SUM(Amount) FOR PeriodCode IN (" + string.Join(", ", pivotColumns) + ")) pvt\r\n" +
                      "ORDER BY AcctCode";
            }

            DataTable table = Query(sql, parameters);
            table.Columns.Add("Type", typeof(string));
            foreach (DataRow row in table.Rows)
            {
                row["Type"] = ((int)SectionOf(row["GroupMask"].ToString(), row["Finanse"].ToString())).ToString(CultureInfo.InvariantCulture);
            }
            return table.DefaultView;
        }

        /// <summary>The accounts directly below the title account whose AcctCode is filter.</summary>
        public DataView GetGLChildAccounts(string filter, int? forecastNodeId, string filter2 = "")
        {
            const string sql = "SELECT AcctCode, FormatCode, AcctName, GroupMask, Levels, FatherNum, Postable, Finanse, ActType FROM OACT WHERE FatherNum = @parent ORDER BY AcctCode";
            return Query(sql, new Dictionary<string, object> { { "@parent", filter ?? "" } }).DefaultView;
        }

        /// <summary>
        /// The cash accounts with their balance before startDate (a date): AcctCode, FormatCode,
        /// AcctName, Balance. filter is a branch name, as in GetGLAccounts.
        /// </summary>
        public DataView GetGLBankAccounts(string startDate, string filter)
        {
            var parameters = new Dictionary<string, object> { { "@start", ParseDate(startDate, nameof(startDate)) } };
            string sql = "SELECT a.AcctCode, a.FormatCode, a.AcctName, SUM(ISNULL(j.Debit, 0) - ISNULL(j.Credit, 0)) AS Balance\r\n" +
                         "FROM OACT a\r\n" +
                         "    LEFT JOIN JDT1 j ON j.Account = a.AcctCode AND j.RefDate < @start" + BranchCondition(filter, parameters) + "\r\n" +
                         "WHERE a.Finanse = 'Y' AND a.Postable = 'Y'\r\n" +
                         "GROUP BY a.AcctCode, a.FormatCode, a.AcctName\r\n" +
                         "ORDER BY a.AcctCode";
            return Query(sql, parameters).DefaultView;
        }

        /// <summary>
        /// Month by month for the ";"-separated AcctCodes from the month of StartDate (a date, or
        /// a year for its January) over todatlNumOfMonths months: Period (1 for the first month),
        /// PeriodStart, Movement and Balance (at the month's end, every earlier line included).
        /// </summary>
        public DataView GetGLAccountsBalance(string AccountCode, string StartDate, int todatlNumOfMonths)
        {
            DateTime start = ParseDate(StartDate, nameof(StartDate));
            start = new DateTime(start.Year, start.Month, 1);
            DateTime end = start.AddMonths(Math.Max(todatlNumOfMonths, 0));

            var parameters = new Dictionary<string, object> { { "@start", start }, { "@end", end } };
            string sql = "SELECT DATEDIFF(MONTH, @start, j.RefDate) AS PeriodIndex, SUM(j.Debit - j.Credit) AS Amount\r\n" +
                         "FROM JDT1 j\r\n" +
                         "WHERE j.RefDate < @end AND j.Account IN (" + CodeParameters(AccountCode, parameters) + ")\r\n" +
                         "GROUP BY DATEDIFF(MONTH, @start, j.RefDate)";
            DataTable sums = Query(sql, parameters);

            var byMonth = new Dictionary<int, decimal>();
            decimal opening = 0;
            foreach (DataRow row in sums.Rows)
            {
                int index = Convert.ToInt32(row["PeriodIndex"], CultureInfo.InvariantCulture);
                decimal amount = row["Amount"] is DBNull ? 0m : Convert.ToDecimal(row["Amount"], CultureInfo.InvariantCulture);
                if (index < 0)
                {
                    opening += amount;
                }
                else
                {
                    byMonth[index] = amount;
                }
            }

            var table = new DataTable();
            table.Columns.Add("Period", typeof(int));
            table.Columns.Add("PeriodStart", typeof(DateTime));
            table.Columns.Add("Movement", typeof(decimal));
            table.Columns.Add("Balance", typeof(decimal));
            decimal balance = opening;
            for (int i = 0; i < todatlNumOfMonths; i++)
            {
                decimal movement;
                byMonth.TryGetValue(i, out movement);
                balance += movement;
                table.Rows.Add(i + 1, start.AddMonths(i), movement, balance);
            }
            return table.DefaultView;
        }

        /// <summary>
        /// Sums JDT1 Debit - Credit for the ";"-separated AcctCodes in the posting period whose
        /// OFPR.Code is period: its movement, or with bal the balance at its end (isOpening:
        /// before its start), where profit-and-loss accounts (drawers 4 to 8) count as 0. filter
        /// is a branch name ("ALL BRANCHES" or empty: every branch); subAccount, when set, a
        /// distribution rule code found in any of the line's five dimensions. recordType is not
        /// used.
        /// </summary>
        public decimal GetGLPeriodValue(string period, string GLCodes, string filter, bool bal, bool isOpening, string subAccount, NodeType recordType)
        {
            if (string.IsNullOrWhiteSpace(GLCodes))
            {
                return 0;
            }

            var parameters = new Dictionary<string, object> { { "@period", (period ?? "").Trim() } };
            string dateCondition;
            if (!bal)
            {
                dateCondition = "j.RefDate >= p.F_RefDate AND j.RefDate <= p.T_RefDate";
            }
            else if (isOpening)
            {
                dateCondition = "j.RefDate < p.F_RefDate";
            }
            else
            {
                dateCondition = "j.RefDate <= p.T_RefDate";
            }

            var sql = new StringBuilder();
            sql.Append("SELECT SUM(j.Debit - j.Credit)\r\n");
            sql.Append("FROM JDT1 j\r\n");
            sql.Append("    INNER JOIN OFPR p ON p.Code = @period\r\n");
            sql.Append("    INNER JOIN OACT a ON a.AcctCode = j.Account\r\n");
            sql.Append("WHERE " + dateCondition + "\r\n");
            sql.Append("    AND j.Account IN (" + CodeParameters(GLCodes, parameters) + ")");
            if (bal)
            {
                sql.Append("\r\n    AND a.GroupMask IN (1, 2, 3)");
            }
            sql.Append(BranchCondition(filter, parameters));
            if (!string.IsNullOrWhiteSpace(subAccount))
            {
                sql.Append("\r\n    AND @rule IN (j.ProfitCode, j.OcrCode2, j.OcrCode3, j.OcrCode4, j.OcrCode5)");
                parameters["@rule"] = subAccount.Trim();
            }

            decimal result = 0;
            using (SqlConnection connection = OpenConnection())
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText = sql.ToString();
                command.CommandType = CommandType.Text;
                foreach (KeyValuePair<string, object> parameter in parameters)
                {
                    command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                }
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result = reader.SafeGetDecimal(0);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// " AND j.BPLId IN (...)" for one branch, by name, with its parameter added; "" for every
        /// branch.
        /// </summary>
        private static string BranchCondition(string branch, IDictionary<string, object> parameters)
        {
            if (string.IsNullOrWhiteSpace(branch) || string.Equals(branch.Trim(), ALL_BRANCHES, StringComparison.OrdinalIgnoreCase))
            {
                return "";
            }
            parameters["@branch"] = branch.Trim();
            return " AND j.BPLId IN (SELECT BPLId FROM OBPL WHERE BPLName = @branch)";
        }

        /// <summary>"@gl0, @gl1, ..." for the ";"-separated codes, each added as a parameter.</summary>
        private static string CodeParameters(string codes, IDictionary<string, object> parameters)
        {
            List<string> list = (codes ?? "").Split(';').Select(c => c.Trim()).Where(c => c != "").ToList();
            if (list.Count == 0)
            {
                list.Add("");
            }
            var names = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                string name = "@gl" + i.ToString(CultureInfo.InvariantCulture);
                parameters[name] = list[i];
                names.Add(name);
            }
            return string.Join(", ", names);
        }

        /// <summary>A date in invariant form ("2024-07-01"), or a year for its 1 January.</summary>
        private static DateTime ParseDate(string text, string name)
        {
            string value = (text ?? "").Trim();
            int year;
            DateTime date;
            if (value.Length == 4 && int.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out year))
            {
                return new DateTime(year, 1, 1);
            }
            if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date.Date;
            }
            throw new ArgumentException("Not a date: " + text, name);
        }

        /// <summary>
        /// Pulls each [name] out of the list, a doubled "]]" standing for "]" (as MyobExo_Database
        /// reads its period list); text outside brackets and an unclosed last name are dropped.
        /// </summary>
        private static List<string> ParseBracketedNames(string list)
        {
            var names = new List<string>();
            if (string.IsNullOrEmpty(list))
            {
                return names;
            }
            int i = list.IndexOf('[');
            while (i >= 0)
            {
                var name = new StringBuilder();
                int j = i + 1;
                while (j < list.Length)
                {
                    if (list[j] == ']')
                    {
                        if (j + 1 < list.Length && list[j + 1] == ']')
                        {
                            name.Append(']');
                            j += 2;
                            continue;
                        }
                        break;
                    }
                    name.Append(list[j]);
                    j++;
                }
                if (j >= list.Length)
                {
                    break;
                }
                names.Add(name.ToString());
                i = list.IndexOf('[', j + 1);
            }
            return names;
        }

        private static NodeType SectionOf(string groupMask, string finanse)
        {
            if (string.Equals((finanse ?? "").Trim(), "Y", StringComparison.OrdinalIgnoreCase))
            {
                return NodeType.Bank_Accounts;
            }
            string mask = (groupMask ?? "").Trim();
            foreach (SectionDefinition definition in SectionDefinitions)
            {
                if (definition.GroupMasks.Contains(mask))
                {
                    return definition.NodeType;
                }
            }
            return NodeType.General;
        }

        private sealed class SectionDefinition
        {
            public SectionDefinition(string name, NodeType nodeType, params string[] groupMasks)
            {
                Name = name;
                NodeType = nodeType;
                GroupMasks = groupMasks;
            }

            public string Name { get; }
            public NodeType NodeType { get; }
            public string[] GroupMasks { get; }
        }

        #endregion

        #region Not used by Business One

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

        public DataView GetGLAccountCodes(string parentAccount)
        {
            throw new NotImplementedException();
        }

        public ObservableCollection<SubAccount> GetSubAccountList(int? forecastNodeId)
        {
            throw new NotImplementedException();
        }

        public ObservableCollection<Segment> GetSegments(int? forecastNodeId)
        {
            throw new NotImplementedException();
        }

        public ObservableCollection<SegmentValues> GetSegmentValues(string segmentID, int? forecastNodeId)
        {
            throw new NotImplementedException();
        }

        public void GetAuthenticated(Forecast f)
        {
            throw new NotImplementedException();
        }

        public void DisconnectConnecitons()
        {
            throw new NotImplementedException();
        }

        public void GetTokens()
        {
            throw new NotImplementedException();
        }

        public IXeroToken GetXeroTenants(int forecastNodeID)
        {
            throw new NotImplementedException();
        }

        public Task<List<Tenant>> GetConnections()
        {
            throw new NotImplementedException();
        }

        public void SetSelectedTenants(Tenant tenant)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
