/*
 * Two WriteOff subtypes. Bad debts keeps the base unchanged, while obsolete stock narrows its
 * derivations to a percentage of balance or a stock unit payment quantity formula.
 */
namespace Dalrilia.Model
{
    using System.Collections.Generic;

    using Dalrilia.Common;

    public class BadDebtsWriteOff : WriteOff
    {
        public BadDebtsWriteOff(ForecastEntity parent)
            : base(parent)
        {
        }

        public BadDebtsWriteOff(Node node)
            : base(node)
        {
        }
    }

    public class ObsoleteStockWriteOff : WriteOff
    {
        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get
            {
                // A new array is created on each access, so callers cannot alter a shared list.
                return new NodeType[] { NodeType.PercentageOfBalance, NodeType.FormulaStockUnitPaymentQuantity };
            }
        }

        public ObsoleteStockWriteOff(ForecastEntity parent)
            : base(parent)
        {
        }

        public ObsoleteStockWriteOff(Node node)
            : base(node)
        {
        }
    }
}
