/*
 * A retained earnings transfers balance with a calculated opening, summing four types. Together
 * with the cash balance line, it covers all of TotalRetainedEarnings.NodeTypes without overlap.
 */
using System;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    [Serializable]
    public class TotalRetainedEarningsTransfersBalance : ForecastQueryBudgetDataCalculatedOpening
    {
        public override IEnumerable<Common.NodeType> BudgetDataToSum
        {
            get
            {
                yield return Common.NodeType.NewDividendAccrual;
                yield return Common.NodeType.Other;
                yield return Common.NodeType.CumulativeCashFlow;
                yield return Common.NodeType.RETransferInOut;
            }
        }

        public TotalRetainedEarningsTransfersBalance(ForecastEntity parent) : base(parent) { }

        public TotalRetainedEarningsTransfersBalance(Node node) : base(node) { }
    }
}
