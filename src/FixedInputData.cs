/*
 * Input data holding one value for every period: the indexer maps any index to
 * ValueList.FixedValueIndex, and StartIndex and EndIndex are both 0.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public abstract class FixedInputData : InputData
    {
        public override int StartIndex => 0;
        public override int EndIndex => 0;

        /// <summary>
        /// Example: setting this[5] to 3 writes the fixed slot, so this[0] then also returns 3.
        /// </summary>
        public override decimal this[int index]
        {
            get
            {
                return base[ValueList.FixedValueIndex];
            }
            set
            {
                base[ValueList.FixedValueIndex] = value;
            }
        }

        public FixedInputData(ForecastEntity parent)
            : base(parent)
        {
        }

        public FixedInputData(Node node)
            : base(node)
        {
        }
    }
}
