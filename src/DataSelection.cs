/*
 * Selection that takes its depth limit and node types from its parent entity, cast to ISelectable.
 * The search tree is rooted at the forecast node, and the source node is the parent node.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class DataSelection : Selection
    {
        public override NodeType ReferenceableType => NodeType.ReferenceNode;

        /// <summary>
        /// These casts throw if the parent entity does not implement ISelectable.
        /// </summary>
        public override NodeType MaxSearchDepth => Selectable.MaxSearchDepth;
        public override NodeType SelectableNodeType => Selectable.SelectableNodeType;
        public override NodeType DataNodeType => Selectable.DataNodeType;

        public override Node SelectionTreeRootNode => Forecast.Node;

        // SelectionReference data

        public ISelectable Selectable => (ISelectable)ParentNode.Entity;

        public override int? SourceNodeId => ParentNode.NodeId;

        public DataSelection(ForecastEntity parent) : base(parent) { }

        public DataSelection(Node node) : base(node) { }
    }
}
