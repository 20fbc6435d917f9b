/*
 * Retained earnings line: an always-actual balance shown in actual/budget entry under the fixed
 * label "Retained Earnings", and derived only by formula.
 */
namespace Dalrilia.Model
{
    using System.Collections.Generic;

    using Dalrilia.Common;

    public class TotalActualRetainedEarnings : DerivedBudgetData
    {
        public override ActualsMode ActualsMode => ActualsMode.AlwaysActual;

        public override Display Display => Display.ActualBudgetEntry;

        public override bool IsBalance => true;

        public override string LocalizedLabel => "Retained Earnings";

        /// <summary>
        /// The default matches the single valid derivation type, so a newly created line is given a
        /// formula derivation that is permitted.
        /// </summary>
        public override NodeType DefaultDerivationType => NodeType.FormulaData;

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get { yield return NodeType.FormulaData; }
        }

        public TotalActualRetainedEarnings(ForecastEntity parent)
            : base(parent)
        {
        }

        public TotalActualRetainedEarnings(Node node)
            : base(node)
        {
        }
    }
}
