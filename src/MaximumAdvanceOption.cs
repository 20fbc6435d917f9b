/*
 * A decimal entry labelled with the localized "Bank Value" text whose display format and input
 * mask are read from the forecast each time, so changing those on the forecast changes how this
 * value is shown and edited.
 */
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class MaximumAdvanceOption : DecimalEntry
    {

        #region Implementing abstract prop

        public override string LocalizedLabel { get { return Localization.GetLocalizedLabel("Bank Value"); } }

        public override string Format { get { return Forecast.Format; } }
        public override string Mask { get { return Forecast.Mask; } }


        #endregion

        #region Constructors

        public MaximumAdvanceOption(ForecastEntity parent)
            : base(parent)
        {
        }

        public MaximumAdvanceOption(Node node)
            : base(node)
        {
        }

        #endregion
    }
}
