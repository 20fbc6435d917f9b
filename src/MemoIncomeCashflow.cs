/*
 * A memo line over NetReceipts with no multiplier and no input lists of its own; its calculation
 * is inherited from the AsOfInputData base.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoIncomeCashflow : AsOfInputData<NetReceipts>
    {
        public override InputData Multiplier => null;
        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield break;
            }
        }

        public MemoIncomeCashflow(ForecastEntity parent)
            : base(parent)
        {
        }

        public MemoIncomeCashflow(Node node)
            : base(node)
        {
        }
    }
}
