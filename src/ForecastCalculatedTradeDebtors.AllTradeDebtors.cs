/*
 * A query line that totals the monthly movement in trade debtors. Its opening may be entered but
 * is never summed.
 */
namespace Dalrilia.Model;

using System.Collections.Generic;

using Dalrilia.Common;

public class AllTradeDebtors : ForecastQueryBudgetDataEnterOpening
{
    public override IEnumerable<NodeType> BudgetDataToSum
    {
        get { yield return NodeType.MonthlyMovementInTradeDebtors; }
    }

    public AllTradeDebtors(ForecastEntity parent)
        : base(parent)
    {
    }

    public AllTradeDebtors(Node node)
        : base(node)
    {
    }
}
