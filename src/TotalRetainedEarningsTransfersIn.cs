/*
 * The transfers balance query with Sign returning 1, the counterpart of the transfers-out line's
 * -1.
 */
using System;

namespace Dalrilia.Model
{
    [Serializable]
    public class TotalRetainedEarningsTransfersIn : TotalRetainedEarningsTransfersBalance
    {
        public override int? Sign { get { return 1; } }

        public TotalRetainedEarningsTransfersIn(ForecastEntity parent) : base(parent) { }
        public TotalRetainedEarningsTransfersIn(Node node) : base(node) { }
    }
}
