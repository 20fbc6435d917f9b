/*
 * A memo line over FinanceInterest with no multiplier or input lists of its own and a ResultSign
 * of -1; the calculation itself comes from the AsOfInputData base.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoFinanceInterest : AsOfInputData<FinanceInterest>
    {
        public override InputData Multiplier => null;

        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield break;
            }
        }

        protected override int ResultSign => -1;

        public MemoFinanceInterest(ForecastEntity parent)
            : base(parent)
        {
        }

        public MemoFinanceInterest(Node node)
            : base(node)
        {
        }
    }
}
