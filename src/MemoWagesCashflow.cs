/*
 * Uses the inherited as-of calculation on gross wages, with no multiplier and no inputs of its
 * own, so it adds no calculation steps.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoWagesCashflow : AsOfInputData<GrossWages>
    {
        public override InputData Multiplier
        {
            get { return null; }
        }
        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
        }

        public MemoWagesCashflow(ForecastEntity parent) : base(parent)
        {
        }

        public MemoWagesCashflow(Node node) : base(node)
        {
        }
    }
}
