/*
 * Constructors for the two-monthly due profile; its DueEveryPeriod of 2 is in Due.cs.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public partial class TwoMonthlyTo : DueProfile
    {
        #region Constructors

        public TwoMonthlyTo(ForecastEntity parent) : base(parent) { }

        public TwoMonthlyTo(Node node) : base(node) { }

        #endregion
    }
}
