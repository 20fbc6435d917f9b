/*
 * Derived budget line for tax write-off with no overrides of its own.
 */
namespace Dalrilia.Model
{
    public class TaxWriteOff : DerivedBudgetData
    {
        public TaxWriteOff(ForecastEntity parent)
            : base(parent)
        {
        }

        public TaxWriteOff(Node node)
            : base(node)
        {
        }
    }
}
