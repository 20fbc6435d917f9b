/*
 * Collection of report collections whose Init first runs the base initialization and then calls
 * AddItemAt(0), so one item is added at the front.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class ReportCollectionSet : EntityCollection<ReportCollection>
    {
        public ReportCollectionSet(ForecastEntity parent)
            : base(parent)
        {
        }

        public ReportCollectionSet(Node node)
            : base(node)
        {
        }

        protected override void Init()
        {
            base.Init();

            AddItemAt(0);
        }
    }
}
