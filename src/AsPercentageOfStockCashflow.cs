/*
 * Has the same shape over grouped gross payments: the base percentage calculation does the work,
 * and this class only sets InputSign to -1.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class AsPercentageOfStockCashflow : AsPercentageOfData<GrossPaymentsGrouped>
    {
        protected override int InputSign
        {
            get { return -1; }
        }

        public AsPercentageOfStockCashflow(ForecastEntity parent)
            : base(parent)
        {
        }

        public AsPercentageOfStockCashflow(Node node)
            : base(node)
        {
        }

        
    }
}
