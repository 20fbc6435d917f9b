/*
 * A query line that totals every PAYE line. A null bank node id applies no bank filter, and no
 * opening balance is included, so only period values are summed.
 */
using System;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    [Serializable]
    public class TotalPAYE : QueryBudgetData
    {
        public override int? BankNodeIdToSum { get { return null; } }
        public override bool SumOpening { get { return false; } }

        public override IEnumerable<Common.NodeType> BudgetDataToSum
        {
            get
            {
                yield return Common.NodeType.PAYE;
            }
        }

        public TotalPAYE(ForecastEntity parent) : base(parent) { }
        public TotalPAYE(Node node) : base(node) { }
    }
}
