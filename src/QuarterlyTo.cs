/*
 * Constructors for the quarterly due profile; its DueEveryPeriod of 3 is in Due.cs.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public partial class QuarterlyTo : DueProfile
    {
        #region Constructors

        public QuarterlyTo(ForecastEntity parent) : base(parent) { }

        public QuarterlyTo(Node node) : base(node) { }

        #endregion
    }
}
