using Dalrilia.Common;

namespace Dalrilia.Model
{
    /// <summary>
    /// Price input data class
    /// </summary>
    public class Price : ForecastInputData
    {
        #region Properties

        public override int DecimalPlaces
        {
            // Prices share their precision setting with units.
            get { return Forecast.Settings.PriceAndUnitDecimalPlaces; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent"></param>
        public Price(ForecastEntity parent) : base(parent) {}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="node"></param>
        public Price(Node node) : base(node) {}
        #endregion
    }
}
