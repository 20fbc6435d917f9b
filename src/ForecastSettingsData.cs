using System.Linq;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    /// <summary>
    /// All InputData objects that reside under the Forecast/Settings branch of the tree derive from this class.
    /// All these objects run from zero to the last period (Forecast.NumberOfPeriods - 1) contrast to other
    /// InputData objects that start from the first period.
    /// </summary>
    public abstract class ForecastSettingsData : InputData
    {
        public override ActualsMode ActualsMode { get { return ActualsMode.InputForecast; } }
        public override bool IsBalance { get { return false; } }
        public override bool HasOpening { get { return false; } }
        public override bool HasTotal { get { return false; } }
        public override int RoundingGroup { get { return 1; } }
        public override int StartIndex { get { return 0; } }
        /// <summary>
        /// Without a forecast the range collapses to the single index 0.
        /// </summary>
        public override int EndIndex { get { return (Forecast != null) ? Forecast.NumberOfPeriods - 1 : 0; } }
        public override bool AllowValueEntry { get { return false; } }
        public override bool AllowValueEntryInSettings { get { return true; } }
        public override bool AllowNegativeEntry { get { return false; } }

        public override InputDataBase InputDataBase
        {
            get
            {
                return InputDataBase.Automatic;
            }
        }

        public ForecastSettingsData(ForecastEntity parent)
            : base(parent)
        {

        }

        public ForecastSettingsData(Node node)
            : base(node)
        {

        }

        /// <summary>
        /// Queues referencing entities for later calculation; sales tax rates also recalculate
        /// their references straight away.
        /// </summary>
        public override void Calculate(bool calculateParent = true)
        {
            foreach (Node node in GetReferenceNodes())
            {
                Forecast.Settings.PendingToCalculate(node.ForecastEntity);
            }

            if (this is SalesTaxRate)
            {
                foreach(Node node in ((SalesTaxRate)this).GetReferenceNodes())
                {
                    node.ForecastEntity.Calculate(true);
                }
            }
        }
    }
}
