/*
 * A show-details option whose details are the derivation of its BudgetData, so opening its details
 * shows that derivation.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class HotLinkForecastOption : ShowDetailsOption
    {
        #region Details props
        public override ForecastEntity Details { get { return BudgetData.Derivation; } }

        #endregion

        #region Constructors
		public HotLinkForecastOption(ForecastEntity parent)
			: base(parent) { }

        public HotLinkForecastOption(Node node)
			:base(node) { }
		#endregion
    }
}
