/*
 * Reads general-ledger data from a SQL Server accounting database through plain ADO.NET queries
 * built on ConnectionString, and serves it through the integration interface. Dimensions,
 * segments, bank accounts and sections are loaded on first use and kept in instance lists, so
 * ConnectionString must be set before any of them is first read; later calls return the kept lists
 * without querying again. GetGLPeriodValue sums one period column for a set of semicolon-separated
 * account codes in one fiscal year, either as net movement or as a running balance, and then asks
 * IsPNLAccount whether that balance must be forced to zero. GetSections orders the account groups
 * and turns each into a folder range through GetF5SectionType.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using Dalrilia.Model.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Xero.NetStandard.OAuth2.Models;
using Xero.NetStandard.OAuth2.Token;

namespace Dalrilia.Model
{
    /// <summary>
    /// Each data method opens its own short-lived connection from ConnectionString, so no
    /// connection is held between calls.
    /// </summary>
    public class Sage300_Database : IntegrationDatabase, IIntegrationDatabase
    {
        public string CompanyName { get; set; }
        public string DatabaseName { get; set; }
        public string ConnectionString { get; set; }

        /// <summary>
        /// Fixed capability answers: branch, company and subsection-as-folder selection and period
        /// mapping are off, while start date, segment settings and the period choice on import are
        /// on.
        /// </summary>
        public bool CanSelectBranch => false;

        public bool CanSelectCompany => false;

        public bool CanSelectStartDate => true;

        public bool CanSelectSegmentSettings => true;

        public bool CanSelectSubsectionAsFolder => false;

        public bool CanSelectPeriodOnImport => true;

        public bool CanMapPeriods => false;

        /// <summary>
        /// Opening balance followed by fifteen net-period column names, in period order.
        /// GetGLPeriodValue splices a name into SQL only if it matches an entry here, and
        /// GetIntegrationPeriods returns them in this same order.
        /// </summary>
        public static readonly string[] IntegrationPeriods = { "OPENBAL", "NETPERD1", "NETPERD2", "NETPERD3", "NETPERD4", "NETPERD5", "NETPERD6", "NETPERD7", "NETPERD8", "NETPERD9", "NETPERD10", "NETPERD11", "NETPERD12", "NETPERD13", "NETPERD14", "NETPERD15" };

        /// <summary>
        /// Filled once by GetBankAccounts and never cleared, so a later change of ConnectionString
        /// still returns the first database's accounts.
        /// </summary>
        private readonly List<string> _bankAccounts = new List<string>();

        /// <summary>
        /// Filled by GetSections, which clears and rebuilds it only when asked to refresh or when
        /// it is empty.
        /// </summary>
        List<Range<int>> sections = new List<Range<int>>();

        public List<Tenant> Tenants { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public List<string> Dimensions
        {
            get
            {
                // An empty list triggers a load; if the database has no type-1 account blocks the
                // list stays empty and every read queries again.
                if (_dimentions.Count == 0)
                {
                    populateDimensions();
                }
                return _dimentions;
            }
        }

        public bool IsAuthenitcated => throw new NotImplementedException();

        public bool IsTokenAvailable => throw new NotImplementedException();

        public bool IsTenantLoaded => throw new NotImplementedException();

        public Tenant SelectedTenant { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public bool IsHanaDatabase { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public bool includeTrackingCategories { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool includeTrackingCategories2 { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        /// <summary>
        /// Account block codes, in ACCTBLKID order, as loaded by populateDimensions; GetDimention
        /// indexes into this list.
        /// </summary>
        private List<string> _dimentions = new List<string>();
        /// <summary>
        /// IntegrationSegment rows kept by GetSegments; the same list instance is handed out, so
        /// changes made by a caller also change what later calls return.
        /// </summary>
        private List<IntegrationSegment> segments = new List<IntegrationSegment>();

        public Sage300_Database()
        {

        }

        /// <summary>
        /// Returns the trimmed block code at the given position, loading the list first if needed.
        /// With codes {"ACCT","DEPT"}, index 1 gives "DEPT" and index 5 gives an empty string
        /// instead of throwing; a negative index still throws from the list indexer.
        /// </summary>
        public string GetDimention(int index)
        {
            if (_dimentions.Count == 0)
            {
                populateDimensions();
            }
            if (index < _dimentions.Count)
            {
                return _dimentions[index].Trim();
            }

            return "";
        }

        /// <summary>
        /// Appends every account block of type 1 to _dimentions in ACCTBLKID order. It never clears
        /// the list, so callers invoke it only while the list is empty to avoid duplicates.
        /// ABLKDESC is selected, but only column 0 is read.
        /// </summary>
        private void populateDimensions()
        {
            using (SqlConnection myConnection = new SqlConnection(ConnectionString))
            {
                myConnection.Open();
                string sql = "SELECT ACCTBLKID, ABLKDESC FROM GLABK WHERE ABLKTYPE = 1 ORDER BY ACCTBLKID";
                using (SqlCommand myCommand = myConnection.CreateCommand())
                {
                    myCommand.CommandText = sql;
                    myCommand.CommandType = CommandType.Text;
                    SqlDataReader reader = myCommand.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            _dimentions.Add(reader.GetString(0).Trim());
                        }
                    }
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Returns the summed value of one period column for the given account codes in the fiscal
        /// year given by filter. With bal false it is the net movement posted in that period; with
        /// bal true it is the running balance at the end of that period, except that
        /// profit-and-loss accounts return zero. Only actual-designation rows (FSCSDSG = 'A') are
        /// counted.
        /// </summary>
        public decimal GetGLPeriodValue(string period, string GLCodes, string filter, bool bal, bool isOpening, string subAccount, NodeType recordType = NodeType.BallpenFolder)
        {
            // Matches the requested period without regard to case or surrounding spaces and keeps
            // the array's spelling, so " netperd3 " becomes "NETPERD3". A null or unknown period
            // leaves null and is rejected before any SQL is built.
            string periodColumn = Array.Find(IntegrationPeriods, p => string.Equals(p, period?.Trim(), StringComparison.OrdinalIgnoreCase));
            if (periodColumn == null)
            {
                throw new ArgumentException("Unknown period: " + period, nameof(period));
            }
            string comma = "";
            string sqlGL = "";
            // Each code gets its own parameter: "1000;2000" yields {"1000","2000"} and the list
            // "@gl0,@gl1". An empty GLCodes still yields one empty code bound to @gl0.
            string[] glCodes = GLCodes.Split(";".ToCharArray());
            for (int i = 0; i < glCodes.Length; i++)
            {
                sqlGL += comma + "@gl" + i;
                comma = ",";
            }
            decimal returnValue = new decimal();
            string sql = "";
            // The derived table turns each NETPERDn into OPENBAL plus NETPERD1 through NETPERDn,
            // so selecting the chosen column from it gives the closing balance of that period.
            // With OPENBAL 100, NETPERD1 10 and NETPERD2 -5, NETPERD2 sums to 105 here, while the
            // branch below returns -5; OPENBAL is the same in both.
            if (bal)
            {
                sql = "SELECT SUM(" + periodColumn + ")" +
                                "FROM(SELECT\r\n OPENBAL\r\n" +
                                ",OPENBAL + NETPERD1[NETPERD1]\r\n" +
                                ",OPENBAL + NETPERD1 + NETPERD2[NETPERD2]\r\n" +
                                ",OPENBAL + NETPERD1 + NETPERD2 + NETPERD3[NETPERD3]\r\n" +
                                ",OPENBAL + NETPERD1 + NETPERD2 + NETPERD3 + NETPERD4[NETPERD4]\r\n" +
                                ",OPENBAL + NETPERD1 + NETPERD2 + NETPERD3 + NETPERD4 + NETPERD5[NETPERD5]\r\n" +
                                ",OPENBAL + NETPERD1 + NETPERD2 + NETPERD3 + NETPERD4 + NETPERD5 + NETPERD6[NETPERD6]\r\n" +
                                ",OPENBAL + NETPERD1 + NETPERD2 + NETPERD3 + NETPERD4 + NETPERD5 + NETPERD6 + NETPERD7[NETPERD7]\r\n" +
                                ",OPENBAL + NETPERD1 + NETPERD2 + NETPERD3 + NETPERD4 + NETPERD5 + NETPERD6 + NETPERD7 + NETPERD8[NETPERD8]\r\n" +
                                ",OPENBAL + NETPERD1 + NETPERD2 + NETPERD3 + NETPERD4 + NETPERD5 + NETPERD6 + NETPERD7 + NETPERD8 + NETPERD9[NETPERD9]\r\n" +
                                ",OPENBAL + NETPERD1 + NETPERD2 + NETPERD3 + NETPERD4 + NETPERD5 + NETPERD6 + NETPERD7 + NETPERD8 + NETPERD9 + NETPERD10[NETPERD10]\r\n" +
                                ",OPENBAL + NETPERD1 + NETPERD2 + NETPERD3 + NETPERD4 + NETPERD5 + NETPERD6 + NETPERD7 + NETPERD8 + NETPERD9 + NETPERD10 + NETPERD11[NETPERD11]\r\n" +
                                ",OPENBAL + NETPERD1 + NETPERD2 + NETPERD3 + NETPERD4 + NETPERD5 + NETPERD6 + NETPERD7 + NETPERD8 + NETPERD9 + NETPERD10 + NETPERD11 + NETPERD12[NETPERD12]\r\n" +
                                ",OPENBAL + NETPERD1 + NETPERD2 + NETPERD3 + NETPERD4 + NETPERD5 + NETPERD6 + NETPERD7 + NETPERD8 + NETPERD9 + NETPERD10 + NETPERD11 + NETPERD12 + NETPERD13[NETPERD13]\r\n" +
                                ",OPENBAL + NETPERD1 + NETPERD2 + NETPERD3 + NETPERD4 + NETPERD5 + NETPERD6 + NETPERD7 + NETPERD8 + NETPERD9 + NETPERD10 + NETPERD11 + NETPERD12 + NETPERD13 + NETPERD14[NETPERD14]\r\n" +
                                ",OPENBAL + NETPERD1 + NETPERD2 + NETPERD3 + NETPERD4 + NETPERD5 + NETPERD6 + NETPERD7 + NETPERD8 + NETPERD9 + NETPERD10 + NETPERD11 + NETPERD12 + NETPERD13 + NETPERD14 + NETPERD15[NETPERD15]\r\n" +
                                "FROM GLAMF gl\r\n" +
                                "    INNER JOIN GLACGRP glg ON gl.ACCTGRPCOD = glg.ACCTGRPCOD\r\n" +
                                "    INNER JOIN GLAFS glf ON gl.ACCTID = glf.ACCTID\r\n" +
                                "WHERE glf.FSCSYR IN(SELECT DISTINCT FSCSYR FROM GLAFS WHERE FSCSDSG = 'A')\r\n" +
                                " AND glf.FSCSDSG = 'A'   AND glf.FSCSYR = @filter" +
                                "  AND gl.ACCTFMTTD IN(" + sqlGL + ")) A\r\n";
            }
            else
            {
                // Sums the raw column, which is the movement of that single period across every
                // matching account row for the year.
                sql = "SELECT SUM(" + periodColumn + ") FROM GLAMF gl \r\n" +
                    "   INNER JOIN GLACGRP glg ON gl.ACCTGRPCOD = glg.ACCTGRPCOD\r\n" +
                    "   INNER JOIN GLAFS glf ON gl.ACCTID = glf.ACCTID\r\n" +
                    "  WHERE glf.FSCSYR IN (SELECT DISTINCT FSCSYR FROM GLAFS WHERE FSCSDSG = 'A')\r\n" +
                    " AND glf.FSCSDSG = 'A'  AND glf.FSCSYR = @filter\r\n" +
                    " AND gl.ACCTFMTTD IN (" + sqlGL + ")";
            }
            using (SqlConnection myConnection = new SqlConnection(ConnectionString))
            {
                myConnection.Open();
                using (SqlCommand myCommand = myConnection.CreateCommand())
                {
                    myCommand.CommandText = sql;
                    myCommand.CommandType = CommandType.Text;
                    // A null filter is bound as an empty string rather than as a database null.
                    myCommand.Parameters.AddWithValue("@filter", filter ?? "");
                    for (int i = 0; i < glCodes.Length; i++)
                    {
                        myCommand.Parameters.AddWithValue("@gl" + i, glCodes[i]);
                    }
                    SqlDataReader reader = myCommand.ExecuteReader();
                    // SUM gives exactly one row, so the loop reads a single value; returnValue
                    // stays zero when nothing is read.
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            returnValue = reader.SafeGetDecimal(0);
                        }
                    }
                    reader.Close();
                }
            }

            // This runs after the sum query, so a balance request for a profit-and-loss account
            // still makes both queries and then discards the summed value in favour of zero.
            if (IsPNLAccount(GLCodes, filter) && bal)
            {
                returnValue = new decimal();
            }
            return returnValue;
        }

        /// <summary>
        /// Returns true only when the codes and year match exactly one account row and that
        /// account's group code is 140, 150, 160, 170 or 190, the groups GetF5SectionType labels as
        /// profit and loss. A single code "4000" in a group with GRPCOD 150 gives true; "4000;4100"
        /// returns two rows and so gives false, which means balances for several codes together are
        /// never zeroed.
        /// </summary>
        private bool IsPNLAccount(string GLCodes, string filter)
        {
            string comma = "";
            string sqlGL = "";
            DataTable dtGL = new DataTable();
            string[] glCodes = GLCodes.Split(";".ToCharArray());
            for (int i = 0; i < glCodes.Length; i++)
            {
                sqlGL += comma + "@gl" + i;
                comma = ",";
            }
            // Group code 180 is left out of this list, although GetF5SectionType also labels it
            // profit and loss.
            List<int> grpCoads = new List<int>() { 140, 150, 160, 170, 190 };
            try
            {
                using (SqlConnection myConnection = new SqlConnection(ConnectionString))
                {
                    SqlDataAdapter da = new SqlDataAdapter("SELECT gl.ACCTID, ACCTDESC ,ACCTTYPE ,ACCTBAL ,gl.ACCTGRPCOD\r\n , ACCTFMTTD, ACSEGVAL01, ACSEGVAL02, ACSEGVAL03, ACSEGVAL04\r\n , ACSEGVAL05, ACSEGVAL06, ACSEGVAL07, ACSEGVAL08, ACSEGVAL09\r\n , ACSEGVAL10, ACCTSEGVAL, ACCTGRPSCD, ACCTGRPDES, SORTCODE\r\n , GRPCOD, glf.* \r\n FROM GLAMF gl \r\n   INNER JOIN GLACGRP glg ON gl.ACCTGRPCOD = glg.ACCTGRPCOD\r\n   INNER JOIN GLAFS glf ON gl.ACCTID = glf.ACCTID\r\n  WHERE glf.FSCSYR IN (SELECT DISTINCT FSCSYR FROM GLAFS WHERE FSCSDSG = 'A') AND glf.FSCSDSG = 'A'\r\n   AND glf.FSCSYR = @filter\r\n" +
                                          " AND gl.ACCTFMTTD IN (" + sqlGL + ")", myConnection);
                    da.SelectCommand.Parameters.AddWithValue("@filter", filter ?? "");
                    for (int i = 0; i < glCodes.Length; i++)
                    {
                        da.SelectCommand.Parameters.AddWithValue("@gl" + i, glCodes[i]);
                    }
                    da.Fill(dtGL);
                }
            }
            catch (Exception ext)
            {
                throw ext;
            }
            if (dtGL.Rows.Count == 1)
            {
                // Field<short> needs GRPCOD to come back as a 16-bit integer.
                if (grpCoads.IndexOf(dtGL.Rows[0].Field<short>("GRPCOD")) == -1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Yields the period names one at a time in array order, so callers cannot replace entries
        /// in the shared static array through the result.
        /// </summary>
        public IEnumerable<string> GetIntegrationPeriods()
        {
            foreach (string item in IntegrationPeriods)
            {
                yield return item;
            }
        }

        /// <summary>
        /// Passes ConnectionString to the base-class overload and turns any exception into false,
        /// with the full exception text in reason. reason is an empty string whenever no exception
        /// occurs, whatever the result.
        /// </summary>
        public bool TestConnection(out string reason)
        {
            try
            {
                reason = "";
                return TestConnection(ConnectionString);
            }
            catch (Exception ext)
            {
                reason = ext.ToString();
                return false;
            }
        }

        /// <summary>
        /// Joins account blocks to their segment values and builds one trimmed IntegrationSegment
        /// per pair, so a block with three values appears three times. The list is built only while
        /// it is empty; an empty result makes every call query again.
        /// </summary>
        public List<IntegrationSegment> GetSegments()
        {
            try
            {
                if (segments.Count == 0)
                {
                    using (SqlConnection myConnection = new SqlConnection(ConnectionString))
                    {
                        // SqlDataAdapter.Fill opens the closed connection itself and closes it
                        // again afterwards, so no explicit Open is needed here.
                        SqlDataAdapter da = new SqlDataAdapter("SELECT ACCTBLKID, ABLKDESC, SEGVAL, SEGVALDESC\r\n FROM GLABK\r\n INNER JOIN GLASV ON GLABK.ACCTBLKID = GLASV.IDSEG", myConnection);
                        DataTable data = new DataTable();
                        da.Fill(data);
                        foreach (DataRow item in data.Rows)
                        {
                            IntegrationSegment sec = new IntegrationSegment
                            {
                                DimentionCode = item["ACCTBLKID"].ToString().Trim(),
                                DimentionDescription = item["ABLKDESC"].ToString().Trim(),
                                SegmentCode = item["SEGVAL"].ToString().Trim(),
                                SegmentDescription = item["SEGVALDESC"].ToString().Trim()
                            };
                            segments.Add(sec);
                        }
                    }
                }
                return segments;
            }
            catch (Exception ext)
            {
                throw ext;
            }
        }

        /// <summary>
        /// Lists bank account ids from BKACCT together with general-ledger accounts in group code
        /// 10, the group GetF5SectionType labels as bank. RTRIM removes padding, and UNION drops an
        /// id that appears in both sources. The result is kept and returned on later calls.
        /// </summary>
        public IEnumerable<string> GetBankAccounts()
        {
            if (_bankAccounts.Count == 0)
            {
                using (SqlConnection myConnection = new SqlConnection(ConnectionString))
                {
                    myConnection.Open();
                    string sql = "SELECT DISTINCT RTRIM(IDACCT) [IDACCT] FROM BKACCT\r\n" +
                        "UNION\r\n" +
                        "SELECT DISTINCT RTRIM(ACCTID) [IDACCT]\r\n" +
                        "FROM GLACGRP grp\r\n" +
                        "    INNER JOIN GLAMF mf ON grp.[ACCTGRPCOD] = mf.[ACCTGRPCOD]\r\n" +
                        "WHERE GRPCOD = 10\r\n";
                    using (SqlCommand myCommand = myConnection.CreateCommand())
                    {
                        myCommand.CommandText = sql;
                        myCommand.CommandType = CommandType.Text;
                        SqlDataReader reader = myCommand.ExecuteReader();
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
        /// Returns a view over every account row for the fiscal year in filter, joined with its
        /// group and its actual-designation fiscal data. filter2 is inserted as SQL text after the
        /// year condition, so it has to be a complete fragment such as one beginning with AND, or
        /// empty.
        /// </summary>
        public DataView GetGLAccounts(string filter, int? forecastNodeId, string filter2 = "")
        {
            try
            {
                using (SqlConnection myConnection = new SqlConnection(ConnectionString))
                {
                    SqlDataAdapter da = new SqlDataAdapter("SELECT gl.ACCTID, ACCTDESC ,ACCTTYPE ,ACCTBAL ,gl.ACCTGRPCOD\r\n , ACCTFMTTD, ACSEGVAL01, ACSEGVAL02, ACSEGVAL03, ACSEGVAL04\r\n , ACSEGVAL05, ACSEGVAL06, ACSEGVAL07, ACSEGVAL08, ACSEGVAL09\r\n , ACSEGVAL10, ACCTSEGVAL, ACCTGRPSCD, ACCTGRPDES, SORTCODE\r\n , GRPCOD, glf.* \r\n FROM GLAMF gl \r\n   INNER JOIN GLACGRP glg ON gl.ACCTGRPCOD = glg.ACCTGRPCOD\r\n   INNER JOIN GLAFS glf ON gl.ACCTID = glf.ACCTID\r\n  WHERE glf.FSCSYR IN (SELECT DISTINCT FSCSYR FROM GLAFS WHERE FSCSDSG = 'A') AND glf.FSCSDSG = 'A'\r\n   AND glf.FSCSYR = @filter " + filter2 + "\r\n", myConnection);
                    da.SelectCommand.Parameters.AddWithValue("@filter", filter ?? "");
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    return dt.DefaultView;
                }
            }
            catch (Exception ext)
            {
                throw ext;
            }
        }

        /// <summary>
        /// Builds the list of account-group sections for the folder tree, followed by two fixed
        /// entries. refresh forces the list to be cleared and rebuilt; otherwise a filled list is
        /// returned as it stands.
        /// </summary>
        public IEnumerable<Range<int>> GetSections(bool refresh)
        {
            if (refresh || sections.Count == 0)
            {
                sections.Clear();
                using (SqlConnection myConnection = new SqlConnection(ConnectionString))
                {
                    myConnection.Open();
                    using (SqlCommand myCommand = myConnection.CreateCommand())
                    {
                        // The CASE gives each group code a display rank: sales 140 first, then
                        // 150, 170 and 190, 160, liabilities 50 and 60, receivables 100, the
                        // remaining balance-sheet codes, and inventory 120 and 130 last. Codes not
                        // listed get 0 and therefore come first. Rows with a blank ACCTGRPCOD are
                        // skipped, and ties are broken by ACCTGRPCOD.
                        string sql = @"SELECT
CASE
	WHEN GRPCOD = 140 THEN 1
    WHEN GRPCOD = 150 THEN 2
    WHEN GRPCOD = 170 OR GRPCOD = 190 THEN 3
    WHEN GRPCOD = 160  THEN 4
    WHEN GRPCOD = 50 OR GRPCOD = 60 THEN 5
    WHEN GRPCOD = 100 THEN 6
    WHEN GRPCOD = 20 OR GRPCOD = 30 OR GRPCOD = 40 OR GRPCOD = 70 OR GRPCOD = 80 OR GRPCOD = 90 OR GRPCOD = 110 THEN 7
    WHEN GRPCOD = 120 OR GRPCOD = 130 THEN 8
    ELSE 0
	END 
	[Order],
* FROM GLACGRP WHERE RTRIM(ACCTGRPCOD) <> ''  ORDER BY [Order], ACCTGRPCOD";
                        myCommand.CommandText = sql;
                        myCommand.CommandType = CommandType.Text;
                        SqlDataReader reader = myCommand.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                // Columns are read by position: [Order] is column 0, so 1, 6 and 8
                                // are the first, sixth and eighth columns of GLACGRP, which makes
                                // this line depend on that table's column order. Account number
                                // bounds are always 0 here.
                                sections.Add(GetF5SectionType(reader.SafeGetString(6), reader.SafeGetInt16(8), reader.SafeGetString(1).Trim(), 0, 0));

                            }
                        }
                        reader.Close();
                    }
                }
                // These two entries are appended after the database groups on every rebuild; the
                // bank entry uses bounds 0,0 and the forecast entry -1,-1.
                sections.Add(new Range<int>(0, 0, "Bank Accounts", "", NodeType.SubFolderBank));
                sections.Add(new Range<int>(-1, -1, "Forecast Records", "", NodeType.SubFolderForecast));
            }
            return sections;
        }

        /// <summary>
        /// Maps a group code to a section range whose node type chooses the folder. Unassigned 0,
        /// bank 10, 180, 200, 210 and any unknown code all get NodeType.None with a blank group
        /// code; every other listed code carries accgrpcod. For example, 150 gives
        /// SubFolderDirectCosts and 120 or 130 give SubFolderInventory.
        /// </summary>
        private Range<int> GetF5SectionType(string name, int grpcode, string accgrpcod, int accno_from, int accno_to)
        {
            switch (grpcode)
            {
                case 0: return new Range<int>(accno_from, accno_to, name, "", NodeType.None);//No Assigned
                case 10: return new Range<int>(accno_from, accno_to, name, "", NodeType.None);//BS-Bank
                case 20: return new Range<int>(accno_from, accno_to, name, accgrpcod, NodeType.SubFolderNonCurrentIncome);//BS-Currency Issues
                case 30: return new Range<int>(accno_from, accno_to, name, accgrpcod, NodeType.SubFolderNonCurrentIncome);//BS-Currency
                case 40: return new Range<int>(accno_from, accno_to, name, accgrpcod, NodeType.SubFolderNonCurrentIncome);//BS-Fixed Assets
                case 50: return new Range<int>(accno_from, accno_to, name, accgrpcod, NodeType.SubFolderNonCurrentCash);//BS-Liabilities
                case 60: return new Range<int>(accno_from, accno_to, name, accgrpcod, NodeType.SubFolderNonCurrentCash);//BS-Accountos Payable
                case 70: return new Range<int>(accno_from, accno_to, name, accgrpcod, NodeType.SubFolderNonCurrentIncome);// BS-Capital
                case 80: return new Range<int>(accno_from, accno_to, name, accgrpcod, NodeType.SubFolderNonCurrentIncome);//BS-Earnings
                case 90: return new Range<int>(accno_from, accno_to, name, accgrpcod, NodeType.SubFolderNonCurrentIncome);//BS-Current Period Earnings
                case 100: return new Range<int>(accno_from, accno_to, name, accgrpcod, NodeType.SubFolderAR);//BS-AR
                case 110: return new Range<int>(accno_from, accno_to, name, accgrpcod, NodeType.SubFolderNonCurrentIncome);//BS-Trade Discounts
                case 120: return new Range<int>(accno_from, accno_to, name, accgrpcod, NodeType.SubFolderInventory);//BS-Inventory
                case 130: return new Range<int>(accno_from, accno_to, name, accgrpcod, NodeType.SubFolderInventory);//BS-Cost of Goods Sold
                case 140: return new Range<int>(accno_from, accno_to, name, accgrpcod, NodeType.SubFolderIncomeMisc);//PL-Sales  OR PL-Purchases
                case 150: return new Range<int>(accno_from, accno_to, name, accgrpcod, NodeType.SubFolderDirectCosts);//PL-Costs and Expenses
                case 160: return new Range<int>(accno_from, accno_to, name, accgrpcod, NodeType.SubFolderStock);//PL-Operating Profit/Loss
                case 170: return new Range<int>(accno_from, accno_to, name, accgrpcod, NodeType.SubFolderOtherCosts);//PL-Misc/Tax/Close Sales&Purchases
                case 180: return new Range<int>(accno_from, accno_to, name, "", NodeType.None);//PL-New Period
                case 190: return new Range<int>(accno_from, accno_to, name, accgrpcod, NodeType.SubFolderOtherCosts);//PL-Misc/Tax/Close Sales&Purchases
                case 200: return new Range<int>(accno_from, accno_to, name, "", NodeType.None);//Link Sales
                case 210: return new Range<int>(accno_from, accno_to, name, "", NodeType.None);//Link Purchases
                default:
                    return new Range<int>(accno_from, accno_to, name, "", NodeType.None);
            }

        }

        public IEnumerable<string> GetBrachList()
        {
            throw new NotImplementedException("Not Implemented");
        }
        /// <summary>
        /// With no connection string this yields nothing and never touches the database. As an
        /// iterator, the query runs only when the result is enumerated, and the connection stays
        /// open until enumeration ends or the enumerator is disposed.
        /// </summary>
        public IEnumerable<string> GetCompanyList()
        {
            if (string.IsNullOrEmpty(ConnectionString))
            {
                yield break;
            }
            else
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();
                    using (SqlCommand command = conn.CreateCommand())
                    {
                        command.CommandText = "SELECT * FROM [dbo].[CSCOM]";
                        command.CommandType = CommandType.Text;
                        SqlDataReader reader = command.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                // Returns the sixth column of CSCOM by position, so the result
                                // depends on that table's column order.
                                yield return reader.GetString(5);
                            }
                        }
                        else
                        {
                            yield return null;
                        }
                        reader.Close();
                    }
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

        public System.Threading.Tasks.Task<List<Tenant>> GetConnections()
        {
            throw new NotImplementedException();
        }
        public IXeroToken GetXeroTenants(int forecastNodeID)
        {
            throw new NotImplementedException();
        }

        public System.Collections.ObjectModel.ObservableCollection<SubAccount> GetSubAccountList(int? forecastNodeId)
        {
            throw new NotImplementedException();
        }

        public System.Collections.ObjectModel.ObservableCollection<Segment> GetSegments(int? forecastNodeId)
        {
            throw new NotImplementedException();
        }

        public System.Collections.ObjectModel.ObservableCollection<SegmentValues> GetSegmentValues(string segmentID, int? forecastNodeId)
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

        public System.Collections.ObjectModel.ObservableCollection<Branches> GetBranchesList()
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
