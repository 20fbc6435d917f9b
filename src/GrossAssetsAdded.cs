using System;

namespace Dalrilia.Model
{
    /// <summary>
    /// Total cost of assets added, derived rather than entered.
    /// </summary>
    [Serializable]
    public class GrossAssetsAdded : DerivedBudgetData
    {
        /// <summary>
        /// Actuals are taken net, and values are shown as negative outflows.
        /// </summary>
        public override Common.ActualsMode ActualsMode { get { return Common.ActualsMode.Net; } }
        /// <summary>
        /// Shown negative because additions are outflows.
        /// </summary>
        public override Common.Display Display { get { return Common.Display.Negative; } }

        /// <summary>
        /// Build the in-memory clone of a user defined node for calculation purposes
        /// </summary>
        /// <param name="parent">The parent ForecastEntity of the clone being built</param>
        public GrossAssetsAdded(ForecastEntity parent) : base(parent) { }

        /// <summary>
        /// Build a user-defined node based on a pre-existing node
        /// </summary>
        /// <param name="node">The node to be built from</param>
        public GrossAssetsAdded(Node node) : base(node) { }
    }
}
