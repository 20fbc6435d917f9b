/*
 * The cash balance query with Sign returning 1, the counterpart of the cash-out line's -1.
 */
using System;

namespace Dalrilia.Model
{
    [Serializable]
    public class TotalRetainedEarningsCashIn : TotalRetainedEarningsCashBalance
    {
        public override int? Sign { get { return 1; } }

        public TotalRetainedEarningsCashIn(ForecastEntity parent) : base(parent) { }
        public TotalRetainedEarningsCashIn(Node node) : base(node) { }
    }
}
