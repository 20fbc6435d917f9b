/*
 * The cash balance query with Sign returning -1 and shown negative, the counterpart of the cash-in
 * line.
 */
using System;

namespace Dalrilia.Model
{
    [Serializable]
    public class TotalRetainedEarningsCashOut : TotalRetainedEarningsCashBalance
    {
        public override Common.Display Display { get { return Common.Display.Negative; } }
        public override int? Sign { get { return -1; } }

        public TotalRetainedEarningsCashOut(ForecastEntity parent) : base(parent) { }
        public TotalRetainedEarningsCashOut(Node node) : base(node) { }
    }
}
