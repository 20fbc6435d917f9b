/*
 * InterestRate is an input data type entered as a percentage on a base of 12 and displayed as a
 * percentage. Its decimal places are read from the forecast's percent setting each time, so
 * changing that setting changes how every interest rate is shown.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class InterestRate : InputData
    {
        public override InputDataBase InputDataBase { get { return InputDataBase.Base12; } }

        public override InputDataUnit InputDataUnit { get { return InputDataUnit.Percent; } }

        public override Display Display { get { return Display.Percentage; } }

        public override int DecimalPlaces { get { return Forecast.Settings.PercentDecimalPlaces; } }

        /// <summary>
        /// Creates a new interestRate instance. Shouldn't be called directly.
        /// </summary>
        public InterestRate(ForecastEntity parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the interestRate instance. Shouldn't be called directly.
        /// </summary>
        public InterestRate(Node node)
            : base(node)
        {
        }
    }
}
