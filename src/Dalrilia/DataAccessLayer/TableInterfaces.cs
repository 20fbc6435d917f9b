/*
 * Each interface is a table's column list, written as get-only properties. The getters give the
 * persistence layer values to write, and each property's type fixes what its column may hold. Only
 * the nullable types (int?, bool?, decimal?) can be empty, so a reference declared int? may be
 * left unset while a plain int always holds a number. Renaming, retyping, moving or adding a
 * property is a schema change: it must be matched in the schema script and in the implementing
 * classes, and GetSchemaMismatches will report any gap left in the database.
 */
using Dalrilia.Common;

namespace Dalrilia.DataAccessLayer
{
    // One interface per table: IDbTable_X is table X. Its members are the columns the implementing
    // classes persist (DalriliaDb.Save(() => member)), in the order Load assigns them; the columns of
    // the base interfaces (Id, NodeId, ForecastNodeId, the reference and Guid columns) come first.
    // A class maps to the first IDbTable_X up its class chain. Schema.sql must match these lists;
    // DalriliaDb.GetSchemaMismatches() compares them with the database.

    /// <summary>Table AssetSoldDetails: AssetSoldDetails.</summary>
    public interface IDbTable_AssetSoldDetails : IDbNodeId
    {
        /// <summary>
        /// AssetSoldType is the first column after the base ones. The three columns after it are
        /// plain value types, so every row stores an amount, a period index and a days-credit
        /// count.
        /// </summary>
        AssetSoldType AssetSoldType { get; }
        decimal AssetSoldAmount { get; }
        int AssetSoldPeriodIndex { get; }
        int AssetSoldDaysCredit { get; }
    }

    /// <summary>Table Budget: Budget.</summary>
    public interface IDbTable_Budget : IDbNodeId
    {
        bool IsEnabled { get; }
        int VersionNumber { get; }
        /// <summary>
        /// Created and LastUpdated are non-nullable DateTimes, so each budget row must carry both
        /// timestamps next to its version number.
        /// </summary>
        System.DateTime Created { get; }
        System.DateTime LastUpdated { get; }
        /// <summary>
        /// StartIndex and EndIndex are plain ints, so a stored budget always has both bounds; they
        /// are the last two columns loaded.
        /// </summary>
        int StartIndex { get; }
        int EndIndex { get; }
    }

    /// <summary>Table BudgetData: BudgetData (DerivationSubType is declared by ValueList).</summary>
    public interface IDbTable_BudgetData : IDbNodeId
    {
        /// <summary>
        /// Both derivation columns use NodeType, the same enum as Node.NodeType, not a separate
        /// derivation enum.
        /// </summary>
        NodeType DerivationType { get; }
        NodeType DerivationSubType { get; }
    }

    /// <summary>Table BudgetResult: Result.</summary>
    public interface IDbTable_BudgetResult : IDbNodeId
    {
        /// <summary>
        /// Both references here are int? and may be empty, while BudgetType always has a value.
        /// </summary>
        int? CurrencyNodeId { get; }
        int? BudgetNodeId { get; }
        NodeType BudgetType { get; }
    }

    /// <summary>Table ConsolidationOptions: ConsolidationOptions.</summary>
    public interface IDbTable_ConsolidationOptions : IDbNodeId
    {
        ConsolidationType ConsolidationType { get; }
    }

    /// <summary>Table Department: Department.</summary>
    public interface IDbTable_Department : IDbNodeId
    {
        bool IsEnabled { get; }
    }

    /// <summary>Table Derivation: Derivation.</summary>
    public interface IDbTable_Derivation : IDbNodeId { }

    /// <summary>Table Employee: Employee.</summary>
    public interface IDbTable_Employee : IDbNodeId
    {
        /// <summary>
        /// NumberOfEmployees is a decimal, so a fractional headcount such as 2.5 can be stored;
        /// Allowance and HoursPerWeek are decimals too.
        /// </summary>
        decimal NumberOfEmployees { get; }
        decimal Allowance { get; }
        decimal HoursPerWeek { get; }
        /// <summary>
        /// The period range is two plain ints that are always present. The two scheme references
        /// below are int? and may be left empty.
        /// </summary>
        int FromPeriodIndex { get; }
        int ToPeriodIndex { get; }
        Frequency GrossWagesRateFrequency { get; }
        int? NISchemeNodeId { get; }
        int? PensionSchemeNodeId { get; }
    }

    /// <summary>Table EntityCollection: EntityCollection.</summary>
    public interface IDbTable_EntityCollection : IDbNodeId
    {
        /// <summary>
        /// DefaultIndex and SelectedIndex are stored separately, and both always hold a number.
        /// </summary>
        int DefaultIndex { get; }
        int SelectedIndex { get; }
    }

    /// <summary>Table Folder: Folder.</summary>
    public interface IDbTable_Folder : IDbNodeId { }

    /// <summary>Table Forecast: Forecast (StandardForecast, Consolidation, ForecastTemplate).</summary>
    public interface IDbTable_Forecast : IDbUniqueEntity
    {
        /// <summary>
        /// CurrentActualsIndex is the first column after the IDbUniqueEntity ones. The list below
        /// is the load order, so it must keep this sequence.
        /// </summary>
        int CurrentActualsIndex { get; }
        /// <summary>
        /// Owner, UserGroup and UsingBy are Guid columns, unlike the int? node-id references most
        /// other tables use; UserGroup's own Owner column is a Guid as well.
        /// </summary>
        System.Guid Owner { get; }
        System.Guid UserGroup { get; }
        System.Guid UsingBy { get; }
        System.DateTime ForecastStartDate { get; }
        int NumberOfYears { get; }
        /// <summary>
        /// FirstDataPeriodIndex and FirstDCPeriodIndex are plain ints; ForecastConversion keeps a
        /// nullable counterpart, TargetFirstDataPeriodIndex.
        /// </summary>
        int FirstDataPeriodIndex { get; }
        int FirstDCPeriodIndex { get; }
        Frequency CycleFrequency { get; }
        /// <summary>
        /// PeriodFrequency has the same name as the forecast property the example program sets to
        /// Monthly, and CycleFrequency above is a separate column of the same enum.
        /// </summary>
        Frequency PeriodFrequency { get; }
        string SubHeading { get; }
        bool UseMonthNumbersOnReports { get; }
        InputDataBase InputDataBase { get; }
        SoftwareIntegrationType SoftwareIntegrationType { get; }
        string CompanyName { get; }
        string Password { get; }
        ForecastStatus ForecastStatus { get; }
        string Tag { get; }
        string AdditionalTag { get; }
    }

    /// <summary>Table ForecastConversion: ForecastConversion.</summary>
    public interface IDbTable_ForecastConversion : IDbReference
    {
        /// <summary>
        /// NegateData and Multiplier follow the IDbReference columns, the same base that
        /// ReferenceNode uses.
        /// </summary>
        bool NegateData { get; }
        /// <summary>
        /// Multiplier is an int here while WhatIf.Multiplier is a decimal, so only whole
        /// multipliers fit this column.
        /// </summary>
        int Multiplier { get; }
        bool AutoDateMatch { get; }
        /// <summary>
        /// Nullable, so a conversion can be stored without a target first data period;
        /// TargetLastUpdated always holds a DateTime.
        /// </summary>
        int? TargetFirstDataPeriodIndex { get; }
        System.DateTime TargetLastUpdated { get; }
        decimal MinorityInterest { get; }
        decimal AssociateInterest { get; }
    }

    /// <summary>Table ForecastIntegrationSettings: ForecastIntegrationSettings.</summary>
    public interface IDbTable_ForecastIntegrationSettings : IDbForecastNodeId
    {
        /// <summary>
        /// The columns follow the IDbForecastNodeId ones, as they do for Section, HotLinkDetails
        /// and IntegrationMapping.
        /// </summary>
        string ApplicationVersion { get; }
        bool IncludeTrackingCodes { get; }
        /// <summary>
        /// includeTrackingCategories2 starts lower-case, and an implementing class must declare it
        /// with exactly this casing to satisfy the interface.
        /// </summary>
        bool includeTrackingCategories2 { get; }
        /// <summary>
        /// IncludeAllAccounts is the only bool? column declared here, so it alone can hold an unset
        /// value.
        /// </summary>
        bool? IncludeAllAccounts { get; }
        bool UseSubAccounts { get; }
        bool UseSegments { get; }
        bool UseSegmentSubAccounts { get; }
        bool IsTrialBalanceReversed { get; }
        System.DateTime FinancialYear { get; }
        string DataFileLocation { get; }
        string DataFieldMap { get; }
        string SelectedDimensions { get; }
        string Dimension1SelectedSegments { get; }
        string Dimension2SelectedSegments { get; }
        string Dimension3SelectedSegments { get; }
        string Dimension4SelectedSegments { get; }
        string Dimension5SelectedSegments { get; }
        bool Dimension1AsFolder { get; }
        string GLCodeSegments0 { get; }
        string GLCodeSegments1 { get; }
        /// <summary>
        /// The declaration order interleaves groups: SegmentFilter sits between GLCodeSegments1 and
        /// GLCodeSegments2, and Dimension2AsFolder to Dimension5AsFolder come after the GL segment
        /// columns, apart from Dimension1AsFolder. Loading follows this order, so keep it rather
        /// than regrouping the names.
        /// </summary>
        string SegmentFilter { get; }
        string GLCodeSegments2 { get; }
        string GLCodeSegments3 { get; }
        string GLCodeSegments4 { get; }
        string GLCodeSegments5 { get; }
        bool Dimension2AsFolder { get; }
        bool Dimension3AsFolder { get; }
        bool Dimension4AsFolder { get; }
        bool Dimension5AsFolder { get; }
        string DbConnectionString { get; }
        string DatabaseName { get; }
        string SelectedChartOfAccounts { get; }
        /// <summary>
        /// FinancialYear and FinancialYearStart are separate DateTime columns, and both are always
        /// present.
        /// </summary>
        System.DateTime FinancialYearStart { get; }
        string Username { get; }
        string Password { get; }
    }

    /// <summary>Table ForecastSettings: ForecastSettings.</summary>
    public interface IDbTable_ForecastSettings : IDbNodeId
    {
        /// <summary>
        /// DefaultReceiptsMethod, DefaultPaymentsMethod and the debtor and creditor allocation
        /// methods below carry the same names as the Forecast.Settings members that the receipts
        /// and payments data read.
        /// </summary>
        ShowLoanBalances ShowLoanBalances { get; }
        StockOnHandCostPerUnitMonthTiming StockOnHandCostPerUnitMonthTiming { get; }
        WeekendPaymentDay WeekendPaymentDay { get; }
        /// <summary>
        /// The debtor and creditor allocation methods are separate columns of the same enum, one
        /// for each side.
        /// </summary>
        InvoicesAllocationMethod DebtorInvoicesAllocationMethod { get; }
        InvoicesAllocationMethod CreditorInvoicesAllocationMethod { get; }
        bool CalculateTaxAndDividendsOnNegativeProfits { get; }
        bool IncludeAllowanceInTaxCalculations { get; }
        bool AllowNegativeStockBalances { get; }
        bool UseBackwardsDaysOnHand { get; }
        bool HolidayInterestPaymentsForCompoundInterest { get; }
        bool DisableForecastRecordCalculation { get; }
        bool DisableActualsProfileCalculation { get; }
        bool IsFactoringDebtorsBalance { get; }
        bool ExcludeExtraOrdinaryTaxCalculation { get; }
        InterestMethod ForecastInterestMethod { get; }
        CourtesyMessageSource CourtesyMessageSource { get; }
        bool ShowDate { get; }
        HorizontalPlacement MessageHorizontalPlacement { get; }
        string Message { get; }
        HorizontalPlacement PageNumberHorizontalPlacement { get; }
        bool PasswordProtectNewFiles { get; }
        bool HideZeroRows { get; }
        bool ExportDescriptionWithPnl { get; }
        bool AllocateGainsLossesToDepreciationDest { get; }
        bool SeparateCashReceiptsBySections { get; }
        int DeferredPaymentMonths { get; }
        string OneTouchPrintTemplate { get; }
        /// <summary>
        /// DefaultDepreciationDestinationNodeId and ProvisionsDestinationNodeId are int? and may be
        /// empty.
        /// </summary>
        int? DefaultDepreciationDestinationNodeId { get; }
        /// <summary>
        /// These three defaults and DefaultDepreciationMethod also exist as Region columns, so a
        /// settings row holds its own values in addition to the RegionNodeId reference.
        /// </summary>
        decimal DefaultPersonalAllowanceLimit { get; }
        decimal DefaultAllowanceDeminishingRate { get; }
        decimal DefaultDepreciationPercent { get; }
        NodeType DefaultDepreciationMethod { get; }
        int? ProvisionsDestinationNodeId { get; }
        string RecordCode01Name { get; }
        string RecordCode02Name { get; }
        string RecordCode03Name { get; }
        NodeType DefaultPaymentsMethod { get; }
        NodeType DefaultAddToStockMethod { get; }
        NodeType DefaultReceiptsMethod { get; }
        NodeType DefaultHotLinkType { get; }
        NodeType PAYEPaymentMethod { get; }
        /// <summary>
        /// The five decimal-place counts are plain ints and are always stored.
        /// </summary>
        int DecimalPlaces { get; }
        int PriceAndUnitDecimalPlaces { get; }
        int MemoDecimalPlaces { get; }
        int CurrencyDecimalPlaces { get; }
        int PercentDecimalPlaces { get; }
        string ShortDateFormat { get; }
        string LongDateFormat { get; }
        /// <summary>
        /// The two payment-profile bucket counts are nullable, unlike the decimal-place counts
        /// above.
        /// </summary>
        int? PaymentProfileBuckets { get; }
        int? PaymentProfileEarlyBuckets { get; }
        string DepartmentCodeName { get; }
        string FullGLCodeName { get; }
        string PLDepnGLCodeName { get; }
        string PLInterestGLCodeName { get; }
        string IncomeTaxProvRecordName { get; }
        string AccumDepnGLName { get; }
        /// <summary>
        /// RegionNodeId and LanguageNodeId close the list, and either may be null.
        /// </summary>
        int? RegionNodeId { get; }
        int? LanguageNodeId { get; }
    }

    /// <summary>Table FormulaDetails: FormulaDetails.</summary>
    public interface IDbTable_FormulaDetails : IDbNodeId
    {
        bool NegateValues { get; }
        bool AccumulateValues { get; }
        IncludeType IncludeType { get; }
        bool AvgByTotal { get; }
    }

    /// <summary>Table FormulaOperand: FormulaOperand.</summary>
    public interface IDbTable_FormulaOperand : IDbNodeId
    {
        decimal DecimalValue { get; }
    }

    /// <summary>Table GLAccountSectionMapping: GLAccountSectionMapping (plain class).</summary>
    public interface IDbTable_GLAccountSectionMapping : IDbNodeId
    {
        /// <summary>
        /// IntegrationMappingId is nullable, so a mapping row can exist without one. The account
        /// fields after it are all strings, including Level and Postable.
        /// </summary>
        int? IntegrationMappingId { get; }
        string GLAccountCode { get; }
        string GLAccountName { get; }
        string GLAccountID { get; }
        string ParentCode { get; }
        string Level { get; }
        string Postable { get; }
        NodeType ForecastSectionType { get; }
    }

    /// <summary>Table GoodwillParameter: GoodwillParameter.</summary>
    public interface IDbTable_GoodwillParameter : IDbNodeId
    {
        /// <summary>
        /// ShareRecordNodeID and SourceForecastNodeID are plain ints, unlike the int? node-id
        /// columns elsewhere, so each goodwill row must carry both.
        /// </summary>
        int ShareRecordNodeID { get; }
        int SourceForecastNodeID { get; }
        bool IsIncluded { get; }
        decimal ParentAssetValue { get; }
        decimal ChildAssetValue { get; }
        decimal GoodwillValue { get; }
        decimal ChildCapitalValue { get; }
        decimal ChildRetainedEarningsValue { get; }
        int GoodwillMonth { get; }
    }

    /// <summary>Table HotLinkDetails: HotLinkDetails.</summary>
    public interface IDbTable_HotLinkDetails : IDbForecastNodeId
    {
        /// <summary>
        /// Every reference and index in this table is int?, so a link may be stored with only some
        /// of its coordinates set. SelectionDirection and NegateData always hold a value.
        /// </summary>
        int? HotLinkDataSourceNodeId { get; }
        bool NegateData { get; }
        int? TargetNodeId { get; }
        string TableName { get; }
        int? RowIndex { get; }
        int? ColumnIndex { get; }
        SelectionDirection SelectionDirection { get; }
        int? CustomIndex1 { get; }
        int? CustomIndex2 { get; }
    }

    /// <summary>Table InputData: InputData.</summary>
    public interface IDbTable_InputData : IDbNodeId { }

    /// <summary>Table IntegrationMapping: IntegrationMapping (plain class).</summary>
    public interface IDbTable_IntegrationMapping : IDbForecastNodeId { }

    /// <summary>Table LoanDetails: LoanDetails.</summary>
    public interface IDbTable_LoanDetails : IDbNodeId
    {
        /// <summary>
        /// The Has flags are stored in columns apart from their amounts, and the amounts are plain
        /// decimals and ints that always hold a value.
        /// </summary>
        bool IsNewLoan { get; }
        int LoanDrawdownPeriodIndex { get; }
        InterestType InterestType { get; }
        Frequency PaymentFrequency { get; }
        PaymentTiming PaymentTiming { get; }
        int Term { get; }
        decimal LoanBalance { get; }
        decimal InterestRate { get; }
        decimal Payment { get; }
        bool HasDepositPayment { get; }
        bool HasBulletPayment { get; }
        bool HasBalloonPayment { get; }
        bool HasHolidayPeriod { get; }
        decimal DepositPayment { get; }
        decimal BulletPayment { get; }
        /// <summary>
        /// MonthsBulletDelay is the only nullable loan column; MonthsHoliday below is a plain int.
        /// </summary>
        int? MonthsBulletDelay { get; }
        decimal BalloonPayment { get; }
        int MonthsHoliday { get; }
    }

    /// <summary>Table Node: Node.</summary>
    public interface IDbTable_Node : IDbTable
    {
        /// <summary>
        /// Node derives from IDbTable directly, not from IDbNodeId, so it lists its own name, type
        /// and tree columns.
        /// </summary>
        string Name { get; }
        NodeType NodeType { get; }
        string Description { get; }
        string Custom1 { get; }
        string Custom2 { get; }
        string Custom3 { get; }
        int OrderIndex { get; }
        /// <summary>
        /// ParentNodeId is nullable, so a node can be stored without a parent; OrderIndex is a
        /// plain int.
        /// </summary>
        int? ParentNodeId { get; }
    }

    /// <summary>Table Option: Option.</summary>
    public interface IDbTable_Option : IDbNodeId
    {
        /// <summary>
        /// StoredValue is the only column and is nullable, so an option row can hold no value.
        /// </summary>
        decimal? StoredValue { get; }
    }

    /// <summary>Table Period: Period.</summary>
    public interface IDbTable_Period : IDbNodeId { }

    /// <summary>Table Record: Record.</summary>
    public interface IDbTable_Record : IDbNodeId
    {
        /// <summary>
        /// The currency, bank, sales tax rate and department references are all int? and may be
        /// empty, and DayIndex is nullable as well.
        /// </summary>
        int? CurrencyNodeId { get; }
        int? BankNodeId { get; }
        int? SalesTaxRateNodeId { get; }
        /// <summary>
        /// DCFrequencyId is typed as the DCFrequency enum, not as an int.
        /// </summary>
        DCFrequency DCFrequencyId { get; }
        int? DayIndex { get; }
        int? DepartmentNodeId { get; }
        bool IsEliminated { get; }
        string RecordCode01 { get; }
        string RecordCode02 { get; }
        string RecordCode03 { get; }
        string DepartmentTag { get; }
        string CostCenter { get; }
        string FullGLCode { get; }
        string PLDepnGLCode { get; }
        string PLInterestGLCode { get; }
        string AccumDepnGLCode { get; }
        /// <summary>
        /// The four integration GL code columns are stored as plain strings.
        /// </summary>
        string IntegrationGlCodeId { get; }
        string IntegrationOtherGlCodes { get; }
        string IntegrationPLGlCodes { get; }
        string IntegrationIntGlCodes { get; }
    }

    /// <summary>Table ReferenceNode: ReferenceNode, SingleReferenceNode.</summary>
    public interface IDbTable_ReferenceNode : IDbReference { }

    /// <summary>Table Region: Region.</summary>
    public interface IDbTable_Region : IDbNodeId
    {
        string ShortName { get; }
        string NativeName { get; }
        SalesTaxScheme DefaultSalesTaxScheme { get; }
        NodeType DefaultSalesTaxPayment { get; }
        NodeType DefaultDepreciationMethod { get; }
        decimal DefaultPersonalAllowanceLimit { get; }
        decimal DefaultAllowanceDeminishingRate { get; }
        decimal DefaultDepreciationPercent { get; }
        /// <summary>
        /// The days credit is stored in whole days as plain ints. The example program sets its own
        /// days credit through the forecast settings, not through this table.
        /// </summary>
        int DefaultReceiptsDaysCredit { get; }
        int DefaultPaymentsDaysCredit { get; }
        int DefaultStockOnHandDays { get; }
    }

    /// <summary>Table Report: Report.</summary>
    public interface IDbTable_Report : IDbNodeId
    {
        /// <summary>
        /// Report holds three references (budget, variance budget and bank), all int?, and stores
        /// its frequency as a Frequency value.
        /// </summary>
        bool IsChecked { get; }
        Frequency Frequency { get; }
        int? Index { get; }
        int? BudgetNodeId { get; }
        int? VarianceBudgetNodeId { get; }
        int? BankNodeId { get; }
        string RecordCode02 { get; }
        string RecordCode03 { get; }
    }

    /// <summary>Table Section: Section.</summary>
    public interface IDbTable_Section : IDbForecastNodeId
    {
        /// <summary>
        /// Section stores its department reference as int?, as Record does with DepartmentNodeId.
        /// </summary>
        int? DepartmentNodeId { get; }
        bool ShowDepartmentPercentage { get; }
    }

    /// <summary>Table User: User.</summary>
    public interface IDbTable_User : IDbUniqueEntity
    {
        string Password { get; }
        UserType UserType { get; }
    }

    /// <summary>Table UserGroup: UserGroup.</summary>
    public interface IDbTable_UserGroup : IDbUniqueEntity
    {
        /// <summary>
        /// UserGroup's owner is a Guid, like Forecast.Owner.
        /// </summary>
        System.Guid Owner { get; }
    }

    /// <summary>Table UserMembership: UserMembership.</summary>
    public interface IDbTable_UserMembership : IDbUniqueEntity
    {
        /// <summary>
        /// UserMembership links a group and a user by nullable node ids, not by the Guids that
        /// Forecast and UserGroup use for owners.
        /// </summary>
        int? UserGroupNodeId { get; }
        int? UserNodeId { get; }
    }

    /// <summary>Table WhatIf: WhatIf.</summary>
    public interface IDbTable_WhatIf : IDbNodeId
    {
        /// <summary>
        /// WhatIf pairs a nullable budget reference with a decimal Multiplier, whereas
        /// ForecastConversion's Multiplier is an int.
        /// </summary>
        int? BudgetNodeId { get; }
        decimal Multiplier { get; }
    }
}
