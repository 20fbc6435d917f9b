/*
 * Adds calculation on creation and a consolidation guard to AddableRecord; both paths end in the
 * base Calculate.
 */
namespace Dalrilia.Model
{
    public abstract class CustomizableRecord : AddableRecord
    {
        public CustomizableRecord(ForecastEntity parent) : base(parent) { }
        public CustomizableRecord(Node node) : base(node) { }

        protected override void EntityCreated()
        {
            base.EntityCreated();
            // Stock component records are excluded even when the forecast asks for calculation on
            // creation.
            if (Forecast.CalculateRecordOnCreation && !(this is StockComponentRecord))
                Calculate(true);
        }

        public override void Calculate(bool calculateParent = true)
        {
            if (IsConsolidation)
                return;

            base.Calculate(calculateParent);
        }
    }
}
