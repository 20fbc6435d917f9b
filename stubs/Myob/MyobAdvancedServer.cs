// Stands in for the MYOB Advanced (Acumatica) web service, which can't be had here: the REST
// calls src/MyobRestService.cs makes. POST entity/auth/login (user, password and company must
// match; the session cookie it sets is asked of every later call) and entity/auth/logout; below
// EndpointUrl, GET Account, Branch, SubAccounts, Segments, SegmentValues and PUT
// AccountByPeriodInquiry and AccountBySubAccountInquiry. It listens on 127.0.0.1 and the port
// given, and answers from the chart, branches, sub-accounts, segments and journal entries it
// holds: each inquiry period's opening, debit, credit and ending figures are summed from the
// entries (calendar-month periods "MMYYYY"; Liability and Income accounts count credits up).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using Stubs.Web;

namespace Stubs.Myob
{
    public sealed class MyobAdvancedServer : LoopbackJsonServer
    {
        private const string EndpointPath = "entity/Dalrilia/17.200.001/";
        private const string Cookie = ".ASPXAUTH";

        private readonly string _user, _password, _company;
        private readonly HashSet<string> _sessions = new HashSet<string>();

        public MyobAdvancedServer(int port, string user, string password, string company) : base(port)
        {
            _user = user;
            _password = password;
            _company = company;
        }

        /// <summary>The endpoint address the integration settings give (DbConnectionString).</summary>
        public string EndpointUrl => BaseUrl + EndpointPath.TrimEnd('/');

        public List<Account> Accounts { get; } = new List<Account>();
        public List<Branch> Branches { get; } = new List<Branch>();
        public List<SubAccount> SubAccounts { get; } = new List<SubAccount>();
        public List<Segment> Segments { get; } = new List<Segment>();
        public List<SegmentValue> SegmentValues { get; } = new List<SegmentValue>();
        public List<Entry> Entries { get; } = new List<Entry>();

        protected override int Handle(HttpListenerRequest request, HttpListenerResponse response, string path, string body, out object answer)
        {
            answer = null;
            if (path == "entity/auth/login")
            {
                var login = (Dictionary<string, object>)Json.DeserializeObject(body);
                if ((string)login["name"] != _user || (string)login["password"] != _password || (string)login["company"] != _company)
                {
                    answer = new { message = "Invalid credentials." };
                    return 500;
                }
                string session = Guid.NewGuid().ToString("N");
                _sessions.Add(session);
                response.AppendHeader("Set-Cookie", Cookie + "=" + session + "; path=/");
                return 204;
            }
            Cookie cookie = request.Cookies[Cookie];
            if (cookie == null || !_sessions.Contains(cookie.Value))
            {
                answer = new { message = "You are not logged in." };
                return 401;
            }
            if (path == "entity/auth/logout")
            {
                _sessions.Remove(cookie.Value);
                return 204;
            }
            if (!path.StartsWith(EndpointPath, StringComparison.Ordinal))
            {
                return 404;
            }
            switch (request.HttpMethod + " " + path.Substring(EndpointPath.Length))
            {
                case "GET Account":
                    // Every account is reported with Active set to true, because the stub's
                    // Account has no active flag. The real service returns each account's own
                    // status, so an inactive account cannot be reproduced with this stub.
                    answer = Accounts.Select(a => new { a.Id, Account = V(a.Code), Description = V(a.Description), DalriliaSection = V(a.Section), Type = V(a.Type), Active = V(true) });
                    return 200;
                case "GET Branch":
                    answer = Branches.Select(b => new { b.Id, BranchID = V(b.BranchID), BranchName = V(b.Name), Active = V(b.Active), Company = V(_company) });
                    return 200;
                case "GET SubAccounts":
                    answer = SubAccounts.Select(s => new { s.Id, SubAccount = V(s.Code), Description = V(s.Description), Active = V(s.Active) });
                    return 200;
                case "GET Segments":
                    answer = Segments.Select(s => new { s.Id, SegmentedKeyID = V(s.SegmentedKeyID), SegmentID = V(s.SegmentID), Description = V(s.Description) });
                    return 200;
                case "GET SegmentValues":
                    answer = SegmentValues.Select(s => new { s.Id, SegmentID = V(s.SegmentID), SegmentValue = V(s.Value), Description = V(s.Description), Active = V(s.Active) });
                    return 200;
                case "PUT AccountByPeriodInquiry":
                case "PUT AccountBySubAccountInquiry":
                    answer = Inquiry(path.EndsWith("AccountByPeriodInquiry", StringComparison.Ordinal), (Dictionary<string, object>)Json.DeserializeObject(body));
                    return answer == null ? 400 : 200;
                default:
                    return 404;
            }
        }

        /// <summary>
        /// By period: FinancialPeriod is a year, one row per month of it (SubCD narrows to a
        /// sub-account). By sub-account: FinancialPeriod is one "MMYYYY" period, one row per
        /// sub-account with entries on the account until then. Branch empty: every branch.
        /// </summary>
        private object Inquiry(bool byPeriod, Dictionary<string, object> filter)
        {
            Account account = Accounts.FirstOrDefault(a => a.Code == Field(filter, "AccountCD"));
            string period = Field(filter, "FinancialPeriod") ?? "";
            string branch = Field(filter, "Branch");
            if (account == null || period.Length != (byPeriod ? 4 : 6))
            {
                return null;
            }
            List<Entry> entries = Entries.Where(e => (e.Debit == account.Code || e.Credit == account.Code)
                                                     && (string.IsNullOrEmpty(branch) || e.Branch == branch)).ToList();
            IEnumerable<object> rows;
            if (byPeriod)
            {
                int year = int.Parse(period, CultureInfo.InvariantCulture);
                string sub = Field(filter, "SubCD");
                List<Entry> ofSub = entries.Where(e => string.IsNullOrEmpty(sub) || e.SubAccount == sub).ToList();
                rows = Enumerable.Range(1, 12).Select(m => Row(account, ofSub, new DateTime(year, m, 1), sub));
            }
            else
            {
                var month = new DateTime(int.Parse(period.Substring(2), CultureInfo.InvariantCulture), int.Parse(period.Substring(0, 2), CultureInfo.InvariantCulture), 1);
                rows = entries.Where(e => e.Date < month.AddMonths(1)).Select(e => e.SubAccount).Distinct().OrderBy(s => s, StringComparer.Ordinal)
                              .Select(s => Row(account, entries.Where(e => e.SubAccount == s).ToList(), month, s));
            }
            return new { Id = Guid.NewGuid(), AccountCD = V(account.Code), FinancialPeriod = V(period), Result = rows.ToList() };
        }

        private static object Row(Account account, List<Entry> entries, DateTime month, string sub)
        {
            int sign = account.Type == "Liability" || account.Type == "Income" ? -1 : 1;
            double begin = sign * entries.Where(e => e.Date < month).Sum(e => e.DebitOf(account.Code) - e.CreditOf(account.Code));
            List<Entry> inMonth = entries.Where(e => e.Date >= month && e.Date < month.AddMonths(1)).ToList();
            double debit = inMonth.Sum(e => e.DebitOf(account.Code)), credit = inMonth.Sum(e => e.CreditOf(account.Code));
            return new
            {
                Id = Guid.NewGuid(),
                Period = V(month.ToString("MMyyyy", CultureInfo.InvariantCulture)),
                SubAccount = V(sub),
                BegBalance = V(begin),
                DebitTotal = V(debit),
                CreditTotal = V(credit),
                EndingBalance = V(begin + sign * (debit - credit))
            };
        }

        private static string Field(Dictionary<string, object> filter, string name)
        {
            object field;
            return filter.TryGetValue(name, out field) ? (string)((Dictionary<string, object>)field)["value"] : null;
        }

        private static object V(object value) => new { value };

        /// <summary>A ledger account; Type is Asset, Liability, Income or Expense.</summary>
        public sealed class Account
        {
            public Account(string code, string description, string section, string type)
            {
                Code = code;
                Description = description;
                Section = section;
                Type = type;
            }

            public Guid Id { get; } = Guid.NewGuid();
            public string Code { get; }
            public string Description { get; }
            /// <summary>The custom DalriliaSection field: the forecast section the account goes to.</summary>
            public string Section { get; }
            public string Type { get; }
        }

        public sealed class Branch
        {
            public Branch(string branchID, string name, bool active = true)
            {
                BranchID = branchID;
                Name = name;
                Active = active;
            }

            public Guid Id { get; } = Guid.NewGuid();
            public string BranchID { get; }
            public string Name { get; }
            public bool Active { get; }
        }

        public sealed class SubAccount
        {
            public SubAccount(string code, string description, bool active = true)
            {
                Code = code;
                Description = description;
                Active = active;
            }

            public Guid Id { get; } = Guid.NewGuid();
            public string Code { get; }
            public string Description { get; }
            public bool Active { get; }
        }

        public sealed class Segment
        {
            public Segment(string segmentedKeyID, string segmentID, string description)
            {
                SegmentedKeyID = segmentedKeyID;
                SegmentID = segmentID;
                Description = description;
            }

            public Guid Id { get; } = Guid.NewGuid();
            public string SegmentedKeyID { get; }
            public string SegmentID { get; }
            public string Description { get; }
        }

        public sealed class SegmentValue
        {
            public SegmentValue(string segmentID, string value, string description, bool active = true)
            {
                SegmentID = segmentID;
                Value = value;
                Description = description;
                Active = active;
            }

            public Guid Id { get; } = Guid.NewGuid();
            public string SegmentID { get; }
            public string Value { get; }
            public string Description { get; }
            public bool Active { get; }
        }

        /// <summary>A posted journal entry: amount debited to one account, credited to another, on one sub-account.</summary>
        public sealed class Entry
        {
            public Entry(DateTime date, string branch, string debit, string credit, double amount, string subAccount = "000000")
            {
                Date = date;
                Branch = branch;
                Debit = debit;
                Credit = credit;
                Amount = amount;
                SubAccount = subAccount;
            }

            public DateTime Date { get; }
            public string Branch { get; }
            public string Debit { get; }
            public string Credit { get; }
            public double Amount { get; }
            public string SubAccount { get; }

            internal double DebitOf(string account) => Debit == account ? Amount : 0;
            internal double CreditOf(string account) => Credit == account ? Amount : 0;
        }
    }
}
