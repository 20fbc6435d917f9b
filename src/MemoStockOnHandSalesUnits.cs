/*
 * Uses the inherited as-of calculation on stock units, with no multiplier and no inputs of its
 * own, so it adds no calculation steps beyond the base class.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoStockOnHandSalesUnits : AsOfInputData<StockUnits>
    {
        public override InputData Multiplier
        {
            get { return null; }
        }

        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
        }

        public MemoStockOnHandSalesUnits(ForecastEntity parent) : base(parent)
        {
        }

        public MemoStockOnHandSalesUnits(Node node) : base(node)
        {
        }
    }
}
