using Dalrilia.Common;

namespace Dalrilia.DataAccessLayer
{
    /// <summary>
    /// An object kept in one row of a table. The table is named by the IDbTable_X interface the
    /// object's class implements (X), or "Node" for the tree nodes. Id is the row key: DalriliaDb
    /// assigns it on insert. While IsLoading is true DalriliaDb writes nothing for the object.
    /// </summary>
    public interface IDbTable
    {
        int? Id { get; set; }
        bool IsLoading { get; }
        string ToDebugString();
    }

    /// <summary>A row that belongs to a node of the tree (column NodeId).</summary>
    public interface IDbNodeId : IDbTable
    {
        int? NodeId { get; }
    }

    /// <summary>A row that also records the forecast it belongs to (column ForecastNodeId).</summary>
    public interface IDbForecastNodeId : IDbNodeId
    {
        int? ForecastNodeId { get; }
    }

    /// <summary>What a node of the tree, or the entity wrapping it, offers the data layer.</summary>
    public interface IDbEntity : IDbTable
    {
        int? NodeId { get; }
    }

    /// <summary>A node of the tree itself (table Node).</summary>
    public interface IDbNode : IDbEntity
    {
        int? ParentNodeId { get; }
        NodeType NodeType { get; }
        string Name { get; }
    }

    /// <summary>
    /// A reference from a source node (the derivation or option that owns the selection) to a
    /// target node. Selected references keep their target from being deleted.
    /// </summary>
    public interface IDbReference : IDbNodeId
    {
        bool IsSelected { get; set; }
        int? TargetNodeId { get; set; }
        int? SourceNodeId { get; }
    }

    /// <summary>The columns every entity with a Guid keeps (forecasts, users, groups, memberships).</summary>
    public interface IDbUniqueEntity : IDbNodeId
    {
        System.Guid Guid { get; }
        System.DateTime Created { get; }
        System.DateTime LastUpdated { get; }
        System.DateTime LastUsed { get; }
        bool IsInUse { get; }
        bool IsActive { get; }
    }

    /// <summary>An object with a display label, in English and in the current language.</summary>
    public interface Localizable
    {
        string LocalizedLabel { get; }
        string EnglishLabel { get; }
    }
}
