using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public abstract class ValueList : ForecastEntity, IEnumerable<decimal>, DisplayableValueList, Derivable, IValueList
    {
        public virtual Display Display { get { return Display.Positive; } }

        public virtual ActualsMode ActualsMode { get { return ActualsMode.AmountInBalanceMonth; } }

        public virtual Int32 StartIndex { get { return 0; } }
        public virtual Int32 EndIndex { get { return 0; } }
        public virtual Int32 DecimalPlaces { get { return 0; } }
        public virtual Int32 RoundingGroup { get { return 1; } }

        public virtual bool IsBalance { get { return false; } }
        public virtual bool HasOpening { get { return this.IsBalance; } }
        public virtual bool HasTotal { get { return !this.IsBalance; } }

        public virtual bool AllowOpeningEntry { get { return this.HasOpening; } }
        public virtual bool AllowTotalEntry { get { return this.HasTotal; } }
        public virtual bool AllowValueEntry { get { return true; } }
        public virtual bool AllowValueEntryInSettings { get { return false; } }
        public virtual bool AllowNegativeEntry { get { return true; } }
        public virtual bool AllowSetAllEntry { get { return !this.IsBalance; } }
        public virtual Int32 CurrentActualsIndex { get { return Forecast.CurrentActualsIndex; } }

        public virtual IEnumerable<NodeType> ValidDerivationSubTypes { get; }

        public virtual NodeType DefaultDerivationSubType
        {
            get
            {
                // return the first valid type that has an implementation
                if (this.ValidDerivationSubTypes != null)
                {
                    foreach (NodeType type in this.ValidDerivationSubTypes)
                    {
                        if (EntityFactory.GetType(type) != null)
                        {
                            return type;
                        }
                    }
                }
                return NodeType.Unknown;
            }
        }
        private NodeType _derivationSubType;
        public NodeType DerivationSubType
        {
            get
            {
                // The sub-type is resolved lazily: Unknown means "not chosen yet", and a stored
                // sub-type that is no longer in ValidDerivationSubTypes falls back to the default.
                // Either way the getter can change the field as a side effect.
                if (_derivationSubType == NodeType.Unknown)
                {
                    // this first time, assign the default
                    _derivationSubType = this.DefaultDerivationSubType;
                }
                else if (this.ValidDerivationSubTypes != null && !this.ValidDerivationSubTypes.Contains(_derivationSubType))
                {
                    // previous sub-type is unkown at this time, assign to default
                    _derivationSubType = DefaultDerivationSubType;
                }
                return _derivationSubType;
            }
            set
            {
                // Setting the same value does nothing. While loading, only the field changes, with
                // no recalculation and no database write, so loading data does not trigger a save.
                if (_derivationSubType == value) return;
                _derivationSubType = value;
                // DerivationSubTypeChanged(), rather than recalculate, to put subderivation into new state
                // and to maintain old selection in new subderivation if any
                if (!this.IsLoading)
                {
                    DerivationSubTypeChanged();
                    DalriliaDb.Save("BudgetData", "DerivationSubType",
                        ((int)_derivationSubType).ToString(), "Id", this.Id.ToString());
                }
            }
        }

        private bool _showDerivationSubTypes;
        public virtual bool ShowDerivationSubTypes { get { return _showDerivationSubTypes; } }

        public virtual NodeType DerivationSubTypeDisplayFor { get { return NodeType.Unknown; } }
        public virtual NodeType DerivationSubTypeDisplayForValueList { get { return NodeType.Unknown; } }

        /// <summary>
        /// The order matters: the old selection is deleted first, then _subderivation is cleared so
        /// that the SubDerivation getter fetches the child node for the new sub-type, and Calculate
        /// runs on that new one.
        /// </summary>
        private void DerivationSubTypeChanged()
        {
            SubDerivation oldSubDerivation = _subderivation;
            if (oldSubDerivation is ISelectable)
            {
                ((ISelectable)oldSubDerivation).DeleteSelection();
            }
            // set _subderivation = null to force new one only
            _subderivation = null;
            // perform calculation so that new selection is created or made ready for the derivation
            // and ready for import or derivation
            SubDerivation.Calculate(true);
        }

        private SubDerivation _subderivation;
        // must not be called when IsLoading
        public SubDerivation SubDerivation
        {
            get
            {
                if (_subderivation == null)
                {
                    _subderivation = GetSubDerivation(DerivationSubType);
                }
                return _subderivation;
            }
        }
        public SubDerivation GetSubDerivation(NodeType derivationSubType)
        {
            // This throws if the node has no child of the requested type, because Entity is read
            // from the result directly.
            return (SubDerivation)this.Node.GetChildNodeOfType(derivationSubType).Entity;
        }

        // the db null is represented by the temporarily unacceptable value default(decimal)
        // v5 null is masked by the default default, or as set by user
        // temporarily unacceptable values are read as decimal.MaxValue
        private decimal? _defaultValue;
        public virtual decimal DefaultValue
        {
            get
            {
                // The default is read from the database once, at reserved index DefaultValueIndex
                // (-3), and then cached. The setter writes only when the value differs, or when
                // nothing has been cached yet.
                if (_defaultValue == null)
                {
                    _defaultValue = DalriliaDb.GetValue(
                        this.ValuesNodeId, DefaultValueIndex, decimal.Zero);
                }
                return (decimal)_defaultValue;
            }
            set
            {
                if (_defaultValue == null || _defaultValue != value)
                {
                    DalriliaDb.SetValue(this.ValuesNodeId, DefaultValueIndex, value);
                    _defaultValue = value;
                }
            }
        }

        public IEnumerable<decimal> ImportPattern
        {
            set
            {
                List<decimal> list = new List<decimal>(value);
                if (list.Count == 0) return;
                if (this.StartIndex <= this.EndIndex)
                {
                    ImportBulkPattern(list);
                }
            }
        }

        /* This function takes the new imported data through the portal engine and sets the values to the store. */
        public IEnumerable<decimal> ImportForecastPattern
        {
            set
            {
                List<decimal> list = new List<decimal>(value);
                if (list.Count == 0) return;
                if (this.StartIndex <= this.EndIndex)
                {
                    ImportForecastBulkPattern(list);
                }
            }
        }

        public void ImportBulkPattern(List<decimal> list)
        {
            StringBuilder pending = new StringBuilder();
            // IsSingleUpdate must stay false for the whole loop so that Values[index] assignments
            // go only to the cache (see the indexer setter), and it must be set back to true at
            // the end. An exception inside the loop leaves it false, so later single assignments
            // would update only the cache.
            this.IsSingleUpdate = false;
            decimal newValue = default(decimal);
            Tuple<int?, int> k;

            // write any changed values to the db; the opening (-1) is not part of the pattern and
            // keeps its value, as in ImportForecastBulkPattern
            for (Int32 index = Math.Max(this.StartIndex, 0); index <= this.EndIndex; index++)
            {
                // if the values to save have changed from cached ones update cache and update database
                k = Tuple.Create(this.ValuesNodeId, index);
                // The pattern repeats cyclically through index % list.Count. For example, with a
                // 3-value list and indexes 0..11, index 4 takes list[1]. The list is non-empty
                // because the setter returns on Count == 0.
                newValue = this.ConvertFromDisplay(list[index % list.Count]);
                if (DalriliaDb.ValueCache.ContainsKey(k))
                {
                    if (newValue != DalriliaDb.ValueCache[k])
                    {
                        DalriliaDb.ValueCache[k] = newValue;
                        pending.Append(
                            DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, newValue));
                    }
                }
                else
                {
                    DalriliaDb.ValueCache[k] = newValue;
                    pending.Append(
                        DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, newValue));
                }
                // This runs after the cache has already been set to newValue. When the setter is
                // in cache mode it only re-stores the same value. Otherwise it also writes that
                // single cell to the database.
                Values[index] = newValue;
            }

            // If there are any db overwrites that are required, assign them to the list of changed values
             if (!string.IsNullOrEmpty(pending.ToString()))
            {
                DalriliaDb.SetValues(pending.ToString());
            }

            this.IsSingleUpdate = true;

        }

        public void ImportForecastBulkPattern(List<decimal> list)
        {
            StringBuilder pending = new StringBuilder();
            this.IsSingleUpdate = false;
            decimal newValue = default(decimal);
            Tuple<int?, int> k;
            // write any changed values to the db

            // If the Start Index is -1, then import to the -1 index ( Opening Balance ).
            if (StartIndex == -1)
            {
                // if the values to save have changed from cached ones update cache and update database
                k = Tuple.Create(this.ValuesNodeId, -1);
                newValue = this.ConvertFromDisplay(this.Opening);
                if (DalriliaDb.ValueCache.ContainsKey(k))
                {
                    if (newValue != DalriliaDb.ValueCache[k])
                    {
                        DalriliaDb.ValueCache[k] = newValue;
                        pending.Append(
                            DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, -1, newValue));
                    }
                }
                else
                {
                    DalriliaDb.ValueCache[k] = newValue;
                    pending.Append(
                        DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, -1, newValue));
                }
                Values[-1] = newValue;
            }

            // write any changed values to the db
            for (Int32 index = 0; index <= this.EndIndex; index++)
            {
                // if the values to save have changed from cached ones update cache and update database
                k = Tuple.Create(this.ValuesNodeId, index);
                newValue = this.ConvertFromDisplay(list[index % list.Count]);
                if (DalriliaDb.ValueCache.ContainsKey(k))
                {
                    if (newValue != DalriliaDb.ValueCache[k])
                    {
                        DalriliaDb.ValueCache[k] = newValue;
                        pending.Append(
                            DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, newValue));
                    }
                }
                else
                {
                    DalriliaDb.ValueCache[k] = newValue;
                    pending.Append(
                        DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, newValue));
                }
                Values[index] = newValue;
            }

            // If there are any db overwrites that are required, assign them to the list of changed values
            if (!string.IsNullOrEmpty(pending.ToString()))
            {
                DalriliaDb.SetValues(pending.ToString());
            }

            this.IsSingleUpdate = true;

        }

        public IEnumerable<decimal> Pattern
        {
            set
            {
                List<decimal> list = new List<decimal>(value);
                if (list.Count == 0) return;
                if (this.StartIndex <= this.EndIndex)
                {
                    BulkPattern(list);
                }
            }
        }
        public void BulkPattern(List<decimal> list)
        {
            StringBuilder pending = new StringBuilder();
            this.IsSingleUpdate = false;
            decimal newValue = default(decimal);
            Tuple<int?, int> k;
            // write any changed values to the db; the opening (-1) is not part of the pattern and
            // keeps its value, as in ImportForecastBulkPattern
            for (Int32 index = Math.Max(this.StartIndex, 0); index <= this.EndIndex; index++)
            {
                // if the values to save have changed from cached ones update cache and update database
                k = Tuple.Create(this.ValuesNodeId, index);
                // BulkPattern stores list values exactly as given, with no ConvertFromDisplay.
                // Callers must pass values that are already in stored form.
                newValue = list[index % list.Count];
                if (DalriliaDb.ValueCache.ContainsKey(k))
                {
                    if (newValue != DalriliaDb.ValueCache[k])
                    {
                        DalriliaDb.ValueCache[k] = newValue;
                        pending.Append(
                            DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, newValue));
                    }
                }
                else
                {
                    DalriliaDb.ValueCache[k] = newValue;
                    pending.Append(
                        DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, newValue));
                }
                Values[index] = newValue;
            }

            // If there are any db overwrites that are required, assign them to the list of changed values
            if (!string.IsNullOrEmpty(pending.ToString()))
            {
                DalriliaDb.SetValues(pending.ToString());
            }

            this.IsSingleUpdate = true;
        }

        public virtual IIndex<Period> Periods
        {
            get
            {
                if (this.BudgetData is DailyCashFlowReceipts || this.BudgetData is DailyCashFlowPayments)
                {
                    return this.Forecast.DailyPeriods;
                }
                return this.Forecast.Periods;
            }
        }

        public virtual int? ValuesNodeId { get { return this.Values.NodeId; } }

        public virtual decimal this[Int32 index]
        {
            get
            {
                #region PATCH: ValueList.this[]
                // Indexes past EndIndex, and lists with no values node, read as DefaultValue.
                // Negative indexes such as -1 (opening) still read through to the store.
                if (index <= this.EndIndex)
                {
                    if (this.ValuesNodeId == null) return this.DefaultValue;

                    // In a consolidation, a result record that is consolidated is read from the
                    // consolidated result store instead of DalriliaDb. Profiles are excluded from
                    // this path.
                    if (!(this is Profile) && Node.GetNode(ValuesNodeId).ForecastEntity is Result && ((Result)Node.GetNode(ValuesNodeId).ForecastEntity).Forecast.IsConsolidation
                        && ((Consolidation)this.Forecast).recordIsConsolidated(((Result)Node.GetNode(ValuesNodeId).ForecastEntity).RecordNodeId, ((Result)Node.GetNode(ValuesNodeId).ForecastEntity).ForecastNodeId))
                    {
                        /*
                         * Some values are retrieved by splitting up the stores.
                         * - Budget;
                         * - SubEntity;
                         * - RecordNode;
                         * 
                         * Certain result types are store seperately and individual record types :
                         * - Amount
                         * - Sales Invoices
                         * - Sales Other Income
                         * - Sales Other Income
                         * - Expense Stock
                         * - Purchases
                         * - Purchases Other Expenses
                         * 
                         * If a forecast is a consolidation then the consolidated record store must be accessed to retrieve these.
                        */
                        /* Instead of using this.BudgetData which might be wrong for consolidated budgets only ( as it is now in Forecasts we need to query the consolidated result store )*/
                        /* Pass 0 as the subentity index, since the subentity node id is already stored in this.RecordNodeId ( The result now joins only to Other Account and SubEntity ), there is no additional SubEntity */
                        
                        if (this is Result) { 
                            return ((Consolidation)this.Forecast).GetConsolidatedResult(this.Record.Node, this.Forecast.CurrentBudget.NodeType, ((Result)this).BudgetDataType, ((Result)Node.GetNode(ValuesNodeId).ForecastEntity).ForecastNodeId, index, ((Result)this).CurrencyNodeId);
                        }
                        return ((Consolidation)this.Forecast).GetConsolidatedResult(this.Record.Node, this.Forecast.CurrentBudget.NodeType, this.NodeType, (((Result)Node.GetNode(ValuesNodeId).ForecastEntity).ForecastNodeId), index, ((Result)Node.GetNode(ValuesNodeId).ForecastEntity).CurrencyNodeId);
                    }                       
                    return DalriliaDb.GetValue(this.ValuesNodeId, index, this.DefaultValue);
                }
                else
                {
                    return this.DefaultValue;
                }
                #endregion
            }
            set
            {
                #region PATCH: ValueList.this[] ( to look up memory cache before making a database call )
                // Set-path cache mode: when IsSingleUpdate is false and the forecast is
                // recalculating a system record, the value goes only into DalriliaDb.ValueCache
                // and no database call is made here. The bulk methods rely on this: they build one
                // batched script and send it through SetValues at the end. In every other case
                // each assignment becomes its own SetValue database write.
                if (this.IsSingleUpdate == false && this.Forecast != null && this.Forecast.IsSystemRecordRecalc == true && (!(this.Record is SalesTaxRecord) || !(this.Record is BankAccountRecord)))
                {
                    Tuple<int?, int> k = Tuple.Create(this.ValuesNodeId, index);
                    if (DalriliaDb.ValueCache.ContainsKey(k))
                    {
                        // cache the value for any change at this position
                        if (value != DalriliaDb.ValueCache[k])
                        {
                            DalriliaDb.ValueCache[k] = value;
                        }
                    }
                    else
                    {
                        DalriliaDb.ValueCache[k] = value;
                    }
                }
                else
                {
                    // If this is a sales tax record or the forecast is not determining a system record, then use this as a single update.
                    DalriliaDb.SetValue(this.ValuesNodeId, index, value);
                }
                #endregion
            }
        }

        public virtual decimal GetBalance(Int32 index)
        {
            if (this is ConsolidatedResult)
            {
                return ((ConsolidatedResult)this).GetBalance(index);
            }
            // Balances come from the store as running totals up to and including the index, so
            // totals are differences of two balances.
            return DalriliaDb.GetBalance(this.ValuesNodeId, index);
        }

        public virtual decimal GetTotal(Int32 startIndex, Int32 endIndex)
        {
            // The total is the balance at endIndex minus the balance before startIndex. For
            // example, balances 100 at period 2 and 160 at period 5 give 60 for periods 3..5.
            return GetBalance(endIndex) - GetBalance(startIndex - 1);
        }

        /// <summary>
        /// Reserved negative indexes in the same value store: -1 is the opening, -2 the fixed
        /// value, and -3 the default value. Period values use 0..EndIndex.
        /// </summary>
        internal static readonly int OpeningValueIndex = -1;
        internal static readonly int FixedValueIndex = -2;
        internal static readonly int DefaultValueIndex = -3;

        internal virtual ValueList Values { get { return this; } }

        internal virtual Profile DefaultProfile
        {
            get { return Forecast.Settings.ProfileCollection.DefaultItem; }
        }

        public decimal Opening
        {
            get
            {
                return this.Values[OpeningValueIndex];
            }
            set
            {
                this.Values[OpeningValueIndex] = value;
            }
        }

        public string OpeningLabel
        {
            get
            {
                return Forecast.Periods[OpeningValueIndex].Label;
            }
        }

        private string _mask;
        public string Mask
        {
            get
            {
                if (_mask == null)
                {
                    _mask = Utilities.ValueMask(this.DecimalPlaces, this.AllowNegativeEntry);
                }
                return _mask;
            }
        }
        private string _format;
        public string Format
        {
            get
            {
                if (_format == null)
                {
                    _format = Utilities.ValueFormat(this.DecimalPlaces, true);
                }
                return _format;
            }
        }

        /// <summary>
        /// Defaults to true, so indexer assignments write directly to the database unless a bulk
        /// method has switched this off.
        /// </summary>
        public virtual bool IsSingleUpdate { get; set; } = true;
                                                                                                                                                       

        #region Constructors

        public ValueList(ForecastEntity parent)
            : base(parent)
        {
        }
        public ValueList(Node node)
            : base(node)
        {
        }

        public void CopyProperties(ValueList other)
        {
            base.CopyProperties(other);
            Copy(other);
        }

        #endregion

        #region Derivable methods
        public Derivable RoundValues()
        {
            return RoundValues(this.StartIndex, this.EndIndex);
        }
        public Derivable RoundValues(Int32 fromIndex, Int32 toIndex)
        {
            Calculator.RoundValues(this.Values, fromIndex, toIndex, this.DecimalPlaces, this.RoundingGroup, false);
            return this;
        }

        public Derivable Reset()
        {
            return Reset(this.StartIndex, this.EndIndex);
        }
        public Derivable Reset(Int32 fromIndex, Int32 toIndex)
        {
            return Copy(this.DefaultValue, fromIndex, toIndex);
        }

        public Derivable Copy(decimal value)
        {
            return Copy(value, this.StartIndex, this.EndIndex);
        }
        /// <summary>
        /// Cells from StartIndex up to fromIndex-1 and from toIndex+1 up to EndIndex are reset to
        /// DefaultValue, so after the call only the requested range holds the value. When fromIndex
        /// &gt; toIndex, the whole list is defaulted.
        /// </summary>
        public Derivable Copy(decimal value, Int32 fromIndex, Int32 toIndex)
        {
            for (Int32 index = this.StartIndex; index < fromIndex; index++)
            {
                this.Values[index] = this.DefaultValue;
            }
            if (fromIndex <= toIndex)
            {  
                BulkCopy(value, fromIndex, toIndex);
            }
            for (Int32 index = toIndex + 1; index <= this.EndIndex; index++)
            {
                this.Values[index] = this.DefaultValue;
            }
            return this;
        }

        public void BulkCopy(decimal value, Int32 fromIndex, Int32 toIndex)
        {
            StringBuilder pending = new StringBuilder();
            this.IsSingleUpdate = false;
            Tuple<int?, int> k;
            // write any changed values to the db
            for (Int32 index = fromIndex; index <= toIndex; index++)
            {
                // if the values to save have changed from cached ones update cache and update database
                k = Tuple.Create(this.ValuesNodeId, index);
                if (DalriliaDb.ValueCache.ContainsKey(k))
                {
                    if (value != DalriliaDb.ValueCache[k])
                    {
                        DalriliaDb.ValueCache[k] = value;
                        pending.Append(
                            DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, value));
                    }
                }
                else
                {
                    DalriliaDb.ValueCache[k] = value;
                    pending.Append(
                        DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, value));
                }
                Values[index] = value;
            }

            // If there are any db overwrites that are required, assign them to the list of changed values
            if (!string.IsNullOrEmpty(pending.ToString()))
            {
                DalriliaDb.SetValues(pending.ToString());
            }

            this.IsSingleUpdate = true;
        }

        public Derivable SaveSystemRecordResult(Derivable other)
        {
            return this.SaveSystemRecordResult(other, this.StartIndex, this.EndIndex);
        }

        public Derivable SaveSystemRecordResult(Derivable other, Int32 fromIndex, Int32 toIndex)
        {
            // bulk copy
            if (fromIndex <= toIndex)
            {
                SaveSystemRecordResult(fromIndex, toIndex, other);
            }
            return this;
        }

        public void SaveSystemRecordResult(Int32 fromIndex, Int32 toIndex, Derivable other)
        {
            StringBuilder pending = new StringBuilder();
            this.IsSingleUpdate = false;
            // Every cell is assigned first, through the cache-only setter. Then every cell that
            // now has a cache entry is re-emitted to the database from that cache entry, whether
            // or not it changed.
            Tuple<int?, int> k;
            // write any changed values to the db
            for (Int32 index = fromIndex; index <= toIndex; index++)
            {
                // if the values to save have changed from cached ones update cache and update database
                Values[index] = other[index];
                k = Tuple.Create(this.ValuesNodeId, index);
                if (DalriliaDb.ValueCache.ContainsKey(k))
                {
                    pending.Append(
                        DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, DalriliaDb.ValueCache[k]));
                }
            }

            // If there are any db overwrites that are required, assign them to the list of changed values
            if (!string.IsNullOrEmpty(pending.ToString()))
            {
                DalriliaDb.SetValues(pending.ToString());
            }

            this.IsSingleUpdate = true;
        }

        // if (same) this == null else this = other
        public Derivable Copy(Derivable other)
        {
            return this.Copy(other, this.StartIndex, this.EndIndex);
        }
        public Derivable Copy(Derivable other, Int32 fromIndex)
        {
            return this.Copy(other, fromIndex, this.EndIndex);
        }
        /// <summary>
        /// A null source returns null and leaves every value untouched. It does not reset to the
        /// default.
        /// </summary>
        public Derivable Copy(Derivable other, Int32 fromIndex, Int32 toIndex)
        {
            // other is not set or is same
            if (other == null)
            {
                return null;
            }
            for (Int32 index = this.StartIndex; index < fromIndex; index++)
            {
                this.Values[index] = this.DefaultValue;
            }
            // bulk copy
            if (fromIndex <= toIndex)
            {
                BulkCopy(fromIndex, toIndex, other);
            }
            for (Int32 index = toIndex + 1; index <= this.EndIndex; index++)
            {
                this.Values[index] = this.DefaultValue;
            }
            return this;
        }

        public void BulkCopy(Int32 fromIndex, Int32 toIndex, Derivable other)
        {
            StringBuilder pending = new StringBuilder();
            this.IsSingleUpdate = false;
            Tuple<int?, int> k;
            // write any changed values to the db
            for (Int32 index = fromIndex; index <= toIndex; index++)
            {
                // if the values to save have changed from cached ones update cache and update database
                // other[index] is read again at each use. If the source's values can change
                // between reads, the cache and the script could differ from what was assigned.
                k = Tuple.Create(this.ValuesNodeId, index);
                if (DalriliaDb.ValueCache.ContainsKey(k))
                {
                    if (other[index] != DalriliaDb.ValueCache[k])
                    {
                        DalriliaDb.ValueCache[k] = other[index];
                        pending.Append(
                            DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, other[index]));
                    }
                }
                else
                {
                    DalriliaDb.ValueCache[k] = other[index];
                    pending.Append(
                        DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, other[index]));
                }
                Values[index] = other[index];
            }

            // If there are any db overwrites that are required, assign them to the list of changed values
            if (!string.IsNullOrEmpty(pending.ToString()))
            {
                DalriliaDb.SetValues(pending.ToString());
            }

            this.IsSingleUpdate = true;
        }

        public Derivable Add(Derivable other)
        {
            return Add(other, this.StartIndex, this.EndIndex);
        }
        public Derivable Add(Derivable other, Int32 fromIndex, Int32 toIndex)
        {
            for (Int32 index = fromIndex; index <= toIndex; index++)
            {
                this.Values[index] += other[index];
            }
            return this;
        }

        public Derivable Subtract(Derivable other)
        {
            return Subtract(other, this.StartIndex, this.EndIndex);
        }
        public Derivable Subtract(Derivable other, Int32 fromIndex, Int32 toIndex)
        {
            for (Int32 index = fromIndex; index <= toIndex; index++)
            {
                this.Values[index] -= other[index];
            }
            return this;
        }

        public Derivable Multiply(Derivable other)
        {
            return Multiply(other, this.StartIndex, this.EndIndex);
        }
        public Derivable Multiply(Derivable other, Int32 fromIndex, Int32 toIndex)
        {
            for (Int32 index = fromIndex; index <= toIndex; index++)
            {
                this.Values[index] *= other[index];
            }
            return this;
        }

        public Derivable Divide(Derivable other)
        {
            return Divide(other, this.StartIndex, this.EndIndex);
        }
        public Derivable Divide(Derivable other, Int32 fromIndex, Int32 toIndex)
        {
            for (Int32 index = fromIndex; index <= toIndex; index++)
            {
                // Dividing by zero stores DefaultValue in that cell instead of throwing.
                if (other[index] == decimal.Zero)
                {
                    this.Values[index] = this.DefaultValue;
                }
                else
                {
                    this.Values[index] /= other[index];
                }
            }
            return this;
        }

        public Derivable Multiply(decimal value)
        {
            return Multiply(value, this.StartIndex, this.EndIndex);
        }
        #region BulkMethod : method to group multiplication and db write of values
        public Derivable Multiply(decimal value, Int32 fromIndex, Int32 toIndex)
        {
            // bulk multiply
            if (value != decimal.One && fromIndex <= toIndex)
            {
                BulkMultiply(value, fromIndex, toIndex);
            }
            return this;
        }

        public void BulkMultiply(decimal value, Int32 fromIndex, Int32 toIndex)
        {
            StringBuilder pending = new StringBuilder();
            this.IsSingleUpdate = false;
            decimal newValue = default(decimal);
            Tuple<int?, int> k;

            // write any changed values to the db
            for (Int32 index = fromIndex; index <= toIndex; index++)
            {
                // if the values to save have changed from cached ones update cache and update database
                k = Tuple.Create(this.ValuesNodeId, index);
                newValue = this.Values[index] * value;
                if (DalriliaDb.ValueCache.ContainsKey(k))
                {
                    if (newValue != DalriliaDb.ValueCache[k])
                    {
                        DalriliaDb.ValueCache[k] = newValue;
                        pending.Append(
                            DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, newValue));
                    }
                }
                else
                {
                    DalriliaDb.ValueCache[k] = newValue;
                    pending.Append(
                        DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, newValue));
                }
                this.Values[index] = newValue;
            }

            // If there are any db overwrites that are required, assign them to the list of changed values
            if (!string.IsNullOrEmpty(pending.ToString()))
            {
                DalriliaDb.SetValues(pending.ToString());
            }

            this.IsSingleUpdate = true;
        }
        #endregion

        public Derivable Product(decimal multiplier, params Derivable[] others)
        {
            if (this.StartIndex <= this.EndIndex)
            {
                BulkProduct(multiplier, others);
            }
            return this;
        }

        public void BulkProduct(decimal multiplier, params Derivable[] others)
        {
            StringBuilder pending = new StringBuilder();
            this.IsSingleUpdate = false;
            Tuple<int?, int> k;
            decimal multiply = 0;

            // write any changed values to the db
            for (Int32 index = this.StartIndex; index <= this.EndIndex; index++)
            {
                // if the values to save have changed from cached ones update cache and update database
                k = Tuple.Create(this.ValuesNodeId, index);
                // Each cell starts from the multiplier, and each non-null source then multiplies
                // into it. Null entries are skipped, so they act as a factor of 1. With no sources
                // at all, every cell becomes the multiplier.
                multiply = multiplier;
                foreach (Derivable other in others)
                {
                    if (other != null)
                    {
                        multiply *= other[index];
                    }
                }
                if (DalriliaDb.ValueCache.ContainsKey(k))
                {
                    if (multiply != DalriliaDb.ValueCache[k])
                    {
                        DalriliaDb.ValueCache[k] = multiply;
                        pending.Append(
                            DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, multiply));
                    }
                }
                else
                {
                    DalriliaDb.ValueCache[k] = multiply;
                    pending.Append(
                        DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, multiply));
                }
                Values[index] = multiply;
            }

            // If there are any db overwrites that are required, assign them to the list of changed values
            if (!string.IsNullOrEmpty(pending.ToString()))
            {
                DalriliaDb.SetValues(pending.ToString());
            }

            this.IsSingleUpdate = true;


        }

        public Derivable Divide(decimal value)
        {
            return Divide(value, this.StartIndex, this.EndIndex);
        }
        public Derivable Divide(decimal value, Int32 fromIndex, Int32 toIndex)
        {
            // A zero divisor sets the whole range to DefaultValue instead of throwing.
            if (value == decimal.Zero)
            {
                for (Int32 index = fromIndex; index <= toIndex; index++)
                {
                    this.Values[index] = this.DefaultValue;
                }
            }
            else
            {
                for (Int32 index = fromIndex; index <= toIndex; index++)
                {
                    this.Values[index] /= value;
                }
            }
            return this;
        }

        public Derivable MultiplyOnePlus(Derivable other)
        {
            return MultiplyOnePlus(other, this.StartIndex, this.EndIndex);
        }
        public Derivable MultiplyOnePlus(Derivable other, Int32 fromIndex, Int32 toIndex)
        {
            for (Int32 index = fromIndex; index <= toIndex; index++)
            {
                this.Values[index] *= decimal.One + other[index];
            }
            return this;
        }

        public Derivable MultiplyOneMinus(Derivable other)
        {
            return MultiplyOneMinus(other, this.StartIndex, this.EndIndex);
        }
        public Derivable MultiplyOneMinus(Derivable other, Int32 fromIndex, Int32 toIndex)
        {
            for (Int32 index = fromIndex; index <= toIndex; index++)
            {
                this.Values[index] *= decimal.One - other[index];
            }
            return this;
        }

        public Derivable MultiplyPrevIndex(Derivable other, decimal opening)
        {
            return MultiplyPrevIndex(other, this.StartIndex, this.EndIndex, opening);
        }
        public Derivable MultiplyPrevIndex(Derivable other, Int32 fromIndex, Int32 toIndex, decimal opening)
        {
            for (Int32 index = fromIndex; index <= toIndex; index++)
            {
                // Index 0 has no previous period, so it uses the opening argument. Each later
                // index uses the source's value at index-1. For example, with opening 2 and other
                // = [3,4], values [5,6,7] become [10,18,28].
                if (index == 0)
                {
                    this.Values[index] *= opening;
                }
                else
                {
                    this.Values[index] *= other[index - 1];
                }
            }
            return this;
        }

        public Derivable DivideOnePlus(Derivable other)
        {
            return DivideOnePlus(other, this.StartIndex, this.EndIndex);
        }
        public Derivable DivideOnePlus(Derivable other, Int32 fromIndex, Int32 toIndex)
        {
            for (Int32 index = fromIndex; index <= toIndex; index++)
            {
                // This throws DivideByZeroException when other[index] is -1.
                this.Values[index] /= decimal.One + other[index];
            }
            return this;
        }

        public Derivable SumProduct(decimal multiplier, params Derivable[] others)
        {
            for (Int32 index = this.StartIndex; index <= this.EndIndex; index++)
            {
                // Null sources add nothing. With no non-null sources, the cell becomes 0.
                decimal value = default(decimal);
                foreach (Derivable other in others)
                {
                    if (other != null)
                    {
                        value += other[index] * multiplier;
                    }
                }
                this.Values[index] = value;
            }
            return this;
        }

        public Derivable SumProduct(Derivable multiplier, params Derivable[] others)
        {
            for (Int32 index = this.StartIndex; index <= this.EndIndex; index++)
            {
                decimal value = default(decimal);
                foreach (Derivable other in others)
                {
                    if (other != null)
                    {
                        value += other[index] * multiplier[index];
                    }
                }
                this.Values[index] = value;
            }
            return this;
        }

        public Derivable Sum(params Derivable[] others)
        {
            if (this.StartIndex <= this.EndIndex)
            {
                BulkSum(others);
            }
            return this;
        }
        #region BulkMethod : method to group summing and db write of values
        public void BulkSum(params Derivable[] others)
        {
            StringBuilder pending = new StringBuilder();
            this.IsSingleUpdate = false;
            Tuple<int?, int> k;
            decimal sum = 0;

            // write any changed values to the db
            for (Int32 index = this.StartIndex; index <= this.EndIndex; index++)
            {
                // if the values to save have changed from cached ones update cache and update database
                k = Tuple.Create(this.ValuesNodeId, index);
                sum = 0;
                foreach (Derivable other in others)
                {
                    if (other != null)
                    {
                        sum += other[index];
                    }
                }
                if (DalriliaDb.ValueCache.ContainsKey(k))
                {
                    if (sum != DalriliaDb.ValueCache[k])
                    {
                        DalriliaDb.ValueCache[k] = sum;
                        pending.Append(
                            DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, sum));
                    }
                }
                else
                {
                    DalriliaDb.ValueCache[k] = sum;
                    pending.Append(
                        DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, sum));
                }
                Values[index] = sum;
            }

            // If there are any db overwrites that are required, assign them to the list of changed values
            if (!string.IsNullOrEmpty(pending.ToString()))
            {
                DalriliaDb.SetValues(pending.ToString());
            }

            this.IsSingleUpdate = true;
        }
        #endregion
        public Derivable Deduct(Derivable first, params Derivable[] others)
        {
            if (this.StartIndex <= this.EndIndex)
            {
                BulkDeduct(first, others);
            }
            return this;
        }
        #region BulkMethod : method to group deducting and db write of values
        public void BulkDeduct(Derivable first, params Derivable[] others)
        {
            StringBuilder pending = new StringBuilder();
            this.IsSingleUpdate = false;
            Tuple<int?, int> k;
            decimal sum = 0;

            // write any changed values to the db
            for (Int32 index = this.StartIndex; index <= this.EndIndex; index++)
            {
                // if the values to save have changed from cached ones update cache and update database
                k = Tuple.Create(this.ValuesNodeId, index);
                // first must not be null. Null entries in others are skipped.
                sum = first[index];
                foreach (Derivable other in others)
                {
                    if (other != null)
                    {
                        sum -= other[index];
                    }
                }
                if (DalriliaDb.ValueCache.ContainsKey(k))
                {
                    if (sum != DalriliaDb.ValueCache[k])
                    {
                        DalriliaDb.ValueCache[k] = sum;
                        pending.Append(
                            DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, sum));
                    }
                }
                else
                {
                    DalriliaDb.ValueCache[k] = sum;
                    pending.Append(
                        DalriliaDb.GetValueListUpdateScript(this.ValuesNodeId, index, sum));
                }
                Values[index] = sum;
            }

            // If there are any db overwrites that are required, assign them to the list of changed values
            if (!string.IsNullOrEmpty(pending.ToString()))
            {
                DalriliaDb.SetValues(pending.ToString());
            }

            this.IsSingleUpdate = true;
        }
        #endregion
        public Derivable SubValueList(Int32 fromIndex, Int32 toIndex)
        {
            return new SubValueList(this, fromIndex, toIndex);
        }

        public virtual decimal GetDisplayedTotal(Int32 startIndex, Int32 endIndex)
        {
            return ConvertToDisplay(this.GetTotal(startIndex, endIndex));
        }

        public virtual decimal GetDisplayValue(Int32 index)
        {
            // For a balance list, period cells are shown as the running balance. The opening (-1)
            // and lower indexes are shown from the raw stored value.
            if (this.IsBalance && index > OpeningValueIndex)
            {
                return ConvertToDisplay(this.GetBalance(index));
            }
            return ConvertToDisplay(this.Values[index]);
        }

        public virtual decimal SetValueFromDisplay(Int32 index, decimal? value)
        {
            if (value == null)
            {
                value = this.DefaultValue;
            }

            // Editing a displayed balance changes only this period's movement by the difference
            // between the new balance and the current one. For example, a balance of 100 entered
            // as 130 adds 30 here. If the next period exists, actuals have not started, and this
            // index is past the actuals index, the next period's movement is reduced by 30, so
            // later balances stay the same.
            if (this.IsBalance && index > OpeningValueIndex)
            {
                decimal previousValue = this.GetBalance(index);
                decimal adjustment = ConvertFromDisplay(value) - previousValue;
                this.Values[index] += adjustment;
                // if underEdit then don't adjust value since balance is locked by actual balance and value is adjusted to rules to enable
                // 5211.2 R2.06a
                if ((index + 1 <= this.EndIndex) && !this.Forecast.ActualsStarted && (index > this.Forecast.CurrentActualsIndex))
                        this.Values[index + 1] -= adjustment;
            }
            else
            {
                this.Values[index] = ConvertFromDisplay(value);
            }
            // Recalculation runs after every single edit, so one user entry can trigger downstream
            // derivations.
            Calculate(true);
            return this.Values[index];
        }

        public virtual decimal SetDailyCashflowValueFromDisplay(Int32 index, decimal? value)
        {
            if (value == null)
            {
                value = this.DefaultValue;
            }

            if (this.IsBalance)
            {
                decimal previousValue = this.GetBalance(index);
                decimal adjustment = ConvertFromDisplay(value) - previousValue;
                this.Values[index] += adjustment;
                // if underEdit then don't adjust value since balance is locked by actual balance and value is adjusted to rules to enable
                // 5211.2 R2.06a
                if ((index + 1 <= this.EndIndex) && !this.Forecast.ActualsStarted && (index > this.Forecast.CurrentActualsIndex))
                    this.Values[index + 1] -= adjustment;
            }
            else
            {
                this.Values[index] = ConvertFromDisplay(value);
            }
            // Daily cash flow edits recalculate the bank account of the parent record, not this
            // list.
            this.ParentEntity.Record.BankAccount.Calculate(true);
            return this.Values[index];
        }

        public void CopyFromDisplay(decimal value)
        {
            for (Int32 index = this.StartIndex; index <= this.EndIndex; index++)
            {
                    this.Values[index] = ConvertFromDisplay(value);
            }
        }

        public void SetValuesFromImport(decimal[] valueList)
        {
            Int32 startIndex = 0;
            // This imports at most Values.Count() cells, starting from index 0. Count comes from
            // GetEnumerator, which covers 0..EndIndex.
            Int32 endIndex = Values.Count() - 1;
            if (valueList.Count() < Values.Count())
                endIndex = valueList.Count() - 1;
            for (Int32 index = startIndex; index <= endIndex; index++)
            {
                if (this.IsBalance && index >= 0)
                {
                    // For balances, the imported figure is a target balance, so the stored
                    // movement is that balance minus the previous running balance.
                    this.Values[index] = ConvertFromDisplay(valueList[index]) - this.GetBalance(index - 1);
                }
                else
                {
                    this.Values[index] = ConvertFromDisplay(valueList[index]);
                }
            }
            Calculate(true);
        }

        public virtual string GetPeriodLabel(Int32 index)
        {
            return Periods[index].Label;
        }

        #endregion

        #region Display
        public decimal ConvertToDisplay(decimal? value)
        {
            if (value == null)
            {
                value = this.DefaultValue;
            }
            decimal displayed = (decimal)value;

            // Values are shown in a signed or scaled form of the stored value. For example, with
            // Percentage a stored 0.05 is shown as 5. The clamping modes (NonNegative, NonPositive
            // and their Minus forms) and the Unsigned forms cannot be reversed, and
            // ConvertFromDisplay only undoes negation and percentage scaling.
            switch (Display)
            {
                case Display.NonNegative:
                    if (displayed < decimal.Zero) displayed = decimal.Zero;
                    break;
                case Display.NonPositive:
                    if (displayed > decimal.Zero) displayed = decimal.Zero;
                    break;
                case Display.OpeningMinus:
                    displayed *= decimal.MinusOne;
                    break;
                case Display.NonPositiveMinus:
                    if (displayed > decimal.Zero)
                    {
                        displayed = decimal.Zero;
                    }
                    else
                    {
                        displayed *= decimal.MinusOne;
                    }
                    break;
                case Display.NonNegativeMinus:
                    if (displayed < decimal.Zero)
                    {
                        displayed = decimal.Zero;
                    }
                    else
                    {
                        displayed *= decimal.MinusOne;
                    }
                    break;
                case Display.Unsigned:
                    displayed = Math.Abs(displayed);
                    break;
                case Display.UnsignedMinus:
                    displayed = -Math.Abs(displayed);
                    break;
                case Display.Percentage:
                    displayed *= 100;
                    break;
            }
            return displayed;
        }

        public decimal ConvertFromDisplay(decimal? value)
        {
            decimal modelled = (value == null) ? this.DefaultValue : (decimal)value;

            switch (Display)
            {
                case Display.OpeningMinus:
                case Display.NonPositiveMinus:
                case Display.NonNegativeMinus:
                    // This reverses the negation applied for these three modes. A displayed 40 is
                    // stored as -40.
                    modelled = -modelled;
                    break;
                case Display.Percentage:
                    modelled /= 100.0M;
                    break;
            }
            return modelled;
        }

        public virtual void SetAllFromDisplay(decimal value, Int32 startIndex, Int32 endIndex)
        {
            // Periods at or before the current actuals index are never overwritten. The range
            // starts just after the actuals index.
            if (startIndex <= this.Forecast.CurrentActualsIndex)
            {
                startIndex = this.Forecast.CurrentActualsIndex + 1;
            }
            if (this.IsBalance)
            {
                decimal openingBalance = (startIndex >= 0) ? GetBalance(startIndex - 1) : decimal.Zero;
                decimal total = ConvertFromDisplay(value);
                for (Int32 index = startIndex; index <= endIndex; index++)
                {
                    // Each period's movement is set so that the running balance equals the target.
                    // For example, with an opening of 100 and a target of 150, the first period
                    // gets 50 and the following periods get 0.
                    openingBalance += this.Values[index] = total - openingBalance;
                }
            }
            else
            {
                for (Int32 index = startIndex; index <= endIndex; index++)
                {
                    this.Values[index] = ConvertFromDisplay(value);
                }
            }
            Calculate(true);
        }

        public virtual void SetTotalFromDisplay(decimal value, Int32 startIndex, Int32 endIndex)
        {
            // The total is spread over the range by the forecast's default profile, after being
            // converted to stored form.
            Calculator.SpreadValue(this.Values, ConvertFromDisplay(value), startIndex, endIndex, DefaultProfile, null);
            Calculate(true);
        }
        #endregion

        #region IEnumerable interface
        public IEnumerator<decimal> GetEnumerator()
        {
            // Enumeration covers only period values 0..EndIndex. The reserved negative indexes
            // (opening, fixed, default) are never included.
            for (Int32 i = 0; i <= EndIndex; i++)
            {
                yield return Values[i];
            }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}
