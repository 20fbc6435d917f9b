using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// Opening entry backed by the TradeDebtorsSeparateInvoice child (the trade balance) of the parent
    /// record, which must be a Record.
    /// </summary>
    public class TradeDebtorsOpeningEntry : OpeningEntry
    {
        public override ValueList ValueList
        {
            get { return ((Record) ParentEntity).GetChild<TradeDebtorsSeparateInvoice>(); }
        }

        public TradeDebtorsOpeningEntry(ForecastEntity parent) : base(parent) { }
        public TradeDebtorsOpeningEntry(Node node) : base(node) { }
    }
}
