using static Dalrilia.Common.NodeType;
namespace Dalrilia.Model;

public abstract class AddableRecord : Record, ICanAddFolder, ICanAddRecord
{
    public AddableRecord(ForecastEntity parent) : base(parent) { }
    public AddableRecord(Node node) : base(node) { }

    /// <summary>
    /// The new folder or record is inserted straight after this record in the same parent.
    /// </summary>
    public virtual Folder AddFolder(string name = null) => (Folder)AddEntityAt(ParentNode, OrderIndex + 1, CustomFolder, null);
    public virtual Record AddRecord(string name = null) => (Record)AddEntityAt(ParentNode, OrderIndex + 1, NodeType, name);
}
