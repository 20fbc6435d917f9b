/*
 * Defines one contract for an external accounting source: connection settings, read-only Can flags
 * that describe what the source supports, and queries that return accounts, periods, segments,
 * branches and GL values as lists, collections or DataViews. TestConnection and GetAuthenticated
 * check and establish the connection. The tenant and token members track authentication state
 * through IsAuthenitcated, IsTokenAvailable and IsTenantLoaded. Any implementation has to supply
 * every member, even members for a source it does not talk to.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using System.Data;
using System.Collections.ObjectModel;
using Dalrilia.Model.MyobAdvancedSvc;
using System.Threading.Tasks;
using Xero.NetStandard.OAuth2.Token;
using Xero.NetStandard.OAuth2.Models;
using System;

namespace Dalrilia.Model
{
    public interface IIntegrationDatabase
    {
        string CompanyName { get; set; }
		string DatabaseName { get; set; }
		string ConnectionString { get; set; }
		/// <summary>
		/// The Can flags are get-only, so each implementation fixes its own capabilities, while the
		/// name and connection settings above them can be set.
		/// </summary>
		bool CanSelectBranch { get; }
        bool CanSelectCompany { get; }
        bool CanSelectStartDate { get; }
        bool CanSelectSegmentSettings { get; }
        bool CanSelectSubsectionAsFolder { get; }
        bool CanMapPeriods { get; }
        bool CanSelectPeriodOnImport { get; }
        /// <summary>
        /// IsHanaDatabase and both tracking-category flags have setters, unlike the Can flags, so
        /// callers can change them after construction.
        /// </summary>
        bool IsHanaDatabase { get; set; }
        bool includeTrackingCategories { get; set; }
        bool includeTrackingCategories2 { get; set; }
        List<string> Dimensions { get; }

        IEnumerable<string> GetBrachList();
        DataView GetBranchView();
        IEnumerable<string> GetCompanyList();
        string GetDimention(int index);
        IEnumerable<string> GetIntegrationPeriods();
        /// <summary>
        /// This parameterless GetSegments and the int? overload further down differ only in their
        /// parameters and return List&lt;IntegrationSegment&gt; versus
        /// ObservableCollection&lt;Segment&gt;.
        /// </summary>
        List<IntegrationSegment> GetSegments();
        List<IntegrationSegment> GetDepartments(int forecastNodeID);
        List<IntegrationSegment> GetCostCenters(int forecastNodeID);
        /// <summary>
        /// Takes one segment ID and its selected state per call, so saving several selections needs
        /// one call for each segment.
        /// </summary>
        void SaveIntegrationSegements(int forecastNodeID, string segmentID, bool IsSelected);
        IEnumerable<Range<int>> GetSections(bool refresh);
        IEnumerable<string> GetBankAccounts();
        /// <summary>
        /// Returns a single decimal for one period; bal, isOpening, subAccount and recordType
        /// narrow which figure is requested.
        /// </summary>
        decimal GetGLPeriodValue(string period, string GLCodes, string filter, bool bal, bool isOpening, string subAccount, NodeType recordType);
        /// <summary>
        /// filter2 is optional, so calls passing only filter and forecastNodeId still compile, and
        /// the int? type allows a null node ID.
        /// </summary>
        DataView GetGLAccounts(string filter, int? forecastNodeId,string filter2="");
        DataView GetGLChildAccounts(string filter, int? forecastNodeId,string filter2="");
        DataView GetGLBankAccounts(string startDate, string filter);
        DataView GetGLAccountsBalance(string AccountCode, string StartDate, int todatlNumOfMonths);

        /// <summary>
        /// Reports success as the return value and hands any explanation back through reason, which
        /// C# requires to be assigned on every normal return path.
        /// </summary>
        bool TestConnection(out string reason);
        void GetAuthenticated(Forecast f);

        // Xero
        void DisconnectConnecitons();
        void GetTokens();

        IXeroToken GetXeroTenants(int forecastNodeID);
        /// <summary>
        /// Unlike the other members this is asynchronous, so callers must await the Task to get the
        /// tenant list.
        /// </summary>
        Task<List<Tenant>> GetConnections();

        Tenant SelectedTenant { get;  set; }

        /// <summary>
        /// Sits alongside the settable SelectedTenant property, so two members can change the
        /// selected tenant.
        /// </summary>
        void SetSelectedTenants(Tenant tenant);
        List<Tenant> Tenants { get; set; }
        
        bool IsAuthenitcated { get; }
        bool IsTokenAvailable { get; }
        bool IsTenantLoaded { get; }

        /// <summary>
        /// Sage Intacct
        /// </summary>
        ObservableCollection<SubAccount> GetSubAccountList(int? forecastNodeId);
        ObservableCollection<Segment> GetSegments(int? forecastNodeId);
        ObservableCollection<SegmentValues> GetSegmentValues(String segmentID,int? forecastNodeId);
        DataView GetGLAccountCodes(String parentAccount);
        ObservableCollection<Branches> GetBranchesList();
    }
}
