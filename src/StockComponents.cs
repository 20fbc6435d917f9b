using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// Collection of component records under a stock record. StockMadeRecord returns the parent
    /// entity cast to Stock.
    /// </summary>
    public class StockComponents : EntityCollection<StockComponentRecord>
    {
        public Stock StockMadeRecord => ((Stock)ParentEntity);

        public StockComponents(StockMadeRecord parent) : base(parent) { }

        public StockComponents(Node node) : base(node) { }
    }
}
