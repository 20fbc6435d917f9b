/*
 * A memo line over NetPayments with no multiplier and no input lists of its own; its calculation
 * is inherited from the AsOfInputData base.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoCostsCashflow : AsOfInputData<NetPayments>
    {
        public override InputData Multiplier => null;
        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield break;
            }
        }

        public MemoCostsCashflow(ForecastEntity parent)
            : base(parent)
        {
        }

        public MemoCostsCashflow(Node node)
            : base(node)
        {
        }
    }
}
