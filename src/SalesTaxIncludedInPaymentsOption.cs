/*
 * Sales-tax-included option for payments. It adds nothing to SalesTaxIncludedOption; only its type
 * differs.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
  public class SalesTaxIncludedInPaymentsOption : SalesTaxIncludedOption
  {
    public SalesTaxIncludedInPaymentsOption(ForecastEntity parent)
      : base(parent)
    {
    }

    public SalesTaxIncludedInPaymentsOption(Node node)
      : base(node)
    {
    }
  }
}
