/*
 * Read-only result computed on each read from other budget lines. For the record's currency and
 * this result's budget, it adds every BudgetDataToSum line and subtracts every
 * BudgetDataToSubtract line, skipping a list that is null.
 */
namespace Dalrilia.Model
{
  public class SumResult : CalculatedResult
  {
    public SumBudgetData SumBudgetData
    {
      get
      {
        return (SumBudgetData) this.BudgetData;
      }
    }

    public override decimal this[int index]
    {
      get
      {
        // For example, lines of 100 and 50 to add and 30 to subtract give 120 at that index.
        decimal num = 0M;
        if (SumBudgetData.BudgetDataToSum != null)
        {
          foreach (BudgetData budgetData in SumBudgetData.BudgetDataToSum)
            num += budgetData[Record.Currency, Budget][index];
        }
        if (SumBudgetData.BudgetDataToSubtract != null)
        {
          foreach (BudgetData budgetData in SumBudgetData.BudgetDataToSubtract)
            num -= budgetData[Record.Currency, Budget][index];
        }
        return num;
      }
      set
      {
        // Values are always derived, so writing throws.
        throw new System.InvalidOperationException();
      }
    }

    public override decimal GetBalance(int index)
    {
      // Balances are combined the same way, from each line's GetBalance.
      decimal num = 0M;
      if (SumBudgetData.BudgetDataToSum != null)
      {
        foreach (BudgetData budgetData in SumBudgetData.BudgetDataToSum)
          num += budgetData[Record.Currency, Budget].GetBalance(index);
      }
      if (SumBudgetData.BudgetDataToSubtract != null)
      {
        foreach (BudgetData budgetData in SumBudgetData.BudgetDataToSubtract)
          num -= budgetData[Record.Currency, Budget].GetBalance(index);
      }
      return num;
    }

    public SumResult(ForecastEntity parent, Budget budget)
      : base(parent, budget)
    {
    }

    public SumResult(Node node)
      : base(node)
    {
    }
  }
}
