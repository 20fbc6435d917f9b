/*
 * Base class for forecast records. It holds per-record settings: currency, bank account, sales tax
 * rate, department, daily cash flow frequency and day, the elimination flag and several code
 * strings. Each setter persists a change through DalriliaDb.Save. Node id fields with no value are
 * filled lazily with forecast defaults the first time the matching entity is read, so a read can
 * write. Setters that affect figures trigger recalculation unless the record is loading. Calculate
 * runs the record over its currencies and budgets, then queues its bank, related system records,
 * sales tax record and provisioning records, and lets the record that started the run mark the
 * forecast as updated.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Dalrilia.Model
{
    /// <summary>
    /// Subclasses supply display and budget data lists and opt into department, sales tax, currency
    /// and bank choices by overriding the Can flags, all of which default to false here.
    /// </summary>
    public abstract class Record : BudgetDependedCalculatable, IDbTable_Record
    {
        #region Record

        private int? _currencyNodeId;
        /// <summary>
        /// Previous bank id, kept so a bank change can also recalculate the account the record has
        /// moved away from.
        /// </summary>
        private int? _prevBankNodeId;
        private int? _bankNodeId;
        private int? _salesTaxRateNodeId;
        private int? _departmentNodeId;
        /// <summary>
        /// New records default to a monthly daily cash flow frequency and a day index of 20.
        /// </summary>
        private DCFrequency _dcFrequencyId = DCFrequency.Month;
        private int? _dayIndex = 20;
        private bool _eliminationsSelected;
        private string _recordCode01;
        private string _recordCode02;
        private string _recordCode03;
        private string _departmentTag;
        private string _costCenter;
        private string _fullGLCode;
        private string _PLDepnGLCode;
        private string _PLInterestGLCode;
        private string _AccumDepnGLCode;

        /// <summary>
        /// Abstract members that every concrete record supplies for its display and its row lists.
        /// </summary>
        public abstract Display Display { get; }
        public abstract IEnumerable<BudgetData> DisplayedBudgetData { get; }
        public abstract IEnumerable<BudgetData> MoreDisplayedBudgetData { get; }

        public virtual bool RecalOnConsolidation
        {
            get
            {
                return false;
            }
        }

        public virtual bool CanHaveDepartment
        {
            get
            {
                return false;
            }
        }

        public virtual bool CanChangeSalesTax
        {
            get
            {
                return false;
            }
        }

        public virtual bool CanChangeCurrency
        {
            get
            {
                return false;
            }
        }

        public virtual bool CanChangeBankAccount
        {
            get
            {
                return false;
            }
        }

        public virtual bool DisplayRecordDetailsFirst
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Null by default; records with a details child override this.
        /// </summary>
        public virtual ForecastEntity RecordDetails
        {
            get
            {
                return null;
            }
        }

        public virtual IEnumerable<Option> RecordOptions
        {
            get
            {
                return new Option[0];
            }
        }

        /// <summary>
        /// The node types allowed under a record are decided by its section.
        /// </summary>
        public override IEnumerable<NodeType> ValidNodeTypes
        {
            get
            {
                return Section.ValidRecordTypes;
            }
        }

        /// <summary>
        /// With no stored id, the forecast's default currency is adopted and saved before the
        /// lookup, so reading this property can write to the database.
        /// </summary>
        public Currency Currency
        {
            get
            {
                if (!_currencyNodeId.HasValue)
                {
                    _currencyNodeId = Forecast.Settings.CurrencyCollection.DefaultItem.NodeId;
                    DalriliaDb.Save(() => CurrencyNodeId);
                }
                return Node.GetNode(_currencyNodeId).Entity as Currency;
            }
        }

        public virtual int? CurrencyNodeId
        {
            get
            {
                return _currencyNodeId;
            }
            set
            {
                // Assigning the current id is a no-op: nothing is saved or recalculated.
                if (_currencyNodeId == value)
                {
                    return;
                }
                // The old currency is read before the id is overwritten, because reading it
                // afterwards would return the new one and the copy below would take the wrong
                // figures; if no id was stored, this read also saves the default first.
                var clcy = Currency;
                _currencyNodeId = value;
                DalriliaDb.Save(() => CurrencyNodeId);

                // While loading, only the id is stored and budget data is left untouched.
                if (!IsLoading)
                {
                    var bds = Node.GetExistingChildNodesOfType(new[] { NodeType.BudgetData });

                    foreach (var node in bds.ToList())
                    {
                        var bd = node.Entity as BudgetData;
                        // Manually entered rows keep the figures they held under the old currency
                        // for the main budget, while derived rows are recalculated without their
                        // parent.
                        if (bd.Derivation is ManuallyEntered)
                        {
                            bd.Result.Copy(bd[clcy, Forecast.Budget]);
                        }
                        else
                        {
                            bd.Derivation.Calculate(false);
                        }
                        bd.CurrencyChanged();
                    }
                    // After every budget data row is updated, the whole record is recalculated
                    // along with its referencing entities.
                    Calculate();
                }
            }
        }

        /// <summary>
        /// Falls back to the forecast's main bank account when unset, saving that choice on first
        /// read.
        /// </summary>
        public BankAccountRecord BankAccount
        {
            get
            {
                if (!_bankNodeId.HasValue)
                {
                    _bankNodeId = Forecast.MainBankAccount.NodeId;
                    DalriliaDb.Save(() => BankNodeId);
                }
                return Node.GetNode(_bankNodeId).Entity as BankAccountRecord;
            }
        }

        public virtual int? BankNodeId
        {
            get
            {
                return _bankNodeId;
            }
            set
            {
                if (_bankNodeId == value)
                {
                    return;
                }
                // The old id is kept for CalculateOnBankChanged, so both the old and the new bank
                // are recalculated.
                _prevBankNodeId = _bankNodeId;
                _bankNodeId = value;
                DalriliaDb.Save(() => BankNodeId);

                if (!IsLoading)
                {
                    CalculateOnBankChanged();
                }
            }
        }

        public SalesTaxRate SalesTaxRate
        {
            get
            {
                // Records that cannot change sales tax, and consolidation records, get null; this
                // check comes before the lazy default, so no default id is saved for them here.
                if (!CanChangeSalesTax || IsConsolidation)
                {
                    return null;
                }
                if (!_salesTaxRateNodeId.HasValue)
                {
                    _salesTaxRateNodeId = Forecast.Settings.SalesTaxRateCollection.DefaultItem.NodeId;
                    DalriliaDb.Save(() => SalesTaxRateNodeId);
                }
                return Node.GetNode(_salesTaxRateNodeId).Entity as SalesTaxRate;
            }
        }

        public virtual int? SalesTaxRateNodeId
        {
            get
            {
                return _salesTaxRateNodeId;
            }
            set
            {
                // Consolidation records ignore rate changes entirely, including the save.
                if (_salesTaxRateNodeId == value || IsConsolidation)
                {
                    return;
                }
                _salesTaxRateNodeId = value;
                DalriliaDb.Save(() => SalesTaxRateNodeId);

                if (IsLoading)
                {
                    return;
                }
                CalculateOnSalesTaxRateChanged();

            }
        }

        public DCFrequency DCFrequencyId
        {
            get
            {
                return _dcFrequencyId;
            }
            // Frequency and day index changes go through CalculateOnSalesTaxRateChanged, which by
            // default recalculates the record with its referencing entities; a subclass overriding
            // that method changes this path as well.
            set
            {
                if (_dcFrequencyId == value)
                {
                    return;
                }
                _dcFrequencyId = value;
                DalriliaDb.Save(() => DCFrequencyId);

                if (IsLoading)
                {
                    return;
                }
                CalculateOnSalesTaxRateChanged();

            }
        }

        /// <summary>
        /// Null is accepted and saved like any other day index.
        /// </summary>
        public int? DayIndex
        {
            get
            {
                return _dayIndex;
            }
            set
            {
                if (_dayIndex == value)
                {
                    return;
                }
                _dayIndex = value;
                DalriliaDb.Save(() => DayIndex);

                if (IsLoading)
                {
                    return;
                }
                CalculateOnSalesTaxRateChanged();

            }
        }
        public Department Department
        {
            get
            {
                if (!CanHaveDepartment)
                {
                    return null;
                }
                // Unlike the other lookups, this goes through the DepartmentNodeId setter, which
                // saves the default id.
                if (!DepartmentNodeId.HasValue)
                {
                    DepartmentNodeId = Forecast.DepartmentCollection.DefaultItem.NodeId;
                }
                return Node.GetNode(DepartmentNodeId).Entity as Department;
            }
        }

        public virtual int? DepartmentNodeId
        {
            get
            {
                return _departmentNodeId;
            }
            // Department changes are saved but not recalculated.
            set
            {
                if (_departmentNodeId == value)
                {
                    return;
                }
                _departmentNodeId = value;
                DalriliaDb.Save(() => DepartmentNodeId);
            }
        }

        public override bool IsEliminated
        {
            get
            {
                return _eliminationsSelected;
            }
            set
            {
                if (_eliminationsSelected == value)
                {
                    return;
                }
                _eliminationsSelected = value;
                DalriliaDb.Save(() => IsEliminated);
            }
        }

        /// <summary>
        /// This and the code strings below only save on change and trigger no recalculation.
        /// </summary>
        public string RecordCode01
        {
            get
            {
                return _recordCode01;
            }
            set
            {
                if (_recordCode01 == value)
                {
                    return;
                }
                _recordCode01 = value;
                DalriliaDb.Save(() => RecordCode01);
            }
        }

        public string RecordCode02
        {
            get
            {
                return _recordCode02;
            }
            set
            {
                if (_recordCode02 == value)
                {
                    return;
                }
                _recordCode02 = value;
                DalriliaDb.Save(() => RecordCode02);
            }
        }

        public string RecordCode03
        {
            get
            {
                return _recordCode03;
            }
            set
            {
                if (_recordCode03 == value)
                {
                    return;
                }
                _recordCode03 = value;
                DalriliaDb.Save(() => RecordCode03);
            }
        }

        public string DepartmentTag
        {
            get
            {
                return _departmentTag;
            }
            set
            {
                if (_departmentTag == value)
                {
                    return;
                }
                _departmentTag = value;
                DalriliaDb.Save(() => DepartmentTag);
            }
        }

        public string CostCenter
        {
            get
            {
                return _costCenter;
            }
            set
            {
                if (_costCenter == value)
                {
                    return;
                }
                _costCenter = value;
                DalriliaDb.Save(() => CostCenter);
            }
        }

        public string FullGLCode
        {
            get
            {
                return _fullGLCode;
            }
            set
            {
                if (_fullGLCode == value)
                {
                    return;
                }
                _fullGLCode = value;
                DalriliaDb.Save(() => FullGLCode);
            }
        }

        public string PLDepnGLCode
        {
            get
            {
                return _PLDepnGLCode;
            }
            set
            {
                if (_PLDepnGLCode == value)
                {
                    return;
                }
                _PLDepnGLCode = value;
                DalriliaDb.Save(() => PLDepnGLCode);
            }
        }

        public string PLInterestGLCode
        {
            get
            {
                return _PLInterestGLCode;
            }
            set
            {
                if (_PLInterestGLCode == value)
                {
                    return;
                }
                _PLInterestGLCode = value;
                DalriliaDb.Save(() => PLInterestGLCode);
            }
        }

        public string AccumDepnGLCode
        {
            get
            {
                return _AccumDepnGLCode;
            }
            set
            {
                if (_AccumDepnGLCode == value)
                {
                    return;
                }
                _AccumDepnGLCode = value;
                DalriliaDb.Save(() => AccumDepnGLCode);
            }
        }

        public string IntegrationGlCodeId
        {
            get { return _integrationGlCodeId; }
            set
            {
                if (_integrationGlCodeId == value)
                {
                    return;
                }

                _integrationGlCodeId = value;
                DalriliaDb.Save(() => IntegrationGlCodeId);
            }
        }

        public string IntegrationOtherGlCodes
        {
            get { return _integrationOtherGlCodes; }
            set
            {
                if (_integrationOtherGlCodes == value)
                {
                    return;
                }

                _integrationOtherGlCodes = value;
                DalriliaDb.Save(() => IntegrationOtherGlCodes);
            }
        }
        private string _integrationGlCodeId = "";
        private string _integrationOtherGlCodes = "";
        private string _IntegrationPLGlCodes = "";
        private string _IntegrationIntGlCodes = "";

        public string IntegrationPLGlCodes
        {
            get { return _IntegrationPLGlCodes; }
            set
            {
                if (_IntegrationPLGlCodes == value)
                {
                    return;
                }

                _IntegrationPLGlCodes = value;
                DalriliaDb.Save(() => IntegrationPLGlCodes);
            }
        }

        public string IntegrationIntGlCodes
        {
            get { return _IntegrationIntGlCodes; }
            set
            {
                if (_IntegrationIntGlCodes == value)
                {
                    return;
                }

                _IntegrationIntGlCodes = value;
                DalriliaDb.Save(() => IntegrationIntGlCodes);
            }
        }



        #endregion

        #region BudgetDependedCalculatable

        /// <summary>
        /// Yields the record's own currency, plus the forecast's local currency when the record may
        /// change currency and uses a different one; e.g. a EUR record in a GBP forecast yields EUR
        /// then GBP, while a GBP record yields only GBP.
        /// </summary>
        public override IEnumerable<Currency> Currencies
        {
            get
            {
                yield return Currency;
                if (CanChangeCurrency && CurrencyNodeId != Forecast.LocalCurrency.NodeId)
                {
                    yield return Forecast.LocalCurrency;
                }
            }
        }

        /// <summary>
        /// Yields the current budget, then the main budget when the current one is a what-if
        /// budget, then each current what-if budget.
        /// </summary>
        public override IEnumerable<Budget> Budgets
        {
            get
            {
                yield return Forecast.CurrentBudget;
                if (Forecast.CurrentBudget.NodeType == NodeType.WhatIfBudget)
                {
                    yield return Forecast.Budget;
                }
                foreach (var whatIf in Forecast.CurrentWhatIfBudgets)
                {
                    yield return whatIf;
                }
            }
        }

        /// <summary>
        /// Set only by a Calculate run that reaches the referencing step; the early return taken
        /// when calculateReferencing is false leaves it unchanged.
        /// </summary>
        public bool IsCalculatedAfterOpen { get; private set; }

        #endregion

        #region Export

        /// <summary>
        /// Export uses the extra displayed rows unless a subclass overrides this.
        /// </summary>
        public virtual IEnumerable<BudgetData> ExportData
        {
            get
            {
                return MoreDisplayedBudgetData;
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// Empty by default; subclasses list the system records that are queued for recalculation
        /// along with this one.
        /// </summary>
        internal virtual IEnumerable<SystemRecord> RelatedSystemRecords
        {
            get
            {
                yield break;
            }
        }

        #endregion

        public Record(ForecastEntity parent)
            : base(parent)
        {
        }

        public Record(Node node)
            : base(node)
        {
        }

        /// <summary>
        /// Always recalculates referencing entities; system records take part in the initiator
        /// handling only when requested.
        /// </summary>
        public void CalculateInclDependants(bool calculateSystemRecords = false)
        {
            Calculate(true, calculateSystemRecords);
        }

        /// <summary>
        /// Overrides the base entry point: calculateParent is passed on as calculateReferencing,
        /// and system records are always included.
        /// </summary>
        public override void Calculate(bool calculateParent = true)
        {
            Calculate(calculateParent, true);
        }

        internal virtual void Calculate(bool calculateReferencing, bool calculateSystemRecords)
        {
            // The wait cursor is held for the whole run and released by the using block, including
            // on the early return.
            using (new WaitCursor())
            {
                // This record, with its currency and budget lists, is handed to the calculator
                // before anything is queued.
                Calculator.Calculate(this, Currencies, Budgets);

                if (!calculateReferencing)
                {
                    return;
                }

                // The first run with system records enabled claims the initiator slot; later runs
                // find it already set and leave it alone.
                if (Forecast.EntityThatInitialisedTheCalculation == null && calculateSystemRecords)
                {
                    Forecast.EntityThatInitialisedTheCalculation = this;
                }

                // Queues the bank account node, the related system records and, for records that
                // can change sales tax, the sales tax record; these pending collections belong to
                // the forecast, not the record.
                Forecast.BanksPendingToCalculate.Add(BankAccount.Node);
                foreach (var sr in RelatedSystemRecords)
                {
                    Forecast.SystermRecordsPendingToCalculate.Add(sr.Node);
                }

                if (CanChangeSalesTax)
                {
                    Forecast.SystermRecordsPendingToCalculate.Add(Forecast.SalesTaxRecord.Node);
                }

                // The provisioning records queued depend on the section: sales, costs and
                // overheads queue all four; other income leaves out obsolete stock; fixed assets,
                // loans and other assets/liabilities queue only income tax and dividends.
                if (Section is SalesSection || Section is CostsSection || Section is OverheadsSection)
                {
                    Forecast.ProvisioningRecordsPendingToCalculate.Add(Forecast.ObsoleteStockRecord);
                    Forecast.ProvisioningRecordsPendingToCalculate.Add(Forecast.BadDebtsRecord);
                    Forecast.ProvisioningRecordsPendingToCalculate.Add(Forecast.IncomeTaxProvisionRecord);
                    Forecast.ProvisioningRecordsPendingToCalculate.Add(Forecast.DividendRecord);
                }
                if (Section is OtherIncomeSection)
                {
                    Forecast.ProvisioningRecordsPendingToCalculate.Add(Forecast.BadDebtsRecord);
                    Forecast.ProvisioningRecordsPendingToCalculate.Add(Forecast.IncomeTaxProvisionRecord);
                    Forecast.ProvisioningRecordsPendingToCalculate.Add(Forecast.DividendRecord);
                }
                if (Section is FixedAssetsSection || Section is LoansSection || Section is OtherAssetsLiabilitiesSection)
                {
                    Forecast.ProvisioningRecordsPendingToCalculate.Add(Forecast.IncomeTaxProvisionRecord);
                    Forecast.ProvisioningRecordsPendingToCalculate.Add(Forecast.DividendRecord);
                }

                // References to this node are recalculated only after all the queues are filled.
                Calculator.CalculateReferences(Node);

                // Only the initiating record, when it ran with system records, flags the forecast
                // for recalculation, stamps the update time and clears the slot, so the stamp is
                // set once per initiating run.
                if (Equals(Forecast.EntityThatInitialisedTheCalculation) && calculateSystemRecords)
                {
                    Forecast.IsRecalcNeeded = true;
                    Forecast.LastUpdated = DateTime.Now;
                    Forecast.EntityThatInitialisedTheCalculation = null;
                }
                IsCalculatedAfterOpen = true;
            }
        }

        internal virtual void InitOpenings()
        {
        }

        internal virtual void CalculateOnSalesTaxRateChanged()
        {
            Calculate(true);
        }

        /// <summary>
        /// Recalculates the previous bank, when there was one, and then the current bank, so both
        /// reflect the move.
        /// </summary>
        internal virtual void CalculateOnBankChanged()
        {
            if (_prevBankNodeId.HasValue)
            {
                (EntityFactory.GetEntity(_prevBankNodeId) as Record).Calculate();
            }
            BankAccount.Calculate();
        }

        /// <summary>
        /// Sets the bank id without recalculating or updating the previous-bank id, and saves only
        /// when the id differs.
        /// </summary>
        internal void InitBankNodeId(int? nodeId)
        {
            if (_bankNodeId != nodeId)
            {
                _bankNodeId = nodeId;
                DalriliaDb.Save(() => BankNodeId);
            }
        }

        /// <summary>
        /// Sets the currency id without the budget data conversion and recalculation that the
        /// CurrencyNodeId setter performs, and saves only when the id differs.
        /// </summary>
        internal void InitCurrencyNodeId(int? nodeId)
        {
            if (_currencyNodeId != nodeId)
            {
                _currencyNodeId = nodeId;
                DalriliaDb.Save(() => CurrencyNodeId);
            }
        }
    }
}
