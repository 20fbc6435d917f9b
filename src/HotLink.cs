/*
 * Derivation that fills a budget line from a hot-link source. Calculate(bool) clears the last
 * error and recalculates only when HotLinkDetails reports that the source values differ from the
 * stored HotLinkSourceData; a HotLinkException is stored on the details instead of being thrown.
 * Calculate(currency, budget) copies the source values into HotLinkSourceData, negating them for
 * certain record kinds, and hands them to the calculator.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
  public class HotLink : Derived, IHotLink, Calculatable
  {
    public override IEnumerable<Option> DerivationOptions
    {
      get
      {
        yield return this.GetChild<HotLinkOption>();
      }
    }

    public HotLinkDetails HotLinkDetails
    {
      get
      {
        return this.GetChild<HotLinkDetails>();
      }
    }

    public InputData HotLinkSourceData
    {
      get
      {
        return this.GetChild<HotLinkSourceData>();
      }
    }

    public HotLink(ForecastEntity parent)
      : base(parent)
    {
    }

    public HotLink(Node node)
      : base(node)
    {
    }

    public override void Calculate(Currency currency, Budget budget)
    {
      // Null means there is no source or a repeated failure, and the stored data and result then
      // stay as they were.
      if (this.HotLinkDetails.GetHotLinkValues() == null)
        return;
      if (this.shouldNegateValues())
        this.HotLinkSourceData.Copy(this.HotLinkDetails.GetHotLinkValues().Multiply(-1M));
      else
        this.HotLinkSourceData.Copy(this.HotLinkDetails.GetHotLinkValues());
      Calculator.CalculateBudgetResult(this.BudgetData, currency, budget, HotLinkSourceData);
    }

    public override void Calculate(bool calculateParent = true)
    {
      this.HotLinkDetails.ResetErrorMessage();
      try
      {
        // An unchanged source skips recalculation entirely. Exceptions raised while checking are
        // caught below.
        if (!this.HotLinkDetails.HasChanged())
          return;
        base.Calculate(calculateParent);
      }
      catch (HotLinkException ex)
      {
        this.HotLinkDetails.Exception = ex;
      }
    }

    private bool shouldNegateValues()
    {
      // Returns true, so values are negated, for accrued/prepaid costs, calculated loans taken,
      // stock made, costs, financed assets, separately invoiced costs and stock, stock, wages,
      // stock components, income tax provision, bad debts and obsolete stock records. It also
      // returns true for fixed assets unless the line is AssetsSold or GainLossOnSale, for
      // manually entered loans taken unless CapitalPaid or GrossPayments, and for manually entered
      // loans made unless CapitalReceived or Interest. Every other record gives false.
      if (!(this.Record is AccruedPrepaidCostsRecord) && !(this.Record is CalculatedLoanTakenRecord) && (!(this.Record is StockMadeRecord) && !(this.Record is CostsRecord)) && ((!(this.Record is FixedAssetRecord) || this.BudgetData is AssetsSold || this.BudgetData is GainLossOnSale)) && (!(this.Record is FinancedAssetRecord) && (!(this.Record is ManuallyEnteredLoanTakenRecord) || this.BudgetData is CapitalPaid || this.BudgetData is GrossPayments)) && ((!(this.Record is ManuallyEnteredLoanMadeRecord) || this.BudgetData is CapitalReceived || this.BudgetData is Interest) && !(this.Record is SeparatelyInvoicedCostsRecord) && !(this.Record is SeparatelyInvoicedStockRecord) && !(this.Record is StockRecord) && (!(this.Record is WagesRecord) && !(this.Record is StockComponentRecord) && (!(this.Record is IncomeTaxProvisionRecord) && !(this.Record is BadDebtsRecord)) && !(this.Record is ObsoleteStockRecord))))
        return this.Record is IncomeTaxProvisionRecord;
      return true;
    }
  }
}
