/*
 * A yes/no option labelled with the localized "Print on P & L Total as Avg" text, the same key
 * DepartmentPrintOnPnLTotalAvgOption uses; the two differ only by type.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class PrintOnPnLTotalAvgOption : BooleanOption
    {
        #region Implementing abstract props
        
        public override string LocalizedLabel
        {
            get { return Localization.GetLocalizedLabel("Print on P & L Total as Avg"); }
        }
        #endregion

        #region Constructors
		public PrintOnPnLTotalAvgOption(ForecastEntity parent)
			: base(parent) { }

        public PrintOnPnLTotalAvgOption(Node node)
			: base(node) { }
		#endregion
    }
}
