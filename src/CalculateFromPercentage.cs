/*
 * Derivation that computes a budget line from another line's values. The record's PercentageOf
 * list for the requested currency and budget is combined with the child Percentages list and
 * passed to the calculator as the result. BudgetData must be CalculateFromPercentageable, or the
 * cast throws.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
  public class CalculateFromPercentage : Derivation
  {
    public Percentages Percentages
    {
      get
      {
        return this.GetChild<Percentages>();
      }
    }

    public override IEnumerable<ValueList> Inputs
    {
      get
      {
        yield return Percentages;
      }
    }

    public CalculateFromPercentage(ForecastEntity parent)
      : base(parent)
    {
    }

    public CalculateFromPercentage(Node node)
      : base(node)
    {
    }

    public override void Calculate(Currency currency, Budget budget)
    {
      // The work is done on a temporary copy, so Multiply leaves the PercentageOf source list
      // untouched.
      TempValueList tempValueList = new TempValueList(this.Forecast);
      tempValueList.Copy(((CalculateFromPercentageable)this.BudgetData).PercentageOf[currency, budget]);
      tempValueList.Multiply(Percentages);
      Calculator.CalculateBudgetResult(this.BudgetData, currency, budget, tempValueList);
    }
  }
}
