/*
 * As-of input data over SalesUnit values; its multiplier is the child Price input.
 */
namespace Dalrilia.Model
{
	public class SalesUnits : AsOfInputData<SalesUnit>
	{
        public override InputData Multiplier
        {
            get
            {
                return GetChild<Price>();
            }
        }

        public SalesUnits(ForecastEntity parent) : base(parent) { }

        public SalesUnits(Node node) : base(node) { }
	}
}
