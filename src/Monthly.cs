/*
 * Constructors for the monthly due profile; its DueEveryPeriod of 1 is in Due.cs.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public partial class Monthly : DueProfile
    {
        #region Constructors

        public Monthly(ForecastEntity parent) : base(parent) { }

        public Monthly(Node node) : base(node) { }

        #endregion
    }
}
