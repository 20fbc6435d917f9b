/*
 * Reads general-ledger data from a SQL Server database through ConnectionString and shapes it into
 * account views, section ranges, period and branch lists, and single summed amounts. Several
 * queries first read two profile sizes and left-pad the account and sub-account numbers to those
 * widths, joined by a hyphen, to build the GL code they match on. GetGLAccounts pivots per-period
 * amounts into columns named by a bracketed period list, which ParseBracketedNames splits.
 * GetGLPeriodValue sums amounts for semicolon-separated codes, then calls IsPNLAccount to decide
 * whether a running balance is forced to zero. Sections, periods and bank accounts are cached in
 * instance lists after their first load, and each query opens its own connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Dalrilia.Model.Extensions;
using Dalrilia.Common;
using Xero.NetStandard.OAuth2.Models;
using Xero.NetStandard.OAuth2.Token;

namespace Dalrilia.Model
{
    public class MyobExo_Database : IntegrationDatabase, IIntegrationDatabase
    {
        /// <summary>
        /// Sentinel branch value. GetBrachList yields it ahead of the real branch codes, and
        /// GetGLAccounts drops its branch condition only when the filter equals it exactly,
        /// including case.
        /// </summary>
        private const string ALL_BRANCHES = "ALL BRANCHES";
        public string CompanyName { get; set; }
        public string DatabaseName { get; set; }
        public string ConnectionString { get; set; }
        /// <summary>
        /// The setter discards the assigned value, so this flag reads true whatever a caller sets.
        /// CanSelectCompany below works the same way and always reads false.
        /// </summary>
        public bool CanSelectBranch { get { return true; } set{;}}
        public bool CanSelectCompany { get { return false; } set{;}}
        public bool CanSelectStartDate { get { return false; } }
        public bool CanSelectSegmentSettings { get { return false; } }
        public bool CanSelectSubsectionAsFolder { get { return true; } }
        public bool CanSelectPeriodOnImport { get { return true; } }
        public bool CanMapPeriods { get { return true; } }

        public List<string> Dimensions { get; }
        public bool IsAuthenitcated => throw new NotImplementedException();

        public bool IsTokenAvailable => throw new NotImplementedException();

        public bool IsTenantLoaded => throw new NotImplementedException();

        public Tenant SelectedTenant { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public List<Tenant> Tenants { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool IsHanaDatabase { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool includeTrackingCategories { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool includeTrackingCategories2 { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public MyobExo_Database()
        {
            
        }

        public string GetDimention(int index)
        {
            throw new NotImplementedException("Not Implemented");
        }

        public List<IntegrationSegment> GetSegments()
        {
            throw new NotImplementedException("Not Implemented");
        }

        /// <summary>
        /// The reason is empty whenever no exception escapes, even when the inner call returns
        /// false. When an exception is caught, the reason holds ex.ToString(), which includes the
        /// message and the stack trace, and the result is false.
        /// </summary>
        public bool TestConnection(out string reason)
        {
            try
            {
                reason = string.Empty;
                return TestConnection(ConnectionString);
            }
            catch (Exception ex)
            {
                reason = ex.ToString();
                return false;
            }
            
        }

        public DataView GetGLAccounts(string filter, int? forecastNodeId, string filter2 = "")
        {
            // The {0} slot receives the optional branch condition ending in AND, {1} the period
            // parameter names, and {2} the escaped pivot columns, all filled by string.Format
            // below. Padding example: with GLACCNOSIZE 5 and GLSUBACCSIZE 2, ACCNO 123 and
            // SUBACCNO 4 give the code "00123-04".
            const string queryStatement = @"DECLARE @GLACCNOSIZE AS INT
DECLARE @GLSUBACCSIZE AS INT

SELECT @GLACCNOSIZE = COALESCE(FIELDVALUE, DEFAULTVALUE, 0)
FROM PROFILE_FIELDS pf
 LEFT JOIN PROFILE_VALUES pv ON pf.FIELDNAME = pv.FIELDNAME
 WHERE pf.FIELDNAME = 'GLACCNOSIZE'

 SELECT @GLSUBACCSIZE = COALESCE(FIELDVALUE, DEFAULTVALUE, 0)
FROM PROFILE_FIELDS pf
 LEFT JOIN PROFILE_VALUES pv ON pf.FIELDNAME = pv.FIELDNAME
 WHERE pf.FIELDNAME = 'GLSUBACCSIZE'

SELECT * FROM (SELECT
(RIGHT('000000000' + CAST(glvw.ACCNO  AS VARCHAR), @GLACCNOSIZE) + '-' +
   RIGHT('000000000' + CAST(glvw.SUBACCNO AS VARCHAR), @GLSUBACCSIZE)) AS GLCODE
 , glvw.*
, glacc.ACCGROUP
, glgrp.GROUPNAME
, glgrp.REPCODE
, perstat.PERIODNAME
--,glmov.PERIOD_SEQNO
, ISNULL(glmov.AMOUNT, 0)[AMOUNT]
FROM GL_BRANCH_VW glvw
    INNER JOIN GLACCS glacc ON glvw.ACCNO = glacc.ACCNO
    INNER JOIN GL_ACCGROUPS glgrp ON glacc.ACCGROUP = glgrp.ACCGROUP
    INNER JOIN PERIOD_STATUS perstat ON perstat.SEQNO = perstat.SEQNO AND perstat.LEDGER = 'G'
    LEFT JOIN GLMOVEMENTS glmov ON glmov.BRANCHNO = glvw.BRANCHNO AND glmov.ACCNO = glvw.ACCNO AND glmov.SUBACCNO = glvw.SUBACCNO AND glmov.PERIOD_SEQNO = perstat.SEQNO
WHERE {0} PERIODNAME IN ({1}))P
PIVOT
( MIN(AMOUNT) 
	FOR PERIODNAME IN ({2})
) AS pvt


";
            try
            {
                using (var connection = new SqlConnection(ConnectionString))
                {
                    var branchCondition = "";
                    // The comparison is exact and case-sensitive. A null filter also gets the
                    // branch condition, and @branch is then bound as an empty string.
                    if (filter != ALL_BRANCHES)
                        branchCondition = "BCODE = @branch AND ";
                    // If filter2 is empty or has no closed bracket, periods is empty, and the
                    // formatted query has empty IN and PIVOT lists.
                    var periods = ParseBracketedNames(filter2);
                    var periodParameters = new List<string>();
                    var pivotColumns = new List<string>();
                    for (var k = 0; k < periods.Count; k++)
                    {
                        // Period values are passed as parameters. Pivot column names cannot be
                        // parameters, so each one is written as a bracketed identifier with every
                        // ] doubled; for example, "Q]1" becomes [Q]]1].
                        periodParameters.Add("@period" + k);
                        pivotColumns.Add("[" + periods[k].Replace("]", "]]") + "]");
                    }
                    var sqlAdap = new SqlDataAdapter(string.Format(queryStatement, branchCondition, string.Join(", ", periodParameters), string.Join(", ", pivotColumns)), connection);
                    // @branch is added even when the branch condition was left out. An extra
                    // parameter that the text never references does not change the result.
                    sqlAdap.SelectCommand.Parameters.AddWithValue("@branch", filter ?? string.Empty);
                    for (var k = 0; k < periods.Count; k++)
                        sqlAdap.SelectCommand.Parameters.AddWithValue("@period" + k, periods[k]);
                    var dt = new DataTable();
                    // Fill opens the closed connection itself and closes it again, so no explicit
                    // Open is needed here.
                    sqlAdap.Fill(dt);
                    return dt.DefaultView;
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        /// <summary>
        /// Returns the text inside each [...] pair, reading a doubled ]] inside a name as one
        /// literal ]; this undoes the escaping that GetGLAccounts applies. Text between pairs, such
        /// as commas and spaces, is skipped. Trace for "[A], [B]]C]": the first ] after A is
        /// followed by a comma, which ends "A"; the search resumes at the next [, where ]] adds "]"
        /// and the final ] ends "B]C". The result is "A" and "B]C".
        /// </summary>
        private static List<string> ParseBracketedNames(string list)
        {
            var names = new List<string>();
            if (string.IsNullOrEmpty(list)) return names;
            var i = list.IndexOf('[');
            while (i >= 0)
            {
                var name = new StringBuilder();
                var j = i + 1;
                while (j < list.Length)
                {
                    if (list[j] == ']')
                    {
                        // A doubled bracket is an escaped ] inside the name. The scan skips both
                        // characters and keeps reading the same name.
                        if (j + 1 < list.Length && list[j + 1] == ']') { name.Append(']'); j += 2; continue; }
                        break;
                    }
                    name.Append(list[j]);
                    j++;
                }
                // The input ran out before a closing bracket, so the partial name is discarded and
                // parsing stops. Names already found are kept.
                if (j >= list.Length) break;
                names.Add(name.ToString());
                // The search resumes after the closing bracket, so a [ that appears inside a
                // finished name is never read as the start of a new one.
                i = list.IndexOf('[', j + 1);
            }
            return names;
        }

        /// <summary>
        /// Cache for GetSections. It is filled on the first call or when a refresh is requested,
        /// and the same list instance is returned on every call.
        /// </summary>
        List<Range<int>> sections = new List<Range<int>>();
        /// <summary>
        /// Cache for GetIntegrationPeriods. Once it holds any names it is never cleared or reloaded
        /// for the lifetime of this object.
        /// </summary>
        private List<string> _periods = new List<string>();
        /// <summary>
        /// Cache for GetBankAccounts. An empty result leaves it empty, so the next call queries
        /// again.
        /// </summary>
        private List<string> _bankAccounts = new List<string>();
        /// <summary>
        /// Rebuilds the list only when it is empty or refresh is true. Each row of GL_ACCGROUPS
        /// becomes a range of account numbers whose node type comes from the group's report code.
        /// The CASE expression sets the order: REPCODE 60 sorts first, 80 second, and so on to 50
        /// as eleventh. Any unlisted code gets 0 and therefore sorts before all listed ones, with
        /// ties broken by ACCGROUP.
        /// </summary>
        public IEnumerable<Range<int>> GetSections(bool refresh = false)
        {
            if (refresh || sections.Count == 0)
            {
                sections.Clear();
                using (var connection = new SqlConnection(ConnectionString))
                {
                    connection.Open();
                    using (var command = connection.CreateCommand())
                    {
                        string queryStatement = @"SELECT
CASE REPCODE
    WHEN 60 THEN 1
    WHEN 80 THEN 2
    WHEN 70 THEN 3
    WHEN 75 THEN 4
    WHEN 85 THEN 5
    WHEN 65 THEN 6
    WHEN 30 THEN 7
    WHEN 40 THEN 8
    WHEN 10 THEN 9
    WHEN 20 THEN 10
    WHEN 50 THEN 11
    ELSE 0
END[Order], * FROM GL_ACCGROUPS ORDER BY[Order], ACCGROUP";
                        command.CommandText = queryStatement;
                        command.CommandType = CommandType.Text;
                        var reader = command.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                // Columns are read by position. The computed [Order] column is
                                // position 0 and the table's own columns start at 1, so 2 gives
                                // the name, 3 the report code, and 8 and 9 the range bounds.
                                sections.Add(GetF5SectionType(reader.SafeGetString(2), reader.SafeGetInt32(3), reader.SafeGetInt32(8), reader.SafeGetInt32(9)));
                            }

                        }
                        reader.Close();
                    }
                }
                // These two fixed entries are appended after the database groups even when the
                // query returns no rows. They use bounds 0 and -1 and an empty integration type.
                sections.Add(new Range<int>(0, 0, "Bank Accounts", string.Empty, NodeType.NodeBank));
                sections.Add(new Range<int>(-1, -1, "Forecast Records", string.Empty, NodeType.NodeKPI));
            }
            return sections;
        }

        /// <summary>
        /// Maps a report code to the node type for its range. Codes 10 and 20 both map to other
        /// income, and 70, 75 and 85 all map to current liabilities. Code 0 and any unlisted code
        /// map to UnKnown, and the integration account type is always empty.
        /// </summary>
        private Range<int> GetF5SectionType(string name, int repcode, int accno_from, int accno_to)
        {
            switch (repcode)
            {
                case 0:
                    return new Range<int>(accno_from, accno_to, name, string.Empty, NodeType.UnKnown);
                case 10:
                    return new Range<int>(accno_from, accno_to, name, string.Empty, NodeType.NodeOtherIncome);
                case 20:
                    return new Range<int>(accno_from, accno_to, name, string.Empty, NodeType.NodeOtherIncome);
                case 30:
                    return new Range<int>(accno_from, accno_to, name, string.Empty, NodeType.NodeOverheads);
                case 40:
                    return new Range<int>(accno_from, accno_to, name, string.Empty, NodeType.NodeSalesRevenue);
                case 50:
                    return new Range<int>(accno_from, accno_to, name, string.Empty, NodeType.NodeTax);
                case 60:
                    return new Range<int>(accno_from, accno_to, name, string.Empty, NodeType.NodeCurrentAssests);
                case 65:
                    return new Range<int>(accno_from, accno_to, name, string.Empty, NodeType.NodeNonCurrentAssests);
                case 70:
                    return new Range<int>(accno_from, accno_to, name, string.Empty, NodeType.NodeCurrentLiabilities);
                case 75:
                    return new Range<int>(accno_from, accno_to, name, string.Empty, NodeType.NodeCurrentLiabilities);
                case 80:
                    return new Range<int>(accno_from, accno_to, name, string.Empty, NodeType.NodeNonCurrentLiabilities);
                case 85:
                    return new Range<int>(accno_from, accno_to, name, string.Empty, NodeType.NodeCurrentLiabilities);
                default:
                    return new Range<int>(accno_from, accno_to, name, string.Empty, NodeType.UnKnown);
            }
        }

        /// <summary>
        /// Returns true only when the codes match exactly one distinct row for the branch and that
        /// row's report code is not in the balance-sheet list. Zero rows or several rows give false.
        /// The GL codes must already be quoted and comma-joined.
        /// </summary>
        bool IsPNLAccount(string GLCodes, string filter)
        {
            var dbAccounts = new DataTable();

            // These are the same report codes that GetF5SectionType maps to asset and liability
            // nodes.
            var cashFlowCodes = new List<int>() { 60, 65, 70, 75, 80, 85 };

            try
            {
                using (var connection = new SqlConnection(ConnectionString))
                {
                    // Unlike GetGLAccounts, this query always applies the branch condition, so the
                    // filter is matched literally against BCODE, including the ALL BRANCHES value.
                    // DISTINCT collapses the rows that the period join repeats, because the period
                    // and amount columns are commented out.
                    var sqlAdap = new SqlDataAdapter(@"DECLARE @GLACCNOSIZE AS INT
DECLARE @GLSUBACCSIZE AS INT

SELECT @GLACCNOSIZE = COALESCE(FIELDVALUE, DEFAULTVALUE, 0)
FROM PROFILE_FIELDS pf
 LEFT JOIN PROFILE_VALUES pv ON pf.FIELDNAME = pv.FIELDNAME
 WHERE pf.FIELDNAME = 'GLACCNOSIZE'

 SELECT @GLSUBACCSIZE = COALESCE(FIELDVALUE, DEFAULTVALUE, 0)
FROM PROFILE_FIELDS pf
 LEFT JOIN PROFILE_VALUES pv ON pf.FIELDNAME = pv.FIELDNAME
 WHERE pf.FIELDNAME = 'GLSUBACCSIZE'

SELECT DISTINCT * FROM (SELECT
(RIGHT('000000000' + CAST(glvw.ACCNO  AS VARCHAR), @GLACCNOSIZE) + '-' +
   RIGHT('000000000' + CAST(glvw.SUBACCNO AS VARCHAR), @GLSUBACCSIZE)) AS GLCODE
 , glvw.*
, glacc.ACCGROUP
, glgrp.GROUPNAME
, glgrp.REPCODE
--, perstat.PERIODNAME
--,glmov.PERIOD_SEQNO
--, ISNULL(glmov.AMOUNT, 0)[AMOUNT]
FROM GL_BRANCH_VW glvw
    INNER JOIN GLACCS glacc ON glvw.ACCNO = glacc.ACCNO
    INNER JOIN GL_ACCGROUPS glgrp ON glacc.ACCGROUP = glgrp.ACCGROUP
    INNER JOIN PERIOD_STATUS perstat ON perstat.SEQNO = perstat.SEQNO AND perstat.LEDGER = 'G'
    LEFT JOIN GLMOVEMENTS glmov ON glmov.BRANCHNO = glvw.BRANCHNO AND glmov.ACCNO = glvw.ACCNO AND glmov.SUBACCNO = glvw.SUBACCNO AND glmov.PERIOD_SEQNO = perstat.SEQNO) A 
WHERE BCODE = @branch AND " + " GLCODE IN (" + GLCodes + ")", connection);
                    sqlAdap.SelectCommand.Parameters.AddWithValue("@branch", filter ?? string.Empty);
                    sqlAdap.Fill(dbAccounts);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Example: a single matching row with REPCODE 40 gives true, while REPCODE 60 gives
            // false.
            if (dbAccounts.Rows.Count == 1)
                return cashFlowCodes.IndexOf(dbAccounts.Rows[0].Field<int>("REPCODE")) == -1;
            else
                return false;
        }
        /// <summary>
        /// Returns one summed amount for semicolon-separated GL codes. For example,
        /// "01000-00;01100-00" becomes '01000-00','01100-00' for the IN lists, with single quotes
        /// doubled. The period "OPENING" sums OPENINGBAL by FULLACCOUNT and ignores the branch.
        /// When bal is true, the method sums every period whose name, read as a date, falls on or
        /// before the given period; otherwise it sums periods whose name ends with the period text.
        /// </summary>
        public decimal GetGLPeriodValue(string period, string GLCodes, string filter, bool bal, bool isOpening, string subAccount, NodeType recordType = default(NodeType))
        {
            string glCodesInString = "";
            string appendComma = "";
            foreach (var GLCode in GLCodes.Split(";".ToCharArray()))
            {
                glCodesInString = glCodesInString + appendComma + "'" + GLCode.Replace("'", "''") + "'";
                appendComma = ",";
            }

            decimal returnResult = 0;
            string query = "";
            // The match is exact and case-sensitive, so "Opening" takes the movement path instead.
            if (period == "OPENING")
            {
                query = "SELECT CAST(SUM(OPENINGBAL) AS DECIMAL(20,12)) FROM GLACCS GLA " +
"INNER JOIN GLSUBACCS GLS ON GLA.ACCNO = GLS.ACCNO " +
"WHERE FULLACCOUNT IN(" + glCodesInString + ")";
            }
            else
            {
                query = @"DECLARE @GLACCNOSIZE AS INT
DECLARE @GLSUBACCSIZE AS INT

SELECT @GLACCNOSIZE = COALESCE(FIELDVALUE, DEFAULTVALUE, 0)
FROM PROFILE_FIELDS pf
 LEFT JOIN PROFILE_VALUES pv ON pf.FIELDNAME = pv.FIELDNAME
 WHERE pf.FIELDNAME = 'GLACCNOSIZE'

 SELECT @GLSUBACCSIZE = COALESCE(FIELDVALUE, DEFAULTVALUE, 0)
FROM PROFILE_FIELDS pf
 LEFT JOIN PROFILE_VALUES pv ON pf.FIELDNAME = pv.FIELDNAME
 WHERE pf.FIELDNAME = 'GLSUBACCSIZE'

SELECT CAST(SUM(AMOUNT) AS DECIMAL(20,12)) FROM (SELECT
(RIGHT('000000000' + CAST(glvw.ACCNO  AS VARCHAR), @GLACCNOSIZE) + '-' +
   RIGHT('000000000' + CAST(glvw.SUBACCNO AS VARCHAR), @GLSUBACCSIZE)) AS GLCODE
 , glvw.*
, glacc.ACCGROUP
, glgrp.GROUPNAME
, glgrp.REPCODE
, perstat.PERIODNAME
--,glmov.PERIOD_SEQNO
, ISNULL(glmov.AMOUNT, 0)[AMOUNT]
FROM GL_BRANCH_VW glvw
    INNER JOIN GLACCS glacc ON glvw.ACCNO = glacc.ACCNO
    INNER JOIN GL_ACCGROUPS glgrp ON glacc.ACCGROUP = glgrp.ACCGROUP
    INNER JOIN PERIOD_STATUS perstat ON perstat.SEQNO = perstat.SEQNO AND perstat.LEDGER = 'G'
    LEFT JOIN GLMOVEMENTS glmov ON glmov.BRANCHNO = glvw.BRANCHNO AND glmov.ACCNO = glvw.ACCNO AND glmov.SUBACCNO = glvw.SUBACCNO AND glmov.PERIOD_SEQNO = perstat.SEQNO) A 
";
                var companyCondition = "BCODE = @branch AND ";
                // Here the comparison ignores case, unlike the exact check in GetGLAccounts.
                if (filter.ToLower() == "all branches")
                    companyCondition = "";
                if (bal)
                {
                    // Every period name reached by this query is cast to DATETIME, so the names
                    // and the period argument must be text that SQL Server can parse as a date.
                    query = query + "WHERE " + companyCondition + " CAST(A.PERIODNAME AS DATETIME) <= CAST(@period AS DATETIME) AND " + " GLCODE IN (" + glCodesInString + ")";

                }
                else
                {
                    // The pattern matches any name that ends with the period text, so "Jan"
                    // matches every name ending in "Jan". Any % or _ in the period also acts as a
                    // wildcard.
                    query = query + "WHERE " + companyCondition + " PERIODNAME LIKE '%' + @period AND " + " GLCODE IN (" + glCodesInString + ")";
                }
            }
            using (var connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = query;
                    command.CommandType = CommandType.Text;
                    // Both parameters are bound for every query, including the OPENING one, which
                    // references neither.
                    command.Parameters.AddWithValue("@branch", filter ?? string.Empty);
                    command.Parameters.AddWithValue("@period", period ?? string.Empty);
                    var reader = command.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            // The query returns one aggregate row, and the loop keeps the last
                            // value read.
                            returnResult = reader.SafeGetDecimal(0);
                        }

                    }
                    reader.Close();
                }
            }

            // In this code, codes whose group is not in the balance-sheet list are the ones that get
            // zero when a running balance is asked for.
            if (IsPNLAccount(glCodesInString, filter) && bal)
                returnResult = 0;
            return returnResult;
        }

        /// <summary>
        /// This is a lazy iterator: the connection opens only when enumeration starts and stays
        /// open until enumeration ends or the enumerator is disposed. When rows exist, ALL_BRANCHES
        /// comes first, followed by each BCODE. When there are none, a single null is yielded, and
        /// an empty connection string yields nothing.
        /// </summary>
        public IEnumerable<string> GetBrachList()
        {
            if (string.IsNullOrEmpty(ConnectionString)) yield break;

            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                using (var command = conn.CreateCommand())
                {
                    command.CommandText = "SELECT BCODE FROM BRANCHES";
                    command.CommandType = CommandType.Text;
                    var reader = command.ExecuteReader();
                    if (reader.HasRows)
                    {
                        yield return ALL_BRANCHES;

                        while (reader.Read())
                        {
                            yield return reader.GetString(0);
                        }
                    }
                    else
                        yield return null;
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Periods are ordered by AGE descending. DISTINCT applies to the name and age together, so
        /// a name stored with two ages appears twice. An empty connection string returns the cache
        /// as it stands, and a non-empty cache is returned without a query.
        /// </summary>
        public IEnumerable<string> GetIntegrationPeriods()
        {
            if (string.IsNullOrEmpty(ConnectionString)) return _periods;

            if (_periods.Count != 0) return _periods;

            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                using (var command = conn.CreateCommand())
                {
                    command.CommandText = "SELECT DISTINCT PERIODNAME, AGE FROM PERIOD_STATUS ORDER BY AGE DESC";
                    command.CommandType = CommandType.Text;
                    var reader = command.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            _periods.Add(reader.GetString(0));
                        }
                    }
                    reader.Close();
                }
            }
            return _periods;
        }
        /// <summary>
        /// Collects GL codes flagged as bank accounts in VW_FACT_GL, plus the three bank and
        /// sub-bank pairs in GL_CONTROL, padded the same way as the other queries. UNION removes
        /// duplicates. Unlike the list methods above, this one does not check for an empty
        /// connection string first.
        /// </summary>
        public IEnumerable<string> GetBankAccounts()
        {
            if (_bankAccounts.Count == 0)
            {
                using (var connection = new SqlConnection(ConnectionString))
                {
                    var queryStatement = @"DECLARE @GLACCNOSIZE AS INT
DECLARE @GLSUBACCSIZE AS INT

SELECT @GLACCNOSIZE = COALESCE(FIELDVALUE, DEFAULTVALUE, 0)
FROM PROFILE_FIELDS pf
    LEFT JOIN PROFILE_VALUES pv ON pf.FIELDNAME = pv.FIELDNAME
    WHERE pf.FIELDNAME = 'GLACCNOSIZE'


    SELECT @GLSUBACCSIZE = COALESCE(FIELDVALUE, DEFAULTVALUE, 0)
FROM PROFILE_FIELDS pf
    LEFT JOIN PROFILE_VALUES pv ON pf.FIELDNAME = pv.FIELDNAME
    WHERE pf.FIELDNAME = 'GLSUBACCSIZE'


SELECT* FROM (
SELECT GLCODE FROM VW_FACT_GL WHERE GLISBANK = 'Y'
UNION
SELECT
(RIGHT('000000000' + CAST(GLC.BANK01 AS VARCHAR), @GLACCNOSIZE) + '-' +
    RIGHT('000000000' + CAST(GLC.SUB_BANK01 AS VARCHAR), @GLSUBACCSIZE)) AS GLCODE
FROM GL_CONTROL GLC
UNION
SELECT
(RIGHT('000000000' + CAST(GLC.BANK02 AS VARCHAR), @GLACCNOSIZE) + '-' +
    RIGHT('000000000' + CAST(GLC.SUB_BANK02 AS VARCHAR), @GLSUBACCSIZE)) AS GLCODE
FROM GL_CONTROL GLC
UNION
SELECT
(RIGHT('000000000' + CAST(GLC.BANK03 AS VARCHAR), @GLACCNOSIZE) + '-' +
    RIGHT('000000000' + CAST(GLC.SUB_BANK03 AS VARCHAR), @GLSUBACCSIZE)) AS GLCODE
FROM GL_CONTROL GLC) A
WHERE GLCODE <> '0000000-00'
"
;
                    connection.Open();
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = queryStatement;
                        command.CommandType = CommandType.Text;
                        var reader = command.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                _bankAccounts.Add(reader.SafeGetString(0));
                            }

                        }
                        reader.Close();
                    }
                }
            }
            return _bankAccounts;
        }
        /// <summary>
        /// A lazy iterator that yields column 5 of each COMPANIES row, read by position. When the
        /// table has no rows it yields a single null, and an empty connection string yields
        /// nothing.
        /// </summary>
        public IEnumerable<string> GetCompanyList()
        {
            if (string.IsNullOrEmpty(ConnectionString)) yield break;

            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                using (var command = conn.CreateCommand())
                {
                    command.CommandText = "SELECT * FROM COMPANIES";
                    command.CommandType = CommandType.Text;
                    var reader = command.ExecuteReader();
                    if (reader.HasRows)
                    {

                        while (reader.Read())
                        {
                            yield return reader.GetString(5);
                        }
                    }
                    else
                        yield return null;
                    reader.Close();
                }
            }
        }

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

        public Task<List<Tenant>> GetConnections()
        {
            throw new NotImplementedException();
        }

        public IXeroToken GetXeroTenants(int forecastNodeID)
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

        public ObservableCollection<Branches> GetBranchesList()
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
    }
}
