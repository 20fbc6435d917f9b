/*
 * A TradeDebtors subtype with no behaviour of its own; it only passes both constructor forms to
 * the base.
 */
namespace Dalrilia.Model
{
    using Common;

    public class TradeDebtorsSeparateInvoice : TradeDebtors
    {
        public TradeDebtorsSeparateInvoice(ForecastEntity parent)
            : base(parent)
        {
        }

        public TradeDebtorsSeparateInvoice(Node node)
            : base(node)
        {
        }
    }
}
