/*
 * A percentage-of-selectable-query derivation over grouped gross sales invoices, with an InputSign
 * of 1. Its Calculate override has an empty body, so calling it writes no values.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class OdLimit : AsPercentageOfSelectableQueryData<TotalGrossSalesInvoicesGrouped>
    {
        public OdLimit(ForecastEntity parent)
            : base(parent)
        {
        }

        public OdLimit(Node node)
            : base(node)
        {
        }

        protected override int InputSign
        {
            get { return 1; }
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            
        }
    }
}
