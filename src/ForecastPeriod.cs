/*
 * Base for forecast periods. A period counts as actual when its start Date is on or before
 * CurrentActualsDate.
 */
namespace Dalrilia.Model
{
    public abstract class ForecastPeriod : Period
    {
        public virtual bool IsActual => Date <= Forecast.CurrentActualsDate;

        public ForecastPeriod(ForecastEntity parent) : base(parent) { }

        public ForecastPeriod(Node node) : base(node) { }
    }
}
