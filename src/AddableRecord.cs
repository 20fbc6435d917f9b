/*
 * Adds sibling folders and records under this record's own parent node, by default placed just
 * after itself at OrderIndex + 1. Every overload ends in AddEntityAt with the parent node, a
 * position, a node type and a name.
 */
using static Dalrilia.Common.NodeType;
namespace Dalrilia.Model;

public abstract class AddableRecord : Record, ICanAddFolder, ICanAddRecord
{
    public AddableRecord(ForecastEntity parent) : base(parent) { }
    public AddableRecord(Node node) : base(node) { }

    public virtual Folder AddFolder(string name = null) => AddFolder(name, OrderIndex + 1);
    public virtual Folder AddFolder(string newName, int positionIndex) => (Folder)AddEntityAt(ParentNode, positionIndex, Dalrilia.Common.NodeType.Folder, newName);
    /// <summary>
    /// With no type given, the new record copies this record's NodeType; e.g. a record at
    /// OrderIndex 3 puts the new sibling at position 4.
    /// </summary>
    public virtual Record AddRecord(string name = null) => (Record)AddEntityAt(ParentNode, OrderIndex + 1, NodeType, name);
    public virtual Record AddRecord(string newName, Dalrilia.Common.NodeType newRecordType) => AddRecord(newName, newRecordType, OrderIndex + 1);
    /// <summary>UNKNOWN adds a record of this record's own type.</summary>
    public virtual Record AddRecord(string newName, Dalrilia.Common.NodeType newRecordType, int positionIndex) =>
        (Record)AddEntityAt(ParentNode, positionIndex, newRecordType == UNKNOWN ? NodeType : newRecordType, newName);
}
