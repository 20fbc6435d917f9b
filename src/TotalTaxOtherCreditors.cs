/*
 * A tax line for other creditors, held as a balance rather than as period movements.
 */
using System;

namespace Dalrilia.Model
{
    [Serializable]
    public class TotalTaxOtherCreditors : DerivedBudgetData
    {
        public override bool IsBalance { get { return true; } }

        public TotalTaxOtherCreditors(ForecastEntity parent) : base(parent) { }
        public TotalTaxOtherCreditors(Node node) : base(node) { }
    }
}
