/*
 * A yes/no option labelled with the localized "Opening Stock" text; its initial selection is
 * whatever BooleanOption's constructors give it.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class DefaultOpeningStock : BooleanOption
    {
        public DefaultOpeningStock(ForecastEntity parent)
            : base(parent) {  }

        public DefaultOpeningStock(Node node)
            : base(node) { }

        public override string LocalizedLabel
        {
            get { return Localization.GetLocalizedLabel("Opening Stock"); }
        }

        private void SetAsTrue()
        {
            IsSelected = true;
        }
    }
}
