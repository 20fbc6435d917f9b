/*
 * A total net asset balance formed by summing the twelve equity-related node types listed in
 * NodeTypes.
 */
namespace Dalrilia.Model;

using System.Collections.Generic;

using Dalrilia.Common;

public class TotalNetAsset : ForecastQueryBudgetData
{
    /// <summary>
    /// The array is static and shared. readonly fixes only the reference, and BudgetDataToSum
    /// returns this same instance, so changing an element changes what every TotalNetAsset sums.
    /// </summary>
    public static readonly NodeType[] NodeTypes = new NodeType[]
    {
        NodeType.CapitalContributions,
        NodeType.ChangeInDividends,
        NodeType.ExchangeGainLoss,
        NodeType.MonthlyMovementInTradeDebtors,
        NodeType.LeaveProvisionIncrease,
        NodeType.NetAccumulatedProfitLoss,
        NodeType.NonOperatingItems,
        NodeType.OtherAdjustments,
        NodeType.OtherCapital,
        NodeType.OtherEquityMovement,
        NodeType.OtherReserve,
        NodeType.RevaluationReserve,
    };

    public override bool IsBalance => true;

    public override IEnumerable<NodeType> BudgetDataToSum => NodeTypes;

    public TotalNetAsset(ForecastEntity parent)
        : base(parent) { }

    public TotalNetAsset(Node node)
        : base(node) { }
}
