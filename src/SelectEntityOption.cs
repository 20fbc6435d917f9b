/*
 * Base for options that pick one entity from SelectableEntities. The chosen entity's node id is
 * kept twice: as the target of the SingleReferenceNode child and as the stored value that
 * SelectedIndex searches for. The parent node is the reference source.
 */
using Dalrilia.DataAccessLayer;
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
  public abstract class SelectEntityOption : SelectOneOption, IReferenceSource
  {
    public override IEnumerable<object> Items
    {
      get
      {
        return SelectableEntities;
      }
    }

    public abstract System.Collections.Generic.IEnumerable<IDbEntity> SelectableEntities { get; }

    public override int SelectedIndex
    {
      get
      {
        // Linear search by NodeId: ids [7, 12, 30] with a stored 12 give index 1. With no match,
        // the first entity is selected and saved. 0 is returned even for an empty list, where
        // nothing is stored.
        for (int index = 0; index < this.Items.Count<object>(); ++index)
        {
          System.Nullable<decimal> id1 = ((IDbEntity) this.Items.ToArray<object>()[index]).NodeId;
          System.Nullable<decimal> storedValue = this.StoredValue;
          if (id1.GetValueOrDefault() == storedValue.GetValueOrDefault() && id1.HasValue == storedValue.HasValue)
            return index;
        }
        return this.SelectedIndex = 0;
      }
      set
      {
        if (value < 0 || value >= this.Items.Count<object>())
          return;
        IDbEntity dbEntity = (IDbEntity) this.Items.ToArray<object>()[value];
        SingleReferenceNode child = this.GetChild<SingleReferenceNode>();
        // A null NodeId clears the stored value.
        System.Nullable<int> nullable = child.TargetNodeId = dbEntity.NodeId;
        this.StoredValue = nullable.HasValue ? new System.Nullable<decimal>(nullable.GetValueOrDefault()) : new System.Nullable<decimal>();
      }
    }

    public int? SourceNodeId
    {
      get
      {
        return this.ParentNode.Id;
      }
    }

    public SelectEntityOption(ForecastEntity parent)
      : base(parent)
    {
    }

    public SelectEntityOption(Node node)
      : base(node)
    {
    }
  }
}
