/*
 * Constructors for the six-monthly due profile; its DueEveryPeriod of 6 is in Due.cs.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public partial class SixMonthlyTo : DueProfile
    {
        #region Constructors

        public SixMonthlyTo(ForecastEntity parent) : base(parent) { }

        public SixMonthlyTo(Node node) : base(node) { }

        #endregion
    }
}
