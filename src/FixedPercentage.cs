/*
 * A single fixed value entered, stored and shown as a percentage. Its decimal places come from the
 * forecast's PercentDecimalPlaces setting, read on each access. The class is abstract, so only
 * subclasses are created.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public abstract class FixedPercentage : FixedInputData
    {
        public override InputDataBase InputDataBase => InputDataBase.Percentage;
        public override InputDataUnit InputDataUnit => InputDataUnit.Percent;
        public override Display Display => Display.Percentage;
        public override int DecimalPlaces
        {
            get
            {
                return Forecast.Settings.PercentDecimalPlaces;
            }
        }

        public FixedPercentage(ForecastEntity parent)
            : base(parent)
        {

        }

        public FixedPercentage(Node node)
            : base(node)
        {

        }
    }
}
