/*
 * A yes/no option with no behaviour beyond BooleanOption's stored-value flag.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class CallableOption : BooleanOption
    {
        public CallableOption(ForecastEntity parent) : base(parent) { }
        public CallableOption(Node node) : base(node) { }
    }
}
