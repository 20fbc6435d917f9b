/*
 * Extends Calculatable with a node selection, offered both as Node objects and as nullable IDs,
 * along with decimal places, node types and a way to delete the selection.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public interface ISelectable : Calculatable
    {
        int DecimalPlaces { get; }
        NodeType DataNodeType { get; }
        NodeType SelectableNodeType { get; }
        IEnumerable<Node> SelectedNodes { get; }
        IEnumerable<int?> SelectedNodeIds { get; }
        Selection Selection { get; }

        void DeleteSelection();

        NodeType MaxSearchDepth { get; }
    }
}
