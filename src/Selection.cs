/*
 * Base for an entity whose child nodes are references to other nodes, each carrying a selected
 * flag. Subclasses supply the node types and the search root. This class lists the references and
 * selected targets, clears selections, and finds or creates the reference to a given node. It
 * caches that reference per target node.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public abstract class Selection : ForecastEntity
     , IReferenceSource
    {
        public abstract Common.NodeType ReferenceableType { get; }
        public abstract Common.NodeType SelectableNodeType { get; }
        public abstract Common.NodeType DataNodeType { get; }
        public abstract Node SelectionTreeRootNode { get; }
        public abstract int? SourceNodeId { get; }
        public abstract Common.NodeType MaxSearchDepth { get; }

        #region Life Cycle

        public Selection(ForecastEntity parent) : base(parent) { }
        public Selection(Node node) : base(node) { }

        #endregion

        #region Other Properties
        
        internal bool PendingForCalculation;
        #endregion

        #region References

        public IEnumerable<Referenceable> References
        {
            // Every child is cast to Referenceable, so a child of any other kind throws here,
            // whereas GetReferenceTo skips such children.
            get { foreach (var child in Children) yield return (Referenceable)child.Entity; }
        }

        public IEnumerable<int?> SelectedNodeIds
        {
            get { foreach (var reference in References) if (reference.IsSelected) yield return reference.TargetNodeId; }
        }

        public IEnumerable<Node> SelectedNodes
        {
            get { foreach (var reference in References) if (reference.IsSelected) yield return reference.TargetNode; }
        }

        /// <summary>
        /// Filled only by GetReferenceTo, and entries are never removed in this class, so a cached
        /// reference stays mapped to its target node.
        /// </summary>
        private readonly ConcurrentDictionary<Node , Referenceable> REFERENCES_MAP = new ConcurrentDictionary<Node, Referenceable>();

        /// <summary>
        /// Clears the flags only; the reference children remain.
        /// </summary>
        public void UnselectAll()
        {
            foreach (var reference in References)
                reference.IsSelected = false;
        }

        public Referenceable GetReferenceTo(Node targetNode)
        {
            // A target without a NodeId cannot be referenced, so null is returned and nothing is
            // cached or created.
            if (targetNode == null || !targetNode.NodeId.HasValue) return null;

            if (REFERENCES_MAP.ContainsKey(targetNode))
                return REFERENCES_MAP[targetNode];

            Referenceable referenceable;
            
            foreach (var child in Children)
            {
                referenceable = child.Entity as Referenceable;
                if (referenceable != null && referenceable.TargetNode == targetNode)
                {
                    REFERENCES_MAP[targetNode] = referenceable;
                    return referenceable;
                }
            }

            // No existing child points at the target, so a new reference entity of
            // ReferenceableType is created under this selection's node and aimed at the target's
            // Id.
            referenceable = (Referenceable)EntityFactory.CreateEntity(ReferenceableType, Node);
            referenceable.TargetNodeId = targetNode.Id;

            REFERENCES_MAP[targetNode] = referenceable;
            return referenceable;
        }
        #endregion
    }
}
