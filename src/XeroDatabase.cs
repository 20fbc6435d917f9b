using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Dalrilia.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xero.NetStandard.OAuth2.Models;
using Xero.NetStandard.OAuth2.Token;

namespace Dalrilia.Model
{
    /// <summary>
    /// Reads a Xero organisation over Xero's REST API (JSON through Json.NET, no Xero SDK).
    /// ForecastIntegrationSettings.IntegrationDB builds it from the stored settings:
    /// DbConnectionString is the API's base address (ConnectionString; the real service or a
    /// replacement on a loopback address), Username and Password are the app's client id and
    /// client secret, DataFileLocation names the organisation (CompanyName).
    ///
    /// Sign-in uses the client-credentials grant (POST connect/token), which needs no browser;
    /// the token is kept per forecast node for the life of the process, so a connector rebuilt
    /// for the same forecast reuses it. The organisations come from GET connections; the chart
    /// of accounts, the tracking categories and the journals of the chosen organisation are read
    /// once (api.xro/2.0/Accounts, TrackingCategories, Journals) and every account value is
    /// computed from the journal lines.
    ///
    /// Values are signed the way the account is normally read: revenue, liability and equity
    /// accounts give a credit as a positive amount, asset and expense accounts a debit.
    /// </summary>
    public class XeroDatabase : IntegrationDatabase, IIntegrationDatabase
    {
        /// <summary>Path of the accounting API below the base address.</summary>
        private const string AccountingPath = "api.xro/2.0/";

        /// <summary>
        /// One client for every connector, as HttpClient is meant to be shared; each request
        /// carries its own absolute address and headers.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient();

        /// <summary>
        /// Tokens kept per forecast node id for the life of the process (GetXeroTenants reads
        /// them back). Locked on itself.
        /// </summary>
        private static readonly Dictionary<int, XeroToken> SavedTokens = new Dictionary<int, XeroToken>();

        private Forecast _forecast;
        private XeroToken _token;
        private Tenant _selectedTenant;
        private List<Tenant> _tenants;

        /// <summary>
        /// Data of the selected organisation, read on first use and dropped when another
        /// organisation is selected or the user signs in again.
        /// </summary>
        private List<XeroAccount> _accounts;
        private List<XeroTrackingCategory> _trackingCategories;
        private List<XeroJournalLine> _journalLines;
        private ILookup<string, XeroJournalLine> _linesByAccountId;
        private ILookup<string, XeroJournalLine> _linesByAccountCode;

        private readonly List<Range<int>> sections = new List<Range<int>>();

        /// <summary>
        /// The forecast sections in the order offered, each with the Xero account types
        /// (Account.Type) that fall into it. Every type appears once; a type not listed here
        /// reads as General.
        /// </summary>
        private static readonly SectionDefinition[] SectionDefinitions =
        {
            new SectionDefinition("Sales", NodeType.Sales, "REVENUE", "SALES"),
            new SectionDefinition("Direct Costs", NodeType.Cost, "DIRECTCOSTS"),
            new SectionDefinition("Overheads", NodeType.Overheads, "EXPENSE", "OVERHEADS", "DEPRECIATN", "WAGESEXPENSE", "SUPERANNUATIONEXPENSE"),
            new SectionDefinition("Other Income", NodeType.Other_Income, "OTHERINCOME"),
            new SectionDefinition("Bank Accounts", NodeType.Bank_Accounts, "BANK"),
            new SectionDefinition("Fixed Assets", NodeType.Fixed_Assets, "FIXED"),
            new SectionDefinition("Loans", NodeType.Loans, "TERMLIAB"),
            new SectionDefinition("Other Assets/Liabilities", NodeType.Other_Liabilities, "CURRENT", "INVENTORY", "NONCURRENT", "PREPAYMENT",
                                  "CURRLIAB", "LIABILITY", "PAYGLIABILITY", "SUPERANNUATIONLIABILITY"),
            new SectionDefinition("Capital Accounts", NodeType.Capital_Accounts, "EQUITY"),
            new SectionDefinition("Forecast Records", NodeType.Forecast_Record)
        };

        /// <summary>
        /// The factory passes DbConnectionString, Password, DataFileLocation and Username as the
        /// first four arguments. With signInNow false (as the factory passes) nothing is sent
        /// until a member needs Xero; with true the constructor signs in for the forecast at once.
        /// </summary>
        public XeroDatabase(string apiAddress, string clientSecret, string organisationName, string clientId,
                            string forecastName, Forecast forecast, bool signInNow,
                            bool includeTrackingCategories, bool includeAllAccounts, bool includeTrackingCategories2)
        {
            this.ConnectionString = apiAddress;
            this.ClientSecret = clientSecret;
            this.CompanyName = organisationName;
            this.ClientId = clientId;
            this.ForecastName = forecastName;
            this._forecast = forecast;
            this.includeTrackingCategories = includeTrackingCategories;
            this.IncludeAllAccounts = includeAllAccounts;
            this.includeTrackingCategories2 = includeTrackingCategories2;

            if (signInNow)
            {
                GetAuthenticated(forecast);
            }
        }

        #region Settings

        /// <summary>Name of the selected organisation; selecting a tenant sets it.</summary>
        public string CompanyName { get; set; }

        /// <summary>Not used by Xero.</summary>
        public string DatabaseName { get; set; }

        /// <summary>
        /// Base address of the Xero API, for example "https://api.xero.com/"; the accounting calls
        /// go to AccountingPath below it.
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// Base address of the token service (connect/token below it). Left empty, the API's base
        /// address is used, as a replacement service serves both; the real Xero signs in on its
        /// identity host, which is set here.
        /// </summary>
        public string IdentityAddress { get; set; }

        public string ClientId { get; set; }

        public string ClientSecret { get; set; }

        /// <summary>Sent in the User-Agent header, which Xero asks callers to fill.</summary>
        public string ForecastName { get; set; }

        /// <summary>
        /// False: only accounts with a non-zero value in the year are listed. True: every account
        /// of the chart, archived ones too.
        /// </summary>
        public bool IncludeAllAccounts { get; set; }

        /// <summary>Splits profit-and-loss accounts by the options of the first tracking category.</summary>
        public bool includeTrackingCategories { get; set; }

        /// <summary>Splits profit-and-loss accounts by the options of the second tracking category.</summary>
        public bool includeTrackingCategories2 { get; set; }

        // The names of Xero's former OAuth1 private-app settings, which the settings class still
        // assigns. Each is the same value as the setting it was filled from.

        /// <summary>Same as ConnectionString (DbConnectionString).</summary>
        public string SigningCertificatePath
        {
            get => ConnectionString;
            set => ConnectionString = value;
        }

        /// <summary>Same as ClientSecret (Password).</summary>
        public string SigningCertificatePass
        {
            get => ClientSecret;
            set => ClientSecret = value;
        }

        /// <summary>Same as CompanyName (DataFileLocation).</summary>
        public string ConsumerKey
        {
            get => CompanyName;
            set => CompanyName = value;
        }

        /// <summary>Same as ClientId (Username).</summary>
        public string ConsumerSecret
        {
            get => ClientId;
            set => ClientId = value;
        }

        /// <summary>Xero is not a database; kept for the interface and never read.</summary>
        public bool IsHanaDatabase { get; set; }

        public bool CanSelectBranch => false;

        /// <summary>The organisation is chosen among those the token may reach (GetCompanyList).</summary>
        public bool CanSelectCompany => true;

        /// <summary>The year starts at ForecastIntegrationSettings.FinancialYearStart.</summary>
        public bool CanSelectStartDate => true;

        public bool CanSelectSegmentSettings => false;

        public bool CanSelectSubsectionAsFolder => false;

        public bool CanSelectPeriodOnImport => false;

        public bool CanMapPeriods => false;

        #endregion

        #region Sign-in and organisations

        /// <summary>Non-null once signed in (Forecast.GetIntegrationStatus reads it).</summary>
        public string AccessToken => _token?.AccessToken;

        public bool IsAuthenitcated => _token?.AccessToken != null && _token.ExpiresAtUtc > DateTime.UtcNow;

        /// <summary>True when this connector or its forecast has a token, current or not.</summary>
        public bool IsTokenAvailable => _token != null || (ForecastKey.HasValue && FindSavedToken(ForecastKey.Value) != null);

        public bool IsTenantLoaded => _tenants != null && _tenants.Count > 0;

        public List<Tenant> Tenants
        {
            get => _tenants;
            set
            {
                _tenants = value;
                if (_token != null)
                {
                    _token.Tenants = value;
                }
            }
        }

        /// <summary>
        /// The organisation every accounting call goes to (sent as the xero-tenant-id header).
        /// Choosing another one drops the data read from the previous one.
        /// </summary>
        public Tenant SelectedTenant
        {
            get => _selectedTenant;
            set
            {
                if (_selectedTenant != null && value != null && _selectedTenant.TenantId == value.TenantId)
                {
                    _selectedTenant = value;
                    return;
                }
                _selectedTenant = value;
                ClearOrganisationData();
            }
        }

        /// <summary>Selects the organisation and takes its name as CompanyName.</summary>
        public void SetSelectedTenants(Tenant tenant)
        {
            SelectedTenant = tenant;
            if (tenant != null)
            {
                CompanyName = tenant.TenantName;
            }
        }

        /// <summary>
        /// Signs in for the forecast: a new token, kept under the forecast's node id, then the
        /// organisations, selecting the one named CompanyName (or the first when no name is set).
        /// </summary>
        public void GetAuthenticated(Forecast f)
        {
            if (f != null)
            {
                _forecast = f;
            }
            _token = null;
            ClearOrganisationData();
            GetTokens();
            GetConnections().GetAwaiter().GetResult();
            SelectTenantByName();
        }

        /// <summary>
        /// Gets a token: a refresh of the current one when it has a refresh token, otherwise (or
        /// when the refresh is refused) a new one for the client id and secret.
        /// </summary>
        public void GetTokens()
        {
            RequestTokenAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// The token kept for the forecast node, with its organisations read again and one of them
        /// selected; null when the node has no token (sign in with GetAuthenticated first).
        /// </summary>
        public IXeroToken GetXeroTenants(int forecastNodeID)
        {
            XeroToken saved = FindSavedToken(forecastNodeID);
            if (saved == null)
            {
                return null;
            }

            if (!ReferenceEquals(saved, _token))
            {
                _token = saved;
                ClearOrganisationData();
            }
            if (!IsAuthenitcated)
            {
                GetTokens();
            }
            GetConnections().GetAwaiter().GetResult();
            if (_selectedTenant == null)
            {
                SelectTenantByName();
            }
            return _token;
        }

        /// <summary>
        /// The organisations the token may reach (GET connections). Also kept as Tenants; a
        /// selected organisation that is no longer among them is unselected.
        /// </summary>
        public async Task<List<Tenant>> GetConnections()
        {
            string body = await SendAsync(HttpMethod.Get, "connections", false).ConfigureAwait(false);
            List<Tenant> tenants = JsonConvert.DeserializeObject<List<Tenant>>(body) ?? new List<Tenant>();
            Tenants = tenants;
            if (_selectedTenant != null && !tenants.Any(t => t.TenantId == _selectedTenant.TenantId))
            {
                SelectedTenant = null;
            }
            return tenants;
        }

        /// <summary>
        /// Removes every connection of the token (DELETE connections/{id}) and forgets the token,
        /// here and for the forecast, even when a removal fails.
        /// </summary>
        public void DisconnectConnecitons()
        {
            try
            {
                if (_token?.AccessToken != null && _tenants != null)
                {
                    foreach (Tenant tenant in _tenants.ToList())
                    {
                        SendAsync(HttpMethod.Delete, "connections/" + tenant.id.ToString(), false).GetAwaiter().GetResult();
                    }
                }
            }
            finally
            {
                if (ForecastKey.HasValue)
                {
                    lock (SavedTokens)
                    {
                        SavedTokens.Remove(ForecastKey.Value);
                    }
                }
                _token = null;
                _tenants = null;
                _selectedTenant = null;
                ClearOrganisationData();
            }
        }

        /// <summary>
        /// Signs in, lists the organisations, selects the organisation and reads its chart of
        /// accounts (kept for later calls). Any failure gives false and its text.
        /// </summary>
        public bool TestConnection(out string reason)
        {
            try
            {
                EnsureConnected();
                LoadAccounts();
                reason = "";
                return true;
            }
            catch (Exception ex)
            {
                reason = ex.ToString();
                return false;
            }
        }

        /// <summary>The names of the organisations the token may reach.</summary>
        public IEnumerable<string> GetCompanyList()
        {
            if (_tenants == null)
            {
                GetConnections().GetAwaiter().GetResult();
            }
            return _tenants.Select(t => t.TenantName).ToList();
        }

        #endregion

        #region Accounts and values

        /// <summary>
        /// One empty entry: the periods are the twelve months from the year start, not chosen
        /// (CanSelectPeriodOnImport is false).
        /// </summary>
        public IEnumerable<string> GetIntegrationPeriods()
        {
            return new[] { "" };
        }

        /// <summary>
        /// The fixed sections, each carrying its Xero account types in AccountTypes.
        /// </summary>
        public IEnumerable<Range<int>> GetSections(bool refresh)
        {
            if (refresh || sections.Count == 0)
            {
                sections.Clear();
                foreach (SectionDefinition definition in SectionDefinitions)
                {
                    var range = new Range<int>(0, 0, definition.Name, "", definition.NodeType);
                    if (definition.AccountTypes.Length > 0)
                    {
                        range.AccountTypes = new List<string>(definition.AccountTypes);
                    }
                    sections.Add(range);
                }
            }
            return sections;
        }

        /// <summary>
        /// One row per account (more when tracking splits it), in the shape MyobAdvancedDatabase
        /// copies: AccountId, Code (the account code, or the AccountID for an account without
        /// one), Name, Type (the section's NodeType as a number), IsPnl, IsLiability (a credit
        /// reads positive), Description, TrackingOption1/2 (the option names of a split row) and
        /// Period0..Period11: for profit-and-loss accounts the month's movement, for balance-sheet
        /// accounts the balance at the month's end. filter gives the year: a start date, a year
        /// (started in the month of the FinancialYearStart setting), or empty for that setting.
        /// filter2 and forecastNodeId are not used.
        /// </summary>
        public DataView GetGLAccounts(string filter, int? forecastNodeId, string filter2 = "")
        {
            DateTime start = GetYearStart(filter);
            EnsureOrganisationData();

            DataTable table = NewAccountTable();
            bool splitByFirst = includeTrackingCategories && _trackingCategories.Count > 0;
            bool splitBySecond = includeTrackingCategories2 && _trackingCategories.Count > 1;

            foreach (XeroAccount account in _accounts.OrderBy(a => a.DisplayCode, StringComparer.OrdinalIgnoreCase))
            {
                bool isPnl = account.IsProfitAndLoss;
                List<XeroJournalLine> lines = LinesOf(account).ToList();

                // Rows are keyed by the options they are split by; lines without an option of a
                // split category fall in the row whose option there is "".
                var rowKeys = new List<string[]> { new[] { "", "" } };
                if (isPnl && (splitByFirst || splitBySecond))
                {
                    rowKeys.AddRange(lines.Select(l => new[] { splitByFirst ? l.Option1 : "", splitBySecond ? l.Option2 : "" })
                                          .Where(k => k[0] != "" || k[1] != "")
                                          .GroupBy(k => k[0] + "\u0001" + k[1])
                                          .Select(g => g.First())
                                          .OrderBy(k => k[0], StringComparer.OrdinalIgnoreCase)
                                          .ThenBy(k => k[1], StringComparer.OrdinalIgnoreCase));
                }

                foreach (string[] key in rowKeys)
                {
                    List<XeroJournalLine> rowLines = isPnl && (splitByFirst || splitBySecond)
                        ? lines.Where(l => (splitByFirst ? l.Option1 : "") == key[0] && (splitBySecond ? l.Option2 : "") == key[1]).ToList()
                        : lines;

                    var values = new decimal[12];
                    for (int i = 0; i < 12; i++)
                    {
                        DateTime monthStart = start.AddMonths(i);
                        DateTime monthEnd = monthStart.AddMonths(1);
                        decimal net = isPnl
                            ? rowLines.Where(l => l.Date >= monthStart && l.Date < monthEnd).Sum(l => l.NetAmount)
                            : rowLines.Where(l => l.Date < monthEnd).Sum(l => l.NetAmount);
                        values[i] = account.Sign * net;
                    }

                    bool isSplitRow = key[0] != "" || key[1] != "";
                    if (values.All(v => v == 0) && (isSplitRow || !IncludeAllAccounts))
                    {
                        continue;
                    }

                    string name = account.Name;
                    if (isSplitRow)
                    {
                        name += " - " + string.Join(" / ", key.Where(k => k != ""));
                    }

                    var row = new object[21];
                    row[0] = account.AccountID;
                    row[1] = account.DisplayCode;
                    row[2] = name;
                    row[3] = ((int)SectionOf(account.Type)).ToString(CultureInfo.InvariantCulture);
                    row[4] = isPnl;
                    row[5] = account.Sign < 0 && !isPnl;
                    row[6] = account.Description ?? "";
                    row[7] = key[0];
                    row[8] = key[1];
                    for (int i = 0; i < 12; i++)
                    {
                        row[9 + i] = values[i];
                    }
                    table.Rows.Add(row);
                }
            }
            return table.DefaultView;
        }

        /// <summary>
        /// Sums one month for the ";"-separated codes (account codes, or AccountIDs for accounts
        /// without a code). period is the month's index from the year start that filter gives
        /// (as in GetGLAccounts); "-1" reads as 0 and indexes past 11 run on into later years.
        /// bal gives the balance at the month's end (isOpening: at its start) and is 0 for
        /// profit-and-loss accounts, otherwise the month's movement. subAccount narrows to
        /// tracking options: one option name (of either category), or "option1|option2" as in a
        /// split row's TrackingOption1 and TrackingOption2. recordType is not used.
        /// </summary>
        public decimal GetGLPeriodValue(string period, string GLCodes, string filter, bool bal, bool isOpening, string subAccount, NodeType recordType)
        {
            if (string.IsNullOrEmpty(GLCodes))
            {
                return 0;
            }

            int index = 0;
            if (!string.IsNullOrWhiteSpace(period) && period.Trim() != "-1")
            {
                index = int.Parse(period.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
            }
            DateTime from = GetYearStart(filter).AddMonths(index);
            DateTime to = from.AddMonths(1);

            EnsureOrganisationData();
            decimal total = 0;
            foreach (string code in SplitCodes(GLCodes))
            {
                XeroAccount account = FindAccount(code);
                if (account == null || (bal && account.IsProfitAndLoss))
                {
                    continue;
                }

                IEnumerable<XeroJournalLine> lines = LinesOf(account).Where(l => MatchesTracking(l, subAccount));
                decimal net;
                if (bal)
                {
                    DateTime until = isOpening ? from : to;
                    net = lines.Where(l => l.Date < until).Sum(l => l.NetAmount);
                }
                else
                {
                    net = lines.Where(l => l.Date >= from && l.Date < to).Sum(l => l.NetAmount);
                }
                total += account.Sign * net;
            }
            return total;
        }

        /// <summary>
        /// Month by month for the ";"-separated codes from StartDate (a date or a year, as filter
        /// in GetGLAccounts) over todatlNumOfMonths months: Period (1 for the first month),
        /// PeriodStart, Movement and Balance (at the month's end).
        /// </summary>
        public DataView GetGLAccountsBalance(string AccountCode, string StartDate, int todatlNumOfMonths)
        {
            DateTime start = GetYearStart(StartDate);
            EnsureOrganisationData();
            List<XeroAccount> accounts = SplitCodes(AccountCode).Select(FindAccount).Where(a => a != null).ToList();

            var table = new DataTable();
            table.Columns.Add("Period", typeof(int));
            table.Columns.Add("PeriodStart", typeof(DateTime));
            table.Columns.Add("Movement", typeof(decimal));
            table.Columns.Add("Balance", typeof(decimal));

            for (int i = 0; i < todatlNumOfMonths; i++)
            {
                DateTime monthStart = start.AddMonths(i);
                DateTime monthEnd = monthStart.AddMonths(1);
                decimal movement = accounts.Sum(a => a.Sign * LinesOf(a).Where(l => l.Date >= monthStart && l.Date < monthEnd).Sum(l => l.NetAmount));
                decimal balance = accounts.Sum(a => a.Sign * LinesOf(a).Where(l => l.Date < monthEnd).Sum(l => l.NetAmount));
                table.Rows.Add(i + 1, monthStart, movement, balance);
            }
            return table.DefaultView;
        }

        /// <summary>The rows of GetGLAccounts(startDate) for bank accounts. filter is not used.</summary>
        public DataView GetGLBankAccounts(string startDate, string filter)
        {
            DataTable table = GetGLAccounts(startDate, null).Table;
            return new DataView(table, "Type = '" + ((int)NodeType.Bank_Accounts).ToString(CultureInfo.InvariantCulture) + "'",
                                "Code", DataViewRowState.CurrentRows);
        }

        /// <summary>The codes of the bank accounts (the AccountID for one without a code).</summary>
        public IEnumerable<string> GetBankAccounts()
        {
            EnsureConnected();
            LoadAccounts();
            return _accounts.Where(a => string.Equals(a.Type, "BANK", StringComparison.OrdinalIgnoreCase))
                            .Select(a => a.DisplayCode)
                            .ToList();
        }

        /// <summary>Xero has no branches: always empty.</summary>
        public IEnumerable<string> GetBrachList()
        {
            return Enumerable.Empty<string>();
        }

        /// <summary>Xero has no branches: always empty.</summary>
        public ObservableCollection<Branches> GetBranchesList()
        {
            return new ObservableCollection<Branches>();
        }

        #endregion

        #region Tracking categories

        /// <summary>The names of the organisation's tracking categories, in Xero's order.</summary>
        public List<string> Dimensions
        {
            get
            {
                EnsureConnected();
                LoadTrackingCategories();
                return _trackingCategories.Select(c => c.Name).ToList();
            }
        }

        public string GetDimention(int index)
        {
            List<string> dimensions = Dimensions;
            return index >= 0 && index < dimensions.Count ? dimensions[index] : "";
        }

        /// <summary>Every option of every tracking category, the category as the dimension.</summary>
        public List<IntegrationSegment> GetSegments()
        {
            EnsureConnected();
            LoadTrackingCategories();
            var segments = new List<IntegrationSegment>();
            foreach (XeroTrackingCategory category in _trackingCategories)
            {
                foreach (string option in category.Options)
                {
                    segments.Add(new IntegrationSegment
                    {
                        DimentionCode = category.Name,
                        DimentionDescription = category.Name,
                        SegmentCode = option,
                        SegmentDescription = option
                    });
                }
            }
            return segments;
        }

        #endregion

        #region Not used by Xero

        public DataView GetBranchView()
        {
            throw new NotImplementedException();
        }

        public DataView GetGLChildAccounts(string filter, int? forecastNodeId, string filter2 = "")
        {
            throw new NotImplementedException();
        }

        public DataView GetGLAccountCodes(string parentAccount)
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

        #endregion

        #region HTTP

        private int? ForecastKey => _forecast?.NodeId;

        private static XeroToken FindSavedToken(int forecastNodeId)
        {
            lock (SavedTokens)
            {
                XeroToken token;
                return SavedTokens.TryGetValue(forecastNodeId, out token) ? token : null;
            }
        }

        private Uri ApiBase => BaseUri(ConnectionString, "API address (the integration's connection string)");

        private Uri IdentityBase => string.IsNullOrWhiteSpace(IdentityAddress) ? ApiBase : BaseUri(IdentityAddress, "identity address");

        private static Uri BaseUri(string address, string what)
        {
            if (string.IsNullOrWhiteSpace(address))
            {
                throw new InvalidOperationException("No Xero " + what + " is set.");
            }
            string text = address.Trim();
            return new Uri(text.EndsWith("/") ? text : text + "/", UriKind.Absolute);
        }

        /// <summary>"Dalrilia (forecast name)", the name cut to plain ASCII so the header stays valid.</summary>
        private string UserAgent
        {
            get
            {
                string name = new string((ForecastName ?? "").Where(c => c >= ' ' && c < 127 && c != '(' && c != ')' && c != '\\').ToArray()).Trim();
                return name == "" ? "Dalrilia" : "Dalrilia (" + name + ")";
            }
        }

        /// <summary>
        /// Posts to connect/token: grant refresh_token when the token has a refresh token (falling
        /// back to a new sign-in if Xero refuses it), otherwise client_credentials, with the
        /// client id and secret as Basic authentication. Keeps the token for the forecast.
        /// </summary>
        private async Task RequestTokenAsync()
        {
            if (string.IsNullOrWhiteSpace(ClientId))
            {
                throw new InvalidOperationException("No Xero client id is set (the integration's user name).");
            }

            JObject answer = null;
            if (!string.IsNullOrEmpty(_token?.RefreshToken))
            {
                try
                {
                    answer = await PostTokenRequestAsync(new Dictionary<string, string>
                    {
                        { "grant_type", "refresh_token" },
                        { "refresh_token", _token.RefreshToken }
                    }).ConfigureAwait(false);
                }
                catch (InvalidOperationException)
                {
                    answer = null;
                }
            }
            if (answer == null)
            {
                answer = await PostTokenRequestAsync(new Dictionary<string, string> { { "grant_type", "client_credentials" } }).ConfigureAwait(false);
            }

            string accessToken = (string)answer["access_token"];
            if (string.IsNullOrEmpty(accessToken))
            {
                throw new InvalidOperationException("Xero's token answer holds no access_token.");
            }

            XeroToken token = _token ?? new XeroToken { Tenants = _tenants };
            token.AccessToken = accessToken;
            token.RefreshToken = (string)answer["refresh_token"] ?? token.RefreshToken;
            token.IdToken = (string)answer["id_token"] ?? token.IdToken;
            int expiresIn = (int?)answer["expires_in"] ?? 1800;
            token.ExpiresAtUtc = DateTime.UtcNow.AddSeconds(expiresIn);
            _token = token;

            if (ForecastKey.HasValue)
            {
                lock (SavedTokens)
                {
                    SavedTokens[ForecastKey.Value] = token;
                }
            }
        }

        private async Task<JObject> PostTokenRequestAsync(Dictionary<string, string> form)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Post, new Uri(IdentityBase, "connect/token")))
            {
                string credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(ClientId + ":" + (ClientSecret ?? "")));
                request.Headers.Authorization = new AuthenticationHeaderValue("Basic", credentials);
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                request.Headers.TryAddWithoutValidation("User-Agent", UserAgent);
                request.Content = new FormUrlEncodedContent(form);
                using (HttpResponseMessage response = await Http.SendAsync(request).ConfigureAwait(false))
                {
                    string body = response.Content == null ? "" : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
                            "Xero sign-in answered {0} {1}: {2}", (int)response.StatusCode, response.ReasonPhrase, body));
                    }
                    return ParseObject(body);
                }
            }
        }

        /// <summary>
        /// Sends one call below the API's base address with the bearer token (signing in first
        /// when there is none or it has run out, and once more on a 401) and, for accounting
        /// calls, the selected organisation. Returns the body; any other failure throws with the
        /// status and body.
        /// </summary>
        private async Task<string> SendAsync(HttpMethod method, string relativePath, bool withTenant)
        {
            Uri address = new Uri(ApiBase, relativePath);
            for (int attempt = 0; ; attempt++)
            {
                if (!IsAuthenitcated)
                {
                    await RequestTokenAsync().ConfigureAwait(false);
                }

                using (var request = new HttpRequestMessage(method, address))
                {
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _token.AccessToken);
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    request.Headers.TryAddWithoutValidation("User-Agent", UserAgent);
                    if (withTenant)
                    {
                        request.Headers.Add("xero-tenant-id", _selectedTenant.TenantId.ToString());
                    }

                    using (HttpResponseMessage response = await Http.SendAsync(request).ConfigureAwait(false))
                    {
                        string body = response.Content == null ? "" : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        if (response.StatusCode == HttpStatusCode.Unauthorized && attempt == 0)
                        {
                            _token.ExpiresAtUtc = DateTime.MinValue;
                            continue;
                        }
                        if (!response.IsSuccessStatusCode)
                        {
                            throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
                                "Xero {0} {1} answered {2} {3}: {4}", method, relativePath, (int)response.StatusCode, response.ReasonPhrase, body));
                        }
                        return body;
                    }
                }
            }
        }

        /// <summary>
        /// Reads JSON keeping dates as text (Xero writes "/Date(ms+0000)/", read by ParseDate) and
        /// numbers with decimals as decimal.
        /// </summary>
        private static JObject ParseObject(string body)
        {
            using (var reader = new JsonTextReader(new StringReader(body ?? ""))
            {
                DateParseHandling = DateParseHandling.None,
                FloatParseHandling = FloatParseHandling.Decimal
            })
            {
                return JObject.Load(reader);
            }
        }

        /// <summary>
        /// The calendar date of a Xero date: "/Date(1577836800000+0000)/" (milliseconds since 1970,
        /// UTC) or ISO 8601 text.
        /// </summary>
        private static DateTime ParseDate(string text)
        {
            string value = (text ?? "").Trim();
            if (value.StartsWith("/Date(", StringComparison.Ordinal))
            {
                int end = 6;
                if (end < value.Length && value[end] == '-')
                {
                    end++;
                }
                while (end < value.Length && char.IsDigit(value[end]))
                {
                    end++;
                }
                long milliseconds = long.Parse(value.Substring(6, end - 6), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
                return DateTimeOffset.FromUnixTimeMilliseconds(milliseconds).UtcDateTime.Date;
            }
            return DateTimeOffset.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal).Date;
        }

        #endregion

        #region Organisation data

        /// <summary>
        /// Makes sure there is a token (the one kept for the forecast, or a new sign-in), the
        /// organisations are known and one is selected.
        /// </summary>
        private void EnsureConnected()
        {
            if (_token == null && ForecastKey.HasValue)
            {
                _token = FindSavedToken(ForecastKey.Value);
            }
            if (!IsAuthenitcated)
            {
                GetTokens();
            }
            if (_selectedTenant == null)
            {
                if (!IsTenantLoaded)
                {
                    GetConnections().GetAwaiter().GetResult();
                }
                SelectTenantByName();
            }
        }

        /// <summary>
        /// Selects the organisation named CompanyName (case ignored), or the first one when no
        /// name is set. Throws when the name is not among them or there is none.
        /// </summary>
        private void SelectTenantByName()
        {
            List<Tenant> tenants = _tenants ?? new List<Tenant>();
            Tenant tenant = string.IsNullOrWhiteSpace(CompanyName)
                ? tenants.FirstOrDefault()
                : tenants.FirstOrDefault(t => string.Equals((t.TenantName ?? "").Trim(), CompanyName.Trim(), StringComparison.OrdinalIgnoreCase));
            if (tenant == null)
            {
                throw new InvalidOperationException(string.IsNullOrWhiteSpace(CompanyName)
                    ? "The Xero sign-in reaches no organisation."
                    : "The Xero organisation '" + CompanyName + "' is not among those the sign-in reaches.");
            }
            SetSelectedTenants(tenant);
        }

        private void ClearOrganisationData()
        {
            _accounts = null;
            _trackingCategories = null;
            _journalLines = null;
            _linesByAccountId = null;
            _linesByAccountCode = null;
        }

        private void EnsureOrganisationData()
        {
            EnsureConnected();
            LoadAccounts();
            LoadTrackingCategories();
            LoadJournalLines();
        }

        /// <summary>GET Accounts: the whole chart, archived accounts included.</summary>
        private void LoadAccounts()
        {
            if (_accounts != null)
            {
                return;
            }
            JObject root = ParseObject(SendAsync(HttpMethod.Get, AccountingPath + "Accounts", true).GetAwaiter().GetResult());
            _accounts = (root["Accounts"] as JArray ?? new JArray())
                .Select(a => new XeroAccount
                {
                    AccountID = (string)a["AccountID"] ?? "",
                    Code = (string)a["Code"] ?? "",
                    Name = (string)a["Name"] ?? "",
                    Type = (string)a["Type"] ?? "",
                    Class = (string)a["Class"] ?? "",
                    Description = (string)a["Description"]
                })
                .ToList();
        }

        /// <summary>GET TrackingCategories: the active categories and their options.</summary>
        private void LoadTrackingCategories()
        {
            if (_trackingCategories != null)
            {
                return;
            }
            JObject root = ParseObject(SendAsync(HttpMethod.Get, AccountingPath + "TrackingCategories", true).GetAwaiter().GetResult());
            _trackingCategories = (root["TrackingCategories"] as JArray ?? new JArray())
                .Select(c => new XeroTrackingCategory
                {
                    TrackingCategoryID = (string)c["TrackingCategoryID"] ?? "",
                    Name = (string)c["Name"] ?? "",
                    Options = (c["Options"] as JArray ?? new JArray()).Select(o => (string)o["Name"] ?? "").ToList()
                })
                .ToList();
        }

        /// <summary>
        /// GET Journals?offset=N, page after page: each page holds the journals numbered above
        /// the offset, and the next offset is the highest number read. Stops at an empty page (or
        /// one that brings no higher number). Every journal line is kept with its date, account,
        /// net amount (debit positive) and its options in the first two tracking categories.
        /// </summary>
        private void LoadJournalLines()
        {
            if (_journalLines != null)
            {
                return;
            }
            var lines = new List<XeroJournalLine>();
            long offset = 0;
            while (true)
            {
                string path = AccountingPath + "Journals?offset=" + offset.ToString(CultureInfo.InvariantCulture);
                JObject root = ParseObject(SendAsync(HttpMethod.Get, path, true).GetAwaiter().GetResult());
                JArray journals = root["Journals"] as JArray ?? new JArray();
                long highest = offset;
                foreach (JToken journal in journals)
                {
                    highest = Math.Max(highest, (long?)journal["JournalNumber"] ?? highest);
                    DateTime date = ParseDate((string)journal["JournalDate"]);
                    foreach (JToken line in journal["JournalLines"] as JArray ?? new JArray())
                    {
                        var journalLine = new XeroJournalLine
                        {
                            Date = date,
                            AccountID = (string)line["AccountID"] ?? "",
                            AccountCode = (string)line["AccountCode"] ?? "",
                            NetAmount = (decimal?)line["NetAmount"] ?? 0m,
                            Option1 = "",
                            Option2 = ""
                        };
                        foreach (JToken tracking in line["TrackingCategories"] as JArray ?? new JArray())
                        {
                            int category = CategoryIndex((string)tracking["TrackingCategoryID"], (string)tracking["Name"]);
                            if (category == 0)
                            {
                                journalLine.Option1 = (string)tracking["Option"] ?? "";
                            }
                            else if (category == 1)
                            {
                                journalLine.Option2 = (string)tracking["Option"] ?? "";
                            }
                        }
                        lines.Add(journalLine);
                    }
                }
                if (journals.Count == 0 || highest <= offset)
                {
                    break;
                }
                offset = highest;
            }
            _journalLines = lines;
            _linesByAccountId = lines.Where(l => l.AccountID != "").ToLookup(l => l.AccountID, StringComparer.OrdinalIgnoreCase);
            _linesByAccountCode = lines.Where(l => l.AccountID == "").ToLookup(l => l.AccountCode, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>The position of a journal line's tracking category (by id, else by name), or -1.</summary>
        private int CategoryIndex(string categoryId, string name)
        {
            for (int i = 0; i < _trackingCategories.Count; i++)
            {
                XeroTrackingCategory category = _trackingCategories[i];
                if (!string.IsNullOrEmpty(categoryId) && !string.IsNullOrEmpty(category.TrackingCategoryID)
                    ? string.Equals(categoryId, category.TrackingCategoryID, StringComparison.OrdinalIgnoreCase)
                    : string.Equals(name, category.Name, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The account's journal lines: those naming its AccountID, and those naming only its code.
        /// </summary>
        private IEnumerable<XeroJournalLine> LinesOf(XeroAccount account)
        {
            IEnumerable<XeroJournalLine> lines = _linesByAccountId[account.AccountID];
            return account.Code == "" ? lines : lines.Concat(_linesByAccountCode[account.Code]);
        }

        /// <summary>The account with this code, or with this AccountID; null when there is none.</summary>
        private XeroAccount FindAccount(string code)
        {
            return _accounts.FirstOrDefault(a => a.Code != "" && string.Equals(a.Code, code, StringComparison.OrdinalIgnoreCase))
                ?? _accounts.FirstOrDefault(a => string.Equals(a.AccountID, code, StringComparison.OrdinalIgnoreCase));
        }

        private static IEnumerable<string> SplitCodes(string codes)
        {
            return (codes ?? "").Split(';').Select(c => c.Trim()).Where(c => c != "");
        }

        /// <summary>
        /// Empty matches every line. "a|b" needs option a in the first category and b in the
        /// second (an empty side matches anything); a single name matches either category.
        /// </summary>
        private static bool MatchesTracking(XeroJournalLine line, string subAccount)
        {
            if (string.IsNullOrWhiteSpace(subAccount))
            {
                return true;
            }
            int bar = subAccount.IndexOf('|');
            if (bar < 0)
            {
                string option = subAccount.Trim();
                return string.Equals(line.Option1, option, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(line.Option2, option, StringComparison.OrdinalIgnoreCase);
            }
            string first = subAccount.Substring(0, bar).Trim();
            string second = subAccount.Substring(bar + 1).Trim();
            return (first == "" || string.Equals(line.Option1, first, StringComparison.OrdinalIgnoreCase))
                && (second == "" || string.Equals(line.Option2, second, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The first day of the year's first month: filter as a date (its month), as a year (in
        /// the month of the FinancialYearStart setting), or empty for that setting itself. With no
        /// forecast, the setting reads as January of this year.
        /// </summary>
        private DateTime GetYearStart(string filter)
        {
            DateTime setting = _forecast?.IntegrationSettings?.FinancialYearStart ?? new DateTime(DateTime.Today.Year, 1, 1);
            string text = (filter ?? "").Trim();
            int year;
            DateTime date;
            if (text.Length == 4 && int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out year))
            {
                return new DateTime(year, setting.Month, 1);
            }
            if (text != "" && DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return new DateTime(date.Year, date.Month, 1);
            }
            return new DateTime(setting.Year, setting.Month, 1);
        }

        private static NodeType SectionOf(string xeroType)
        {
            foreach (SectionDefinition definition in SectionDefinitions)
            {
                if (definition.AccountTypes.Contains(xeroType ?? "", StringComparer.OrdinalIgnoreCase))
                {
                    return definition.NodeType;
                }
            }
            return NodeType.General;
        }

        private static DataTable NewAccountTable()
        {
            var table = new DataTable();
            table.Columns.Add("AccountId", typeof(string));
            table.Columns.Add("Code", typeof(string));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Type", typeof(string));
            table.Columns.Add("IsPnl", typeof(bool));
            table.Columns.Add("IsLiability", typeof(bool));
            table.Columns.Add("Description", typeof(string));
            table.Columns.Add("TrackingOption1", typeof(string));
            table.Columns.Add("TrackingOption2", typeof(string));
            for (int i = 0; i < 12; i++)
            {
                table.Columns.Add("Period" + i.ToString(CultureInfo.InvariantCulture), typeof(decimal));
            }
            return table;
        }

        #endregion

        #region Xero data

        private sealed class SectionDefinition
        {
            public SectionDefinition(string name, NodeType nodeType, params string[] accountTypes)
            {
                Name = name;
                NodeType = nodeType;
                AccountTypes = accountTypes;
            }

            public string Name { get; }
            public NodeType NodeType { get; }
            public string[] AccountTypes { get; }
        }

        private sealed class XeroAccount
        {
            public string AccountID { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Type { get; set; }
            public string Class { get; set; }
            public string Description { get; set; }

            /// <summary>The code, or the AccountID for an account without one (bank accounts may have none).</summary>
            public string DisplayCode => Code != "" ? Code : AccountID;

            /// <summary>Revenue and expense accounts (by Class; by Type when Class is missing).</summary>
            public bool IsProfitAndLoss
            {
                get
                {
                    if (Class != "")
                    {
                        return string.Equals(Class, "REVENUE", StringComparison.OrdinalIgnoreCase)
                            || string.Equals(Class, "EXPENSE", StringComparison.OrdinalIgnoreCase);
                    }
                    NodeType section = SectionOf(Type);
                    return section == NodeType.Sales || section == NodeType.Cost || section == NodeType.Overheads || section == NodeType.Other_Income;
                }
            }

            /// <summary>-1 where a credit reads positive (revenue, liability, equity), else 1.</summary>
            public int Sign
            {
                get
                {
                    string accountClass = Class;
                    if (accountClass == "")
                    {
                        NodeType section = SectionOf(Type);
                        accountClass = section == NodeType.Sales || section == NodeType.Other_Income ? "REVENUE"
                            : section == NodeType.Loans || section == NodeType.Capital_Accounts ? "LIABILITY"
                            : "";
                    }
                    return string.Equals(accountClass, "REVENUE", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(accountClass, "LIABILITY", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(accountClass, "EQUITY", StringComparison.OrdinalIgnoreCase) ? -1 : 1;
                }
            }
        }

        private sealed class XeroTrackingCategory
        {
            public string TrackingCategoryID { get; set; }
            public string Name { get; set; }
            public List<string> Options { get; set; }
        }

        private sealed class XeroJournalLine
        {
            public DateTime Date { get; set; }
            public string AccountID { get; set; }
            public string AccountCode { get; set; }
            /// <summary>Debit positive, credit negative, as Xero gives NetAmount.</summary>
            public decimal NetAmount { get; set; }
            public string Option1 { get; set; }
            public string Option2 { get; set; }
        }

        #endregion
    }
}
