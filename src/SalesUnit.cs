/*
 * Input data for sales units per period. It has a balance base, a plain value unit, allows total
 * entry and takes its decimal places from the price-and-unit setting it shares with Price.
 * CalculateFromUnits reads it for every record that is not a costs record.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    /// <summary>
    /// SalesUnit input data class.
    /// </summary>
    public class SalesUnit : InputData
    {
        #region Properties

        public override InputDataBase InputDataBase
        {
            get { return InputDataBase.Balance; }
        }

        public override InputDataUnit InputDataUnit
        {
            get { return InputDataUnit.Value; }
        }

        public override bool AllowTotalEntry
        {
            get { return true; }
        }

        public override int DecimalPlaces
        {
            get { return Forecast.Settings.PriceAndUnitDecimalPlaces; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent"></param>
        public SalesUnit(ForecastEntity parent) : base(parent) {}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="node"></param>
        public SalesUnit(Node node) : base(node) {}
        #endregion
    }
}
