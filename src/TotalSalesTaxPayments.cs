using System;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    /// <summary>
    /// Sales tax payments, derived only from the base line.
    /// </summary>
    [Serializable]
    public class TotalSalesTaxPayments : Payments
    {
        /// <summary>
        /// Values can be entered only when the base line is manually entered.
        /// </summary>
        public override bool AllowValueEntry { get { return this.BudgetData.Derivation is ManuallyEntered; } }
        public override IEnumerable<Common.NodeType> ValidDerivationTypes { get { yield return Common.NodeType.Base; } }

        /// <summary>
        /// Build the in-memory clone of a user defined node for calculation purposes
        /// </summary>
        /// <param name="parent">The parent ForecastEntity of the clone being built</param>
        public TotalSalesTaxPayments(BudgetData parent) : base(parent) { }

        /// <summary>
        /// Build a user-defined node based on a pre-existing node
        /// </summary>
        /// <param name="node">The node to be built from</param>
        public TotalSalesTaxPayments(Node node) : base(node) { }
    }
}
