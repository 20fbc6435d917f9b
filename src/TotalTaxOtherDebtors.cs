/*
 * A tax line for other debtors, held as a balance rather than as period movements.
 */
using System;

namespace Dalrilia.Model
{
    [Serializable]
    public class TotalTaxOtherDebtors : DerivedBudgetData
    {
        public override bool IsBalance { get { return true; } }

        public TotalTaxOtherDebtors(ForecastEntity parent) : base(parent) { }
        public TotalTaxOtherDebtors(Node node) : base(node) { }
    }
}
