/*
 * Yes/no option on a forecast entity that adds nothing to BooleanOption beyond its two
 * constructors.
 */
using Dalrilia.Common;

using NodeType = Dalrilia.Common.NodeType;

namespace Dalrilia.Model
{
    public class PayOutInterestOption : BooleanOption
    {
        
        public PayOutInterestOption(ForecastEntity parent) : base(parent) { }
        public PayOutInterestOption(Node node) : base(node) { }
    }
}
