/*
 * The collection of daily periods; it only fixes the frequency to Daily and leaves building and
 * holding the periods to PeriodCollection.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class DailyPeriodCollection : PeriodCollection<DailyPeriod>
    {
        #region Implementing abstract properties

        public override Frequency Frequency { get { return Frequency.Daily; } }

        #endregion

        #region Constructors

        public DailyPeriodCollection(ForecastEntity parent) :
            base(parent) { }

        public DailyPeriodCollection(Node node) :
            base(node) { }

        #endregion
    }
}
