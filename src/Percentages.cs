/*
 * Input data holding percentages per period. It has a balance base and a percent unit, is
 * displayed as percentages and uses the forecast's percent decimal places. Everything else,
 * including having no total and the actuals mode, comes from InputData.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// Percentages input data class.
    /// </summary>
    public class Percentages : InputData
    {
        #region Properties

        public override InputDataBase InputDataBase
        {
            get { return InputDataBase.Balance; }
        }

        public override InputDataUnit InputDataUnit
        {
            get { return InputDataUnit.Percent; }
        }

        public override Display Display
        {
            get { return Display.Percentage; }
        }

        /// <summary>
        /// Overrides InputData's general DecimalPlaces setting, so percentages follow their own
        /// precision setting.
        /// </summary>
        public override int DecimalPlaces
        {
            get { return Forecast.Settings.PercentDecimalPlaces; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent"></param>
        public Percentages(ForecastEntity parent) : base(parent) {}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="node"></param>
        public Percentages(Node node) : base(node) {}
        #endregion
    }
}
