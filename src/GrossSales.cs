/*
 * Derived budget line for gross sales; it keeps all base behaviour unchanged.
 */
namespace Dalrilia.Model
{
    public class GrossSales : DerivedBudgetData
    {
        public GrossSales(ForecastEntity parent)
            : base(parent)
        {
        }

        public GrossSales(Node node)
            : base(node)
        {
        }
    }
}
