using System;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    /// <summary>
    /// Other income summed over every administration node in the forecast.
    /// </summary>
    [Serializable]
    public class TotalOtherIncome : ForecastQueryBudgetData
    {
        public override IEnumerable<int?> ParentNodeIds
        {
            get
            {
                // Each administration node found is yielded in turn; with none, nothing is summed.
                foreach (Node n in Forecast.Node.GetNodesOfType(new Common.NodeType[] { Common.NodeType.ADMINISTRATION }))
                {
                    yield return n.NodeId;
                }
            }
        }

        /// <summary>
        /// Only these income types are totalled; other revenue kinds are left out.
        /// </summary>
        public override IEnumerable<Common.NodeType> BudgetDataToSum
        {
            get
            {
                yield return Common.NodeType.OtherRevenue;
                yield return Common.NodeType.DividendsReceived;
                yield return Common.NodeType.AccelerometerIncome;
            }
        }

        public TotalOtherIncome(ForecastEntity parent) : base(parent) { }
        public TotalOtherIncome(Node node) : base(node) { }
    }
}
