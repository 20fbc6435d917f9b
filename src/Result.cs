/*
 * Result holds calculated values for one currency and one budget. Its display, range and entry
 * settings are taken from the owning budget data on every read, so a result always matches that
 * data's settings. The currency and budget are stored as node ids, persisted through
 * DalriliaDb.Save and resolved to entities through Node.GetNode when read. Derivation.Init
 * compares the budget's node type with the current budget's to decide which results to reset.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class Result : ValueList, Dalrilia.DataAccessLayer.IDbTable_BudgetResult
    {
        #region Datastore columns
        
        /// <summary>
        /// Cached ids. The currency id is filled from the record's currency on first read, while
        /// the budget id stays null until it is set.
        /// </summary>
        private int? _currencyNodeId;
        private int? _budgetNodeId;

        #endregion

        public override ActualsMode ActualsMode { get { return BudgetData.ActualsMode; } }

        #region Inherited properties

        /// <summary>
        /// Display, the index range and the entry flags all delegate to BudgetData, so a result has
        /// no separate stored copy of these settings.
        /// </summary>
        public override Display Display { get { return BudgetData.Display; } }

        public override int StartIndex { get { return BudgetData.StartIndex; } }

        public override int EndIndex { get { return BudgetData.EndIndex; } }

        public override int DecimalPlaces { get { return BudgetData.DecimalPlaces; } }

        public override int RoundingGroup { get { return BudgetData.RoundingGroup; } }

        public override bool IsBalance { get { return BudgetData.IsBalance; } }

        public override bool HasOpening { get { return BudgetData.HasOpening; } }

        public override bool AllowValueEntry { get { return BudgetData.AllowValueEntry; } }

        public override bool AllowOpeningEntry { get { return BudgetData.AllowOpeningEntry; } }

        public override bool AllowSetAllEntry { get { return BudgetData.AllowSetAllEntry; } }

        public override string LocalizedLabel { get { return BudgetData.LocalizedLabel; } }
        
        /// <summary>
        /// NB. The result's budget may differ from its budgetData's budget through copying
        ///     from rolling budget to instance budget. The result retains the copied data
        ///     type.
        /// </summary>
        public NodeType BudgetDataType { get { return BudgetData.NodeType; } }
        
        #endregion

        /// <summary>
        /// Gets currency.
        /// </summary>
        /// <value>
        /// currency may be null when not set.
        /// </value>
        public Currency Currency { get { return CurrencyNodeId.HasValue ? Dalrilia.Model.Node.GetNode(CurrencyNodeId).Entity as Currency : null; } }

        /// <summary>
        /// Gets budget.
        /// </summary>
        /// <value>
        /// budget may be null when not set.
        /// </value>
        public Budget Budget { get { return BudgetNodeId.HasValue ? Dalrilia.Model.Node.GetNode(BudgetNodeId).Entity as Budget : null; } }

        /// <summary>
        /// Gets budgetType.
        /// </summary>
        public NodeType BudgetType { get { return BudgetNodeId.HasValue ? Dalrilia.Model.Node.GetNode(BudgetNodeId).NodeType : NodeType.Undefined; } }

        /// <summary>
        /// Gets/sets currency.
        /// </summary>
        /// <value>
        /// currency can not be null.
        /// </value>
        public int? CurrencyNodeId
        {
            get
            {
                // On first read the id is taken from the record's currency and cached in the
                // field; this getter does not persist it.
                if (!_currencyNodeId.HasValue)
                    _currencyNodeId = Record.Currency.NodeId;

                return _currencyNodeId;
            }
            set
            {
                // Assigning the same value returns early; any other value is saved at once.
                if (_currencyNodeId == value)
                    return;
                
                _currencyNodeId = value;
                DalriliaDb.Save(() => this.CurrencyNodeId);
            }
        }

        /// <summary>
        /// Gets/sets budget.
        /// </summary>
        /// <value>
        /// budget may be null when not set.
        /// </value>
        public int? BudgetNodeId
        {
            // A null budget id makes Budget null and BudgetType Undefined.
            get { return _budgetNodeId; }
            set
            {
                if (_budgetNodeId == value)
                    return;
                
                _budgetNodeId = value;
                DalriliaDb.Save(()=> this.BudgetNodeId);
                // BudgetType is derived from the budget node, so it is saved together with the id
                // whenever the budget changes.
                DalriliaDb.Save(() => this.BudgetType);
            }
        }

        /// <summary>
        /// Creates a new budgetResult instance. Shouldn't be called directly.
        /// </summary>
        public Result(ForecastEntity parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the budgetResult instance. Shouldn't be called directly.
        /// </summary>
        public Result(Node node)
            : base(node)
        {
        }
        
        public override string ToDebugString()
        {
            // Builds the form [Tla'BudgetNodeType] from the resolved currency and budget.
            return "[" + Currency.Tla + "'" + Budget.NodeType.ToString() + "]";
        }
    }
}
