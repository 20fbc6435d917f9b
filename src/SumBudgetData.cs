/*
 * Describes a calculated line whose SumResult is built from the arrays of budget data to add and
 * to subtract; its values cannot be typed in, and Base is its only valid derivation type.
 */
using System;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    [Serializable]
    public abstract class SumBudgetData : CalculatedBudgetData<SumResult>
    {
        public abstract BudgetData[] BudgetDataToSum { get; }
        public abstract BudgetData[] BudgetDataToSubtract { get; }

        public override bool AllowValueEntry { get { return false; } }
        public override IEnumerable<Common.NodeType> ValidDerivationTypes { get { yield return Common.NodeType.Base; } }

        public SumBudgetData(ForecastEntity parent) : base(parent) { }
        public SumBudgetData(Node node) : base(node) { }
    }
}
