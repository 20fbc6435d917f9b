/*
 * Describes a read-only tree node with a nullable ID, a parent and children typed as the concrete
 * Node, order indexes and a deleted flag.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public interface INode
    {
        int? NodeId { get; }
        NodeType NodeType { get; }
        string Name { get; }
        int LevelIndex { get; }
        int OrderIndex { get; }
        Node ParentNode { get; }
        IList<Node> Children { get; }
        bool IsDeleted { get; }
    }
}
