// Stands in for Xero's identity service and accounting API, which can't be had here: the calls
// src/XeroDatabase.cs makes. POST connect/token (grant client_credentials, the client id and
// secret as Basic authentication; the sign-in is a stand-in: no browser, no user), GET
// connections and DELETE connections/{id}, and for the organisation named in xero-tenant-id
// GET api.xro/2.0/Accounts, TrackingCategories and Journals?offset=N (100 a page). It listens on
// 127.0.0.1 and the port given and answers from the one organisation it holds: the chart, the
// tracking categories and the entries, each entry becoming a journal of two lines (debit
// positive) numbered in date order. Account classes follow the account types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using Stubs.Web;

namespace Stubs.Xero
{
    public sealed class XeroServer : LoopbackJsonServer
    {
        private const string Api = "api.xro/2.0/";

        private readonly string _clientId, _clientSecret;
        private readonly HashSet<string> _tokens = new HashSet<string>();
        private readonly Guid _connectionId = Guid.NewGuid(), _tenantId = Guid.NewGuid();
        private bool _connected = true;

        public XeroServer(int port, string clientId, string clientSecret, string organisationName) : base(port)
        {
            _clientId = clientId;
            _clientSecret = clientSecret;
            OrganisationName = organisationName;
        }

        public string OrganisationName { get; }
        public List<Account> Accounts { get; } = new List<Account>();
        /// <summary>Tracking category name and its options.</summary>
        public Dictionary<string, string[]> TrackingCategories { get; } = new Dictionary<string, string[]>();
        public List<Entry> Entries { get; } = new List<Entry>();

        protected override int Handle(HttpListenerRequest request, HttpListenerResponse response, string path, string body, out object answer)
        {
            answer = null;
            if (path == "connect/token")
            {
                string basic = Convert.ToBase64String(Encoding.UTF8.GetBytes(_clientId + ":" + _clientSecret));
                if (request.Headers["Authorization"] != "Basic " + basic || !body.Contains("grant_type=client_credentials"))
                {
                    answer = new { error = "invalid_client" };
                    return 400;
                }
                string token = Guid.NewGuid().ToString("N");
                _tokens.Add(token);
                // Xero's access tokens lapse after expires_in seconds and are then refused. This
                // stub never removes a token from _tokens, so any token it issued stays valid for
                // the server's life.
                answer = new { access_token = token, expires_in = 1800, token_type = "Bearer" };
                return 200;
            }
            string bearer = request.Headers["Authorization"] ?? "";
            if (!bearer.StartsWith("Bearer ", StringComparison.Ordinal) || !_tokens.Contains(bearer.Substring(7)))
            {
                return 401;
            }
            if (path == "connections" && request.HttpMethod == "GET")
            {
                answer = _connected
                    ? new[] { new { id = _connectionId, tenantId = _tenantId, tenantType = "ORGANISATION", tenantName = OrganisationName, createdDateUtc = "2024-01-01T00:00:00", updatedDateUtc = "2024-01-01T00:00:00" } }
                    : new object[0];
                return 200;
            }
            if (path == "connections/" + _connectionId && request.HttpMethod == "DELETE")
            {
                _connected = false;
                return 204;
            }
            if (!path.StartsWith(Api, StringComparison.Ordinal) || request.HttpMethod != "GET")
            {
                return 404;
            }
            if (!_connected || request.Headers["xero-tenant-id"] != _tenantId.ToString())
            {
                return 403;
            }
            switch (path.Substring(Api.Length))
            {
                case "Accounts":
                    answer = new { Accounts = Accounts.Select(a => new { a.AccountID, a.Code, a.Name, a.Type, Class = a.Class, Status = "ACTIVE" }) };
                    return 200;
                case "TrackingCategories":
                    answer = new { TrackingCategories = TrackingCategories.Select(c => new { TrackingCategoryID = CategoryId(c.Key), Name = c.Key, Options = c.Value.Select(o => new { Name = o }) }) };
                    return 200;
                case "Journals":
                    long offset = long.Parse(request.QueryString["offset"] ?? "0", CultureInfo.InvariantCulture);
                    answer = new { Journals = Journals().Where(j => j.Number > offset).Take(100).Select(j => j.Json) };
                    return 200;
                default:
                    return 404;
            }
        }

        private IEnumerable<(long Number, object Json)> Journals()
        {
            return Entries.OrderBy(e => e.Date).Select((e, i) => ((long)i + 1, (object)new
            {
                // Xero keeps a journal's JournalID and JournalNumber fixed. Here the id is new on
                // every request. The numbers come from sorting Entries by date, so adding an entry
                // dated earlier renumbers the later ones, and a client paging by offset can then
                // skip or repeat journals.
                JournalID = Guid.NewGuid(),
                JournalNumber = i + 1,
                JournalDate = e.Date.ToString("yyyy-MM-dd'T'00:00:00", CultureInfo.InvariantCulture),
                JournalLines = new[] { Line(e.Debit, e.Amount, e.Option), Line(e.Credit, -e.Amount, e.Option) }
            }));
        }

        private object Line(string code, decimal amount, string option)
        {
            Account account = Accounts.First(a => a.Code == code);
            var category = TrackingCategories.FirstOrDefault(c => option != null && c.Value.Contains(option));
            return new
            {
                account.AccountID,
                AccountCode = code,
                NetAmount = amount,
                TrackingCategories = category.Key == null ? new object[0] : new object[] { new { TrackingCategoryID = CategoryId(category.Key), Name = category.Key, Option = option } }
            };
        }

        private static Guid CategoryId(string name) => new Guid(System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(name)));

        /// <summary>An account of the chart; Type is Xero's account type (BANK, REVENUE, OVERHEADS, EQUITY…).</summary>
        public sealed class Account
        {
            public Account(string code, string name, string type)
            {
                Code = code;
                Name = name;
                Type = type;
            }

            public Guid AccountID { get; } = Guid.NewGuid();
            public string Code { get; }
            public string Name { get; }
            public string Type { get; }

            public string Class =>
                new[] { "REVENUE", "SALES", "OTHERINCOME" }.Contains(Type) ? "REVENUE"
                : new[] { "EXPENSE", "OVERHEADS", "DIRECTCOSTS", "DEPRECIATN", "WAGESEXPENSE", "SUPERANNUATIONEXPENSE" }.Contains(Type) ? "EXPENSE"
                : new[] { "BANK", "CURRENT", "FIXED", "INVENTORY", "NONCURRENT", "PREPAYMENT" }.Contains(Type) ? "ASSET"
                : Type == "EQUITY" ? "EQUITY" : "LIABILITY";
        }

        /// <summary>Amount debited to one account code and credited to another; Option is a tracking option of both lines.</summary>
        public sealed class Entry
        {
            public Entry(DateTime date, string debit, string credit, decimal amount, string option = null)
            {
                Date = date;
                Debit = debit;
                Credit = credit;
                Amount = amount;
                Option = option;
            }

            public DateTime Date { get; }
            public string Debit { get; }
            public string Credit { get; }
            public decimal Amount { get; }
            public string Option { get; }
        }
    }
}
