using System;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    /// <summary>
    /// The investment income of every other income section in the forecast (queried, not stored: the
    /// profits sum InvestmentIncome itself).
    /// </summary>
    [Serializable]
    public class TotalOtherIncome : ForecastQueryBudgetData
    {
        public override IEnumerable<int?> ParentNodeIds
        {
            get
            {
                foreach (Node n in Forecast.Node.GetNodesOfType(new Common.NodeType[] { Common.NodeType.OtherIncomeSection }))
                {
                    yield return n.NodeId;
                }
            }
        }

        public override IEnumerable<Common.NodeType> BudgetDataToSum
        {
            get
            {
                yield return Common.NodeType.InvestmentIncome;
            }
        }

        public TotalOtherIncome(ForecastEntity parent) : base(parent) { }
        public TotalOtherIncome(Node node) : base(node) { }
    }
}
