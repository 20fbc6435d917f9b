/*
 * A query that totals every TaxPayable line with no bank filter. The opening is excluded, so only
 * period values are summed.
 */
using System;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    [Serializable]
    public class TotalTaxLiability : QueryBudgetData
    {
        public override bool SumOpening => false;
        public override int? BankNodeIdToSum { get { return null; } }
        public override IEnumerable<Common.NodeType> BudgetDataToSum
        {
            get
            {
                yield return Common.NodeType.TaxPayable;
            }
        }

        public TotalTaxLiability(ForecastEntity parent) : base(parent) { }
        public TotalTaxLiability(Node node) : base(node) { }

    }
}
