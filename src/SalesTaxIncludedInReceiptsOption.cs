/*
 * Sales-tax-included option for receipts. It adds nothing to SalesTaxIncludedOption; only its type
 * differs.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
  public class SalesTaxIncludedInReceiptsOption : SalesTaxIncludedOption
  {
    public SalesTaxIncludedInReceiptsOption(ForecastEntity parent)
      : base(parent)
    {
    }

    public SalesTaxIncludedInReceiptsOption(Node node)
      : base(node)
    {
    }
  }
}
