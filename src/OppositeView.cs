/*
 * A sub-view of a BudgetData, shown negative, that takes its actuals mode from that parent and
 * relabels it as the opposite direction.
 */
using System;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    [Serializable]
    public class OppositeView : SubBudgetData
    {
        public override Common.Display Display { get { return Common.Display.Negative; } }
        public override Common.ActualsMode ActualsMode { get { return BudgetData.ActualsMode; } }
        public override string LocalizedLabel => Localization.GetLocalizedLabel(EnglishLabel, null);
        /// <summary>
        /// The label comes from the parent's node type with "Receipts (Payments)" swapped to
        /// "Payments (Receipts)". LocalizedLabel localizes this swapped text, so both labels show
        /// the swap.
        /// </summary>
        public override string EnglishLabel => Localization.GetEnglishLabel(BudgetData.NodeType)
            .Replace("Receipts (Payments)", "Payments (Receipts)");

        public OppositeView(BudgetData parent) : base(parent) { }
        public OppositeView(Node node) : base(node) { }
    }
}
