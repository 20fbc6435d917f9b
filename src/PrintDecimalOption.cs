/*
 * A yes/no option whose label is the localized text "Print No# of Decimals ", passed to
 * Localization exactly as written, trailing space included.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class PrintDecimalOption : BooleanOption
    {
        #region Implementing abstract props
        public override string LocalizedLabel
        {
           get { return Localization.GetLocalizedLabel ("Print No# of Decimals "); }
        }
        #endregion

        #region Constructors
		public PrintDecimalOption(ForecastEntity parent)
			: base(parent) { }

        public PrintDecimalOption(Node node)
			: base(node) { }
		#endregion
    }
}
