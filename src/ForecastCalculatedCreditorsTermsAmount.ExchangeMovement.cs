/*
 * A budget line for exchange movement that is always shown as actual. It takes no opening entry
 * and has no opening value, and it is neither a balance nor part of consolidation.
 */
namespace Dalrilia.Model
{
    using Dalrilia.Common;

    public class ExchangeMovement : DerivedBudgetData
    {
        public override ActualsMode ActualsMode => ActualsMode.AlwaysActual;

        public override bool IsConsolidation => false;

        public override bool IsBalance => false;

        public override bool AllowOpeningEntry => false;

        public override bool HasOpening => false;

        public ExchangeMovement(ForecastEntity parent)
            : base(parent)
        {
        }

        public ExchangeMovement(Node node)
            : base(node)
        {
        }
    }
}
