/*
 * As-of input data over sales units, with no multiplier and no inputs.
 */
using Dalrilia.DataAccessLayer;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoSalesUnits : AsOfInputData<SalesUnit>
    {
        public override InputData Multiplier => null;

        public override IEnumerable<ValueList> Inputs { get { yield break; } }

        /// <summary>
        /// Units use the forecast's price-and-unit precision, and OverrideDecimalPlaces makes this
        /// value take effect.
        /// </summary>
        public override int DecimalPlaces => Forecast.Settings.PriceAndUnitDecimalPlaces;

        public override bool OverrideDecimalPlaces => true;

        public MemoSalesUnits(ForecastEntity parent) : base(parent) { }

        public MemoSalesUnits(Node node) : base(node) { }
    }
}
