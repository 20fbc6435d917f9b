/*
 * A memo line over GrossWages with no multiplier or input lists of its own; it only sets
 * ResultSign to -1 and leaves the calculation to the AsOfInputData base.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoGrossWages : AsOfInputData<GrossWages>
    {
        protected override int ResultSign
        {
            get
            {
                return -1;
            }
        }
        public override InputData Multiplier => null;
        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield break;
            }
        }

        public MemoGrossWages(ForecastEntity parent)
            : base(parent)
        {
        }

        public MemoGrossWages(Node node)
            : base(node)
        {
        }
    }
}
