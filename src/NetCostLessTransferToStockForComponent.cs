/*
 * Derived budget line with no overrides; it only passes a parent entity or a node to the base.
 */
namespace Dalrilia.Model
{
    public class NetCostLessTransferToStockForComponent : DerivedBudgetData
    {
        public NetCostLessTransferToStockForComponent(ForecastEntity parent)
            : base(parent)
        {
        }

        public NetCostLessTransferToStockForComponent(Node node)
            : base(node)
        {
        }
    }
}
