/*
 * An internal yes/no option, visible only inside its assembly, labelled with the localized "Print
 * on P & L after Accummulated Profit" text, spelled exactly as that lookup key is written.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    class PrintOnPnlAfterAccumulatedProfitOption : BooleanOption
    {
        #region Implementing abstract props
		public override string LocalizedLabel
        {
            get { return Localization.GetLocalizedLabel("Print on P & L after Accummulated Profit"); }
         }
        #endregion

        #region Constructors
        public PrintOnPnlAfterAccumulatedProfitOption(ForecastEntity parent)
			: base(parent) { }

        public PrintOnPnlAfterAccumulatedProfitOption(Node node)
			: base(node) { }
		#endregion
    }
}
