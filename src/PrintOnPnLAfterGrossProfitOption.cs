/*
 * Yes/no option whose label is the localized text for printing on the P & L after Gross Profit;
 * everything else comes from BooleanOption.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

using Localization = Dalrilia.DataAccessLayer.Localization;

namespace Dalrilia.Model
{
    public class PrintOnPnLAfterGrossProfitOption : BooleanOption
    {
        public override string LocalizedLabel
        {
            get { return Localization.GetLocalizedLabel("Print on P & L after Gross Profit"); }
        }

        public PrintOnPnLAfterGrossProfitOption(ForecastEntity parent) : base(parent) { }
        public PrintOnPnLAfterGrossProfitOption(Node node) : base(node) { }
    }
}
