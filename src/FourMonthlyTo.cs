/*
 * Constructors for this due profile; its DueEveryPeriod of 4 comes from Due.cs.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public partial class FourMonthlyTo : DueProfile
    {
        #region Constructors

        public FourMonthlyTo(ForecastEntity parent) : base(parent) { }

        public FourMonthlyTo(Node node) : base(node) { }

        #endregion
    }
}
