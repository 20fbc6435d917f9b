/*
 * Derived net asset figure, treated as a balance without an opening value and displayed with
 * Display.All.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class NetAsset : DerivedBudgetData
    {
        public override Display Display => Display.All;
        public override bool IsBalance => true;
        public override bool HasOpening => false;

        public NetAsset(ForecastEntity parent) : base(parent)
        {
		}
        public NetAsset(Node node) : base(node)
        {
        }
    }
}
