/*
 * Capital balance line: an always-actual balance shown in actual/budget entry under the fixed
 * label "Capital Balance", and derived only by formula.
 */
namespace Dalrilia.Model
{
    using System.Collections.Generic;

    using Dalrilia.Common;

    public class TotalActualCapitalBalance : DerivedBudgetData
    {
        public override ActualsMode ActualsMode => ActualsMode.AlwaysActual;

        public override Display Display => Display.ActualBudgetEntry;

        public override bool IsBalance => true;

        public override string LocalizedLabel => "Capital Balance";

        /// <summary>
        /// The default equals the only valid derivation type, so a new line starts with a
        /// derivation it is allowed to use.
        /// </summary>
        public override NodeType DefaultDerivationType => NodeType.FormulaData;

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get { yield return NodeType.FormulaData; }
        }

        public TotalActualCapitalBalance(ForecastEntity parent)
            : base(parent)
        {
        }

        public TotalActualCapitalBalance(Node node)
            : base(node)
        {
        }
    }
}
