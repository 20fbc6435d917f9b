using System;

namespace Dalrilia.Model
{
    /// <summary>
    /// Depreciation written back when an asset is sold; added to the net figure to give cost.
    /// </summary>
    [Serializable]
    public class DepreciationOnSale : DerivedBudgetData
    {

        public override Common.ActualsMode ActualsMode { get { return Common.ActualsMode.Gross; } }
        /// <summary>
        /// Shown with both signs since write-backs and corrections can go either way.
        /// </summary>
        public override Common.Display Display { get { return Common.Display.Both; } }

        /// <summary>
        /// Build the in-memory clone of a user defined node for calculation purposes
        /// </summary>
        /// <param name="parent">The parent ForecastEntity of the clone being built</param>
        public DepreciationOnSale(ForecastEntity parent) : base(parent) { }

        /// <summary>
        /// Build a user-defined node based on a pre-existing node
        /// </summary>
        /// <param name="node">The node to be built from</param>
        public DepreciationOnSale(Node node) : base(node) { }
    }
}
