/*
 * Two abstract query bases that seal their entry flags, so subclasses cannot change them. Neither
 * base allows total or value entry, sums the opening, or names a bank node to sum.
 */
namespace Dalrilia.Model
{
    using Dalrilia.Common;

    public abstract class ForecastQueryBudgetDataCalculatedOpening : QueryBudgetData
    {
        /// <summary>
        /// The opening here can be neither entered nor summed.
        /// </summary>
        public sealed override bool AllowOpeningEntry => false;

        public sealed override bool AllowTotalEntry => false;

        public sealed override bool AllowValueEntry => false;

        public sealed override bool SumOpening => false;

        public sealed override int? BankNodeIdToSum => null;

        public ForecastQueryBudgetDataCalculatedOpening(ForecastEntity parent)
            : base(parent)
        {
        }

        public ForecastQueryBudgetDataCalculatedOpening(Node node)
            : base(node)
        {
        }
    }

    public abstract class ForecastQueryBudgetDataEnterOpening : QueryBudgetData
    {
        /// <summary>
        /// The only flag in which the two bases differ: here the opening can be typed in, as
        /// AllTradeDebtors relies on.
        /// </summary>
        public sealed override bool AllowOpeningEntry => true;

        public sealed override bool AllowTotalEntry => false;

        public sealed override bool AllowValueEntry => false;

        public sealed override bool SumOpening => false;

        public sealed override int? BankNodeIdToSum => null;

        public ForecastQueryBudgetDataEnterOpening(ForecastEntity parent)
            : base(parent)
        {
        }

        public ForecastQueryBudgetDataEnterOpening(Node node)
            : base(node)
        {
        }
    }
}
