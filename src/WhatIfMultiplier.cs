/*
 * Gives each WhatIfable entity a multiplier per budget: plain budgets get 1, while a
 * WhatIfBudget's multiplier is read from and written to a WhatIf child, cached per budget. The
 * total variant multiplies the entity's own value by its parent's total, climbing the node tree.
 */
using System.Collections.Generic;
using System.Linq;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class TotalWhatIfMultiplier : WhatIfMultiplier
	{
        public TotalWhatIfMultiplier(WhatIfable forecastEntity) : base(forecastEntity)
        {
        }

        /// <summary>
        /// Recursive up the parents: own values 0.5, 2 and 1.1 from child to grandparent give 0.5 *
        /// 2 * 1.1 = 1.1; the climb stops at the first parent that is not WhatIfable.
        /// </summary>
        public override decimal this[Budget budget]
        {
            get
            {
                if (WhatIfable.ParentNode != null && WhatIfable.ParentNode.Entity is WhatIfable)
                {
                    return WhatIfable.WhatIfMultiplier[budget]*((WhatIfable) WhatIfable.ParentNode.Entity).TotalWhatIfMultiplier[budget];
                }

                return WhatIfable.WhatIfMultiplier[budget];
            }

            // Assignments are discarded.
            set {  }
        }
	}

	public class WhatIfMultiplier
	{
        private WhatIfable _whatIfable;
        public WhatIfable WhatIfable { get { return _whatIfable; } }

        public virtual decimal this[Budget budget]
        {
            get
            {
                if (budget is WhatIfBudget)
                {
                    return GetWhatIf(budget).Multiplier;
                }

                // Other budgets are never scaled, and no WhatIf is looked up or created for them.
                return 1;
            }
            set
            {
                if (budget is WhatIfBudget)
                {
                    GetWhatIf(budget).Multiplier = value;
                }
            }
        }

	    private readonly Dictionary<Budget, WhatIf> _whatIfs = new Dictionary<Budget, WhatIf>();

        public WhatIfMultiplier(WhatIfable whatIfable)
        {
            _whatIfable = whatIfable;
        }

        /// <summary>
        /// Checks the cache first, then looks for a WhatIf child whose BudgetNodeId matches, and
        /// otherwise creates a new WhatIf; each result is cached under the budget, with the lock
        /// covering the whole lookup.
        /// </summary>
        private WhatIf GetWhatIf(Budget budget)
        {
            lock (_whatIfs)
            {
                if (_whatIfs.ContainsKey(budget))
                {
                    return _whatIfs[budget];
                }

                foreach (Node node in WhatIfable.Children.Where(n => n.NodeType == NodeType.WhatIf))
                {
                    if (((WhatIf) node.Entity).BudgetNodeId == budget.NodeId)
                    {
                        return _whatIfs[budget] = (WhatIf)node.Entity;
                    }
                }

                return _whatIfs[budget] = new WhatIf(WhatIfable, budget);
            }
    	}
	}
}
