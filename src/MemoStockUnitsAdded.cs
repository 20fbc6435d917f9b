/*
 * Uses the inherited as-of calculation on units added with a result sign of -1, so values are
 * negated. It has no multiplier and no inputs of its own.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoStockUnitsAdded : AsOfInputData<StockUnitsAdd>
    {
        public override InputData Multiplier
        {
            get { return null; }
        }

        protected override int ResultSign
        {
            get { return -1; }
        }
        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
        }

        public MemoStockUnitsAdded(ForecastEntity parent) : base(parent)
        {
        }

        public MemoStockUnitsAdded(Node node) : base(node)
        {
        }
    }
}
