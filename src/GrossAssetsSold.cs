using System;

namespace Dalrilia.Model
{
    /// <summary>
    /// Total proceeds of assets sold, derived rather than entered.
    /// </summary>
    [Serializable]
    public class GrossAssetsSold : DerivedBudgetData
    {
        public override Common.ActualsMode ActualsMode { get { return Common.ActualsMode.Net; } }
        /// <summary>
        /// Shown with both signs so reversed sales show as entered.
        /// </summary>
        public override Common.Display Display { get { return Common.Display.Both; } }

        /// <summary>
        /// Build the in-memory clone of a user defined node for calculation purposes
        /// </summary>
        /// <param name="parent">The parent ForecastEntity of the clone being built</param>
        public GrossAssetsSold(ForecastEntity parent) : base(parent) { }

        /// <summary>
        /// Build a user-defined node based on a pre-existing node
        /// </summary>
        /// <param name="node">The node to be built from</param>
        public GrossAssetsSold(Node node) : base(node) { }
    }
}
