/*
 * Exposes a nullable SourceNodeId, so a reference may have no source node.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public interface IReferenceSource
    {
        int? SourceNodeId { get; }
    }
}
