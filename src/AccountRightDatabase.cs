/*
 * Describes an AccountRight integration source whose selection flags all report false and whose
 * working member, GetSections, builds a fixed list of forecast sections, each pairing a display
 * name and NodeType with the AccountRight AccountType values it gathers. The section list is
 * cached in a field and rebuilt only when a refresh is asked for or the cache is empty, so
 * repeated calls share one list. GetIntegrationPeriods supplies a single placeholder period. The
 * file also defines plain data holders for branches and for branch and segment-value records whose
 * fields are wrapped in MyobValue and Active types.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using MYOB.AccountRight.SDK.Contracts.Version2.GeneralLedger;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using Xero.NetStandard.OAuth2.Models;
using Xero.NetStandard.OAuth2.Token;
using System.Threading.Tasks;

namespace Dalrilia.Model
{
    public class AccountRightDatabase : IntegrationDatabase,IIntegrationDatabase
    {
        /// <summary>
        /// Cache filled by GetSections; callers receive this same list object, so a later refresh
        /// clears and refills the list they already hold rather than handing them a new one.
        /// </summary>
        List<Range<int>> sections = new List<Range<int>>();
        
        public string CompanyName { get;  set; }

        public string DatabaseName { get;  set; }

        public string ConnectionString { get; set; }


        /// <summary>
        /// The empty setters discard any assigned value, so CanSelectBranch and CanSelectCompany
        /// read false however they are set.
        /// </summary>
        public bool CanSelectBranch { get { return false; } set { } }

        public bool CanSelectCompany { get { return false; } set { } }

        /// <summary>
        /// Like the two flags above, each of these capability flags is fixed at false, so branch,
        /// company, start date, segment settings, subsection folders, import period and period
        /// mapping are never offered for this source.
        /// </summary>
        public bool CanSelectStartDate => false;

        public bool CanSelectSegmentSettings => false;

        public bool CanSelectSubsectionAsFolder => false;

        public bool CanSelectPeriodOnImport => false;

        public bool CanMapPeriods => false;

        public List<string> Dimensions => throw new NotImplementedException();

        public bool IsAuthenitcated => throw new NotImplementedException();

        public bool IsTokenAvailable => throw new NotImplementedException();

        public List<Tenant> Tenants { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public bool IsHanaDatabase { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        
        public bool IsTenantLoaded => throw new NotImplementedException();

        public Tenant SelectedTenant { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public bool includeTrackingCategories { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool includeTrackingCategories2 { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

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

        public IEnumerable<string> GetCompanyList()
        {
            throw new NotImplementedException();
        }

        public Task<List<Tenant>> GetConnections()
        {
            throw new NotImplementedException();
        }

        public string GetDimention(int index)
        {
            throw new NotImplementedException();
        }

        public DataView GetGLAccounts(string filter, int? forecastNodeId, string filter2 = "")
        {
            throw new NotImplementedException();
        }

        public decimal GetGLPeriodValue(string period, string GLCodes, string filter, bool bal, bool isOpening, string subAccount, NodeType recordType)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns a sequence holding one empty string rather than an empty sequence, so a caller
        /// that loops over the periods sees exactly one entry.
        /// </summary>
        public IEnumerable<string> GetIntegrationPeriods()
        {
            return new string[] { "" };
        }

        /// <summary>
        /// Rebuilds the ten sections when refresh is true or nothing is cached, otherwise returns
        /// the cached list untouched; for example a first call with false builds ten entries, a
        /// second call with false returns the same ten, and a call with true clears and rebuilds
        /// them.
        /// </summary>
        public IEnumerable<Range<int>> GetSections(bool refresh)
        {
            if (refresh || sections.Count == 0)
            {
              
                // Clearing first keeps a refresh from appending a second set of ten sections after
                // the first.
                sections.Clear();
                // Each section carries its AccountRight account types in AccountRightAccountTypes;
                // across the sections built here no AccountType appears in more than one section,
                // so a type matches at most one of them.
                sections.Add(new Range<int>(0, 0, "Sales", "", NodeType.LegacyRevenues) 
                    {AccountRightAccountTypes = new List<AccountType>() { AccountType.Income }  });
                sections.Add(new Range<int>(0, 0, "Direct Costs", "", NodeType.LegacyDirectCosts)
                    { AccountRightAccountTypes = new List<AccountType>() { AccountType.CostOfSales } });
                // Overheads is the only profit-and-loss section that collects two account types,
                // Expense and OtherExpense.
                sections.Add(new Range<int>(0, 0, "Overheads", "", NodeType.LegacyOverheads)
                    { AccountRightAccountTypes = new List<AccountType>() { AccountType.Expense ,AccountType.OtherExpense} });
                sections.Add(new Range<int>(0, 0, "Other Income", "", NodeType.LegacyOtherexpense)
                    { AccountRightAccountTypes = new List<AccountType>() { AccountType.OtherIncome } });
                sections.Add(new Range<int>(0, 0, "Bank Accounts", "", NodeType.LegacyAssets)
                    { AccountRightAccountTypes = new List<AccountType>() { AccountType.Bank } });
                sections.Add(new Range<int>(0, 0, "Fixed Assets", "", NodeType.LegacyFixedAssets)
                    { AccountRightAccountTypes = new List<AccountType>() { AccountType.FixedAsset } });
                sections.Add(new Range<int>(0, 0, "Loans", "", NodeType.LegacyLiabilities)
                    { AccountRightAccountTypes = new List<AccountType>() { AccountType.LongTermLiability } });
                // This section gathers the seven remaining balance-sheet types, receivables,
                // payables, credit cards and other current and non-current assets and liabilities,
                // that have no section of their own.
                sections.Add(new Range<int>(0, 0, "Other Assets/Liabilities", "", NodeType.LegacyOtherAssetsLiabilities)
                    { AccountRightAccountTypes = new List<AccountType>() { AccountType.AccountReceivable   
                        ,AccountType.OtherCurrentAsset,AccountType.OtherAsset,AccountType.CreditCard, AccountType.AccountsPayable
                        ,AccountType.OtherCurrentLiability,AccountType.OtherLiability
                    } });
                sections.Add(new Range<int>(0, 0, "Capital Accounts", "", NodeType.LegacyOperations)
                    { AccountRightAccountTypes = new List<AccountType>() { AccountType.Equity } });
                // Forecast Records uses NodeType.Records and sets no AccountRight account types,
                // so it stands apart from the account-based sections.
                sections.Add(new Range<int>(0, 0, "Forecast Records" ,"", NodeType.Records));
            }

            return sections;
        }

        public List<IntegrationSegment> GetSegments()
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

        public void SetSelectedTenants(Tenant tenant)
        {
            throw new NotImplementedException();
        }

        public bool TestConnection(out string reason)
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

    /// <summary>
    /// Plain branch row holding a code, a display name and an active flag.
    /// </summary>
    public class Branches
    {
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        public bool IsActive { get; set; }
    }

    /// <summary>
    /// Branch record whose ID, name and company are each held as MyobValue and whose active state
    /// is an Active value, not plain strings and booleans.
    /// </summary>
    public class MYOBAdvancedBranch
    {
        public MyobValue BranchID { get; set; }
        public MyobValue BranchName { get; set; }
        public Active Active { get; set; }
        public MyobValue Company { get; set; }
    }

    /// <summary>
    /// Segment value record keyed by a Guid, with its value, description and segment ID held as
    /// MyobValue and its active state as Active.
    /// </summary>
    public class MyobSegmentValues
    {
        public Guid Id { get; set; }
        public Active Active { get; set; }
        public MyobValue SegmentValue { get; set; }
        public MyobValue Description { get; set; }
        public MyobValue SegmentID { get; set; }
    }
}
