/*
 * Base class for profit-and-loss sections that adds department creation and what-if support on top
 * of the sibling section adding from CustomizableAddableSection. Its what-if multipliers are
 * created lazily, and CalculateWhatIf hands recalculation to each child that is WhatIfable.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public abstract class PnLSection : CustomizableAddableSection, ICanAddDepartment, WhatIfable
    {
        private WhatIfMultiplier _whatIfMultiplier;
        private TotalWhatIfMultiplier _totalWhatIfMultiplier;
        
        public WhatIfMultiplier WhatIfMultiplier
        {
            get
            {
                // Created on first read and reused afterwards; the total multiplier below works
                // the same way.
                if (null == _whatIfMultiplier)
                    _whatIfMultiplier = new WhatIfMultiplier(this);

                return _whatIfMultiplier;
            }
        }

        public WhatIfMultiplier TotalWhatIfMultiplier
        {
            get
            {
                if (null == _totalWhatIfMultiplier)
                    _totalWhatIfMultiplier = new TotalWhatIfMultiplier(this);

                return _totalWhatIfMultiplier;
            }
        }

        public PnLSection(Forecast parent) : base(parent) { }
        public PnLSection(Node node) : base(node) { }

        public Department AddDepartment(string name = null)
        {
            // The department goes into the section's parent right after this section, at
            // OrderIndex + 1, not inside the section.
            return (Department)AddEntityAt(Node.ParentNode, OrderIndex + 1, NodeType.Department, name);
        }

        /// <summary>
        /// A fixed list of five record node types; callers see them in the order of the yields.
        /// </summary>
        public IEnumerable<NodeType> SectionSummaryBudgetDataTypes
        {
            get
            {
                yield return NodeType.Record_AllowanceForDoubtfulDelFromTradeDebt;
                yield return NodeType.Record_AccountsReceivable;
                yield return NodeType.Record_AccountsPayable;
                yield return NodeType.Record_Loan;
                yield return NodeType.Record_Employee;
            }
        }

        /// <summary>
        /// Only direct children are visited; deeper levels are reached through child folders, which
        /// repeat the call.
        /// </summary>
        public void CalculateWhatIf()
        {
            foreach (var node in Children)
            {
                if (node.ForecastEntity is WhatIfable)
                {
                    ((WhatIfable)node.ForecastEntity).CalculateWhatIf();
                }
            }
        }
    }
}
