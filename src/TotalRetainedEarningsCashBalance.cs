using System;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    /// <summary>
    /// Retained earnings from cash-flow items, with an opening balance that is calculated rather
    /// than entered.
    /// </summary>
    [Serializable]
    public class TotalRetainedEarningsCashBalance : ForecastQueryBudgetDataCalculatedOpening
    {
        public override IEnumerable<Common.NodeType> BudgetDataToSum
        {
            get
            {
                // The trading and tax items of retained earnings; transfers are totalled in a
                // separate line.
                yield return Common.NodeType.OtherRevenue;
                yield return Common.NodeType.ProjectSales;
                yield return Common.NodeType.DirectCosts;
                yield return Common.NodeType.DividendsReceived;
                yield return Common.NodeType.AccelerometerIncome;
                yield return Common.NodeType.OperatingCosts;
                yield return Common.NodeType.BadDebtsWrittenOff;
                yield return Common.NodeType.TaxPaid;
                yield return Common.NodeType.RECashInOut;
            }
        }

        public TotalRetainedEarningsCashBalance(ForecastEntity parent) : base(parent) { }
        public TotalRetainedEarningsCashBalance(Node node) : base(node) { }
    }
}
