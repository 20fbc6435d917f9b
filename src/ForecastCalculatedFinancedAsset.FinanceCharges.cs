/*
 * The finance charges budget line. It is shown shaded and read-only in actual/budget entry, and
 * its values can be derived only as a constant, an intermittent rate or an ending rate.
 */
namespace Dalrilia.Model
{
    using System.Collections.Generic;

    using Dalrilia.Common;

    public class FinanceCharges : BudgetData
    {
        public override Display Display => Display.ActualBudgetEntryShadedReadOnly;

        public FinanceCharges(ForecastEntity parent)
            : base(parent)
        {
        }

        public FinanceCharges(Node node)
            : base(node)
        {
        }

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get
            {
                yield return NodeType.Constant;
                yield return NodeType.IntermittentRate;
                yield return NodeType.EndingRate;
            }
        }
    }
}
