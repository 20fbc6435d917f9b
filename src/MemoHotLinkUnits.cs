using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    /// <summary>
    /// A memo line over HotLinkUnitSourceData that supplies no multiplier and no input lists;
    /// everything else comes from the AsOfInputData base.
    /// </summary>
    public class MemoHotLinkUnits : AsOfInputData<HotLinkUnitSourceData>
    {
        public override InputData Multiplier => null;

        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield break;
            }
        }


        public MemoHotLinkUnits(ForecastEntity parent)
            : base(parent)
        {
        }

        public MemoHotLinkUnits(Node node)
            : base(node)
        {
        }
    }
}
