/*
 * Keeps one forecast's settings and works out the values that are left unset. Every setter shown
 * first returns early if the value is the same, then stores it in the backing field, then calls
 * DalriliaDb.Save with an expression naming the property. Many getters fill in a missing value on
 * first read. Some take it from the forecast's Region or its collections, and others search the
 * forecast's child nodes. The Region, Language and destination properties each have a NodeId twin.
 * DalriliaDb.Save is pointed at that twin, and its setter resolves the id through Node.GetNode.
 * PendingToCalculate collects items to recalculate, and Calculate later runs them, then their
 * records, then any consolidation refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// When a getter below fills a field with a fallback value, the field is only assigned and
    /// DalriliaDb.Save is not called. Only the setters save. So a fallback stays in memory until
    /// the property is set.
    /// </summary>
    public class ForecastSettings : ForecastEntity, IDbTable_ForecastSettings, IBonus
    {
        #region Forecast details
        /// <summary>
        /// Null means no region has been chosen yet. The Region getter replaces null with the
        /// collection's selected region.
        /// </summary>
        private Region _region;
        /// <summary>
        /// This is the stored form of Region. The private setter turns an id back into a Region
        /// with Node.GetNode(id).Entity and a direct cast, so an id whose entity is not a Region
        /// throws InvalidCastException. The getter yields null only while _region is null, so
        /// reading it before Region is read can give null.
        /// </summary>
        public Nullable<int> RegionNodeId
        {
            get { return (this._region == null) ? null : _region.NodeId; }
            // A null id clears the field. The next read of Region then picks up the selected
            // region again.
            private set { _region = value == null ? null : (Region)Node.GetNode(value.Value).Entity; }
        }

        public Region Region
        {
            get
            {
                // With no region set, the collection's selected region is used and then kept. A
                // later change of selection does not affect this forecast.
                if (_region == null)
                {
                    _region = ForecastTreeRoot.RegionCollection[ForecastTreeRoot.RegionCollection.SelectedIndex];
                }
                return _region;
            }
            set
            {
                _region = value;
                // Unlike most setters here, this one has no equality check, so assigning the same
                // region still saves. It saves through RegionNodeId, which stores the node id
                // rather than the object.
                DalriliaDb.Save(() => RegionNodeId);
            }
        }
        private Language _language;
        /// <summary>
        /// This is the stored id form of Language and works the same way as RegionNodeId. The cast
        /// here is to Language.
        /// </summary>
        public Nullable<int> LanguageNodeId
        {
            get { return (this._language == null) ? null : _language.NodeId; }
            private set { _language = value == null ? null : (Language)Node.GetNode(value.Value).Entity; }
        }
        public Language Language
        {
            get
            {
                if (_language == null)
                {
                    // The fallback is always the first entry of LanguageCollection, not a selected
                    // one. It is kept once read, as with Region.
                    _language = ForecastTreeRoot.LanguageCollection[0];
                }
                return _language;
            }
            set
            {
                _language = value;
                DalriliaDb.Save(() => LanguageNodeId);
            }
        }
        private ShowLoanBalances _showLoanBalances = ShowLoanBalances.BeforeBottomRows;
        public ShowLoanBalances ShowLoanBalances
        {
            get
            {
                return _showLoanBalances;
            }
            set
            {
                // Assigning the current value returns before saving, so setting an unchanged value
                // causes no write. Most setters below follow this pattern.
                if (_showLoanBalances == value) return;
                _showLoanBalances = value;
                DalriliaDb.Save(() => this.ShowLoanBalances);
            }
        }
        private StockOnHandCostPerUnitMonthTiming _stockOnHandCostPerUnitMonthTiming = StockOnHandCostPerUnitMonthTiming.MonthOfTransaction;
        public StockOnHandCostPerUnitMonthTiming StockOnHandCostPerUnitMonthTiming
        {
            get
            {
                return _stockOnHandCostPerUnitMonthTiming;
            }
            set
            {
                if (_stockOnHandCostPerUnitMonthTiming == value) return;
                _stockOnHandCostPerUnitMonthTiming = value;
                DalriliaDb.Save(() => this.StockOnHandCostPerUnitMonthTiming);
            }
        }
        /// <summary>
        /// There is no initializer, so this starts at the enum's default value until a value is
        /// loaded or set.
        /// </summary>
        private WeekendPaymentDay _weekendPaymentDay;
        public WeekendPaymentDay WeekendPaymentDay
        {
            get
            {
                return _weekendPaymentDay;
            }
            set
            {
                if (_weekendPaymentDay == value) return;
                _weekendPaymentDay = value;
                DalriliaDb.Save(() => this.WeekendPaymentDay);
            }
        }

        private InvoicesAllocationMethod _debtorInvoicesAllocationMethod =
            InvoicesAllocationMethod.AggregateBalanceOnFirstMonth;
        public InvoicesAllocationMethod DebtorInvoicesAllocationMethod
        {
            get => _debtorInvoicesAllocationMethod;
            set
            {
                if (_debtorInvoicesAllocationMethod == value) return;
                _debtorInvoicesAllocationMethod = value;
                DalriliaDb.Save(() => this.DebtorInvoicesAllocationMethod);
                // While the settings are loading, only the value and the save happen. Once loading
                // is over, a real change queues every DaysCredit node in the forecast for
                // recalculation. Nothing is recalculated here: the queue is drained only when
                // Calculate runs.
                if (!IsLoading)
                {
                    // GetNodesOfType returns every DaysCredit node under the forecast, and each
                    // node's Entity is cast to DaysCredit.
                    foreach (Node n in this.Forecast.Node.GetNodesOfType(NodeType.DaysCredit))
                    {
                        this.PendingToCalculate((DaysCredit)n.Entity);
                    }
                }
            }
        }

        private InvoicesAllocationMethod _creditorInvoicesAllocationMethod =
            InvoicesAllocationMethod.AggregateBalanceOnFirstMonth;
        public InvoicesAllocationMethod CreditorInvoicesAllocationMethod
        {
            get => _creditorInvoicesAllocationMethod;
            set
            {
                if (_creditorInvoicesAllocationMethod == value) return;
                _creditorInvoicesAllocationMethod = value;
                DalriliaDb.Save(() => this.CreditorInvoicesAllocationMethod);
                if (!IsLoading)
                {
                    // This queues the same DaysCredit nodes as the debtor setting. Changing both
                    // before Calculate still leaves each node in the queue once, because
                    // PendingToCalculate removes duplicates.
                    foreach (Node n in this.Forecast.Node.GetNodesOfType(NodeType.DaysCredit))
                    {
                        this.PendingToCalculate((DaysCredit)n.Entity);
                    }
                }
            }
        }
        private bool _calculateTaxAndDividendsOnNegativeProfits;
        public bool CalculateTaxAndDividendsOnNegativeProfits
        {
            get
            {
                return _calculateTaxAndDividendsOnNegativeProfits;
            }
            set
            {
                if (_calculateTaxAndDividendsOnNegativeProfits == value) return;
                _calculateTaxAndDividendsOnNegativeProfits = value;
                DalriliaDb.Save(() => this.CalculateTaxAndDividendsOnNegativeProfits);
            }
        }
        private bool _includeAllowanceInTaxCalculations;
        public bool IncludeAllowanceInTaxCalculations
        {
            get
            {
                return _includeAllowanceInTaxCalculations;
            }
            set
            {
                if (_includeAllowanceInTaxCalculations == value) return;
                _includeAllowanceInTaxCalculations = value;
                DalriliaDb.Save(() => this.IncludeAllowanceInTaxCalculations);
            }
        }
        private bool _allowNegativeStockBalances = true;
        public bool AllowNegativeStockBalances
        {
            get
            {
                return _allowNegativeStockBalances;
            }
            set
            {
                if (_allowNegativeStockBalances == value) return;
                _allowNegativeStockBalances = value;
                DalriliaDb.Save(() => this.AllowNegativeStockBalances);
            }
        }
        private bool _useBackwardsDaysOnHand;
        public bool UseBackwardsDaysOnHand
        {
            get
            {
                return _useBackwardsDaysOnHand;
            }
            set
            {
                if (_useBackwardsDaysOnHand == value) return;
                _useBackwardsDaysOnHand = value;
                DalriliaDb.Save(() => this.UseBackwardsDaysOnHand);
            }
        }
        private bool _holidayInterestPaymentsForCompoundInterest;
        public bool HolidayInterestPaymentsForCompoundInterest
        {
            get
            {
                return _holidayInterestPaymentsForCompoundInterest;
            }
            set
            {
                if (_holidayInterestPaymentsForCompoundInterest == value) return;
                _holidayInterestPaymentsForCompoundInterest = value;
                DalriliaDb.Save(() => this.HolidayInterestPaymentsForCompoundInterest);
            }
        }
        /// <summary>
        /// This flag and the next two start as true, while most other bool settings here start as
        /// false.
        /// </summary>
        private bool _DisableForecastRecordCalculation = true;
        public bool DisableForecastRecordCalculation
        {
            get
            {
                return _DisableForecastRecordCalculation;
            }
            set
            {
                if (_DisableForecastRecordCalculation == value) return;
                _DisableForecastRecordCalculation = value;
                DalriliaDb.Save(() => this.DisableForecastRecordCalculation);
            }
        }
        private bool _DisableActualsProfileCalculation = true;
        public bool DisableActualsProfileCalculation
        {
            get
            {
                return _DisableActualsProfileCalculation;
            }
            set
            {
                if (_DisableActualsProfileCalculation == value) return;
                _DisableActualsProfileCalculation = value;
                DalriliaDb.Save(() => this.DisableActualsProfileCalculation);
            }
        }
        private bool _IsFactoringDebtorsBalance = true;
        public bool IsFactoringDebtorsBalance
        {
            get
            {
                return _IsFactoringDebtorsBalance;
            }
            set
            {
                if (_IsFactoringDebtorsBalance == value) return;
                _IsFactoringDebtorsBalance = value;
                DalriliaDb.Save(() => this.IsFactoringDebtorsBalance);
            }
        }
        private bool _ExcludeExtraOrdinaryTaxCalculation;
        public bool ExcludeExtraOrdinaryTaxCalculation
        {
            get { return _ExcludeExtraOrdinaryTaxCalculation; }
            set
            {
                if (_ExcludeExtraOrdinaryTaxCalculation == value) return;
                _ExcludeExtraOrdinaryTaxCalculation = value;
                DalriliaDb.Save(() => this.ExcludeExtraOrdinaryTaxCalculation);
            }
        }

        private InterestMethod _forecastInterestMethod = InterestMethod.AmountDividedBy12;
        public InterestMethod ForecastInterestMethod
        {
            get
            {
                return _forecastInterestMethod;
            }
            set
            {
                if (_forecastInterestMethod == value) return;
                _forecastInterestMethod = value;
                DalriliaDb.Save(() => this.ForecastInterestMethod);
            }
        }

        private CourtesyMessageSource _courtesyMessageSource = CourtesyMessageSource.ConfigurationFile;
        public CourtesyMessageSource CourtesyMessageSource
        {
            get
            {
                return _courtesyMessageSource;
            }
            set
            {
                if (_courtesyMessageSource == value) return;
                _courtesyMessageSource = value;
                DalriliaDb.Save(() => this.CourtesyMessageSource);
            }
        }
        private bool _showDate = true;
        public bool ShowDate
        {
            get
            {
                return _showDate;
            }
            set
            {
                if (_showDate == value) return;
                _showDate = value;
                DalriliaDb.Save(() => this.ShowDate);
            }
        }
        private HorizontalPlacement _messageHorizontalPlacement = HorizontalPlacement.Left;
        public HorizontalPlacement MessageHorizontalPlacement
        {
            get
            {
                return _messageHorizontalPlacement;
            }
            set
            {
                if (_messageHorizontalPlacement == value) return;
                _messageHorizontalPlacement = value;
                DalriliaDb.Save(() => this.MessageHorizontalPlacement);
            }
        }
        /// <summary>
        /// C# string == compares contents, so assigning an equal string with a different reference
        /// does not save. The field starts null, and the setter accepts null.
        /// </summary>
        private string _message;
        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                if (_message == value) return;
                _message = value;
                DalriliaDb.Save(() => this.Message);
            }
        }

        private HorizontalPlacement _pageNumberHorizontalPlacement = HorizontalPlacement.Right;
        public HorizontalPlacement PageNumberHorizontalPlacement
        {
            get
            {
                return _pageNumberHorizontalPlacement;
            }
            set
            {
                if (_pageNumberHorizontalPlacement == value) return;
                _pageNumberHorizontalPlacement = value;
                DalriliaDb.Save(() => this.PageNumberHorizontalPlacement);
            }
        }
        /// <summary>
        /// These auto-properties and the ones up to AccountCodeAsFolderChecked never call
        /// DalriliaDb.Save. Changes to them are not written by this class.
        /// </summary>
        public string B1_BudgetScenarioName { get; set; }

        public bool SelectAllDimension1 { get; set; }
        public bool SelectAllDimension2 { get; set; }
        public bool SelectAllDimension3 { get; set; }
        public bool SelectAllDimension4 { get; set; }
        public bool SelectAllDimension5 { get; set; }

        public string B1_DatabaseName { get; set; }

        public bool AccountCodeAsRecordChecked { get; set; }
        public bool AccountCodeAsFolderChecked { get; set; }

        /// <summary>
        /// Each read builds a new three-element array, so callers may change what they get back
        /// without affecting later reads.
        /// </summary>
        public IEnumerable<NodeType> ValidPAYEPaymentMethods
        {
            get
            {
                return new NodeType[] { NodeType.QuarterlyTo, NodeType.Monthly, NodeType.PaymentProfileData };
            }
        }

        private bool _passwordProtectNewFiles;
        public bool PasswordProtectNewFiles
        {
            get
            {
                return _passwordProtectNewFiles;
            }
            set
            {
                if (_passwordProtectNewFiles == value) return;
                _passwordProtectNewFiles = value;
                DalriliaDb.Save(() => this.PasswordProtectNewFiles);
            }
        }
        private bool _hideZeroRows = true;
        public bool HideZeroRows
        {
            get
            {
                return _hideZeroRows;
            }
            set
            {
                if (_hideZeroRows == value) return;
                _hideZeroRows = value;
                DalriliaDb.Save(() => this.HideZeroRows);
            }
        }

        private bool _exportDescriptionWithPnl = true;
        public bool ExportDescriptionWithPnl
        {
            get
            {
                return _exportDescriptionWithPnl;
            }
            set
            {
                if (_exportDescriptionWithPnl == value) return;
                _exportDescriptionWithPnl = value;
                DalriliaDb.Save(() => this.ExportDescriptionWithPnl);
            }
        }
        private bool _allocateGainsLossesToDepreciationDest;
        public bool AllocateGainsLossesToDepreciationDest
        {
            get
            {
                return _allocateGainsLossesToDepreciationDest;
            }
            set
            {
                if (_allocateGainsLossesToDepreciationDest == value) return;
                _allocateGainsLossesToDepreciationDest = value;
                DalriliaDb.Save(() => this.AllocateGainsLossesToDepreciationDest);
            }
        }
        private bool _separateCashReceiptsBySections;
        public bool SeparateCashReceiptsBySections
        {
            get
            {
                return _separateCashReceiptsBySections;
            }
            set
            {
                if (_separateCashReceiptsBySections == value) return;
                _separateCashReceiptsBySections = value;
                DalriliaDb.Save(() => this.SeparateCashReceiptsBySections);
            }
        }
        private int _deferredPaymentMonths;
        public int DeferredPaymentMonths
        {
            get
            {
                return _deferredPaymentMonths;
            }
            set
            {
                if (_deferredPaymentMonths == value) return;
                _deferredPaymentMonths = value;
                DalriliaDb.Save(() => this.DeferredPaymentMonths);
            }
        }
        /// <summary>
        /// This starts as an empty string rather than null. The setter takes any value, null
        /// included.
        /// </summary>
        private string _oneTouchPrintTemplate = "";
        public string OneTouchPrintTemplate
        {
            get
            {
                return _oneTouchPrintTemplate;
            }
            set
            {
                if (_oneTouchPrintTemplate == value) return;
                _oneTouchPrintTemplate = value;
                DalriliaDb.Save(() => this.OneTouchPrintTemplate);
            }
        }
        #endregion

        #region Forecast child collections

        /// <summary>
        /// The forecast's own child collection is used, but every read that finds it empty calls
        /// Clone with the region's collection. So an empty pension scheme collection is never
        /// returned without first being cloned from Region, and reading this also resolves Region.
        /// </summary>
        public PensionSchemeCollection PensionSchemeCollection
        {
            get
            {
                PensionSchemeCollection pensionSchemes = this.GetChild<PensionSchemeCollection>();
                if (pensionSchemes.Count == 0)
                {
                    pensionSchemes.Clone(this.Region.PensionSchemeCollection);
                }
                return pensionSchemes;
            }
        }

        /// <summary>
        /// This uses the same empty-then-clone rule, taking the region's national insurance
        /// schemes.
        /// </summary>
        public NationalInsuranceSchemeCollection NationalInsuranceSchemeCollection
        {
            get
            {
                NationalInsuranceSchemeCollection nationalInsuranceSchemes = this.GetChild<NationalInsuranceSchemeCollection>();
                if (nationalInsuranceSchemes.Count == 0)
                {
                    nationalInsuranceSchemes.Clone(this.Region.NationalInsuranceSchemeCollection);
                }
                return nationalInsuranceSchemes;
            }
        }

        /// <summary>
        /// This uses the same empty-then-clone rule, taking the region's contract retention
        /// schemes.
        /// </summary>
        public ContractRetentionSchemeCollection ContractRetentionSchemeCollection
        {
            get
            {
                ContractRetentionSchemeCollection retentionSchemes = this.GetChild<ContractRetentionSchemeCollection>();
                if (retentionSchemes.Count == 0)
                {
                    retentionSchemes.Clone(this.Region.ContractRetentionSchemeCollection);
                }
                return retentionSchemes;
            }
        }

        /// <summary>
        /// This uses the same empty-then-clone rule, taking the region's income tax rate banding.
        /// </summary>
        public IncomeTaxRateBanding IncomeTaxRateBanding
        {
            get
            {
                IncomeTaxRateBanding rateBanding = this.GetChild<IncomeTaxRateBanding>();
                if (rateBanding.Count == 0)
                {
                    rateBanding.Clone(this.Region.IncomeTaxRateBanding);
                }
                return rateBanding;
            }
        }

        /// <summary>
        /// Unlike the collections above, Bonuses has no region fallback, so it is returned as
        /// GetChild finds it, empty or not.
        /// </summary>
        public Bonuses Bonuses
        {
            get
            {
                return this.GetChild<Bonuses>();
            }
        }

        /// <summary>
        /// This caches the child collection reference so GetChild runs only on the first read.
        /// </summary>
        private ProfileCollection _profileCollection;

        public ProfileCollection ProfileCollection
        {
            get
            {
                if (_profileCollection == null) _profileCollection = this.GetChild<ProfileCollection>();
                return _profileCollection;
            }
        }

        private CurrencyCollection _currencyCollection;
        public CurrencyCollection CurrencyCollection
        {
            get
            {
                if (_currencyCollection == null) _currencyCollection = this.GetChild<CurrencyCollection>();
                // The reference is cached, but the count is checked on every read. So if the
                // collection is ever empty, the next read calls Clone with the region's currencies
                // again.
                if (_currencyCollection.Count == 0) _currencyCollection.Clone(this.Region.CurrencyCollection);
                return _currencyCollection;
            }
        }

        public Currency LocalCurrency
        {
            // This reads through CurrencyCollection, so asking for the local currency can trigger
            // the region clone first.
            get { return this.CurrencyCollection.DefaultItem; }
        }

        private SalesTaxRateCollection _salesTaxRateCollection;
        public SalesTaxRateCollection SalesTaxRateCollection
        {
            get
            {
                if (_salesTaxRateCollection == null) _salesTaxRateCollection = this.GetChild<SalesTaxRateCollection>();
                if (_salesTaxRateCollection.Count == 0) _salesTaxRateCollection.Clone(this.Region.SalesTaxRateCollection);
                return _salesTaxRateCollection;
            }
        }

        /// <summary>
        /// Null means no destination has been chosen or found yet. The getter fills it, and the
        /// setter or the NodeId twin replaces it.
        /// </summary>
        private Node _defaultDepreciationDestination;
        public Node DefaultDepreciationDestination
        {
            get
            {
                // The DepreciationRecord query runs on every read, even once the field is set, and
                // its result is used only while the field is null.
                var destination =
                    this.Forecast.Node.GetExistingChildNodesOfType(NodeType.DepreciationRecord).FirstOrDefault();
                // With no field value and no DepreciationRecord child, the first CashflowRecord or
                // BankStatement child is used instead. If neither exists the field stays null and
                // the search runs again on the next read.
                if (this._defaultDepreciationDestination == null && destination == null)
                {
                    this._defaultDepreciationDestination = this.Forecast.Node.GetExistingChildNodesOfType(
                        NodeType.CashflowRecord,
                        NodeType.BankStatement).FirstOrDefault();
                }

                // With no field value and a DepreciationRecord child, that first
                // DepreciationRecord is used. A value already in the field always wins over both
                // searches.
                if (this._defaultDepreciationDestination == null && destination != null)
                {
                    this._defaultDepreciationDestination = destination;
                }

                return _defaultDepreciationDestination;
            }

            set
            {
                _defaultDepreciationDestination = value;
                // Saving goes through DefaultDepreciationDestinationNodeId, so the node id is what
                // gets stored.
                DalriliaDb.Save(() => this.DefaultDepreciationDestinationNodeId);
            }
        }

        /// <summary>
        /// Its getter goes through DefaultDepreciationDestination, so reading the id can run the
        /// fallback search. Its setter only resolves the id with Node.GetNode and does not save.
        /// </summary>
        public virtual Nullable<int> DefaultDepreciationDestinationNodeId
        {
            get
            {
                // This reads through DefaultDepreciationDestination; when no destination node
                // exists, it is null.
                return DefaultDepreciationDestination?.NodeId;
            }
            set
            {
                _defaultDepreciationDestination = Node.GetNode(value);
            }
        }

        /// <summary>
        /// Null means not set. The first read copies the region's limit into the field, and after
        /// that the region is no longer consulted.
        /// </summary>
        private decimal? _defaultPersonalAllowanceLimit;
        public decimal DefaultPersonalAllowanceLimit
        {
            get
            {
                if (_defaultPersonalAllowanceLimit.HasValue == false) _defaultPersonalAllowanceLimit = this.Region.DefaultPersonalAllowanceLimit;
                return _defaultPersonalAllowanceLimit.Value;
            }
            set
            {
                // While the field is still null, comparing it with a decimal is false. So the
                // first assignment always stores and saves, even when it matches the region
                // default.
                if (_defaultPersonalAllowanceLimit == value) return;
                _defaultPersonalAllowanceLimit = value;
                DalriliaDb.Save(() => this.DefaultPersonalAllowanceLimit);
            }
        }
        /// <summary>
        /// This follows the same pattern as DefaultPersonalAllowanceLimit: null until first read or
        /// set, then seeded from the region's diminishing rate.
        /// </summary>
        private decimal? _defaultAllowanceDeminishingRate;
        public decimal DefaultAllowanceDeminishingRate
        {
            get
            {
                if (_defaultAllowanceDeminishingRate.HasValue == false) _defaultAllowanceDeminishingRate = this.Region.DefaultAllowanceDeminishingRate;
                return _defaultAllowanceDeminishingRate.Value;
            }
            set
            {
                if (_defaultAllowanceDeminishingRate == value) return;
                _defaultAllowanceDeminishingRate = value;
                DalriliaDb.Save(() => this.DefaultAllowanceDeminishingRate);
            }
        }

        /// <summary>
        /// This follows the same pattern, seeded from the region's depreciation percent.
        /// </summary>
        private decimal? _defaultDepreciationPercent;
        public decimal DefaultDepreciationPercent
        {
            get
            {
                if (_defaultDepreciationPercent.HasValue == false) _defaultDepreciationPercent = this.Region.DefaultDepreciationPercent;
                return _defaultDepreciationPercent.Value;
            }
            set
            {
                if (_defaultDepreciationPercent == value) return;
                _defaultDepreciationPercent = value;
                DalriliaDb.Save(() => this.DefaultDepreciationPercent);
            }
        }

        /// <summary>
        /// NodeType.None here means not set. Assigning None is saved, but the next read swaps it
        /// for the region's default method again in memory.
        /// </summary>
        private NodeType _defaultDepreciationMethod;
        public NodeType DefaultDepreciationMethod
        {
            get
            {
                if (_defaultDepreciationMethod == NodeType.None) _defaultDepreciationMethod = this.Region.DefaultDepreciationMethod;
                return _defaultDepreciationMethod;
            }
            set
            {
                if (_defaultDepreciationMethod == value) return;
                _defaultDepreciationMethod = value;
                DalriliaDb.Save(() => this.DefaultDepreciationMethod);
            }
        }

        /// <summary>
        /// Null means unset. The getter tries the first BankStatement child each time the field is
        /// still null.
        /// </summary>
        private Node _provisionsDestination;
        public Node ProvisionsDestination
        {
            get
            {
                if (_provisionsDestination == null)
                {
                    // If the forecast has no BankStatement child, the field stays null and the
                    // search repeats on the next read.
                    _provisionsDestination = this.Forecast.Node.GetExistingChildNodesOfType(NodeType.BankStatement).FirstOrDefault();
                }
                return _provisionsDestination;
            }
            set
            {
                _provisionsDestination = value;
                // This saves through ProvisionsDestinationNodeId, so the node id is what gets
                // stored.
                DalriliaDb.Save(() => this.ProvisionsDestinationNodeId);
            }
        }

        /// <summary>
        /// Its setter resolves the id with Node.GetNode without saving. Its getter can run the
        /// BankStatement fallback.
        /// </summary>
        public virtual Nullable<int> ProvisionsDestinationNodeId
        {
            get
            {
                // Null when the forecast has no BankStatement child and nothing was set.
                return ProvisionsDestination?.NodeId;
            }
            set
            {
                _provisionsDestination = Node.GetNode(value);
            }
        }

        private string _recordCode01Name = "GL Code";
        public string RecordCode01Name
        {
            get { return _recordCode01Name; }
            set
            {
                // A null name is dropped with no change and no save, so the column always keeps a
                // non-null label. The next two code names and the GL name properties below follow
                // the same rule.
                if (_recordCode01Name == value || value == null) return;
                _recordCode01Name = value;
                DalriliaDb.Save(() => this.RecordCode01Name);
            }
        }

        private string _recordCode02Name = "Project Code";
        public string RecordCode02Name
        {
            get { return _recordCode02Name; }
            set
            {
                if (_recordCode02Name == value || value == null) return;
                _recordCode02Name = value;
                DalriliaDb.Save(() => this.RecordCode02Name);
            }
        }

        private string _recordCode03Name = "External Code";
        public string RecordCode03Name
        {
            get { return _recordCode03Name; }
            set
            {
                if (_recordCode03Name == value || value == null) return;
                _recordCode03Name = value;
                DalriliaDb.Save(() => this.RecordCode03Name);
            }
        }

        /// <summary>
        /// Payments and receipts both default to DaysCredit, and adding to stock defaults to Stock,
        /// until a value is loaded or set.
        /// </summary>
        private NodeType _defaultPaymentsMethod = NodeType.DaysCredit;
        public NodeType DefaultPaymentsMethod
        {
            get
            {
                return _defaultPaymentsMethod;
            }
            set
            {
                if (_defaultPaymentsMethod == value) return;
                _defaultPaymentsMethod = value;
                DalriliaDb.Save(() => DefaultPaymentsMethod);
            }
        }

        private NodeType _defaultAddToStockMethod = NodeType.Stock;
        public NodeType DefaultAddToStockMethod
        {
            get
            {
                return _defaultAddToStockMethod;
            }
            set
            {
                if (_defaultAddToStockMethod == value) return;
                _defaultAddToStockMethod = value;
                DalriliaDb.Save(() => DefaultAddToStockMethod);
            }
        }

        private NodeType _defaultReceiptsMethod = NodeType.DaysCredit;
        public NodeType DefaultReceiptsMethod
        {
            get
            {
                return _defaultReceiptsMethod;
            }
            set
            {
                if (_defaultReceiptsMethod == value) return;
                _defaultReceiptsMethod = value;
                DalriliaDb.Save(() => DefaultReceiptsMethod);
            }
        }
         
        private NodeType _defaultHotLinkType = NodeType.ActualsForecastLocal;
        public NodeType DefaultHotLinkType
        {
            get
            {
                return _defaultHotLinkType;
            }
            set
            {
                if (_defaultHotLinkType == value) return;
                _defaultHotLinkType = value;
                DalriliaDb.Save(() => DefaultHotLinkType);
            }
        }

        /// <summary>
        /// There is no initializer, so this starts as NodeType.None. The getter turns None into
        /// Monthly, which makes Monthly the value seen until another is chosen.
        /// </summary>
        private NodeType _pAYEPaymentMethod;
        public NodeType PAYEPaymentMethod
        {
            get
            {
                // The Monthly fallback is written into the field in memory but not saved.
                if (_pAYEPaymentMethod == NodeType.None) _pAYEPaymentMethod = NodeType.Monthly;
                return _pAYEPaymentMethod;
            }
            set
            {
                if (_pAYEPaymentMethod == value) return;
                _pAYEPaymentMethod = value;
                DalriliaDb.Save(() => this.PAYEPaymentMethod);
                // While loading, the value is only stored and saved. It is not pushed to the PAYE
                // record.
                if (IsLoading) return;
                // The `as` cast yields null for any forecast that is not a StandardForecast, so
                // only those forecasts get the PAYE record's gross cash flow derivation type set
                // to the new method.
                if((this.Forecast as StandardForecast) != null)
                {
                    this.Forecast.PAYERecord.GrossCashFlow.DerivationType = value;
                }
            }
        }
        
        /// <summary>
        /// Each of these five properties returns a different child type as a ValueList, with no
        /// caching and no region fallback.
        /// </summary>
        public ValueList ParameterDefaultsPaymentsDaysCredit
        {
            get
            {
                return this.GetChild<ParameterDefaultsPaymentsDaysCredit>();
            }
        }

        public ValueList ParameterDefaultsReceiptsDaysCredit
        {
            get
            {
                return this.GetChild<ParameterDefaultsReceiptsDaysCredit>();
            }
        }

        public ValueList ParameterDefaultsPaymentsProfile
        {
            get
            {
                return this.GetChild<ParameterDefaultsPaymentsProfile>();
            }
        }

        public ValueList ParameterDefaultsReceiptsProfile
        {
            get
            {
                return this.GetChild<ParameterDefaultsReceiptsProfile>();
            }
        }
        public ValueList ParameterDefaultsDaysOnHand
        {
            get
            {
                return this.GetChild<ParameterDefaultsDaysOnHand>();
            }
        }

        /// <summary>
        /// Starts at 0, unlike the other decimal-place settings, which start at 2 or 4.
        /// </summary>
        private int _decimalPlaces;
        public int DecimalPlaces
        {
            get
            {
                return _decimalPlaces;
            }
            set
            {
                if (_decimalPlaces == value) return;
                _decimalPlaces = value;
                DalriliaDb.Save(() => this.DecimalPlaces);
            }
        }

        private int _priceAndUnitDecimalPlaces = 2;
        public int PriceAndUnitDecimalPlaces
        {
            get
            {
                return _priceAndUnitDecimalPlaces;
            }
            set
            {
                if (_priceAndUnitDecimalPlaces == value) return;
                _priceAndUnitDecimalPlaces = value;
                DalriliaDb.Save(() => this.PriceAndUnitDecimalPlaces);
            }
        }
        private int _memoDecimalPlaces = 2;
        public int MemoDecimalPlaces
        {
            get
            {
                return _memoDecimalPlaces;
            }
            set
            {
                if (_memoDecimalPlaces == value) return;
                _memoDecimalPlaces = value;
                DalriliaDb.Save(() => this.MemoDecimalPlaces);
            }
        }
        private int _currencyDecimalPlaces = 4;
        public int CurrencyDecimalPlaces
        {
            get
            {
                return _currencyDecimalPlaces;
            }
            set
            {
                if (_currencyDecimalPlaces == value) return;
                _currencyDecimalPlaces = value;
                DalriliaDb.Save(() => this.CurrencyDecimalPlaces);
            }
        }
        private int _percentDecimalPlaces = 2;
        public int PercentDecimalPlaces
        {
            get
            {
                return _percentDecimalPlaces;
            }
            set
            {
                if (_percentDecimalPlaces == value) return;
                _percentDecimalPlaces = value;
                DalriliaDb.Save(() => this.PercentDecimalPlaces);
            }
        }
        private string _shortDateFormat = "d MMM yy";
        public string ShortDateFormat
        {
            get
            {
                return _shortDateFormat;   
            }
            set
            {
                if (_shortDateFormat == value) return;
                // A null value is not stored, but Save still runs because of the inequality check
                // above. For example, with the field "d MMM yy" and value null, the format stays
                // "d MMM yy" and is saved again. LongDateFormat and the two bucket counts below
                // behave the same way.
                if (value != null) _shortDateFormat = value;
                DalriliaDb.Save(() => this.ShortDateFormat);
            }
        }
        private string _longDateFormat = "d MMMM, yyyy";
        public string LongDateFormat
        {
            get
            {
                return _longDateFormat;
            }
            set
            {
                if (_longDateFormat == value) return;
                if (value != null) _longDateFormat = value;
                DalriliaDb.Save(() => this.LongDateFormat);
            }
        }

        /// <summary>
        /// This defaults to 12 total buckets. PaymentProfileEarlyBuckets below defaults to 4. Both
        /// setters ignore null in the same way as ShortDateFormat.
        /// </summary>
        private int? _paymentProfileBuckets = 12;
        public int? PaymentProfileBuckets
        {
            get
            {
                return _paymentProfileBuckets;
            }
            set
            {
                if (_paymentProfileBuckets == value) return;
                if (value != null) _paymentProfileBuckets = value;
                DalriliaDb.Save(() => this.PaymentProfileBuckets);
            }
        }
        private int? _paymentProfileEarlyBuckets = 4;
        public int? PaymentProfileEarlyBuckets
        {
            get
            {
                return _paymentProfileEarlyBuckets;
            }
            set
            {
                if (_paymentProfileEarlyBuckets == value) return;
                if (value != null) _paymentProfileEarlyBuckets = value;
                DalriliaDb.Save(() => this.PaymentProfileEarlyBuckets);
            }
        }

        private string _departmentCodeName = "Department Code";
        public string DepartmentCodeName
        {
            get
            {
                return _departmentCodeName;
            }
            set
            {
                if (_departmentCodeName == value || value == null) return;
                _departmentCodeName = value;
                DalriliaDb.Save(() => this.DepartmentCodeName);
            }
        }
        
        private string _fullGLCodeName = "Full GL Code";
        public string FullGLCodeName
        {
            get
            {
                return _fullGLCodeName;
            }
            set
            {
                if (_fullGLCodeName == value || value == null) return;
                _fullGLCodeName = value;
                DalriliaDb.Save(() => this.FullGLCodeName);
            }
        }
        
        private string _pLDepnGLCodeName = "P&L Depn GL Code";
        public string PLDepnGLCodeName
        {
            get
            {
                return _pLDepnGLCodeName;
            }
            set
            {
                if (_pLDepnGLCodeName == value || value == null) return;
                _pLDepnGLCodeName = value;
                DalriliaDb.Save(() => this.PLDepnGLCodeName);
            }
        }
        
        private string _pLInteresrGLCodeName = "P&L Interest GL Code";
        public string PLInterestGLCodeName
        {
            get
            {
                return _pLInteresrGLCodeName;
            }
            set
            {
                if (_pLInteresrGLCodeName == value || value == null) return;
                _pLInteresrGLCodeName = value;
                DalriliaDb.Save(() => this.PLInterestGLCodeName);
            }
        }
        
        private string _incomeTaxProvisionRecordName = "";
        public string IncomeTaxProvRecordName
        {
            get
            {
                // An empty string marks the name as not yet resolved. For a non-consolidation it
                // is filled from the income tax provision system record on first read. A
                // consolidation keeps the empty string.
                if(_incomeTaxProvisionRecordName == "" && !this.Forecast.IsConsolidation)
                {
                    // FirstOrDefault is dereferenced directly, so this requires the forecast to
                    // hold an income tax provision system record.
                    _incomeTaxProvisionRecordName = this.Forecast.SystemRecords.Where(x => x.NodeType == NodeType.IncomeTaxProvisionRecord).FirstOrDefault().Name;
                }
                return _incomeTaxProvisionRecordName;
            }
            set
            {
                // The setter skips null and unchanged values. It then renames the forecast's
                // income tax provision system record to match before saving, so, like the getter,
                // it needs that record to exist. It does not check IsConsolidation.
                if (_incomeTaxProvisionRecordName == value || value == null) return;
                _incomeTaxProvisionRecordName = value;
                this.Forecast.SystemRecords.Where(x => x.NodeType == NodeType.IncomeTaxProvisionRecord).FirstOrDefault().Name = value;
                DalriliaDb.Save(() => this.IncomeTaxProvRecordName);
            }
        }
        
        private string _accumDepnGLName = "Accum Depn GL Code";
        public string AccumDepnGLName
        {
            get
            {
                return _accumDepnGLName;
            }
            set
            {
                if (_accumDepnGLName == value || value == null) return;
                _accumDepnGLName = value;
                DalriliaDb.Save(() => this.AccumDepnGLName);
            }
        }
        #endregion

        #region Calculation
        /// <summary>
        /// This is an ordered queue of items awaiting recalculation, and it holds each item at most
        /// once. PendingToCalculate adds to it and Calculate empties it.
        /// </summary>
        List<Calculatable> _pendingToCalculate = new List<Calculatable>();
        /// <summary>
        /// Both constructors only pass through to ForecastEntity, so every setting starts from its
        /// field initializer until loaded or set.
        /// </summary>
        public ForecastSettings(ForecastEntity parent)
            : base(parent)
        {

        }
        public ForecastSettings(Node node)
            : base(node)
        {
        }

        /// <summary>
        /// Null is ignored. An item already queued is removed and added again at the end. For
        /// example, queue [A, B] with A added becomes [B, A], so the last request sets the order.
        /// </summary>
        internal void PendingToCalculate(Calculatable node)
        {
            if (node == null) return;
            if (_pendingToCalculate.Contains(node)) _pendingToCalculate.Remove(node);
            _pendingToCalculate.Add(node);
        }

        /// <summary>
        /// This works apart from the pending queue. It calls Calculate(true) on every Employee
        /// entity in the forecast right away.
        /// </summary>
        public void CalculateBonuses()
        {
            foreach (Node n in this.Forecast.Node.GetNodesOfType(NodeType.Employee))
            {
                ((Employee)n.Entity).Calculate(true);
            }
        }

        /// <summary>
        /// This runs in four steps. First, each queued item is calculated with false and its record
        /// is collected. Next, every collected record is recalculated with its dependants. Then the
        /// queue is cleared. Last, a consolidation refreshes its consolidated values.
        /// </summary>
        public void Calculate()
        {
            List<Record> recordsToRecalculate = new List<Record>();
            // Nothing may call PendingToCalculate on this instance while this loop runs. Changing
            // a List during foreach throws InvalidOperationException.
            foreach (Calculatable node in _pendingToCalculate)
            {
                node.Calculate(false);
                // A queued Record is collected as itself. Any other queued item must be a
                // ForecastEntity, or the cast throws, and its owning Record is collected instead.
                if (node is Record)
                {
                    recordsToRecalculate.Add((Record)node);
                }
                else
                {
                    recordsToRecalculate.Add(((ForecastEntity)node).Record);
                }
            }
            // The record list is not de-duplicated. Two queued items that share one record make
            // that record run CalculateInclDependants twice.
            foreach (Record targetRecord in recordsToRecalculate)
            {
                targetRecord.CalculateInclDependants(true);
            }
            // The queue is cleared only after both loops finish. If an exception is thrown part
            // way through, the items stay queued.
            _pendingToCalculate.Clear();
            // For a consolidation, the forecast is cast to Consolidation and
            // GetConsolidatedValues(true) runs after the recalculations, so it sees their results.
            if (this.IsConsolidation) ((Consolidation)this.Forecast).GetConsolidatedValues(true);
        }
        #endregion
    }
}
