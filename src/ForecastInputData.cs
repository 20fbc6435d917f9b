using System;

namespace Dalrilia.Model
{
    /// <summary>
    /// Input data whose scope is to the forecast.
    /// </summary>
    [Serializable]
    public abstract class ForecastInputData : InputData
    {
        /// <summary>
        /// Monetary input whose base follows the forecast setting.
        /// </summary>
        public override Common.InputDataBase InputDataBase => Forecast.InputDataBase;
        public override Common.InputDataUnit InputDataUnit => Common.InputDataUnit.Monetary;

        public ForecastInputData(ForecastEntity parent) : base(parent) { }
        public ForecastInputData(Node node) : base(node) { }
    }
}
