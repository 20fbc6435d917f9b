/*
 * The finance interest line. It is always actual, shown shaded and read-only, kept out of
 * consolidation, and derived only by calculated credit interest per period.
 */
namespace Dalrilia.Model
{
    using System.Collections.Generic;

    using Dalrilia.Common;

    public class FinanceInterest : BudgetData
    {
        // Only Actual/Budget is to be hard coded.
        public override ActualsMode ActualsMode => ActualsMode.AlwaysActual;

        public override Display Display => Display.ActualBudgetEntryShadedReadOnly;

        public override bool IsConsolidation => false;

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get
            {
                yield return NodeType.CalculatedCreditInterestPerPeriod;
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the current Derivation is of any other type;
        /// ValidDerivationTypes offers only that one type.
        /// </summary>
        public CalculatedCreditInterestPerPeriod CalculateOverdraftInterest =>
            (CalculatedCreditInterestPerPeriod)this.Derivation;

        public FinanceInterest(ForecastEntity parent)
            : base(parent)
        {
        }

        public FinanceInterest(Node node)
            : base(node)
        {
        }
    }
}
