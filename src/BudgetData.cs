/*
 * Models one budget line of a record, with its period values held in Result entities keyed by
 * currency and budget, and a Derivation child that decides how those values are produced. The
 * currency-and-budget indexer finds a matching Result child node or builds one through
 * EntityFactory, then caches it, and Result and WhatIfResult go through it unless the line is a
 * consolidation. The derivation type is picked lazily from ValidDerivationTypes and saved through
 * DalriliaDb. Changing the type replaces the Derivation child and recalculates. Calculate runs the
 * derivation before the base calculation, and SetActualFromDialog turns entered balances into
 * movements.
 */
using System;
using System.Linq;
using System.Collections.Concurrent;
using System.Collections.Generic;

using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

using NodeType = Dalrilia.Common.NodeType;

namespace Dalrilia.Model
{
    
    public abstract class BudgetData : ValueList
     
        , IDbTable_BudgetData
    {

        #region  Properties
        
        public override bool IsConsolidation
        {
            // A line counts as a consolidation only when the record does not recalculate on
            // consolidation; when it does, ResultType switches to ConsolidationCalculatedResult
            // and values stay in per-currency results.
            get { return base.IsConsolidation && !Record.RecalOnConsolidation; }
        }

        public override Display Display
        {
            get { return Record.Display; }
        }

        public override int StartIndex
        {
            get 
            { 
                // Memo records, lines whose actuals mode is below ReceiptsAndPayments, and
                // forecasts with no actuals yet start at the first data period; otherwise editing
                // starts after the actuals, so with CurrentActualsIndex 5 the start is 6.
                if (Record is MemoRecord) return Forecast.FirstDataPeriodIndex;
                if (ActualsMode < ActualsMode.ReceiptsAndPayments
                    || !Forecast.ActualsStarted
                )  return Forecast.FirstDataPeriodIndex;
            
                return Forecast.CurrentActualsIndex + 1;
            }
        }

        public override int EndIndex
        {
            get {
                    // EndIndex is inclusive, and the daily cash flow types run over days rather
                    // than periods.
                    if ( this is DailyCashFlowReceipts 
                        || this is DailyCashFlowPayments 
                        || this is TotalDCPayments
                        || this is TotalDCReceipts
                        || this is DailyCashFlowBankBalance
                    )
                        return Forecast.NumberOfPeriodsInDays -1;
                    else 
                        return Forecast.NumberOfPeriods -1;
                }
        }
        public override int RoundingGroup
        {
            get { return Forecast.PeriodsPerCycle; }
        }

        public override int DecimalPlaces
        {
            get 
            { 
                return Forecast.Settings.DecimalPlaces;
            }
        } 

        public override bool AllowValueEntry
        {
            get
            {
                // Values can be typed in only while the active derivation is ManuallyEntered.
                return Derivation is ManuallyEntered;
            }
        }

        public virtual NodeType ResultType
        {
            get
            {
                if (Forecast.IsConsolidation && Record.RecalOnConsolidation)
                    return NodeType.ConsolidationCalculatedResult;
                return NodeType.Result;
            }
        }

        /// <summary>
        /// Keyed by the currency and budget pair; entries are added by the indexer and never
        /// removed in this class.
        /// </summary>
        private readonly ConcurrentDictionary<Tuple<Currency, Budget> , Result> RESULT_CACHE = new ConcurrentDictionary<Tuple<Currency, Budget>, Result>();
        public virtual Result this[Currency currency, Budget budget]
        {
            get
            {
                var key = new Tuple<Currency, Budget>(currency, budget);
                // Lookup order is cache, then existing result child nodes matched by currency and
                // budget node ids, then a new entity; each path stores its result, so later calls
                // for the same pair skip the scan.
                if (RESULT_CACHE.ContainsKey(key))
                    return RESULT_CACHE[key];
                
                foreach (var node in Node.GetExistingChildNodesOfType(ResultType).ToList())
                {
                    var result = (Result)node.Entity;
                    if (result.CurrencyNodeId == currency.NodeId && result.BudgetNodeId == budget.NodeId)
                        return RESULT_CACHE[key] = result;
                }

                var account = (Result)EntityFactory.CreateEntity(ResultType, this);
                account.CurrencyNodeId = currency.NodeId;
                account.BudgetNodeId = budget.NodeId;
                return RESULT_CACHE[key] = account;
            }
        }

        /// <summary>
        /// Base list operations act on the current budget's result in the record currency, or on
        /// the consolidated result.
        /// </summary>
        internal override ValueList Values { get { return Result; } }

        public virtual Result Result {
            get
            {
                // A consolidation has one ConsolidatedResult child, used whatever the currency or
                // budget.
                if (IsConsolidation)
                    return GetChild<ConsolidatedResult>();
                return this[Record.Currency , Forecast.CurrentBudget];
            }
        }

        public virtual Result WhatIfResult
        {
            get
            {
                if (IsConsolidation)
                    return GetChild<ConsolidatedResult>();
                return this[Record.Currency, Forecast.CurrentWhatIfBudget];
            }
        }


        #endregion
        
        #region Derivations

        /// <summary>
        /// Built lazily from DerivationType and cleared by DerivationTypeChanged so the next read
        /// fetches the child of the new type.
        /// </summary>
        private Derivation _derivation;
        public Derivation Derivation
        {
            get
            {
                if (_derivation == null) _derivation = GetDerivation(DerivationType);
                return _derivation;
            }
        }

        /// <summary>
        /// NodeType.NULL means no type has been set yet.
        /// </summary>
        private NodeType _derivationType ;
        public abstract IEnumerable<NodeType> ValidDerivationTypes { get; }

        /// <summary>
        /// First valid type that the entity factory can build as a derivation, or ManuallyEntered when none can.
        /// </summary>
        public virtual NodeType DefaultDerivationType
        {
            get
            {
                foreach (var nodeType in ValidDerivationTypes)
                    if (typeof(Derivation).IsAssignableFrom(EntityFactory.GetType(nodeType))) return nodeType;
                return NodeType.ManuallyEntered;
            }
        }

        public NodeType DerivationType
        {
            get
            {
                // An unset type takes the default directly, with no save or change handling, while
                // a stored type that is no longer valid goes through the setter so the replacement
                // is saved and the derivation rebuilt.
                if ( _derivationType == NodeType.NULL) _derivationType = DefaultDerivationType;
                else if(!ValidDerivationTypes.Contains(_derivationType)) DerivationType = DefaultDerivationType;
                return _derivationType;
            }
            set
            {
                // Setting the same value returns early, so there are no repeat saves or derivation
                // rebuilds.
                if ( _derivationType == value ) return;

                // For an OppositeView, the same type is also set through its BudgetData member, so
                // both stay in step.
                if(this is OppositeView)
                    BudgetData.DerivationType = value;
                
                _derivationType = value;
                
                // While loading, the stored derivation children are kept, but the type is still
                // saved.
                if ( !IsLoading ) DerivationTypeChanged();
                
                DalriliaDb.Save(() => DerivationType, false);
                return;

            }
        }

        #endregion

        #region Constructors
        public BudgetData(ForecastEntity parent) : base(parent)
        {
            // Both constructors make sure the derivation and a result for each record currency and
            // budget to init exist.
            InitBudgetResults();
        }
        public BudgetData(Node node) : base(node)
        {
            InitBudgetResults();
        }
        #endregion

        #region Calculations
        public override void Calculate(bool calculateParent = true)
        {
            // The derivation fills the values first without recalculating its parent; the base
            // calculation then runs with the caller's choice.
            Derivation.Calculate(false);
            base.Calculate(calculateParent);
        }
        protected virtual void DerivationTypeChanged()
        {
            // The old derivation's selection is removed, and the cache is cleared so Derivation
            // fetches the child of the new type. A switch to ManuallyEntered copies the old values
            // so the figures are kept. Then the old child is deleted and the new one recalculated
            // with its parent.
            var oldDerivation = _derivation;
            
            if (oldDerivation is ISelectable)
                ((ISelectable)oldDerivation).DeleteSelection();

            _derivation = null;
            var newDerivation = Derivation;
            
            if ( oldDerivation != null ) {
                if (newDerivation is ManuallyEntered) newDerivation.Copy(oldDerivation);
                oldDerivation.Delete();
                oldDerivation = null;
            }

            Derivation.Calculate(true);
        }

        public virtual void SetActualFromDialog(Currency currency, int index, decimal value, bool calculate = false)
        {
            // Index -1 is the opening balance; anything lower is rejected.
            if (index < -1) throw new InvalidOperationException("Index can't be smaller than -1.");

            // An opening goes into Budget, OriginalBudget, RollingBudget and every what-if budget,
            // so they share one opening.
            if (index == -1)
            {
                this[currency, Forecast.Budget][index] = value;
                this[currency, Forecast.OriginalBudget][index] = value;
                this[currency, Forecast.RollingBudget][index] = value;
                foreach (var budget in Forecast.WhatIfBudgets)
                    this[currency, budget][index] = value;
            }
            else if (IsBalance && index >= 0)
            {
                // For balance lines the entered value is a closing balance, stored as a movement:
                // previousValue is the opening (taken from the asset's
                // AssetOriginalLessDepreciationOnSale or the record's OpeningBalance for those
                // types) plus the movements before index; for example, opening 100 and movements
                // 10 and 20, entering 150 at index 2 stores 20.
                var previousValue = 0.0m;
                if (HasOpening) previousValue = this[currency, Forecast.CurrentBudget][-1];
                if (Record is FixedAssetRecord && this is AssetOriginal) previousValue = ((FixedAssetRecord)Record).AssetOriginalLessDepreciationOnSale[currency, Forecast.CurrentBudget][-1];
                if (Record is SystemTradeBalancesRecord) previousValue = ((SystemTradeBalancesRecord)Record).OpeningBalance[currency, Forecast.CurrentBudget][-1];
                for (var i = 0; i < index; i++)
                    previousValue += this[currency, Forecast.CurrentBudget][i];

                var budgetValue = 0.0m;
                if(Forecast.ActualsStarted && 
                    ((Record is LoanTakenRecord || Record is LoanMadeRecord) && index <= Forecast.CurrentActualsIndex)) {
                    if (value == 0) budgetValue = 0;
                    else if (value < Math.Abs(previousValue)) budgetValue = Math.Abs(previousValue)- Math.Abs(value);
                    else budgetValue = Math.Abs(value) - Math.Abs(previousValue);
                }
                else {
                    budgetValue = value - previousValue;
                }

                // Loan records inside the actuals pass the entered value to SetValueFromDisplay;
                // other balances store the computed movement in the current budget.
                if (Forecast.ActualsStarted && index <= Forecast.CurrentActualsIndex && 
                    (Record is LoanTakenRecord || Record is LoanMadeRecord))
                    SetValueFromDisplay(index, value);
                else this[currency, Forecast.CurrentBudget][index] = budgetValue;
            }
            else
                this[currency, Forecast.CurrentBudget][index] = value;
            
            // An entry in a currency other than the record's is converted into the record currency
            // for that index.
            if (Record.Currency.NodeId != currency.NodeId) 
                Calculator.CalculateBudgetResultAndCopyToCurrency(this, currency, Record.Currency, Forecast.CurrentBudget, index);

            // Recalculation is optional, so a caller can make several entries and calculate once.
            if (calculate) Calculate(true);
        }
        #endregion
        
        #region Debugging & Initialization

        public override string ToDebugString()
        {
            var label = base.ToDebugString();

            // Sized EndIndex + 1 because EndIndex is inclusive; the output is the labels, then
            // period labels and display values, each joined with " | ".
            var dates = new string[EndIndex + 1];
            var values = new decimal[EndIndex + 1];

            for (var i = 0; i <= EndIndex; i++) {
                dates[i] = Forecast.Periods[i].Label;
                values[i] = GetDisplayValue(i);
            }
            return label + "\n" +  EnglishLabel + " " + LocalizedLabel + "\n" + string.Join(" | ", dates) + "\n" + string.Join(" | ", values);
        }

        protected override void Init()
        {
            base.Init();
        }

        internal virtual void InitBudgetResults()
        {
            // Going through the indexer here also creates any missing result for each record
            // currency and budget to init.
            Derivation.FakeInit();
            foreach (var currency in Record.Currencies)
                foreach (var budget in Forecast.BudgetsToInit)
                    this[currency, budget].FakeInit();
        }
        #endregion

        internal void CurrencyChanged()
        {
            // Re-running the init creates results for currencies that were not there before.
            InitBudgetResults();
        }

        #region Referenced Results
        /// <summary>
        /// Keyed by the referenced forecast node, not by the mapped record node.
        /// </summary>
        private Dictionary<Node , ReferencedResult> ReferencedResultCache = new Dictionary<Node, ReferencedResult>();
        public ReferencedResult GetReferencedResult(Node referencedForecastNode)
        {
            if ( !ReferencedResultCache.ContainsKey(referencedForecastNode) ) {
                ReferencedResult refResult = null;
                // The record node is mapped into the referenced forecast; an existing
                // ReferencedResult child that targets the mapped node is reused, or else a new one
                // is created under this line.
                var mappedNode = Forecast.GetMappedNode(Record.Node, referencedForecastNode);
                foreach (var node in Node.GetExistingChildNodesOfType(NodeType.ReferencedResult) ) {
                    if (((ReferencedResult)node.Entity).TargetRecordNode == mappedNode ) {
                        refResult = (ReferencedResult)node.Entity;
                        break;
                    }
                }

                if (refResult == null) {
                    refResult = new ReferencedResult(this);
                    refResult.TargetRecordNode = mappedNode;
                }
                ReferencedResultCache[referencedForecastNode] = refResult;
            }
            return ReferencedResultCache[referencedForecastNode];
        }
        #endregion

        public Derivation GetDerivation(NodeType nodeType)
        {
            return (Derivation)Node.GetChildNodeOfType(nodeType).Entity;
        }
    }
}
