/*
 * A percentage of selectable AllTradeDebtors query data whose only change is an InputSign of 1;
 * both constructors just forward to the base.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class BankLevel : AsPercentageOfSelectableQueryData<AllTradeDebtors>
    {
        public BankLevel(ForecastEntity parent)
            : base(parent)
        {
        }

        public BankLevel(Node node)
            : base(node)
        {
        }

        protected override int InputSign
        {
            get
            {
                return 1;
            }
        }
    }
}
