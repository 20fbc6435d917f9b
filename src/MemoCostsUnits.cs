/*
 * As-of input data for cost units with no inputs and no multiplier: Inputs yields nothing and
 * Multiplier is null. Its decimal places come from the forecast's price-and-unit setting, and
 * OverrideDecimalPlaces is true.
 */
using System.Collections.Generic;
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class MemoCostsUnits : AsOfInputData<CostsUnit>
	{
		public override InputData Multiplier { get { return null; } }

		#region Implementing abstract properties

		public override IEnumerable<ValueList> Inputs { get { yield break; }}
		public override int DecimalPlaces { get { return Forecast.Settings.PriceAndUnitDecimalPlaces; } }
		public override bool OverrideDecimalPlaces { get { return true; } }

		#endregion

		#region Constructors

		public MemoCostsUnits(ForecastEntity parent) :
			base(parent) { }

		public MemoCostsUnits(Node node) :
			base(node) { }

		#endregion
	}
}
