/*
 * Opening entry whose values come from the TradeCreditors child of the parent, so the parent must
 * be a Record or the cast throws.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

using NodeType = Dalrilia.Common.NodeType;

namespace Dalrilia.Model
{
    public class TradeCreditorsOpeningEntry : OpeningEntry
    {
        public override ValueList ValueList
        {
            get { return ((Record) ParentEntity).GetChild<TradeCreditors>(); }
        }

        public TradeCreditorsOpeningEntry(ForecastEntity parent) : base(parent) { }
        public TradeCreditorsOpeningEntry(Node node) : base(node) { }
    }
}
