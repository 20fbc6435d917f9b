/*
 * Derivation that builds a budget line from a selected profile and cycle totals. Calculate passes
 * both to Calculator.Profile, with the totals scaled by the what-if multiplier when that applies,
 * and stores the outcome as the budget result.
 */
namespace Dalrilia.Model
{
  public class ProfileData : Derivation, IProfileDataSource
  {
    private CycleTotals _cycleTotals;

    public override System.Collections.Generic.IEnumerable<Option> DerivationOptions
    {
      get
      {
        yield return SelectProfileOption;
      }
    }

    public SelectProfileOption SelectProfileOption
    {
      get
      {
        return this.GetChild<SelectProfileOption>();
      }
    }

    public CycleTotals CycleTotals
    {
      get
      {
        // The child is looked up once and cached, so a later replacement of the child is not seen.
        if (this._cycleTotals == null)
          this._cycleTotals = this.GetChild<CycleTotals>();
        return this._cycleTotals;
      }
    }

    public Profile Profile
    {
      get
      {
        return (Profile) this.SelectProfileOption.SelectedItem;
      }
    }

    public override System.Collections.Generic.IEnumerable<ValueList> Inputs
    {
      get
      {
        yield return Profile;
        yield return CycleTotals;
      }
    }

    public ProfileData(ForecastEntity parent)
      : base(parent)
    {
    }

    public ProfileData(Node node)
      : base(node)
    {
    }

    public override void Calculate(Currency currency, Budget budget)
    {
      // The working list starts from the current budget values. The totals are copied, so scaling
      // them leaves CycleTotals unchanged.
      TempValueList tempValueList1 = new TempValueList(this.BudgetData[currency, budget]);
      TempValueList tempValueList2 = new TempValueList(CycleTotals);
      // Scaling happens only when both the budget and the record are what-if enabled; the record
      // is then cast to WhatIfable.
      if (budget.IsWhatIfable && this.Record.IsWhatIfable)
        tempValueList2.Multiply(((WhatIfable) this.Record).TotalWhatIfMultiplier[budget]);
      string suffix = null;
      if (this.Record is PnLRecord)
        suffix = "PNLRecord";
      Calculator.Profile(tempValueList1, tempValueList2, this.Profile, suffix);
      Calculator.CalculateBudgetResult(this.BudgetData, currency, budget, tempValueList1);
    }

    public void CalculateIProfileDataSource()
    {
      // Passing false keeps this recalculation from reaching the parent.
      this.CycleTotals.Calculate(false);
    }
  }
}
