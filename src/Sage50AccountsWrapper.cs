/*
 * Reads nominal ledger balances, chart-of-account category ranges and bank rows from a Sage 50
 * Accounts company through its ODBC driver. It turns them into section-grouped records or a
 * tab-separated text export. Every query builds its connection string from a driver name chosen by
 * the last two characters of the version string, plus user, password and data directory. The
 * constructor finds the chosen chart by its position in CHART_LIST and then fills the category
 * ranges and section lists, which later calls read. Nominal records come from a cached
 * NOMINAL_LEDGER table. Each account gets its section by finding its CATEGORY range and dividing
 * that category's sort order by 80.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	/// <summary>
	/// Connect to Sage 50 Accounts and extract data via its ODBC driver
	/// </summary>
	public class Sage50AccountsWrapper
	{

		#region Variables
		/// <summary>
		/// Wraps each section name in the export text; the closing character also starts every
		/// record line written by FormatAccountRecords.
		/// </summary>
		public static readonly string OpeningTagCharacter = "«";
		public static readonly string ClosingTagCharacter = "»";
		public static readonly string Default_Sage50_2016_BasePath = @"C:\ProgramData\Sage\Accounts\2016";
		#endregion

		#region Chart of Account ranges

		/// <summary>
		/// Category ranges for the selected chart, filled by InitCOA: low and high account codes,
		/// the category name, and SORT_ORDER divided by 80 kept as a string; GetFixedAssets filters
		/// on that value.
		/// </summary>
		private List<Range<int>> chartOfAccounts = new List<Range<int>>();
		/// <summary>
		/// Section headers built by InitSections from CAT_TITLE, plus the fixed "Bank Accounts" and
		/// "Forecast Records" entries.
		/// </summary>
		private List<Range<int>> sections = new List<Range<int>>();

		/// <summary>
		/// Returns the records grouped with the respective integration section name
		/// </summary>
		private List<IntegrationRecordInfo> accounts = new List<IntegrationRecordInfo>();

		/// <summary>
		/// The fixed-asset and bank caches are filled on first use; an empty result is not
		/// remembered, because a count of zero triggers a reload on the next call.
		/// </summary>
		private List<decimal> fixedAssets = new List<decimal>();
		private List<decimal> bankAccounts = new List<decimal>();
		private string _version = "";
		private string _dataPath = "";
		private string _userName = "";
		private string _password = "";
		/// <summary>
		/// One-based position of the chosen chart in CHART_LIST, used as the CHART filter in
		/// category queries; it stays 1 when no chart name matches.
		/// </summary>
		private int _selectedCOA = 1;
		/// <summary>
		/// Created lazily by ConnectToSage50Accounts and reused by later calls on the same
		/// instance.
		/// </summary>
		private OdbcConnection _sage50OdbcConnection;
		/// <summary>
		/// Indexes into IntegrationPeriods, one per balance slot; GetNominalRecords reads positions
		/// 0 to 11, so at least twelve entries in the range 0 to 24 are needed.
		/// </summary>
		private int[] _periodsToImport;
		/// <summary>
		/// NOMINAL_LEDGER column names: index 0 is the brought-forward balance, 1 to 12 are the
		/// current-year months and 13 to 24 are the prior-year months. GetGLPeriodValue relies on
		/// this order when it sums from index 1 up to the requested column.
		/// </summary>
		public static readonly string[] IntegrationPeriods = new string[] { "BALANCE_BF", "BALANCE_MTH1", "BALANCE_MTH2", "BALANCE_MTH3", "BALANCE_MTH4",
																			"BALANCE_MTH5", "BALANCE_MTH6", "BALANCE_MTH7", "BALANCE_MTH8", "BALANCE_MTH9",
																			"BALANCE_MTH10", "BALANCE_MTH11", "BALANCE_MTH12", "PRIOR_YR_MTH1", "PRIOR_YR_MTH2",
																			"PRIOR_YR_MTH3", "PRIOR_YR_MTH4", "PRIOR_YR_MTH5", "PRIOR_YR_MTH6", "PRIOR_YR_MTH7",
																			"PRIOR_YR_MTH8", "PRIOR_YR_MTH9", "PRIOR_YR_MTH10", "PRIOR_YR_MTH11", "PRIOR_YR_MTH12" };
		#endregion

		#region Connections To Data
		public string DataPath
		{
			get
			{
				return _dataPath;
			}
		}

		public string UserName
		{
			get
			{
				return _userName;
			}
		}

		public string Password
		{
			get
			{
				return _password;
			}
		}

		public string SageVersion
		{
			get
			{
				return _version;
			}
		}

		public int SelectedCOA
		{
			get
			{
				return _selectedCOA;
			}
		}
		#endregion

		/// <summary>
		/// Returns the live list, so changes a caller makes affect later lookups such as
		/// GetFixedAssets.
		/// </summary>
		public List<Range<int>> CharOfAccounts
		{
			get
			{
				return chartOfAccounts;
			}
		}

		public List<Range<int>> Sections
		{
			get
			{
				return sections;
			}
		}

		#region Constructor

		/// <summary>
		/// Sage50AccountsWrapper for data integration
		/// </summary>
		public Sage50AccountsWrapper(string dataPath, string userName, string password, int[] periodsToImport, string version, string SelectedCOA)
		{
			// The fields are set first because the chart lookup and both Init methods read them
			// through the properties.
			_dataPath = dataPath;
			_userName = userName;
			_password = password;
			_periodsToImport = periodsToImport;
			_version = version;
			// The counter gives each chart its one-based position; if two names match, the later
			// position wins.
			int idx = 0;
			foreach (var coa in GetChartOfAccountsList(DataPath, UserName, Password, SageVersion))
			{
				idx = idx + 1;
				if (SelectedCOA == coa)
				{
					_selectedCOA = idx;
				}
			}
			// Both Init methods filter on SelectedCOA, so they must run after the chart has been
			// resolved.
			InitCOA();
			InitSections();
		}
		#endregion

		#region Static Methods
		private static string GetDriverVersion(string version)
		{
			var driver = version.Substring(version.Length - 2);
			switch (driver)
			{
				case "22":
					return "{Sage Line 50 v22}";
				case "23":
					return "{Sage Line 50 v23}";
				case "24":
					return "{Sage Line 50 v24}";
				case "25":
					return "{Sage Line 50 v25}";
				case "26":
					return "{Sage Line 50 v26}";
				case "27":
					return "{Sage Line 50 v27}";
				case "28":
					return "{Sage Line 50 v28}";
				case "29":
					return "{Sage Line 50 v29}";
				case "30":
					return "{Sage Line 50 v30}";
				case "31":
					return "{Sage Line 50 v31}";
				case "32":
					return "{Sage Line 50 v32}";
				case "33":
					return "{Sage Line 50 v33}";
				case "34":
					return "{Sage Line 50 v34}";
				default:
					throw new ApplicationException("Unsupported Version");
			}
		}

		/// <summary>
		/// Runs a one-row query against NOMINAL_LEDGER. Any exception, including an unsupported
		/// version from GetDriverVersion, results in false rather than an error.
		/// </summary>
		public static bool TestConnection(string szDataPath, string userName, string password, string version)
		{
			bool connectionOK = false;

			try
			{
				var odcbCommand = new OdbcCommand("SELECT 1 FROM NOMINAL_LEDGER");

				using (var odbcConnection = new OdbcConnection(string.Format("DRIVER={0};UID={1};PWD={2};DIR={3}", GetDriverVersion(version), userName, password, szDataPath)))
				{
					odcbCommand.Connection = odbcConnection;
					odbcConnection.Open();
					odcbCommand.ExecuteScalar();
					connectionOK = true;
				}
				return connectionOK;
			}
			catch (Exception)
			{
				return connectionOK;
			}
		}

		/// <summary>
		/// Gets the specific GL Balance for the given period
		/// </summary>
		public static decimal GetGLPeriodValue(string szDataPath, string userName, string password, string period, string glList, string version, bool forBalanceSheet, string SelectedCOA)
		{
			// glList holds account references separated by semicolons, and empty entries are
			// skipped. Balance-sheet accounts return a running total up to the period, other
			// accounts return that single period's column, and the values are added across all
			// listed codes.
			decimal totalBalance = Decimal.Zero;
			try
			{
				// Counts charts until the name matches, and the result is passed to
				// IsBalanceSheetGL as the CHART number. If nothing matches, the count ends at the
				// number of charts.
				int idx = 0;
				foreach (var coa in GetChartOfAccountsList(szDataPath, userName, password, version))
				{
					idx = idx + 1;
					if (SelectedCOA == coa)
					{
						break;
					}
				}

				DataTable _dt;
				// The whole ledger is loaded once per call and filtered in memory for each code,
				// while IsBalanceSheetGL opens a new connection for every code.
				string _sql = "SELECT * FROM NOMINAL_LEDGER";
				DataTable _accts = new DataTable();
				using (OdbcConnection _connection = new OdbcConnection(string.Format("DRIVER={0};UID={1};PWD={2};DIR={3}", GetDriverVersion(version), userName, password, szDataPath)))
				{
					var _adapter = new OdbcDataAdapter(_sql, _connection);
					_connection.Open();
					_adapter.Fill(_accts);

					var _glCodes = glList.Split(";".ToCharArray());
					for (int i = 0; i < _glCodes.Length; i++)
					{
						var gl = _glCodes[i];
						if (!string.IsNullOrEmpty(gl))
						{
							bool isInBalanceSheet = IsBalanceSheetGL(GetDriverVersion(version), userName, password, szDataPath, gl, idx);
							// With forBalanceSheet set, only balance-sheet codes count; without
							// it, every listed code counts.
							if ((forBalanceSheet == true && isInBalanceSheet == true) || forBalanceSheet == false)
							{
								if (_accts.AsEnumerable().Any(r => r.Field<string>("ACCOUNT_REF") == gl))
								{
									_dt = _accts.AsEnumerable().Where(r => r.Field<string>("ACCOUNT_REF") == gl).CopyToDataTable();
									if (_dt.Rows.Count > 0)
									{

										if (forBalanceSheet == true && isInBalanceSheet == true)
										{
											// Only the first ledger row for the code is used.
											decimal value = Convert.ToDecimal(_dt.Rows[0]["BALANCE_BF"]);
											// Example: for "BALANCE_MTH3" the result is BALANCE_BF
											// + MTH1 + MTH2 + MTH3. A prior-year period first adds
											// all twelve current months, and a name that matches
											// no column adds all twenty-four.
											if (period != "BALANCE_BF")
											{
												for (int x = 1; x < IntegrationPeriods.Length; x++)
												{
													value = value + Convert.ToDecimal(_dt.Rows[0][IntegrationPeriods[x]]);
													if (IntegrationPeriods[x] == period)
													{
														break;
													}
												}
											}

											totalBalance += value;
										}
										else
										{
											totalBalance += Convert.ToDecimal(_dt.Rows[0][period]);
										}

									}
								}
							}
						}
					}

				}

				return totalBalance;
			}
			catch (Exception)
			{
				// Rethrows with the original stack trace intact.
				throw;
			}
		}


		/// <summary>
		/// A code counts as balance sheet when it lies within LOW..HIGH of any CATEGORY row for the
		/// chart whose SORT_ORDER is from 320 to 799. It compares whole numbers, unlike
		/// CheckAccountInRange, and any failure, such as a non-numeric code, returns false.
		/// </summary>
		private static bool IsBalanceSheetGL(string driver, string userName, string password, string szDataPath, string gl, int SelectedCOA)
		{

			try
			{
				DataTable _categoryTable = new DataTable();
				string _sql = "SELECT CHART, CATEGORY, NAME, LOW, HIGH,SORT_ORDER FROM CATEGORY WHERE SORT_ORDER >= 320 AND SORT_ORDER < 800 AND CHART = " + SelectedCOA.ToString();
				using (OdbcConnection _connection = new OdbcConnection(string.Format("DRIVER={0};UID={1};PWD={2};DIR={3}", driver, userName, password, szDataPath)))
				{
					OdbcDataAdapter _command = new OdbcDataAdapter(_sql, _connection);
					_connection.Open();
					_command.Fill(_categoryTable);
				}

				foreach (DataRow row in _categoryTable.Rows)
				{
					string LOW = row["LOW"].ToString();
					string HIGH = row["HIGH"].ToString();
					if (!string.IsNullOrEmpty(HIGH.Trim()) && !string.IsNullOrEmpty(LOW.Trim()))
					{
						if (Convert.ToInt32(LOW) <= Convert.ToInt32(gl) && Convert.ToInt32(gl) <= Convert.ToInt32(HIGH))
						{
							return true;
						}
					}
				}
				return false;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Because this is an iterator, the query runs only when enumeration starts. The connection
		/// stays open until enumeration ends or the enumerator is disposed, which also happens when
		/// a foreach breaks early. Each yielded value is the second column of a CHART_LIST row.
		/// </summary>
		public static IEnumerable<string> GetChartOfAccountsList(string szDataPath, string userName, string password, string version)
		{
			var getCoaCommand = new OdbcCommand("SELECT * FROM CHART_LIST");

			using (var odbcConnection = new OdbcConnection(string.Format("DRIVER={0};UID={1};PWD={2};DIR={3}", GetDriverVersion(version), userName, password, szDataPath)))
			{
				getCoaCommand.Connection = odbcConnection;

				odbcConnection.Open();

				var reader = getCoaCommand.ExecuteReader();
				if (reader.HasRows)
				{
					while (reader.Read())
					{
						yield return reader.GetString(1);
					}
				}
				reader.Close();
			}
		}
		#endregion

		#region Non-Static Methods
		/// <summary>
		/// Builds three text blocks in a fixed order: Sales, Direct Costs and Overheads. The
		/// records are enumerated once per block, and each pass rebuilds them and reruns the
		/// category lookups, though the ledger table itself is cached.
		/// </summary>
		public string ExportFinancialsData()
		{
			string dataExport = null;

			using (ConnectToSage50Accounts(DataPath, UserName, Password))
			{
				var _records = GetNominalRecords();

				var incomeSection = FormatAccountRecords(_records, "Sales");
				var costOfGoodsSoldSection = FormatAccountRecords(_records, "Direct Costs");
				var overheadsSection = FormatAccountRecords(_records, "Overheads");

				dataExport = string.Format("{0}{1}{2}", incomeSection, costOfGoodsSoldSection, overheadsSection);
			}
			return dataExport;
		}

		/// <summary>
		/// Holds the ledger after the first fill in GetNominalRecords; later record builds reuse it
		/// without querying again.
		/// </summary>
		DataTable NOMINAL_LEDGER = new DataTable();
		DataTable CATEGORY = new DataTable();
		
		#region Initialize COA and Sections
		/// <summary>
		/// Maps CAT_TITLE categories 1 to 10 to ranges (n-1, n) with a node type, matching the
		/// bands in GetAccountTypeNameFromCOA. Category 5 also inserts a "Bank Accounts" entry at
		/// (0, 0) just before Fixed Assets, other category numbers are ignored, and "Forecast
		/// Records" at (-1, -1) is always appended last.
		/// </summary>
		private void InitSections()
		{
			DataTable _categoryTable = new DataTable();
			string _sql = "SELECT * FROM CAT_TITLE WHERE CHART = " + SelectedCOA.ToString() + " ORDER BY CATEGORY ASC";

			using (OdbcConnection _connection = new OdbcConnection(string.Format("DRIVER={0};UID={1};PWD={2};DIR={3}", GetDriverVersion(SageVersion), UserName, Password, DataPath)))
			{
				OdbcDataAdapter _command = new OdbcDataAdapter(_sql, _connection);
				_connection.Open();
				_command.Fill(_categoryTable);
			}

			foreach (DataRow row in _categoryTable.Rows)
			{
				var category = Convert.ToInt32(row["CATEGORY"].ToString());
				switch (category)
				{
					case 1:
						sections.Add(new Range<int>(0, 1, row["TITLE"].ToString(), "", NodeType.Revenue));
						break;
					case 2:
						sections.Add(new Range<int>(1, 2, row["TITLE"].ToString(), "", NodeType.CostOfSales));
						break;
					case 3:
						sections.Add(new Range<int>(2, 3, row["TITLE"].ToString(), "", NodeType.Expenses));
						break;
					case 4:
						sections.Add(new Range<int>(3, 4, row["TITLE"].ToString(), "", NodeType.Expenses));
						break;
					case 5:
						sections.Add(new Range<int>(0, 0, "Bank Accounts", "", NodeType.BankAccounts));
						sections.Add(new Range<int>(4, 5, row["TITLE"].ToString(), "", NodeType.FixedAssets));
						break;
					case 6:
						sections.Add(new Range<int>(5, 6, row["TITLE"].ToString(), "", NodeType.BalanceSheet));
						break;
					case 7:
						sections.Add(new Range<int>(6, 7, row["TITLE"].ToString(), "", NodeType.BalanceSheet));
						break;
					case 8:
						sections.Add(new Range<int>(7, 8, row["TITLE"].ToString(), "", NodeType.Loans));
						break;
					case 9:
						sections.Add(new Range<int>(8, 9, row["TITLE"].ToString(), "", NodeType.Equity));
						break;
					case 10:
						sections.Add(new Range<int>(9, 10, row["TITLE"].ToString(), "", NodeType.BalanceSheet));
						break;
					default:
						break;
				}
			}
			sections.Add(new Range<int>(-1, -1, "Forecast Records", "", NodeType.Section));
		}

		/// <summary>
		/// Rows with an empty name or a blank LOW or HIGH are skipped, and int.Parse throws on
		/// non-numeric bounds. The stored type is SORT_ORDER / 80 formatted with the current
		/// culture, for example 100 gives "1.25", which falls in the Sales band; GetFixedAssets
		/// reads it back with the same culture.
		/// </summary>
		private void InitCOA()
		{
			DataTable _categoryTable = new DataTable();
			string _sql = "SELECT CHART, CATEGORY, NAME, LOW, HIGH,SORT_ORDER FROM CATEGORY WHERE SORT_ORDER >= 1 AND SORT_ORDER <= 800 AND CHART = " + SelectedCOA.ToString();
			using (OdbcConnection _connection = new OdbcConnection(string.Format("DRIVER={0};UID={1};PWD={2};DIR={3}", GetDriverVersion(SageVersion), UserName, Password, DataPath)))
			{
				OdbcDataAdapter _command = new OdbcDataAdapter(_sql, _connection);
				_connection.Open();
				_command.Fill(_categoryTable);
			}

			foreach (DataRow row in _categoryTable.Rows)
			{
				if (!string.IsNullOrEmpty(row["NAME"].ToString()))
				{
					string Name = row["NAME"].ToString();
					string LOW = row["LOW"].ToString();
					string HIGH = row["HIGH"].ToString();
					if (!string.IsNullOrEmpty(HIGH.Trim()) && !string.IsNullOrEmpty(LOW.Trim()))
					{
						chartOfAccounts.Add(new Range<int>(int.Parse(LOW), int.Parse(HIGH), Name, Convert.ToString(Convert.ToDouble(row["SORT_ORDER"].ToString()) / 80), NodeType.SubSectionOne));
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Open a connection to Sage 50 Accounts
		/// </summary>
		private OdbcConnection ConnectToSage50Accounts(string szDataPath, string userName, string password)
		{
			// Only the first call's arguments take effect; later calls return the same unopened
			// connection and ignore their arguments.
			if (_sage50OdbcConnection == null)
			{
				_sage50OdbcConnection = new OdbcConnection(string.Format("DRIVER={0};UID={1};PWD={2};DIR={3}", GetDriverVersion(SageVersion), userName, password, szDataPath));
			}
			return _sage50OdbcConnection;
		}

		/// <summary>
		/// Returns the formatted column xml string to be inserted into the structure and data value xml
		/// </summary>
		private string FormatAccountRecords(IEnumerable<IntegrationRecordInfo> _records, string _sectionName)
		{
			// Codes are ordered as strings, not numbers, so "10000" comes before "2000".
			var _orderedRecords = _records.Where(t => t.SectionName == _sectionName).OrderBy(t => t.Code);

			string _recordDetail = "";
			foreach (var record in _orderedRecords)
			{
				// Sales balances have their sign flipped on output, so -500 is written as 500; all
				// other sections keep the stored sign.
				int nominalType = 1;
				if (_sectionName == "Sales")
				{
					nominalType = -1;
				}

				// Each line is: closing tag, name, tab, fixed text, tab, code, tab, "NULL", tab,
				// code, then the twelve balances separated by tabs, ending with CRLF. Balance must
				// therefore hold at least twelve values.
				_recordDetail += string.Format("{16}{0}\t{17}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}\t{11}\t{12}\t{13}\t{14}\t{15}\r\n",
					record.Name, record.Code, "NULL", record.Code, (record.Balance[0] * nominalType).ToString(), (record.Balance[1] * nominalType).ToString(), (record.Balance[2] * nominalType).ToString(),
					(record.Balance[3] * nominalType).ToString(), (record.Balance[4] * nominalType).ToString(), (record.Balance[5] * nominalType).ToString(), (record.Balance[6] * nominalType).ToString(),
					(record.Balance[7] * nominalType).ToString(), (record.Balance[8] * nominalType).ToString(), (record.Balance[9] * nominalType).ToString(), (record.Balance[10] * nominalType).ToString(),
					(record.Balance[11] * nominalType).ToString(),
					ClosingTagCharacter, "Imported from Sage 50 Accounts"
					);
			}

			// The block starts with a header such as "«Sales»" on its own line, followed by that
			// section's record lines.
			return string.Format("{2}{0}{3}\r\n{1}", _sectionName, _recordDetail, OpeningTagCharacter, ClosingTagCharacter);
		}

		/// <summary>
		/// Records are cached and changed in place: a positive Sales balance in a slot whose period
		/// index is above 11 becomes negative, so index 13 with 250 becomes -250. An empty ledger
		/// leaves the cache empty, so it is reloaded on every call.
		/// </summary>
		public IEnumerable<IntegrationRecordInfo> NominalRecords(bool refresh = false)
		{
			if (refresh)
			{
				accounts.Clear();
			}
			if (accounts.Count == 0)
			{
				foreach (var record in GetNominalRecords())
				{
					if (record.SectionName == "Sales")
					{
						for (int i = 0; i < record.Balance.Length; i++)
						{
							// _periodsToImport is indexed by balance slot, so it needs an entry
							// for each of the twelve balances.
							if (record.Balance[i] > Decimal.Zero && _periodsToImport[i] > 11)
							{
								record.Balance[i] *= Decimal.MinusOne;
							}
						}
					}
					accounts.Add(record);
				}
			}
			return accounts;
		}

		public IEnumerable<decimal> BankAccounts(bool refresh = false)
		{
			if (refresh)
			{
				bankAccounts.Clear();
			}
			if (bankAccounts.Count == 0)
			{
				foreach (var record in GetBankRecords())
				{
					bankAccounts.Add(record);
				}
			}
			return bankAccounts;
		}

		public IEnumerable<decimal> FixedAssets(bool refresh = false)
		{
			if (refresh)
			{
				fixedAssets.Clear();
			}
			if (fixedAssets.Count == 0)
			{

				foreach (var record in GetFixedAssets())
				{
					fixedAssets.Add(record);
				}
			}
			return fixedAssets;
		}
		/// <summary>
		/// Yields the first column of each BANK row as a decimal; GetDecimal throws if that column
		/// holds another type.
		/// </summary>
		private IEnumerable<decimal> GetBankRecords()
		{
			var getCoaCommand = new OdbcCommand("SELECT * FROM BANK");

			using (var odbcConnection = new OdbcConnection(string.Format("DRIVER={0};UID={1};PWD={2};DIR={3}", GetDriverVersion(SageVersion), UserName, Password, DataPath)))
			{
				getCoaCommand.Connection = odbcConnection;

				odbcConnection.Open();

				var reader = getCoaCommand.ExecuteReader();
				if (reader.HasRows)
				{
					while (reader.Read())
					{
						yield return reader.GetDecimal(0);
					}
				}
				reader.Close();
			}
		}

		/// <summary>
		/// Picks the chart ranges whose stored ratio is from 4 to 5, which is SORT_ORDER 320 to
		/// 400, and yields every cached account code inside them. It reads the accounts cache
		/// directly, so it yields nothing until NominalRecords has filled it. A code that falls in
		/// two ranges is yielded twice.
		/// </summary>
		private IEnumerable<decimal> GetFixedAssets()
		{
			var assetFolders = CharOfAccounts.Where(folder => Convert.ToDouble(folder.IntegrationAccountType) >= 4 && Convert.ToDouble(folder.IntegrationAccountType) <= 5);
			foreach (var sage50Folder in assetFolders)
			{
				foreach (var account in accounts)
				{
					if (CheckAccountInRange(account.Code, sage50Folder.Minimum.ToString(), sage50Folder.Maximum.ToString()))
						yield return Convert.ToDecimal(account.Code);
				}
			}
		}

		/// <summary>
		/// Compares only the first four characters of each value, so code "40015" against range
		/// 4000 to 4099 is tested as 4001 and matches. Non-numeric or empty values make int.Parse
		/// throw FormatException.
		/// </summary>
		public bool CheckAccountInRange(string accountCode, string lowRange, string highRange)
		{
			bool ISExist = false;
			string AccountCode = accountCode.Length > 4 ? accountCode.Substring(0, 4) : accountCode;
			string LowRange = lowRange.Length > 4 ? lowRange.Substring(0, 4) : lowRange;
			string HighRange = highRange.Length > 4 ? highRange.Substring(0, 4) : highRange;
			if (int.Parse(AccountCode) >= int.Parse(LowRange) && int.Parse(AccountCode) <= int.Parse(HighRange))
			{
				ISExist = true;
			}
			return ISExist;
		}

		/// <summary>
		/// This is a deferred iterator, so each enumeration builds new record objects.
		/// GetAccountTypeIdFromCOA runs twice per row, and each run queries CATEGORY. Multiplying
		/// by 80 turns the ratio back into the category's sort order, and a RECORD_DELETED value of
		/// "0" gives Active "Y".
		/// </summary>
		private IEnumerable<IntegrationRecordInfo> GetNominalRecords()
		{
			string _sql = "SELECT * FROM NOMINAL_LEDGER";
			if (NOMINAL_LEDGER.Rows.Count == 0)
			{
				using (OdbcConnection _connection = new OdbcConnection(string.Format("DRIVER={0};UID={1};PWD={2};DIR={3}", GetDriverVersion(SageVersion), UserName, Password, DataPath)))
				{
					OdbcDataAdapter _command = new OdbcDataAdapter(_sql, _connection);
					_connection.Open();
					_command.Fill(NOMINAL_LEDGER);
				}
			}

			for (int i = 0; i < NOMINAL_LEDGER.Rows.Count; i++)
			{
				var _record = new IntegrationRecordInfo();
				_record.Code = NOMINAL_LEDGER.Rows[i]["ACCOUNT_REF"].ToString();
				_record.Name = NOMINAL_LEDGER.Rows[i]["NAME"].ToString();
				_record.IntegrationNodeType = GetAccountTypeIdFromCOA(NOMINAL_LEDGER.Rows[i]["ACCOUNT_REF"].ToString()) * 80;
				_record.SectionName = GetAccountTypeNameFromCOA(GetAccountTypeIdFromCOA(NOMINAL_LEDGER.Rows[i]["ACCOUNT_REF"].ToString()));
				_record.Active = NOMINAL_LEDGER.Rows[i]["RECORD_DELETED"].ToString() == "0" ? "Y" : "N";
				// Fills twelve balances from the columns that _periodsToImport selects. A database
				// null makes Convert.ToDecimal throw InvalidCastException.
				_record.Balance = new decimal[]{ Convert.ToDecimal(NOMINAL_LEDGER.Rows[i][IntegrationPeriods[_periodsToImport[0]]]), Convert.ToDecimal(NOMINAL_LEDGER.Rows[i][IntegrationPeriods[_periodsToImport[1]]]), Convert.ToDecimal(NOMINAL_LEDGER.Rows[i][IntegrationPeriods[_periodsToImport[2]]]),
															Convert.ToDecimal(NOMINAL_LEDGER.Rows[i][IntegrationPeriods[_periodsToImport[3]]]), Convert.ToDecimal(NOMINAL_LEDGER.Rows[i][IntegrationPeriods[_periodsToImport[4]]]), Convert.ToDecimal(NOMINAL_LEDGER.Rows[i][IntegrationPeriods[_periodsToImport[5]]]),
															Convert.ToDecimal(NOMINAL_LEDGER.Rows[i][IntegrationPeriods[_periodsToImport[6]]]), Convert.ToDecimal(NOMINAL_LEDGER.Rows[i][IntegrationPeriods[_periodsToImport[7]]]), Convert.ToDecimal(NOMINAL_LEDGER.Rows[i][IntegrationPeriods[_periodsToImport[8]]]),
															Convert.ToDecimal(NOMINAL_LEDGER.Rows[i][IntegrationPeriods[_periodsToImport[9]]]), Convert.ToDecimal(NOMINAL_LEDGER.Rows[i][IntegrationPeriods[_periodsToImport[10]]]), Convert.ToDecimal(NOMINAL_LEDGER.Rows[i][IntegrationPeriods[_periodsToImport[11]]]) };
				yield return _record;
			}
		}

		/// <summary>
		/// Retrieves the section the passed in account type ID belongs in and returns that sections name 
		/// </summary>
		private string GetAccountTypeNameFromCOA(double _accountTypeId)
		{
			// The bands are half-open, (n-1, n]: 1.25 gives Sales, exactly 2.0 gives Direct Costs,
			// and 0.0, returned when no range matched, falls through to "Please Manually
			// Configure". Both band 3 and band 4 map to Overheads.
			string accountType = "N/A";

			if (_accountTypeId > 0 && _accountTypeId <= 1)
			{
				accountType = "Sales";
			}
			else if (_accountTypeId > 1 && _accountTypeId <= 2)
			{
				accountType = "Direct Costs";
			}
			else if (_accountTypeId > 2 && _accountTypeId <= 3)
			{
				accountType = "Overheads";
			}
			else if (_accountTypeId > 3 && _accountTypeId <= 4)
			{
				accountType = "Overheads";
			}
			else if (_accountTypeId > 4 && _accountTypeId <= 5)
			{
				accountType = "Fixed Assets";
			}
			else if (_accountTypeId > 5 && _accountTypeId <= 6)
			{
				accountType = "Current Assets";
			}
			else if (_accountTypeId > 6 && _accountTypeId <= 7)
			{
				accountType = "Current Liabilities";
			}
			else if (_accountTypeId > 7 && _accountTypeId <= 8)
			{
				accountType = "Long Term Liabilities";
			}
			else if (_accountTypeId > 8 && _accountTypeId <= 9)
			{
				accountType = "Capital & Reserves";
			}
			else if (_accountTypeId > 9 && _accountTypeId <= 10)
			{
				accountType = "Taxation";
			}
			else
			{
				accountType = "Please Manually Configure";
			}

			return accountType;
		}

		/// <summary>
		/// The first CATEGORY row, in query order, whose four-character range holds the code wins,
		/// and its SORT_ORDER / 80 is returned. For example, 240 gives 3.0, which is Overheads. The
		/// result is 0.0 when no row matches.
		/// </summary>
		private double GetAccountTypeIdFromCOA(string _accountCode)
		{
			double folderSortOrder = 0.0;
			DataTable _categoryTable = new DataTable();
			string _sql = "SELECT CHART, CATEGORY, NAME, LOW, HIGH,SORT_ORDER FROM CATEGORY WHERE SORT_ORDER >= 1 AND SORT_ORDER <= 800 AND CHART = " + SelectedCOA.ToString();

			using (OdbcConnection _connection = new OdbcConnection(string.Format("DRIVER={0};UID={1};PWD={2};DIR={3}", GetDriverVersion(SageVersion), UserName, Password, DataPath)))
			{
				OdbcDataAdapter _command = new OdbcDataAdapter(_sql, _connection);
				_connection.Open();
				_command.Fill(_categoryTable);
			}

			foreach (DataRow row in _categoryTable.Rows)
			{
				string LOW = row["LOW"].ToString();
				string HIGH = row["HIGH"].ToString();
				if (!string.IsNullOrEmpty(HIGH.Trim()) && !string.IsNullOrEmpty(LOW.Trim()))
				{
					if (CheckAccountInRange(_accountCode, LOW, HIGH))
					{
						folderSortOrder = Convert.ToDouble(row["SORT_ORDER"].ToString()) / 80;
						break;
					}
				}
			}
			return folderSortOrder;
		}
		#endregion
	}
}
