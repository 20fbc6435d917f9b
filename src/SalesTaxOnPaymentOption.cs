/*
 * Boolean option stored as 1 or 0. Turning it on turns off every SalesTaxInLoanOption on the same
 * record.
 */
namespace Dalrilia.Model
{
  public class SalesTaxOnPaymentOption : BooleanOption
  {
    public override bool IsSelected
    {
      get
      {
        int num = 1;
        System.Nullable<decimal> storedValue = this.StoredValue;
        // Only a stored 1 counts as selected; null or any other number reads as false.
        return storedValue.GetValueOrDefault() == num && storedValue.HasValue;
      }
      set
      {
        int num = 1;
        if (value)
        {
          this.StoredValue = new System.Nullable<decimal>(num);
          // Turning this option off leaves the loan options as they are.
          foreach (Option option in this.Record.RecordOptions)
          {
            if (option is SalesTaxInLoanOption)
              ((BooleanOption) option).IsSelected = false;
          }
        }
        else
          this.StoredValue = new System.Nullable<decimal>(0M);
      }
    }

    public SalesTaxOnPaymentOption(ForecastEntity parent)
      : base(parent)
    {
    }

    public SalesTaxOnPaymentOption(Node node)
      : base(node)
    {
    }
  }
}
