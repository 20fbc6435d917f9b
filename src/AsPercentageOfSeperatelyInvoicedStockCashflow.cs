/*
 * A percentage-of-data derivation over gross payments. It reports an InputSign of -1 to its base
 * class, which performs the calculation.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class AsPercentageOfSeperatelyInvoicedStockCashflow : AsPercentageOfData<GrossPayments>
    {
        protected override int InputSign
        {
            get { return -1; }
        }

        public AsPercentageOfSeperatelyInvoicedStockCashflow(ForecastEntity parent)
            : base(parent)
        {
        }

        public AsPercentageOfSeperatelyInvoicedStockCashflow(Node node)
            : base(node)
        {
        }
    }
}
