/*
 * A selectable reference to a target node within a Selection. Changing IsSelected saves the choice
 * at once and, unless the entity is loading, may recalculate the selection. Selecting a parent
 * whose descendants hold data nodes postpones calculation. A static marker shared by all reference
 * nodes records that parent.
 */
using System.Linq;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class ReferenceNode : Referenceable, IDbTable_ReferenceNode
    {
        private static Node _selectedParentNode = null;

        #region Referenceable

        public override bool DefaultSelected { get { return false; } }
        public override bool PendingForCalculation { get { return Selection.PendingForCalculation; } 
            set { Selection.PendingForCalculation = value;} }

        #endregion
        #region IDbTable_ReferenceNode

        public override bool IsSelected
        {
            get
            {
                return base.IsSelected;
            }
            set
            {
                if (_isSelected == value)
                    return;
                _isSelected = value;
                if (IsLoading)
                    return;
                // Selecting a parent that contains data nodes postpones calculation, and the
                // selection is saved straight away in both cases.
                if ((int)TargetNode.NodeType < (int)Selection.SelectableNodeType && TargetNode.OffspringsContainType(Selection.DataNodeType, Selection.MaxSearchDepth))
                {
                    // The parent is remembered so that later selections can tell when the child
                    // holding its last data node has been set.
                    _selectedParentNode = TargetNode;
                    PendingForCalculation = true;
                    DalriliaDb.Save(() => IsSelected);
                }
                else
                    DalriliaDb.Save(() => IsSelected);
                // The wait ends when this node's target is the selectable-type parent of the last
                // data node under the remembered parent. The marker is then cleared so the
                // selection calculates once.
                if(PendingForCalculation)
                    if (_selectedParentNode != null && _selectedParentNode.GetNodesOfType(Selection.DataNodeType).Last().GetParentNodeOfType(Selection.SelectableNodeType) == TargetNode)
                    {
                        PendingForCalculation = false;
                        _selectedParentNode = null;
                    }
                // A deselected target that is a record recalculates with its dependants before the
                // selection itself does.
                if (_isSelected == false && TargetNode.ForecastEntity is Record)
                    ((Record)TargetNode.ForecastEntity).CalculateInclDependants(false);
                if (!PendingForCalculation)
                Selection.Calculate(true);
            }
        }

        #endregion

        public ReferenceNode(Selection parent) : base(parent) { }
        public ReferenceNode(Node node) : base(node) { }
    }
}
