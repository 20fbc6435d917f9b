/*
 * Database-backed reference to a single target, selected by default. Its pending-for-calculation
 * flag is not its own: reads and writes go to Selection's flag, so marking one marks both.
 */
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
  public class SingleReferenceNode : Referenceable, IDbTable_ReferenceNode, IDbReference, IDbNodeId, IDbTable
  {
    public override bool DefaultSelected
    {
      get
      {
        return true;
      }
    }

    public override bool PendingForCalculation
    {
      get
      {
        return this.Selection.PendingForCalculation;
      }
      set
      {
        this.Selection.PendingForCalculation = value;
      }
    }

    public SingleReferenceNode(ForecastEntity parent)
      : base(parent)
    {
    }

    public SingleReferenceNode(Node node)
      : base(node)
    {
    }
  }
}
