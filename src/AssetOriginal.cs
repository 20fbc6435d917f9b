using System;

namespace Dalrilia.Model
{
    /// <summary>
    /// Fixed asset cost balance; a balance line with no opening value, so every period's value
    /// stands on its own.
    /// </summary>
    [Serializable]
    public class AssetOriginal : DerivedBudgetData
    {
        public override Common.ActualsMode ActualsMode { get { return Common.ActualsMode.Gross; } }
        public override Common.Display Display { get { return Common.Display.Both; } }
        public override bool IsBalance { get { return true; } }
        /// <summary>
        /// No opening entry: the balance starts from zero rather than from a carried-in figure.
        /// </summary>
        public override bool HasOpening { get { return false; } }

        /// <summary>
        /// Build the in-memory clone of a user defined node for calculation purposes
        /// </summary>
        /// <param name="parent">The parent ForecastEntity of the clone being built</param>
        public AssetOriginal(ForecastEntity parent) : base(parent) { }

        /// <summary>
        /// Build a user-defined node based on a pre-existing node
        /// </summary>
        /// <param name="node">The node to be built from</param>
        public AssetOriginal(Node node) : base(node) { }
    }
}
