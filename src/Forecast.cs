using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Data;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public abstract class Forecast : UniqueForecastEntity, IBonus, IDbTable_Forecast
	{
        public readonly List<Exception> ExceptionsOnLoading = new List<Exception>();
		bool _isRecalcNeeded;
		internal readonly HashSet<Node> SystermRecordsPendingToCalculate = new HashSet<Node>();
		internal readonly HashSet<Node> BanksPendingToCalculate = new HashSet<Node>();
		internal readonly HashSet<ProvisioningRecord> ProvisioningRecordsPendingToCalculate = new HashSet<ProvisioningRecord>();
		protected bool _killBackground;
		#region  
		bool _isRecalcAllowed = true;
		object mylock = new object();
		#endregion
		public bool RecalcAllowed
		{
			get
			{
				lock (mylock)
				{
					return _isRecalcAllowed;
				}
			}set
			{
				lock (mylock)
				{
					_isRecalcAllowed = value;
				}
			}
		}
		bool _calculateRecordOnCreation = true;
		public abstract IEnumerable<Budget> Budgets { get; }
		internal abstract void InitSections();
		public abstract void InitOpenings();
		internal abstract void OnOpenForecast();
		public bool HasAssumptionsSection
		{
			get {
				return Node.GetExistingChildNodesOfType(NodeType.AssumptionsSection).Count() == 1;
			}
		}
		public bool HasFactoringSection
		{
			get { return Node.GetExistingChildNodesOfType(NodeType.FactoringSection).Count() == 1; }
		}
		public bool HasDepreciationSection
		{
			get {
				return Node.GetExistingChildNodesOfType(NodeType.DepreciationSection).Count() == 1;
			}
		}
		public bool IsRecalcNeeded
		{
			get {
				lock (mylock)
				{
					return _isRecalcNeeded;
				}
			}set {
				lock (mylock)
				{
					_isRecalcNeeded = value;
				}
			}
		}
		public bool IsSystemRecordRecalc { get; set; }
		public string PreviousImport
		{
			get;
			internal set;
		}
		public override bool IsConsolidation { get { return false; } }
		public string ForecastType { get { return NodeType.GetLocalizedLabel(); } }
		internal Calculatable EntityThatInitialisedTheCalculation { get; set; }
		public virtual IEnumerable<ProvisioningRecord> ProvisioningRecords
		{
			get {
				yield return GeneralProvisionRecord;
				yield return ObsoleteStockRecord;
				yield return BadDebtsRecord;
				yield return IncomeTaxProvisionRecord;
				yield return DividendRecord;
			}
		}
		protected bool _isBackgroundTasking;
		public bool IsBackgroundTasking => _isBackgroundTasking;
		internal bool CalculateRecordOnCreation
		{
			get { return _calculateRecordOnCreation; }
			set { _calculateRecordOnCreation = value; }
		}
		#region Open & Close
		bool _isClosed;
		public bool IsClosed => _isClosed;
		public void Close()
		{
			_killBackground = true;
			_isClosed = true;
			RunBackgroundTask(() =>
			{
				EntityFactory.ClearCache(Node);
			});
		}
		#endregion
		#region Localisation
		public string Local
		{
			get { return ForecastTreeRoot.LanguageCollection.SelectedItem.WindowsName; }
		}
		#endregion
		public virtual string DefaultOpeningName { get { return "Opening"; } }
		#region Mask
		string _mask;
		public string Mask
		{
			get
			{
				if (_mask == null) _mask = Utilities.ValueMask(Settings.DecimalPlaces);
				return _mask;
			}
		}
		string _format;
		public string Format
		{
			get
			{
				if (_format == null) _format = Utilities.ValueFormat(Settings.DecimalPlaces);
				return _format;
			}
		}
		string _loanPaymentFormat;
		public string LoanPaymentFormat
		{
			get {
                return _loanPaymentFormat ?? (_loanPaymentFormat = Utilities.ValueFormat(Settings.DecimalPlaces + 2));
			}
		}
		string _loanPaymentMask;
		public string LoanPaymentMask
		{
			get {
				return _loanPaymentMask ?? (_loanPaymentMask = Utilities.ValueMask(Settings.DecimalPlaces + 2, false));
			}
		}
		#endregion
		#region  
		string _percentageMask;
		public string PrecentageMask => _percentageMask ?? (_percentageMask = Utilities.ValueMask(Settings.PercentDecimalPlaces, false));
        string _percentageFormat;
        public string PrecentageFormat => _percentageFormat ?? (_percentageFormat = Utilities.ValueFormat(Settings.PercentDecimalPlaces, false));
        public string TermMask => Utilities.ValueMask(0, false);
        public string TermFormat => Utilities.ValueFormat(0); 
        #endregion
        #region ActualsIndex
        int _currentActualsIndex = -1;
		public int CurrentActualsIndex
		{
			get { return _currentActualsIndex; }
			set
			{
				if (_currentActualsIndex == value) return;
				_currentActualsIndex = value;
				DalriliaDb.Save(() => CurrentActualsIndex);
			}
		}

		int _selectedActualsIndex = -1;
		public int SelectedActualsIndex
		{
			get
			{
				if (_selectedActualsIndex == -1) _selectedActualsIndex = CurrentActualsIndex;
				return _selectedActualsIndex;
			}
			set { _selectedActualsIndex = value; }
		}
		#endregion
		#region Owner/UserGroup/UsingBy
		Guid _owner;
		public Guid Owner
		{
			get
			{
				if (_owner == Guid.Empty || !UserMaintenance.UserExists(_owner))
				{
					_owner = UserMaintenance.CurrentUser.Guid;
				}
				return _owner;
			}
			set
			{
				if (_owner == value) return;
				_owner = value;
				DalriliaDb.Save(() => Owner);
			}
		}
		Guid _userGroup;
		public Guid UserGroup
		{
			get 
			{
				if (_userGroup == Guid.Empty)
				{
					_userGroup = UserMaintenance.CurrentUser.Membership[0].UserGroup.Guid;
				}
				return _userGroup;
			}
			set {
				if (_userGroup == value)
					return;
				_userGroup = value;
				DalriliaDb.Save(() => UserGroup);
			}
		}
		Guid _usingBy;
		public Guid UsingBy
		{
			get { return _usingBy; }
			set {
				if (_usingBy == value)
					return;
				_usingBy = value;
				DalriliaDb.Save(() => UsingBy);
			}
		}
		#endregion
		#region Dates
		DateTime _forecastStartDate;
		public DateTime ForecastStartDate
		{
			get
			{
				if (_forecastStartDate == DateTime.MinValue)
				{
					int year = DateTime.Now.Year;
					int month = DateTime.Now.Month;
					if (month > 12)
					{
						month = 1;
						year++;
					}
					_forecastStartDate = new DateTime(year, month, 1);
				}
				return _forecastStartDate;
			}
			set
			{
				if (_forecastStartDate == value) return;
				_forecastStartDate = value;
				DalriliaDb.Save(() => ForecastStartDate);
				if (IsLoading)return;
				FirstDataPeriodIndex = 0;
				ForecastStartDateChanged();
			}
		}

		DateTime _dailyCashFlowStartDate = DateTime.MinValue;
		public DateTime DailyCashFlowStartDate
		{
			get
			{
                if (_dailyCashFlowStartDate == DateTime.MinValue)
                    _dailyCashFlowStartDate = GetDateOf(FirstDCPeriodIndex);
                return _dailyCashFlowStartDate;
			}
			set
			{
				if (_dailyCashFlowStartDate == value) return;
				_dailyCashFlowStartDate = value;
                FirstDCPeriodIndex = Periods.Count(p => p.Date <= value) - 1;
                RefreshDailyPeriods();
                CalculateAllBudgetRecords();                    
            }
		}
		#endregion
		int _numberOfYears = 1;
		public int NumberOfYears
		{
			get { return _numberOfYears; }
			set
			{
				if (_numberOfYears == value)
					return;
				_numberOfYears = value;
				DalriliaDb.Save(() => NumberOfYears);
			}
		}
		int _firstDataPeriodIndex;
		public int FirstDataPeriodIndex
		{
			get
			{
				return _firstDataPeriodIndex;
			}set
			{
				if (_firstDataPeriodIndex == value)
					return;
				if (value < 0) value = 1;
				else if (value >= PeriodsPerCycle) value = value  % PeriodsPerCycle;
				_firstDataPeriodIndex = value;

				DalriliaDb.Save(() => FirstDataPeriodIndex);
			}
		}
		int _firstDCPeriodIndex;
		public int FirstDCPeriodIndex
		{
			get
			{
				return _firstDCPeriodIndex;
			}
			set
			{
				if (_firstDCPeriodIndex == value) return;
				if (value < 0) value = 1;
				else if (value >= PeriodsPerCycle) value = value % PeriodsPerCycle;
				_firstDCPeriodIndex = value;

				DalriliaDb.Save(() => FirstDCPeriodIndex);
			}
		}
		Frequency _cycleFrequency = Frequency.Annually;
		public Frequency CycleFrequency
		{
			get { return _cycleFrequency; }
			set
			{
				if (_cycleFrequency == value)
					return;
				_cycleFrequency = value;
				DalriliaDb.Save(() => CycleFrequency);
				if (IsLoading) return;
				FrequencyChanged();
			}
		}
		Frequency _periodFrequency = Frequency.Monthly;
		public Frequency PeriodFrequency
		{
			get { return _periodFrequency; }
			set
			{
				if (_periodFrequency == value)
					return;
				_periodFrequency = value;
				DalriliaDb.Save(() => PeriodFrequency);
				if (IsLoading) return;
				FrequencyChanged();
			}
		}
		public bool ActualsStarted { get { return CurrentActualsIndex > -1; } }
		string _subHeading;
		public string SubHeading
		{
			get { return _subHeading; }
			set
			{
				if (_subHeading == value) return;
				_subHeading = value;
				DalriliaDb.Save(() => SubHeading);
			}
		}
		bool _useMonthNumbersOnReports;
		public bool UseMonthNumbersOnReports
		{
			get { return _useMonthNumbersOnReports; }
			set
			{
				if (_useMonthNumbersOnReports == value) return;
				_useMonthNumbersOnReports = value;
				DalriliaDb.Save(() => UseMonthNumbersOnReports);
			}
		}
		InputDataBase _inputDataBase;
		public InputDataBase InputDataBase
		{
			get { return _inputDataBase; }
			set
			{
				if (_inputDataBase == value)
					return;
				_inputDataBase = value;
				DalriliaDb.Save(() => InputDataBase);
			}
		}
		
		public SoftwareIntegrationType SoftwareIntegrationType
		{
			get { return _softwareIntegrationType; }
			set
			{
				if (_softwareIntegrationType == value)
					return;
				_softwareIntegrationType = value;
				DalriliaDb.Save(() => SoftwareIntegrationType);
			}
		}
		SoftwareIntegrationType _softwareIntegrationType;
		public string CompanyName
		{
			get { return _companyName; }
			set
			{
				if (_companyName == value)
					return;
				_companyName = value;
				DalriliaDb.Save(() =>CompanyName);
			}
		}
		string _companyName;
		public string Password
		{
			get { return _password; }
			set
			{
				if (_password == value)
					return;
				_password = value;
				DalriliaDb.Save(() => Password);
			}
		}
		string _password;
		public Currency LocalCurrency
		{
			get { return Settings.LocalCurrency; }
		}
		public int NumberOfPeriods
		{
			get { return NumberOfYears * PeriodsPerYear; }
		}
		public int NumberOfPeriodsInDays
		{
			get { return (DailyCashFlowStartDate.AddMonths(NumberOfDailyCashFlowMonths) - DailyCashFlowStartDate).Days; }
		}
		public int NumberOfDailyCashFlowMonths
		{
			get { return 3; }
		}
		public int PeriodsPerYear
		{
			get { return PeriodFrequency.FrequencyPerYear; }
		}
		public int TotalCycles
		{
			get { return NumberOfYears * CycleFrequency.FrequencyPerYear; }
		}
		public int CyclesPerYear
		{
			get { return CycleFrequency.FrequencyPerYear; }
		}
		public int PeriodsPerCycle
		{
			get { return PeriodsPerYear / CyclesPerYear; }
		}
		public virtual ForecastSettings Settings
		{
			get { return GetChild<ForecastSettings>(); }
		}
		public virtual ForecastIntegrationSettings IntegrationSettings
		{
			get { return GetChild<ForecastIntegrationSettings>(); }
		}
		public Bonuses Bonuses
		{
			get { return Settings.Bonuses; }
		}
		public IIndex<Period> Periods
		{
			get { return GetPeriodCollection(PeriodFrequency); }
		}
		public IIndex<Period> DailyPeriods
		{
			get { return GetPeriodCollection(Frequency.Daily); }
		}
		public IIndex<Period> CyclePeriods
		{
			get { return GetPeriodCollection(CycleFrequency); }
		}
		public IIndex<Period> PaymentProfilePeriods
		{
			get { return GetChild<PaymentProfilePeriodCollection>(); }
		}
		public IIndex<Period> RetentionPaymentProfilePeriods
		{
			get { return GetChild<RetentionPaymentProfilePeriodCollection>(); }
		}
		public IEnumerable<Period> BudgetPeriods
		{
			get
			{
				for (int i = Math.Max(CurrentActualsIndex + 1, FirstDataPeriodIndex); i < NumberOfPeriods; i++)
					yield return Periods[i];
			}
		}
		public IEnumerable<Period> ActualPeriods
		{
			get
			{
				for (int i = FirstDataPeriodIndex; i <= CurrentActualsIndex; i++)
					yield return Periods[i];
			}
		}
		MainBankAccountRecord _mainBankAccount;
		public virtual MainBankAccountRecord MainBankAccount
		{
			get
			{
				return _mainBankAccount ??
					(_mainBankAccount = GetChild<BankAccountsSection>().GetChild<MainBankAccountRecord>());
			}
		}
		public IEnumerable<Node> Sections
		{
			get { return Node.GetNodesOfType(NodeType.GenericSection); }
		}
		public IEnumerable<Node> Records
		{
			get { return Node.GetNodesOfType(NodeType.GenericRecord); }
		}
		public virtual IEnumerable<Node> BankAccounts
		{
			get { return Node.GetNodesOfType(NodeType.MainBankAccountRecord, NodeType.BankAccountRecord); }
		}
		public virtual IEnumerable<Node> SystemRecords
		{
			get
			{
				return Node.GetNodesOfType(NodeType.ProfitAndLossRecord
					, NodeType.TradeDebtorsRecord, NodeType.TradeCreditorsRecord
					, NodeType.CapitalRecord
					, NodeType.RetainedEarningsRecord
					, NodeType.GoodwillRecord
					, NodeType.DividendRecord
					, NodeType.IncomeTaxProvisionRecord
					, NodeType.BadDebtsRecord
					, NodeType.SalesTaxRecord
					, NodeType.ObsoleteStockRecord
					, NodeType.GeneralProvisionRecord
					, NodeType.PAYERecord);
			}
		}
		public Budget Budget
		{
			get { return GetChild<ForecastBudget>(); }
		}
		public RollingBudget RollingBudget
		{
			get { return GetChild<RollingBudget>(); }
		}
		public OriginalBudget OriginalBudget
		{
			get { return GetChild<OriginalBudget>(); }
		}
		public WhatIfBudgetCollection WhatIfBudgets
		{
			get { return GetChild<WhatIfBudgetCollection>(); }
		}
		public EntityCollection<WhatIfBudget> CurrentWhatIfBudgets
		{
			get { return WhatIfBudgets;}
		}
		public Budget CurrentBudget
		{
			get
			{
				if (ActualsStarted)
					return RollingBudget;
				if (WhatIfsSelected)
				{
					return CurrentWhatIfBudget;
				}
				return Budget;
			}
		}
		public WhatIfBudget CurrentWhatIfBudget
		{
			get { return CurrentWhatIfBudgets.SelectedItem; }
		}
		public DepartmentCollection DepartmentCollection
		{
			get { return GetChild<DepartmentCollection>(); }
		}
		public virtual BankAccountsSection BankAccountsSection
		{
			get { return GetChild<BankAccountsSection>(); }
		}
		public virtual ForecastRecordsSection ForecastRecordsSection
		{
			get { return GetChild<ForecastRecordsSection>(); }
		}
		public virtual TradeDebtorsRecord TradeDebtorsRecord
		{
			get { return ForecastRecordsSection.GetChild<TradeDebtorsRecord>(); }
		}
		public virtual TradeCreditorsRecord TradeCreditorsRecord
		{
			get { return ForecastRecordsSection.GetChild<TradeCreditorsRecord>(); }
		}
		public virtual ProfitAndLossRecord ProfitAndLossRecord
		{
			get { return ForecastRecordsSection.GetChild<ProfitAndLossRecord>(); }
		}
		public virtual SalesTaxRecord SalesTaxRecord
		{
			get { return ForecastRecordsSection.GetChild<SalesTaxRecord>(); }
		}
		public virtual CapitalRecord CapitalRecord
		{
			get { return ForecastRecordsSection.GetChild<CapitalRecord>(); }
		}
		public virtual RetainedEarningsRecord RetainedEarningsRecord
		{
			get { return ForecastRecordsSection.GetChild<RetainedEarningsRecord>(); }
		}
		public virtual DividendRecord DividendRecord
		{
			get { return ForecastRecordsSection.GetChild<DividendRecord>(); }
		}
		public virtual GoodwillRecord GoodwillRecord
		{
			get { return ForecastRecordsSection.GetChild<GoodwillRecord>(); }
		}
		public virtual IncomeTaxProvisionRecord IncomeTaxProvisionRecord
		{
			get { return ForecastRecordsSection.GetChild<IncomeTaxProvisionRecord>(); }
		}
		public virtual BadDebtsRecord BadDebtsRecord
		{
			get { return ForecastRecordsSection.GetChild<BadDebtsRecord>(); }
		}
		public virtual ObsoleteStockRecord ObsoleteStockRecord
		{
			get { return ForecastRecordsSection.GetChild<ObsoleteStockRecord>(); }
		}
		public virtual GeneralProvisionRecord GeneralProvisionRecord
		{
			get { return ForecastRecordsSection.GetChild<GeneralProvisionRecord>(); }
		}
		public virtual PAYERecord PAYERecord
		{
			get { return ForecastRecordsSection.GetChild<PAYERecord>(); }
		}
		public HotLinkDataSourceCollection HotLinkDataSourceCollection { get { return GetChild<HotLinkDataSourceCollection>(); } }
		bool _whatIfsSelected;
		public bool WhatIfsSelected
		{
			get { return _whatIfsSelected; }
			set { _whatIfsSelected = value;}
		}
		public bool EliminationsSelected;
		public void ReCalculateWhatIf()
		{
			var WiFsSelected = _whatIfsSelected;
            _whatIfsSelected = true;
			CalculateAllSystemRecords(true);
			_whatIfsSelected = WiFsSelected;
		}
		internal virtual Record[] SystemRecordsToInit
		{
			get
            {
                return new Record[] { ProfitAndLossRecord, SalesTaxRecord
					, TradeCreditorsRecord, TradeDebtorsRecord, CapitalRecord, RetainedEarningsRecord
					, DividendRecord, IncomeTaxProvisionRecord, BadDebtsRecord, ObsoleteStockRecord, GeneralProvisionRecord, PAYERecord
			};
			}
		}
		internal virtual Budget[] BudgetsToInit
		{
			get
			{
                return new Budget[] { Budget, RollingBudget, OriginalBudget, WhatIfBudgets.DefaultItem };
			}
		}
		public DateTime FirstDataDate
		{
			get { return GetDateOf(FirstDataPeriodIndex); }
		}
		public DateTime CurrentActualsDate
		{
			get { return GetDateOf(CurrentActualsIndex); }
		}
		public IEnumerable<string> AllRecordCode02
		{
			get { return DalriliaDb.GetAllRecordCode02(NodeId); }
		}
		public IEnumerable<string> AllRecordCode03
		{
			get { return DalriliaDb.GetAllRecordCode03(NodeId); }
		}
		ForecastStatus _forecastStatus;
		public ForecastStatus ForecastStatus
		{
			get { return _forecastStatus; }
			set
			{
				if (_forecastStatus == value)
					return;
				_forecastStatus = value;
				DalriliaDb.Save(() => ForecastStatus);
			}
		}
		string _tag;
		public string Tag
		{
			get { return _tag; }
			set
			{
				if (_tag == value)
					return;
				_tag = value;
				DalriliaDb.Save(() => Tag);
			}
		}
		string _AdditionalTag;
		public string AdditionalTag
		{
			get { return _AdditionalTag; }
			set
			{
				if (_AdditionalTag == value)
					return;
				_AdditionalTag = value;
				DalriliaDb.Save(() => AdditionalTag);
			}
		}

		public Forecast(ForecastEntity parent) : base(parent)
		{
		}
		public Forecast(Node node) : base(node)
		{
		}
		public static Forecast Open(Node node)
		{
			var forecast = node.ForecastEntity as Forecast;
			if (forecast != null)
				forecast.OnOpenForecast();
			return forecast;
		}

		protected override void Init()
		{
			base.Init();
			InitBudgets();
			InitSections();
			InitSystemRecords();
		}

		internal virtual void InitSystemRecords()
        {
			foreach (var item in SystemRecordsToInit)
			{
				if (IsClosed) return;
				if(item is SystemRecord && item.Name == null) item.Name = item.LocalizedLabel;
			}
        }
		#region WhatIfs
		internal void InitBudgets()
		{
			foreach (var item in BudgetsToInit)
			{
				item.FakeInit();
			}
        }
		#endregion
		public string GetIntegrationStatus()
		{
			return IntegrationSettings.IntegrationDB != null && IntegrationSettings.IntegrationDB.SelectedTenant != null && IntegrationSettings.IntegrationDB is XeroDatabase && ((XeroDatabase)IntegrationSettings.IntegrationDB).AccessToken != null ?
				"Connected to " + IntegrationSettings.IntegrationDB.CompanyName
				: "Not Connected";
		}
		public ReportCollection DefaultReportCollection { get { return GetChild<ReportCollectionSet>().DefaultItem; } }
		public void CalculateAllBudgetRecords()
		{
			foreach (var item in Node.GetNodesOfType(NodeType.GenericRecord))
			{
				if (SystemRecords.Contains(item)) continue;
				if (item.Entity is CalculatedLoan) ((CalculatedLoan)item.Entity).LoanDetails.Calculate(true);
				if (item.Entity is WagesRecord)
				{
					WagesRecord wages = (WagesRecord)item.Entity;
					if (wages.NetWages.Derivation is EmployeesGroups)
					{
                        foreach (Employee employee in ((EmployeesGroups)wages.NetWages.Derivation).EmployeeCollection)
                            employee.Calculate(true);
					}
				}
				foreach (var Cnode in ((Record)item.Entity).Currencies)
				{
					foreach (Budget budget in Budgets)
					{
						if(ActualsStarted)
						{
							if (budget is OriginalBudget) continue;
							if (item.Entity is BankAccountRecord)
								((BankAccountRecord)item.Entity).Calculate(Cnode,budget);
							else
								((Record)item.Entity).Calculate(Cnode, budget);
						}
						else
						{
							if (item.Entity is BankAccountRecord)
								((BankAccountRecord)item.Entity).Calculate(Cnode, budget);
							else
								((Record)item.Entity).Calculate(Cnode, budget);
						}
					}
				}
			}
		}

		internal static readonly System.Collections.Concurrent.ConcurrentDictionary<Tuple<int?, Common.NodeType, int?, int?>, decimal[]> CalculatedResultValueListCache
				= new System.Collections.Concurrent.ConcurrentDictionary<Tuple<int?, Common.NodeType, int?, int?>, decimal[]>();
		public void ClearCalculatedResultValueCache(int? RecordNodeId, int? BudgetNodeId, int? CurrencyNodeId)
		{
            var toremove = CalculatedResultValueListCache.Keys.Where(key => key.Item1 == RecordNodeId && key.Item3 == BudgetNodeId && key.Item4 == CurrencyNodeId).ToList();
			decimal[] removedValue;
            foreach (var item in toremove)
            {
				CalculatedResultValueListCache.TryRemove(item, out removedValue);
            }
		}

		#region Calculate
		public void CalculateAllSystemRecords(bool forceRecalc = false, bool canMultitask = true)
		{
			CalculateSystemRecords(true, forceRecalc, canMultitask);
		}
		public virtual void CalculatePendingSystemRecords()
		{
			CalculateSystemRecords(false, false);
		}
		protected virtual void CalculateSystemRecords(bool calculateAll, bool forceRecalc = false, bool canMultiTask = true)
		{
			if (!IsRecalcNeeded && !forceRecalc) return;
            CalculatedResultValueListCache.Clear();
			IsRecalcNeeded = false;
#if !WEB
			using (var waitCursor = new WaitCursor())
			{
#endif
				Calculator._isMultitasking = canMultiTask && (this is StandardForecast);
				IsSystemRecordRecalc = true;
                IEnumerable<Node> srRecords;
                IEnumerable<Node> bankRecords;
                IEnumerable<ProvisioningRecord> pRecords;
				if (calculateAll)
				{
					srRecords = SystemRecords.ToArray(); bankRecords = BankAccounts.ToArray(); pRecords = ProvisioningRecords.ToArray();
				}
				else
				{
					srRecords = SystermRecordsPendingToCalculate.ToArray(); bankRecords = BanksPendingToCalculate.ToArray(); pRecords = ProvisioningRecordsPendingToCalculate.ToArray();
				}
				foreach (Node item in srRecords)
				{
					if (!ProvisioningRecords.Contains(item.ForecastEntity))
					{
						((SystemRecord)item.Entity).NeedsToCalculate = true;
						item.ForecastEntity.Calculate(true);
						((SystemRecord)item.Entity).NeedsToCalculate = false;
					}
				}
				SystermRecordsPendingToCalculate.Clear();
				foreach (var item in srRecords)
				{
					if (!ProvisioningRecords.Contains(item.ForecastEntity))
						((SystemRecord)item.Entity).SaveValues();
				}
				IsSystemRecordRecalc = false;
				foreach (var item in pRecords)
				{
					item.NeedsToCalculate = true;
					item.Calculate(true);
					item.NeedsToCalculate = false;
				}
				ProvisioningRecordsPendingToCalculate.Clear();

				bool recalcMainBank = false;
				foreach (var item in bankRecords)
				{
					if (item.NodeType != NodeType.MainBankAccountRecord) item.ForecastEntity.Calculate(true);
					recalcMainBank = true;
				}
				BanksPendingToCalculate.Clear();
				if (recalcMainBank)
				{
					MainBankAccount.NeedsToCalculate = true;
					MainBankAccount.Calculate(true);
					MainBankAccount.NeedsToCalculate = false;
				}
				Calculator._isMultitasking = false;
#if !WEB
			}
#endif
			IsRecalcNeeded = false;
		}
		#endregion
		void ForecastStartDateChanged()
		{
			RefreshPeriods();
		}
		void FrequencyChanged()
		{
			RefreshPeriods();
		}
		void RefreshPeriods()
		{
			foreach (Node periodNode in Node.GetNodesOfType(NodeType.PeriodsCollection))
				periodNode.ForecastEntity.Save();
		}
		public void RefreshDailyPeriods()
		{
			foreach (Node periodNode in Node.GetNodesOfType(NodeType.DailyPeriod))
				periodNode.ForecastEntity.Save();
		}
		public void AddSampleData()
		{
			using (new WaitCursor())
			{
                while (IsBackgroundTasking) System.Threading.Thread.Sleep(500);
				SampleData.AddSampleData(this);
			}
		}
		public void StartActuals()
		{
			WhatIfsSelected = false;
			CurrentActualsIndex = FirstDataPeriodIndex;
			using (new WaitCursor())
			{
				DalriliaDb.CopyValues(Budget.NodeId, OriginalBudget.NodeId);
				DalriliaDb.CopyValues(Budget.NodeId, RollingBudget.NodeId);
			}
		}
		public void StartActualsNoCopy()
        {
			WhatIfsSelected = false;
			CurrentActualsIndex = FirstDataPeriodIndex;
            DalriliaDb.ClearCache();
        }
		public void ResetActuals(bool keepActuals = false)
		{
			CurrentActualsIndex = -1;
			using (new WaitCursor())
			{
				if (keepActuals)
					DalriliaDb.CopyValues(RollingBudget.NodeId, Budget.NodeId);
				else
					DalriliaDb.CopyValues(OriginalBudget.NodeId, Budget.NodeId);
			}
		}
		public void CalculateBonuses()
		{
			foreach (Node item in Node.GetNodesOfType(NodeType.EmployeesGroups))
			{
				((EmployeesGroups)item.Entity).CalculateBonuses();
			}
		}
		public void DeleteFirstYear()
		{
			List<int> nodeIds = new List<int>(); string query = "DeleteFirstYear " + NodeId;
			// The balances' closings of the first year are the new first year's openings.
			Dictionary<int?, decimal> openings = Node.GetNodesOfType(NodeType.Result, NodeType.QueryResult).Select(n => n.Entity).OfType<Result>().Where(r => r.IsBalance)
				.ToDictionary(r => r.ValuesNodeId, r => r.GetBalance(PeriodsPerYear - 1));
			// A loan (a financed asset's too) drawn by the end of the first year goes on as a loan already drawn, of its balance then, for the rest of its term.
			foreach (LoanDetails loan in Node.GetNodesOfType(NodeType.LoanDetails, NodeType.FinancedAssetDetails).Select(n => (LoanDetails)n.Entity).Where(d => d.LoanDrawdownPeriodIndex < PeriodsPerYear).ToList())
			{
				int term = Math.Max(loan.LoanDrawdownPeriodIndex + loan.Term - PeriodsPerYear + 1, 0);
				loan.LoanBalance = Math.Abs(loan.Loan.LoanBalance.GetBalance(PeriodsPerYear - 1)); loan.IsNewLoan = false; loan.Term = term;
			}
			DataView dataView = DalriliaDb.GetDataView(query);
			Node.ClearValueCache(FirstDataPeriodIndex, NumberOfPeriods);
			foreach (var opening in openings) DalriliaDb.SetValue(opening.Key, -1, opening.Value);
			foreach (DataRow item in dataView.Table.Rows)
			{
				if (!(item[0] is DBNull)) nodeIds.Add((int)item[0]);
			}
			RunBackgroundTask(() =>
			{
				foreach (int nodeId in nodeIds)
				{
					ForecastEntity entity = Model.Node.GetNode(nodeId).ForecastEntity;
					if (entity != null)
					{
						entity.Load();
						entity.Calculate(false);
					}
				}
			});
			foreach (Node rec in Node.GetNodesOfType(NodeType.Employee))
			{
				((Employee)rec.Entity).Calculate(true);
			}
		}
		public void ExtentPeriods(int from, int to, Node selectedNode) 
		{
			List<int> ids = AmendData(from, to, (int)AmendDataFrom, 1, -1, selectedNode);
            AmendPeriods(from, to, selectedNode, false);
            RunBackgroundTask(() =>
            {
                foreach (int nodeId in ids)
                {
                    ForecastEntity entity = Model.Node.GetNode(nodeId).ForecastEntity;
                    if (entity != null)
                    {
                        entity.Load();
                        entity.Calculate(false);
                    }
                }
            });

            decimal? cycleRateToSet = 0;
			foreach (Node emp in Node.GetNodesOfType(NodeType.Employee))
			{
				if (((Employee)emp.Entity).ToPeriodIndex == from - 1) ((Employee)emp.Entity).ToPeriodIndex = to;
				for (int i = 0; i < NumberOfYears; i++)
				{
					int numberOfYearPortionAdded = (to + 1 - from) / PeriodFrequency.FrequencyPerYear;
					if (i >= NumberOfYears - numberOfYearPortionAdded)
					{
                        cycleRateToSet = ((Employee)emp.Entity).GetDisplayedGrossWagesRate(i - 1);
                        ((Employee)emp.Entity).SetCycleRateFromDisplay(i, (cycleRateToSet.Value) * (AmendListWagesTo / 100));
					}
				}
				((Employee)emp.Entity).Calculate(true);
			}
		}
		public decimal AmendSalesPriceTo = 100;
		public decimal AmendSalesVolumeTo = 100;
		public decimal AmendCostsTo = 100;
		public decimal AmendOverheadsTo = 100;
		public decimal AmendOtherIncomeTo = 100;
		public decimal AmendListWagesTo = 100;
		public AmendDataFrom AmendDataFrom = AmendDataFrom.AmendDataFromLastYear;
		public void AmendPeriods(int from, int to, Node selectedNode, bool calculate = true)
		{
			List<int> ids = new List<int>();
			decimal[] toAmmends = new decimal[] { AmendSalesPriceTo, AmendSalesVolumeTo, AmendCostsTo, AmendOverheadsTo, AmendOtherIncomeTo, AmendListWagesTo };
			for (int i = 0; i < toAmmends.Length; i++)
			{
				if (toAmmends[i] != 100)
				{
					foreach (int nodeId in AmendData(from, to, (int)AmendDataFrom, toAmmends[i] / 100, i, selectedNode))
					{
						if (!ids.Contains(nodeId)) ids.Add(nodeId);
					}
				}
			}
			if (calculate)
			{
				RunBackgroundTask(() =>
				{
					foreach (int nodeId in ids)
					{
						Model.Node.GetNode(nodeId).ForecastEntity.Calculate(false);
					}
				});
			}
		}
		List<int> AmendData(int from, int to, int copyFromLast, decimal multiplier, int type, Node selectedNode)
		{
            using (new WaitCursor())
            {
                int? Row_ID = 0;
                if (selectedNode.NodeTypeCategory == NodeType.GenericRecord)
                    Row_ID = selectedNode.NodeId;

                List<int> nodeIds = new List<int>();
                DataView dataView = DalriliaDb.GetDataView("AMEND_DATA " + NodeId + "," + from + "," + to + "," + copyFromLast + "," + multiplier.ToString(CultureInfo.InvariantCulture) + "," + type + "," + Row_ID);
                Node.ClearValueCache(from, to);
                foreach (DataRow item in dataView.Table.Rows)
                {
                    if (!(item[0] is DBNull)) nodeIds.Add((int)item[0]);
                }
                return nodeIds;
            }
		}
		public DateTime GetDateOf(int periodIndex)
		{
            if (PeriodFrequency == Frequency.Monthly) return ForecastStartDate.AddMonths(periodIndex);
            else if (PeriodFrequency == Frequency.Weekly) return ForecastStartDate.AddDays(7 * periodIndex);
            else if (PeriodFrequency == Frequency.Quarterly) return ForecastStartDate.AddMonths(3 * periodIndex);
            else if (PeriodFrequency == Frequency.Annually) return ForecastStartDate.AddYears(periodIndex);
            return ForecastStartDate;
		}
		public virtual Node GetMappedNode(Node selectedNode, Node forecastNode)
		{
			return null;
		}
		internal IIndex<Period> GetPeriodCollection(Frequency frequency)
		{
			if (!frequency.IsLessFrequentThan(Frequency.Daily))
				return GetChild<DailyPeriodCollection>();
			if (!frequency.IsLessFrequentThan(Frequency.Monthly))
				return GetChild<MonthlyPeriodCollection>();
			if (!frequency.IsLessFrequentThan(Frequency.Quarterly))
				return GetChild<QuarterlyPeriodCollection>();
			if (!frequency.IsLessFrequentThan(Frequency.Annually))
				return GetChild<AnnuallyPeriodCollection>();
			return null;
		}
		public virtual void RefreshAllHotlinks()
		{
		}
		internal void LocalCurrencyChanged()
		{
			MainBankAccount.CurrencyNodeId = LocalCurrency.NodeId;
			foreach (Node item in SystemRecords)
			{
				((Record)item.Entity).CurrencyNodeId = LocalCurrency.NodeId;
			}
			CalculateAllSystemRecords();
		}
        public IEnumerable<Node> GetProvisionsDestinations()
        {
            return Node.GetNodesOfType(NodeType.AccountingBox, NodeType.ProfitAndLossRecord);
        }
        public IEnumerable<Node> GetDepreciationDestinations()
        {
            return Node.GetExistingChildNodesOfType(NodeType.DepreciationSection, NodeType.GoodwillAmmortisationSection, NodeType.ProfitAndLossRecord, NodeType.AccountingBox);
        }
		public Budget GetBudgetOfType(NodeType budgetType)
		{
			if (budgetType == NodeType.WhatIfBudget)
				return CurrentWhatIfBudget;
			return (Budget)Node.GetChildNodeOfType(budgetType).Entity;
		}

        public override void Calculate(bool calculateParent = true)
        {
        }
        List<Action> _backgroundTaskQueue = new List<Action>();
        public void RunBackgroundTask(Action action)
        {
            lock (_backgroundTaskQueue)
            {
                if (_isBackgroundTasking)
                {
                    if (!_backgroundTaskQueue.Contains(action))
                        _backgroundTaskQueue.Add(action);
                }
                else
                {
                    // Set before the thread starts, under the lock, so a second request is queued.
                    _isBackgroundTasking = true;
                    new System.Threading.Thread(() =>
                    {
                        try
                        {
                            action();
                        }
                        finally
                        {
                            lock (_backgroundTaskQueue)
                            {
                                _isBackgroundTasking = false;
                                if (!_killBackground && _backgroundTaskQueue.Count > 0)
                                {
                                    var a = _backgroundTaskQueue[0];
                                    _backgroundTaskQueue.RemoveAt(0);
                                    RunBackgroundTask(a);
                                }
                            }
                        }
                    }).Start();
                }
            }
        }

        public virtual void CalculateWhatIf()
        {
            foreach (var item in Children.Where(n => n.Entity is WhatIfable))
            {
                ((WhatIfable)item.Entity).CalculateWhatIf();
            }
        }
        public virtual void ResetWhatIfMultiplier()
		{
			foreach (var whatIfMultiplier in Node.GetNodesOfType(NodeType.WhatIf))
			{
				((WhatIf)whatIfMultiplier.Entity).SetMultipler(1, false);
			}
		}

        public virtual void ResetWhatIfs()
        {
			while (IsBackgroundTasking) System.Threading.Thread.Sleep(500);
 
			ResetWhatIfMultiplier();
			foreach (var whatIfMultiplier in Node.GetNodesOfType(NodeType.WhatIf))
			{
				((WhatIf)whatIfMultiplier.Entity).SetMultipler(1, false);
			}
            CalculateWhatIf();
        }
        public virtual void ResetWhatIfsKeepChanges()
        {
            while (IsBackgroundTasking) System.Threading.Thread.Sleep(500);
            DalriliaDb.CopyValues(CurrentWhatIfBudget.NodeId, Budget.NodeId);
            ResetWhatIfs();
        }
        public void ResetActuals(int currentActualsIndex, bool isPNL)
		{
			DalriliaDb.ResetActualsDataView(currentActualsIndex, CurrentBudget.NodeId, false, isPNL);
		}
		public void ExecuteDeleteDuplicateScript(int forecastNodeId)
		{
			DalriliaDb.ExecuteDuplicateDelete(forecastNodeId);
		}
	}
}
