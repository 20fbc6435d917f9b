using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// The what-if multiplier of one WhatIfable entity for one what-if budget, stored as a child
    /// node of that entity (NodeType.WhatIf). WhatIfMultiplier finds it by BudgetNodeId, or creates
    /// it on first use.
    /// </summary>
    public class WhatIf : ForecastEntity, IDbTable_WhatIf
    {
        private int? _budgetNodeId;

        /// <summary>
        /// A new what-if leaves its entity's figures unchanged until a multiplier is set.
        /// </summary>
        private decimal _multiplier = 1;

        /// <summary>
        /// Gets/sets the what-if budget this multiplier applies to.
        /// </summary>
        public int? BudgetNodeId
        {
            get { return _budgetNodeId; }
            set
            {
                if (_budgetNodeId == value)
                    return;

                _budgetNodeId = value;
                DalriliaDb.Save(() => this.BudgetNodeId);
            }
        }

        /// <summary>
        /// Gets/sets the factor applied to the entity's figures in the what-if budget, e.g. 1.1
        /// for ten per cent more.
        /// </summary>
        /// <value>
        /// Setting it saves the factor and recalculates the entity's what-if figures.
        /// </value>
        public decimal Multiplier
        {
            get { return _multiplier; }
            set { SetMultipler(value, true); }
        }

        /// <summary>
        /// Creates the what-if of the given entity for the given budget.
        /// </summary>
        public WhatIf(WhatIfable whatIfable, Budget budget)
            : base((ForecastEntity)whatIfable)
        {
            BudgetNodeId = budget.NodeId;
        }

        /// <summary>
        /// Gets the what-if instance. Shouldn't be called directly.
        /// </summary>
        public WhatIf(Node node)
            : base(node)
        {
        }

        /// <summary>
        /// Saves a new factor. With calculate, the entity's what-if figures are recalculated
        /// (never while loading); without it the caller recalculates, e.g. once after resetting
        /// many multipliers. An unchanged factor neither saves nor recalculates.
        /// </summary>
        public void SetMultipler(decimal multiplier, bool calculate)
        {
            if (_multiplier == multiplier)
                return;

            _multiplier = multiplier;
            DalriliaDb.Save(() => this.Multiplier);

            if (calculate && !IsLoading)
                (ParentEntity as WhatIfable)?.CalculateWhatIf();
        }
    }
}
