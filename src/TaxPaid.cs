/*
 * A tax paid write-off under a BudgetData. It is never a consolidation, and it can only be
 * NotDerived or ManuallyEntered, with a new array built on each read.
 */
using System;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    /// <summary>
    /// Tax paid.
    /// </summary>
    [Serializable]
    public class TaxPaid : WriteOff
    {
        public override bool IsConsolidation => false;
        public override IEnumerable<Common.NodeType> ValidDerivationTypes => 
            new Common.NodeType[] { Common.NodeType.NotDerived, Common.NodeType.ManuallyEntered };
        
        public TaxPaid(BudgetData parent) : base(parent) { }
        public TaxPaid(Node node) : base(node) { }
    }
}
