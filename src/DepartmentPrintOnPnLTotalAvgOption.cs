/*
 * A yes/no option with the localized label "Print on P & L Total as Avg"; it shares that label
 * with PrintOnPnLTotalAvgOption but is a separate type, so the two are told apart by type alone.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class DepartmentPrintOnPnLTotalAvgOption : BooleanOption
    {
        #region Implementing abstract props

        public override string LocalizedLabel
        {
            get { return Localization.GetLocalizedLabel("Print on P & L Total as Avg"); }
        }
        #endregion

        #region Constructors
        public DepartmentPrintOnPnLTotalAvgOption(ForecastEntity parent)
            : base(parent) { }

        public DepartmentPrintOnPnLTotalAvgOption(Node node)
            : base(node) { }
        #endregion
    }
}
