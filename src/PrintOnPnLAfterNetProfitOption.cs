/*
 * Yes/no option labelled with the localized text for printing on the P & L after Accumulated
 * Profit; its behaviour otherwise comes from BooleanOption.
 */
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class PrintOnPnLAfterNetProfitOption : BooleanOption
    {
        public override string LocalizedLabel
        {
            get { return Localization.GetLocalizedLabel("Print on P & L after Accumulated Profit"); }
        }

        public PrintOnPnLAfterNetProfitOption(ForecastEntity parent) : base(parent) { }
        public PrintOnPnLAfterNetProfitOption(Node node) : base(node) { }
    }
}
