/*
 * A yes/no option labelled with the localized "Opening/Closing stock in P&L" text;
 * StockOnHandRecord returns it as its only record option.
 */
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class OpeningClosingStockOption : BooleanOption
    {
        #region Implementing interface props

        public override string LocalizedLabel { get { return Localization.GetLocalizedLabel("Opening/Closing stock in P&L"); } }

        #endregion

        #region Constructors

        public OpeningClosingStockOption(ForecastEntity parent)
            : base(parent) { }

        public OpeningClosingStockOption(Node node)
            : base(node) { }

        #endregion
    }
}
