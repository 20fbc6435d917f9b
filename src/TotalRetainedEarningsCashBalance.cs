/*
 * A retained earnings balance query with a calculated opening, summing the profit after tax node
 * types plus RECashInOut. Together with the transfers balance line, it covers exactly the types in
 * TotalRetainedEarnings.NodeTypes.
 */
using System;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    [Serializable]
    public class TotalRetainedEarningsCashBalance : ForecastQueryBudgetDataCalculatedOpening
    {
        public override IEnumerable<Common.NodeType> BudgetDataToSum
        {
            get
            {
                // The profit after tax of retained earnings; transfers are totalled in a
                // separate line.
                foreach (var nodeType in NetProfitAfterTax.NodeTypes)
                    yield return nodeType;
                // RECashInOut is the one cash type not in the transfers set, which keeps the two
                // sub totals from overlapping.
                yield return Common.NodeType.RECashInOut;
            }
        }

        public TotalRetainedEarningsCashBalance(ForecastEntity parent) : base(parent) { }
        public TotalRetainedEarningsCashBalance(Node node) : base(node) { }
    }
}
