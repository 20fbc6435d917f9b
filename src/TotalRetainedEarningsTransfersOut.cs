/*
 * The transfers balance query with Sign returning -1 and shown negative, the counterpart of the
 * transfers-in line.
 */
using System;

namespace Dalrilia.Model
{
    [Serializable]
    public class TotalRetainedEarningsTransfersOut : TotalRetainedEarningsTransfersBalance
    {
        public override Common.Display Display { get { return Common.Display.Negative; } }
        public override int? Sign { get { return -1; } }

        public TotalRetainedEarningsTransfersOut(ForecastEntity parent) : base(parent) { }
        public TotalRetainedEarningsTransfersOut(Node node) : base(node) { }
    }
}
