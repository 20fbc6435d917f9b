/*
 * Uses the inherited as-of calculation on purchase units with a result sign of 1, so values keep
 * their sign. It has no multiplier and no inputs of its own.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoStockPurchaseUnits : AsOfInputData<PurchaseUnits>
    {
        public override InputData Multiplier
        {
            get { return null; }
        }

        protected override int ResultSign
        {
            get { return 1; }
        }

        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
        }

        public MemoStockPurchaseUnits(ForecastEntity parent) : base(parent)
        {
        }

        public MemoStockPurchaseUnits(Node node) : base(node)
        {
        }
    }
}
