/*
 * Base for results produced by calculation. The budget constructor stores that budget's node id,
 * which ties each such result to one budget.
 */
namespace Dalrilia.Model
{
  public abstract class CalculatedResult : Result
  {
    public CalculatedResult(ForecastEntity parent, Budget budget)
      : base(parent)
    {
      System.Nullable<int> nodeId = budget.NodeId;
      this.BudgetNodeId = nodeId;
    }

    public CalculatedResult(Node node)
      : base(node)
    {
    }
  }
}
