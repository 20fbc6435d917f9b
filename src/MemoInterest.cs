using System.Collections.Generic;

namespace Dalrilia.Model
{
    /// <summary>
    /// Memo line over interest due; it keeps the inherited calculation and uses no multiplier or
    /// inputs.
    /// </summary>
    public class MemoInterest : AsOfInputData<InterestDue>
    {
        public override InputData Multiplier
        {
            get { return null; }
        }

        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
        }

        public MemoInterest(ForecastEntity parent) : base(parent)
        {
        }

        public MemoInterest(Node node) : base(node)
        {
        }
    }
}
