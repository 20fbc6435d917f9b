/*
 * A yes/no option labelled with the localized "Use P&L Values" text that stores 1 when selected
 * and -1 when cleared. Reading treats both 1 and 0 as selected, so a stored 0 counts as selected;
 * any other value, such as -1, reads as cleared.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class UsePLValuesOption : BooleanOption
    {
        #region Constructors

        public UsePLValuesOption(ForecastEntity parent)
            : base(parent) { }

        public UsePLValuesOption(Node node)
            : base(node) { }


        #endregion


        public override string LocalizedLabel
        {
            get { return Localization.GetLocalizedLabel("Use P&L Values"); }
        }


        public override bool IsSelected
        {
            get
            {
                if (StoredValue == 1 || StoredValue == 0)
                {
                    return true;
                }
                return false;
            }
            set
            {
                if (value == true)
                {
                    StoredValue = 1;
                }
                else
                {
                    StoredValue = -1;
                }
            }
        }
    }
}
