using System;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Threading;
using System.Collections.Concurrent;
using System.Data;

namespace Dalrilia.Model
{
    /// <summary>
    /// Node is a part of the Tree. Storage objects known of Node (Entity)
    /// Every Node except Root belongs to a node-entity, which recognizes it's nodetype (NodeType)
    /// Every Node Belongs to an NodeEntity. The Node then can build the entity if requested.
    /// Nodes know each other, so Child may acces Parent, Parent may access Childrens.
    /// Parent is identified with a persistent parentNodeId.
    /// Children must be specified at runtime, in the private actual list `_children`.
    /// </summary>
    public class Node : INode, IDbNode, IDbEntity, IDbTable, IDbTable_Node, IDisposable
    {
        /// <summary>
        /// Process-wide cache of every loaded node by id. GetNode returns the cached instance, so
        /// each id maps to one Node object and edits made through one reference are seen through
        /// all others.
        /// </summary>
        static readonly ConcurrentDictionary<int, Node> NODEID_NODE_MAP = new ConcurrentDictionary<int, Node>();

        public bool IsImporting { get; set; }

        /// <summary>
        /// Gets the value that indicates that this Node has been deleted
        /// Usually because a parent of this node has been deleted.
        /// Use for debug purposes. When forecast is opened, none should be deleted.
        /// </summary>
        public bool IsDeleted { get; private set; }

        /// <summary>
        /// Gets the value that indicates the node is being filled via sql table
        /// </summary>
        public bool IsLoading { get; private set; }

        /// <summary>
        /// Gets the value that determines wheter this node is referenced by any remaining nodes.
        /// </summary>
        public bool IsReferenced
        {
            get { return DalriliaDb.IsReferenced(this); }
        }

        /// <summary>
        /// Nodes of the parent hierarchy.
        /// </summary>
        public IEnumerable<Node> ParentNodes
        {
            get
            {
                Node parent = ParentNode;
                while (parent != null)
                {
                    yield return parent;
                    parent = parent.ParentNode;
                }
            }
        }

        /// <summary>
        /// Ids of the parent hierarchy.
        /// </summary>
        public IEnumerable<int?> ParentNodeIds
        {
            get
            {
                foreach (Node parent in ParentNodes)
                    yield return parent.Id;
            }
        }

        /// <summary>
        /// Id of the node. The same as the Id of the database table in which the Node Entity is saved
        /// </summary>
        public int? Id { get; set; }
        public int? NodeId { get { return Id; } }

        private string _name = null;
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name == value)
                    return;

                if (ParentNode != null)
                {
                    // Names are only made unique among siblings. The root keeps the value exactly
                    // as given. A null name stays null.
                    _name = GetUniqueSiblingName(value);
                }
                else
                    _name = value;

                DalriliaDb.Save(() => this.Name);
            }
        }
        public string DebugName
        {
            get
            {
                string n = Name + " (" + NodeType.ToString() + ": " + NodeId.ToString() + ")";
                if (Children.Count == 0)
                    n += " " + ForecastEntity.ToDebugString();

                return n;
            }
        }

        private NodeType _nodeType = 0;
        public NodeType NodeType
        {
            get { return _nodeType; }
            set
            {
                if (_nodeType == value)
                    return;

                NodeType oldNodeType = _nodeType;
                _nodeType = value;
                DalriliaDb.Save(() => this.NodeType);

                // Only a real change of type on a node that already exists runs the conversion
                // below. Loading, and the first assignment right after construction, both stop
                // here.
                if (IsLoading == true || oldNodeType == NodeType.None)
                    return;

                // Copyable data is snapshotted before the children are deleted, because DataToCopy
                // reads from those children. It is restored in the same order into the entity that
                // is rebuilt for the new type.
                List<TempValueList> copyData = new List<TempValueList>();

                if (this.Entity is Copyable)
                {
                    foreach (Derivable derivable in ((Copyable)this.Entity).DataToCopy)
                    {
                        TempValueList valueList = new TempValueList(derivable.Forecast);
                        valueList.Copy(derivable);
                        copyData.Add(valueList);
                    }
                }

                // Children are deleted from the end because DeleteTree removes each one from
                // _children.
                for (int i = _children.Count - 1; i >= 0; i--)
                {
                    _children[i].DeleteTree();
                }
                // The cached entity is dropped so the next Entity access builds one that matches
                // the new NodeType.
                EntityFactory.RemoveCache(this);

                int j = 0;

                if (this.Entity is Copyable)
                {
                    foreach (Derivable derivable in ((Copyable)this.Entity).DataToCopy)
                    {
                        // The new entity may expose fewer values than were saved, and any surplus
                        // snapshots are ignored. For example, 3 saved and 2 new copies only the
                        // first 2.
                        if (j >= copyData.Count)
                            break;

                        derivable.Copy(copyData[j++]);
                    }

                    if (this.Entity is Calculatable)
                        this.ForecastEntity.Calculate(calculateParent: true);
                }

            }
        }
        public NodeType NodeTypeCategory { get { return EntityFactory.GetCategory(NodeType); } }
        public string NameWithNodeType
        {
            get
            {
                string category = Localization.GetLocalizedLabel(NodeType);
                if (category == Name)
                    return Name;

                return Name + " (" + category + ")";
            }
        }

        private string _description = null;
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description == value)
                    return;
                _description = value;
                DalriliaDb.Save(() => this.Description);
            }
        }
        private string _custom1 = null;
        public string Custom1
        {
            get { return _custom1; }
            set
            {
                if (_custom1 == value)
                    return;
                _custom1 = value;
                DalriliaDb.Save(() => this.Custom1);
            }
        }
        private string _custom2 = null;
        public string Custom2
        {
            get { return _custom2; }
            set
            {
                if (_custom2 == value)
                    return;
                _custom2 = value;
                DalriliaDb.Save(() => this.Custom2);
            }
        }
        private string _custom3 = null;
        public string Custom3
        {
            get { return _custom3; }
            set
            {
                if (_custom3 == value)
                    return;
                _custom3 = value;
                DalriliaDb.Save(() => this.Custom3);
            }
        }

        /// <summary>
        /// Gets the index counting all the way from the root (root has 0, children of root have 1, children of children of root have 2, etc).
        /// </summary>
        public int LevelIndex
        {
            get
            {
                if (ParentNode == null)
                    return 0;

                return ParentNode.LevelIndex + 1;
            }
        }

        /// <summary>
        /// Gets the index in the parent children collection.
        /// </summary>
        public int OrderIndex
        {
            get
            {
                if (ParentNode == null)
                    return 0; // this is the root node

                // OrderIndex is the position in the parent's in-memory list. A node that is
                // missing from that list is appended, so the value is always a valid index.
                if (!this.Sliblings.Contains(this))
                {
                    Sliblings.Add(this); //this should not happen, but happened in test
                }

                return this.Sliblings.IndexOf(this);
            }
        }
        public Node ParentNode
        {
            get
            {
                if (_parentNodeId == null)
                    return null;
                return GetNode(_parentNodeId);
            }
        }

        private int? _parentNodeId = null;
        /// <summary>
        /// Gets or sets the Id of the parent node.
        /// </summary>
        public int? ParentNodeId
        {
            get { return _parentNodeId; }
            private set
            {
                if (_parentNodeId == value)
                    return;

                _parentNodeId = value;
                if (_parentNodeId != null)
                    DalriliaDb.Save(() => this.ParentNodeId);
            }
        }

        bool _childrenLoaded = false;
        IList<Node> _children = new List<Node>();
        public IList<Node> Children
        {
            get
            {
                if (!_childrenLoaded)
                    LoadTree(this);

                return _children;
            }
        }
        /// <summary>
        /// Gets the sublings of this node. Includes this node.
        /// </summary>
        public IList<Node> Sliblings { get { return ParentNode.Children; } }

        /// <summary>
        /// Gets the storage object of this node.
        /// </summary>
        public IDbEntity Entity { get { return EntityFactory.GetEntity(this); } }
        public ForecastEntity ForecastEntity { get { return (ForecastEntity)Entity; } }
        /// <summary>
        /// Only node types in the range 40000 to 59999 can change level. Outdenting also needs the
        /// node to sit deeper than level 3, so it never rises to level 3 or above.
        /// </summary>
        public bool CanLevelUp => (int)NodeType >= 40000 && (int)NodeType < 60000 && LevelIndex > 3;
        public bool CanLevelDown => (int)NodeType >= 40000 && (int)NodeType < 60000 && CanMoveDown;
        public bool CanMoveUp
        {
            get
            {
                if ((int)NodeType >= 60000) //shortcuts should never be adapted
                    return false;
                return OrderIndex > 0;
            }
        }
        public bool CanMoveDown
        {
            get
            {
                if (this.ParentNode == null) //this is the root node
                    return false;
                if ((int)NodeType >= 60000) //shortcuts should never be adapted
                    return false;
                // A node cannot move below a shortcut sibling (types from 60000 up), which keeps
                // shortcuts at the end of the list.
                if (Sliblings.Count > OrderIndex + 1 && (int)Sliblings[OrderIndex + 1].NodeType >= 60000)
                    return false;
                return OrderIndex < ParentNode.Children.Count - 1;
            }
        }
        public bool CanAddDepartment { get { return Entity is ICanAddDepartment; } }
        public bool CanAddFolder { get { return Entity is ICanAddFolder && !FolderLimitReached(); } }
        public bool CanAddRecord { get { return Entity is ICanAddRecord; } }
        /// <summary>
        /// This throws if ParentNode is null, which is the case for the root.
        /// </summary>
        public bool CanAddSection { get { return Entity is ICanAddSection && !(ParentNode.Entity is Department); } } //not allowed for departments
        public bool CanDelete { get { return this.ForecastEntity.CanDelete; } }
        internal bool IsBackgroundTasking
        {
            get
            {
                Forecast forecast = GetParentEntityOfType<Forecast>();
                return forecast != null && forecast.IsBackgroundTasking;
            }
        }

        private bool FolderLimitReached()
        {
            int folderTreeCount = 0;
            // At most 5 folders are allowed on the path from this node up to the root, counting
            // this node if it is a folder.
            int maxFolderTreeCount = 5;

            Node current = this;
            if (Entity is Folder)
                folderTreeCount++;

            while (current.ParentNode != null)
            {
                if (current.ParentNode.Entity is Folder)
                    folderTreeCount++;

                current = current.ParentNode;
            }
            return folderTreeCount >= maxFolderTreeCount;
        }

        private Node(int id, NodeType nodetype, string name, string description, string custom1, string custom2, string custom3, bool childrenLoaded)
        {
            Id = id;
            this._nodeType = nodetype;
            this._name = name;
            this._description = description;
            this._custom1 = custom1;
            this._custom2 = custom2;
            this._custom3 = custom3;
            this._childrenLoaded = childrenLoaded;
            AddCache(id, this);
        }

        public static Node ROOT
        {
            get { return _root; }
        }

        static Node _root = null;
        static Node()
        {
            InitRoot();
        }

        private static void InitRoot()
        {
            // The root is read from the database with the identity seed as its id and is cached
            // under that id before anything else asks for it.
            NODEID_NODE_MAP[DalriliaDb.IdentitySeed] = _root = new Node(DalriliaDb.IdentitySeed);
            // The root always reloads its children on first access. It loads only its direct
            // children and not the whole subtree, as LoadTree shows.
            _root._childrenLoaded = false;
            // These setters write through DalriliaDb.Save, so the root row is updated with the
            // current connection details each time the root is built. The password is not kept
            // there: it is cleared.
            _root.Name = DalriliaDb.DatabaseDetails.DatabaseName;
            _root.Custom1 = DalriliaDb.DatabaseDetails.ServerName;
            _root.Custom2 = DalriliaDb.DatabaseDetails.Login;
            _root.Custom3 = null;
        }

        /// <summary>
        /// Reads the node from the database, based on given id. Can only be used for the root Node.
        /// </summary>
        private Node(int id)
        {
            Id = id;
            IsLoading = true;
            DalriliaDb.Load(this, id);
            IsLoading = false;
        }

        /// <summary>
        /// Creates a new child node.
        /// should use Node(parent, nodeType) overload (or inherited constructors)
        /// </summary>
        private Node(Node parent)
        {
            // parent.NodeId is read before the null check, so a null parent throws at this point.
            this._parentNodeId = parent.NodeId;
            if (parent != null)
                parent.Children.Add(this);

            if (!this.Equals(ROOT))
            {
                // DalriliaDb.Save is expected to assign Id on insert. The node is cached only once
                // an id exists.
                if (DalriliaDb.Save(this))
                {
                    if (this.Id.HasValue)
                    {
                        if (!NODEID_NODE_MAP.ContainsKey(this.Id.Value))
                            AddCache(this.Id.Value, this);
                    }
                    
                }
                
            }
        }
        /// <summary>
        /// Creates a new child node.
        /// should use Node(parent, nodeType, insertAtIndex) overload (or inherited constructors)
        /// </summary>
        private Node(Node parent, int insertAtIndex)
        {
            this._parentNodeId = parent.NodeId;
            if (parent != null)
            {
                // The insert index is clamped to 0..Count. For example, -3 becomes 0, and 10 with
                // 4 children becomes 4.
                if (insertAtIndex < 0)
                    insertAtIndex = 0;
                else if (insertAtIndex > parent.Children.Count)
                    insertAtIndex = parent.Children.Count;

                parent.Children.Insert(insertAtIndex, this);
                // Every sibling after the inserted one shifts by one, so their stored order must
                // be rewritten.
                for (int i = insertAtIndex + 1; i < parent.Children.Count; i++)
                    parent.Children[i].SaveOrderIndex();
            }

            if (!this.Equals(ROOT))
            {
                if (DalriliaDb.Save(this))
                {
                    if (!NODEID_NODE_MAP.ContainsKey(this.Id.Value))
                        AddCache(this.Id.Value, this);
                }
            }
        }

        public Node(Node parent, NodeType nodeType) : this(parent)
        {
            // Because _nodeType was None before this assignment, the NodeType setter only saves
            // the type and skips the conversion logic.
            this.NodeType = nodeType;
        }

        public Node(Node parent, NodeType nodeType, int insertAtIndex) : this(parent, insertAtIndex)
        {
            this.NodeType = nodeType;
        }

        public static IEnumerable<Node> GetNodesOfType(int? parentNodeId, params NodeType[] nodetypes)
        {
            return from n in NODEID_NODE_MAP.Values
                   where (nodetypes.Contains(n.NodeType) //n.NodeType belongs to item selected
                           || nodetypes.Contains(n.NodeTypeCategory)) //although node itself does not have a valid type, its category is being searched for
                              && n.ParentNodeIds.Contains(parentNodeId) //n lies under the given parent
                   orderby n.Name
                   select n;
        }

        /// <summary>
        /// Gets the given NodeTye of this node's parent
        /// </summary>
        public Node GetParentNodeOfType(NodeType nodeType)
        {
            if (this.ParentNode == null)
                return null;

            if (ParentNode.NodeType == nodeType || EntityFactory.GetCategory(this.ParentNode.NodeType) == nodeType)
                return this.ParentNode;

            return this.ParentNode.GetParentNodeOfType(nodeType);
        }

        internal int? GetParentNodeIdOfType(NodeType nodeType)
        {
            Node parent = GetParentNodeOfType(nodeType);
            if (parent == null)
                return null;

            return parent.NodeId;
        }

        internal T GetParentEntityOfType<T>() where T : IDbEntity
        {
            Node parent = GetParentNodeOfType(EntityFactory.GetNodeType(typeof(T)));
            if (parent == null)
                return default(T);

            return (T)parent.Entity;
        }

        public static Node GetNode(int? id)
        {
            if (id == null)
                return null;

            return GetNode((int)id);
        }

        public static Node GetNode(int id)
        {
            Node n;

            if (NODEID_NODE_MAP.ContainsKey(id))
                n = NODEID_NODE_MAP[id];
            else
            {
                n = new Node(id);
                // The Node(int) constructor does not add itself to the cache, so this line does.
                AddCache(id, n);
            }

            return n;
        }

        /// <summary>
        /// Gets the parent nodes that are valid to be selected in the node editor
        /// when manually changing the node's parent.
        /// </summary>
        public List<Node> GetValidParents()
        {
            List<Node> validNodes = new List<Node>();
            Node section = ParentNodes.Where(c => c.NodeTypeCategory == NodeType.Year).FirstOrDefault();
            if (section == null)
                return null;

            Node parentSection = ParentNodes.Where(c => c.NodeTypeCategory == NodeType.Section).FirstOrDefault();
            // This throws a NullReferenceException when no Section ancestor exists. Only direct
            // children of the Year node are considered, plus the matching children inside its
            // shortcut folders.
            IEnumerable<Node> validParents = section.Children.Where(c => c.NodeType == parentSection.NodeType);
            List<Node> debugCountTryAddedSections = validParents.ToList();
            foreach (Node shortcuts in section.Children.Where(c => c.NodeType == NodeType.ShortcutFolder))
            {
                foreach (Node sliblings in shortcuts.Children.Where(c => c.NodeType == parentSection.NodeType).ToList())
                    debugCountTryAddedSections.Add(sliblings);

                // The list that includes shortcut sections replaces the plain list whenever it
                // holds more items.
                if (validParents.Count() < debugCountTryAddedSections.Count()) //loading sections before shortcuts screw this up and would only show the section of shortcuts
                    validParents = debugCountTryAddedSections.ToArray();
            }
            
            foreach (var parent in validParents)
            {
                validNodes.Add(parent);

                // Folders are collected down to three levels below each section, which matches the
                // nesting this code walks.
                foreach (var folder in parent.Children.Where(c => c.NodeType == NodeType.Folder))
                {
                    validNodes.Add(folder);

                    foreach (var nestedFolder in folder.Children.Where(c => c.NodeType == NodeType.Folder))
                    {
                        validNodes.Add(nestedFolder);
                        foreach (var nestedFolder2 in nestedFolder.Children.Where(c => c.NodeType == NodeType.Folder))
                            validNodes.Add(nestedFolder2);
                    }
                }
            }

            return validNodes;
        }

        /// <summary>
        /// private method adding nodes (recursively) to the Node tree
        /// </summary>
        /// <param name="table">table containing new Nodes and parent nodes</param>
        private static void AddNodeFromTable(DataTable table, bool loadingTree)
        {
            foreach (DataRow row in table.Rows) 
            {
                // Rows with a null Id or ParentNodeId are skipped.
                if (row["Id"] is DBNull || row["ParentNodeId"] is DBNull)
                    System.Console.WriteLine("null id");
                else
                {
                    int nodeId = ((int)row["Id"]);
                    NodeType nodeType = ((NodeType)row["NodeType"]);
                    string name = row["Name"] is DBNull ? null : (string)row["Name"];
                    int parentId = ((int)row["ParentNodeId"]);
                    string description = row["Description"] is DBNull ? null : (string)row["Description"];
                    string custom1 = row["Custom1"] is DBNull ? null : (string)row["Custom1"];
                    string custom2 = row["Custom2"] is DBNull ? null : (string)row["Custom2"];
                    string custom3 = row["Custom3"] is DBNull ? null : (string)row["Custom3"];

                    // Loading the parent can recurse into the database. Nodes are attached to
                    // whichever cached instance owns the parent id.
                    Node parent = Node.GetNode(parentId);
                    if (parent.Equals(ROOT))
                        parent = ROOT;

                    bool childClearAlreadyLoadedNodes = false;
                    // Rows already present under the parent are skipped, so a refreshing reload
                    // adds no duplicates.
                    foreach (Node child in parent._children.ToList()) //make copy of an old list
                    {
                        if (child.Id == nodeId)
                        {
                            childClearAlreadyLoadedNodes = true; // already exists
                            break;
                        }
                    }

                    if (!childClearAlreadyLoadedNodes)
                    {
                        // childrenLoaded is true when these rows come from a full subtree load,
                        // which avoids querying each child again. Root children are loaded only
                        // one level deep. A node already read by id is attached itself, so the id
                        // keeps one instance.
                        Node newNode;
                        if (!NODEID_NODE_MAP.TryGetValue(nodeId, out newNode))
                            newNode = new Node(nodeId, nodeType, name, description, custom1, custom2, custom3, loadingTree);
                        // IsLoading stops the parent id assignment inside AddChild from being
                        // treated as a user edit.
                        newNode.IsLoading = true;
                        parent.AddChild(newNode); //AddChild sets child ParentNodeId
                        newNode.IsLoading = false;
                    }

                }
            }
        }

        /// <summary>
        /// builds up the tree for given node.
        /// children are added.
        /// </summary>
        /// <param name="node">node whose tree is going to be build</param>
        public static void LoadTree(Node node, bool refresh = false)
        {
            if (node._childrenLoaded && refresh == false)
                return;
            // The root loads only its direct children. Any other node loads its whole subtree in a
            // single query.
            bool isRoot = node.Equals(ROOT);
            
            if (isRoot)
            {
                Node.AddNodeFromTable(DalriliaDb.LoadChildren(node.Id, false), loadingTree: false);
            }
            else
                Node.AddNodeFromTable(DalriliaDb.LoadTree(node.Id), loadingTree: true);

            node._childrenLoaded = true;
        }

        public List<int?> GetParentNodeIds()
        {
            Node c = this.ParentNode;
            List<int?> nodeIds = new List<int?>();
            while (c != null)
            {
                nodeIds.Add(c.Id);
                c = c.ParentNode;
            }

            return nodeIds;
        }

        /// <summary>
        /// Examines if the child of the same Nodetype exists and returns that child,
        /// otherwise it returns newly created child of that Nodetype.
        /// </summary>
        internal Node GetChildNodeOfType(NodeType nodeType)
        {
            //check for existing (lastly added)
            Node found = null;
            foreach (Node node in this.Children.ToList().Where(n => (n == null ? NodeType.None : n.NodeType) == nodeType))
            {
                // When several children match, the one with the highest id, the latest added,
                // wins.
                if (found != null && !(node.Id > found.Id))
                    continue;

                found = node;
            }

            if (found == null)
            {
                //create missing (new child) Node
                found = new Node(this, nodeType);
            }
            else if(this.NodeTypeCategory == NodeType.Copy)
            {
                //delete Node if exists duplicate
                for (int i = this.Children.Count - 1; i >= 0; i--)
                    if (this.Children[i] != found && this.Children[i].NodeType == nodeType)
                    {
                        this.Children[i].DeleteTree();
                    }
            }

            return found;
        }
        internal Node GetChildNodeOfType(Type type)
        {
            return this.GetChildNodeOfType(EntityFactory.GetNodeType(type));
        }
        internal T GetChildEntityOfType<T>() where T : IDbEntity
        {
            return (T)GetChildNodeOfType(typeof(T)).Entity;
        }
        internal IEnumerable<Node> GetExistingChildNodesOfType(params NodeType[] nodeTypes)
        {
            // Shortcut folders are flattened: their matching children are returned before the
            // folder itself is checked.
            if (this.Children == null)
                yield break;

            List<Node> clone = this.Children.ToList();

            foreach (Node n in clone)
            {
                if (n == null)
                    continue;

                if (n.NodeType == NodeType.ShortcutFolder)
                {
                    foreach (Node node in n.Children)
                    {
                        if (node != null && (nodeTypes.Contains(node.NodeType) || nodeTypes.Contains(node.NodeTypeCategory)))
                            yield return node;
                    }
                }

                if (n != null && (nodeTypes.Contains(n.NodeType) || nodeTypes.Contains(n.NodeTypeCategory)))
                    yield return n;
            }
        }

        /// <summary>
        /// Gets a sibling - unique name for this node.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public string GetUniqueSiblingName(string name)
        {
            if (name == null)
                return null;
            bool exists = false;
            string uniqueName = name;
            int i = 1;
            // The loop appends a counter that starts at 2. For example, "Cash" becomes "Cash 2",
            // then "Cash 3", until no sibling other than this one has the name.
            while(!exists)
            {
                exists = true;
                foreach (Node n in ParentNode.Children)
                    if (n != this && n.Name == uniqueName)
                    {
                        exists = false;
                        break;
                    }

                if (exists)
                    break;

                uniqueName = name + " " + ++i;
            }

            // The result is trimmed, so a name that ends in a space can still collide with an
            // existing sibling name.
            return uniqueName.Trim();
        }
        public string GetUniqueSiblingNameConsolidaiton(string name)
        {
            if (name == null)
                return null;
            bool exists = false;
            string uniqueName = name;
            while (!exists)
            {
                exists = true;
                foreach (Node n in ParentNode.Children)
                    if (n != this && n.Name == uniqueName)
                    {
                        exists = false;
                        break;
                    }

                if (exists)
                    break;

                // Each retry appends the numeric type in brackets to the current name. For
                // example, "X" becomes "X[40001]", then "X[40001][40001]".
                uniqueName = uniqueName + "[" + ((int)NodeType) + "]";
            }

            return uniqueName.Trim();
        }
        public bool IsUniqueSiblingName(string newName)
        {
            return Node.IsUniqueChildrenName(newName, this.ParentNode, this);
        }
        public static bool IsUniqueChildrenName(string newName, Node node, Node itself = null)
        {
            // A null name is never counted as unique.
            if (newName == null)
                return false;
            foreach(Node n in node.Children)
                if (n != itself && n.Name == newName)
                {
                    return false;
                }
            return true;
        }
        public override string ToString()
        {
            return Name ?? NodeType.ToString();
        }
        public string ToDebugString()
        {
            string[] data = DalriliaDb.GetColumns(this).ToArray();
            object[] values = DalriliaDb.GetValues(this).ToArray();
            // The array has two leading entries, table and id, followed by one "column:value"
            // entry per column.
            string[] args = new string[data.Length + 2]; //+2 for custom title and id
            args[0] = "Table:" + DalriliaDb.GetTableName(this);
            args[1] = "Id:" + Id;
            for (int i = 0; i < data.Length; i++) //Append + Convert Data into a longer string array
                args[i+2] = data[i] + ":" + (values[i]?.ToString());
            
            return GetType().Name + " [" + string.Join(" | ", args) + "]";
        }

        /// <summary>
        /// Waits until the forecast's background task ends, polling every 500 ms.
        /// </summary>
        public void ClearChildren()
        {
            //must be the only place where children are removed and values deleted from node
            //must also not happen while background task is going on
            while (IsBackgroundTasking)
                Thread.Sleep(500);

            for (int i = _children.Count - 1; i >= 0; i--)
                _children[i].DeleteTree();
        }

        private void AddChild(Node node)
        {
            while (IsBackgroundTasking)
                Thread.Sleep(500);

            // The child's ParentNodeId is saved inside the lock, together with the list change.
            lock (_children)
            {
                _children.Add(node);
                node.ParentNodeId = NodeId;
            }
        }

        public bool IsForecastDeleting = false;
        /// <summary>
        /// Removes tree from tree and database
        /// </summary>
        public void DeleteTree()
        {
            // Deleting a Forecast skips the reference checks for the whole subtree. The flag is
            // set on the forecast and handed down to each node deleted under it.
            if (this.Entity is Forecast || ParentNode != null && ParentNode.IsForecastDeleting) IsForecastDeleting = true;

            while(IsBackgroundTasking)
                Thread.Sleep(500);

            lock (Sliblings)
            {
                // The node cannot be removed while derivations elsewhere reference it. The message
                // lists the records of those derivations.
                if (DalriliaDb.IsReferenced(this) && !(this.Entity is Forecast) && IsForecastDeleting == false)
                {
                    string noteReferences = "";
                    foreach (int referenceNodeId in DalriliaDb.GetReferenceNodeIds(this))
                    {
                        noteReferences += "- " + ((Derivation)GetNode(referenceNodeId).Entity).Record.Name + "\r\n";
                    }
                    throw new CannotDeleteException(this, "Because it is referenced by:\r\n" + noteReferences);
                }

                // A bank account record other than the main one cannot be removed while other
                // records point to it.
                if (IsForecastDeleting == false && this.Entity is BankAccountRecord && !(this.Entity is MainBankAccountRecord) && DalriliaDb.GetBankAccountRecordIds(this.NodeId).Count() > 0)
                {
                    string noteReferences = "";
                    foreach (int bankAccRecordNodeId in DalriliaDb.GetBankAccountRecordIds(this.NodeId))
                    {
                        noteReferences += "- " + ((Record)GetNode(bankAccRecordNodeId).Entity).Name + "\r\n";
                    }
                    throw new CannotDeleteException(this, "Because it is referenced by:\r\n" + noteReferences);
                }

                // Children are removed first, so a blocked child aborts the delete before this
                // node's row is removed.
                ClearChildren();
                this.IsDeleted = true;

                // The index is captured before the delete so the node can be removed from the list
                // and the siblings after it renumbered.
                int nodeOrderIndex = this.OrderIndex;
                DalriliaDb.DeleteTree(NodeId);
                Sliblings.RemoveAt(nodeOrderIndex);
                for (int i = nodeOrderIndex; i < Sliblings.Count; i++)
                    Sliblings[i].SaveOrderIndex();

                // The node is uncached only after its database rows are gone.
                RemoveCache(this);
            }

            IsForecastDeleting = false;
        }

        public void MoveRecordTo(Node parentNode) //will always be this ParentNode's first child
        {
            int OldIndex = Sliblings.IndexOf(this);
            // The node is detached from its current parent before ParentNodeId changes, because
            // Sliblings follows ParentNodeId.
            this.ParentNode.Children.RemoveAt(OldIndex);
            // The new parent's children are read before this node's row moves into it, so a
            // folder loaded only now does not list the node a second time.
            LoadTree(parentNode);
            this.ParentNodeId = parentNode.NodeId;
            parentNode.Children.Insert(0, this);

            DalriliaDb.Save(this);

            // After the move, Sliblings refers to the new parent's children, and all of them are
            // renumbered.
            for (int i = 0; i < Sliblings.Count; i++)
                    Sliblings[i].SaveOrderIndex();
        }
        public void MoveUp()
        {
            lock (Sliblings)
            {
                if (!CanMoveUp)
                    return;
                int oldIndex = OrderIndex;
                if (oldIndex == 0)
                    return;
                Sliblings.RemoveAt(oldIndex);
                Sliblings.Insert(oldIndex - 1, this);

                // Only the two swapped positions change, so only those two are saved.
                for (int i = oldIndex - 1; i <= oldIndex; i++)
                    Sliblings[i].SaveOrderIndex();
            }
        }
        public void MoveDown()
        {
            lock (Sliblings)
            {
                if (!CanMoveDown)
                    return;
                int oldIndex = OrderIndex;
                if (oldIndex == Sliblings.Count - 1)
                    return;
                Sliblings.RemoveAt(oldIndex);
                Sliblings.Insert(oldIndex + 1, this);

                for (int i = oldIndex; i <= oldIndex + 1; i++)
                    Sliblings[i].SaveOrderIndex();
            }
        }
        public void LevelUp()
        {
            while (IsBackgroundTasking)
                Thread.Sleep(500);

            lock (Sliblings)
            {
                if (!CanLevelUp)
                    return;

                int thisOldIndex = OrderIndex;
                int parentOldIndex = ParentNode.OrderIndex;

                //modify old parent
                Sliblings.RemoveAt(thisOldIndex);
                for (int i = thisOldIndex; i < Sliblings.Count; i++)
                    Sliblings[i].SaveOrderIndex();

                //modify new parent
                ParentNodeId = ParentNode.ParentNode.NodeId;
                Sliblings.Insert(parentOldIndex + 1, this);
                DalriliaDb.Save(this);
                // Siblings after the inserted node, starting at parentOldIndex + 2, are shifted
                // and renumbered.
                for (int i = parentOldIndex + 2; i < Sliblings.Count; i++) //base + 2 is for child added in above statement
                    Sliblings[i].SaveOrderIndex();
            }
        }
        public void LevelDown()
        {
            while (IsBackgroundTasking)
                Thread.Sleep(500);

            lock (Sliblings)
            {
                if (!CanLevelDown)
                    return;
                int oldIndex = OrderIndex;

                //modify old parent
                Sliblings.RemoveAt(oldIndex);
                for (int i = oldIndex; i < Sliblings.Count; i++)
                    Sliblings[i].SaveOrderIndex();

                //modify new parent (its children read before this node's row moves into it)
                LoadTree(Sliblings[oldIndex]);
                ParentNodeId = Sliblings[oldIndex].NodeId;
                Sliblings.Insert(0, this);
                DalriliaDb.Save(this);
                for (int i = 1; i < Sliblings.Count; i++)
                    Sliblings[i].SaveOrderIndex();
            }
        }

        internal void MoveTo(int index)
        {
            this.MoveTo(this.ParentNode, index);
        }
        internal void MoveTo(Node newParent, int index)
        {
            while (IsBackgroundTasking)
                Thread.Sleep(500);

            lock (Sliblings)
            {
                lock (newParent.Children)
                {
                    // Order indexes change from the lower of the old and new positions.
                    int firstChangedIndex = index;
                    if (newParent.Children.Contains(this)) //move in the same section
                    {
                        //special ways for special orders
                        if (index == this.OrderIndex || this.OrderIndex == (newParent.Children.Count - 1) && index >= this.OrderIndex)
                            return;

                        firstChangedIndex = Math.Min(this.OrderIndex, index);
                        newParent.Children.Remove(this);
                    }
                    else
                    {
                        //remove all order indexes that are now bigger
                        int oldOrderIndex = OrderIndex;
                        ParentNode.Children.Remove(this);
                        for (int i = oldOrderIndex; i < ParentNode.Children.Count; i++)
                            ParentNode.Children[i].SaveOrderIndex();

                        ParentNodeId = newParent.NodeId;
                        DalriliaDb.Save(() => this.ParentNodeId);
                        //appropropriate save will be done in next steps
                    }


                    //set new order indexes last
                    if (index > newParent.Children.Count)
                        index = newParent.Children.Count; // just so that index doesn't end up too high
                    newParent.Children.Insert(index, this);
                    for (int i = Math.Min(firstChangedIndex, index); i < newParent.Children.Count; i++)
                        newParent.Children[i].SaveOrderIndex();
                }
            }
        }

        internal void CopyProperties(Node other)
        {
            lock (this)
            {
                Name = other.Name;
                Description = other.Description;
                Custom1 = other.Custom1;
                Custom2 = other.Custom2;
                Custom3 = other.Custom3;
            }
        }

        internal static void RemoveCache(int? nodeId)
        {
            // nodeId.Value throws if the id is null, so unsaved nodes cannot be uncached here.
            if (NODEID_NODE_MAP.ContainsKey(nodeId.Value))
            {
                lock (NODEID_NODE_MAP)
                {
                    Node cachedNode;
                    NODEID_NODE_MAP.TryRemove(nodeId.Value, out cachedNode);
                    cachedNode = null;
                }
                DalriliaDb.ClearValueCache(nodeId);
            }
        }
        internal static void RemoveCache(Node node)
        {
            EntityFactory.RemoveCache(node);
            RemoveCache(node.Id);

        }

        internal void ClearValueCache(int fromIndex, int toIndex)
        {
            //if this nodetype uses RawValue
            if(NodeType == NodeType.KPI || NodeType == NodeType.Notes)
            {
                //detect periodsPerCycle
                int periodsPerCycle = GetParentEntityOfType<Forecast>().PeriodsPerCycle;
                //then recalculate fromIndex and toIndex for RawValues
                DalriliaDb.ClearValueCache(this.Id, fromIndex / periodsPerCycle, toIndex / periodsPerCycle);
            }
            else
            {
                DalriliaDb.ClearValueCache(Id, fromIndex, toIndex);
            }
            
            // Each child clears its own range, because children of different types may store
            // values per cycle or per period.
            foreach (Node node in this.Children)
                node.ClearValueCache(fromIndex, toIndex);
            //recursion happens because could be different types on different levels
        }
        internal void SaveOrderIndex()
        {
            //this method will never cause insert, only update +this is the only place to update order
            DalriliaDb.Save(() => this.OrderIndex);
        }

        public bool OffspringsContainType(NodeType hasType, NodeType maxSearchDepth)
        {
            // Any depth at or above Year returns true without searching.
            if(maxSearchDepth <= NodeType.Year) //always true, since we started the process from there
                return true;

            //do itself
            bool result = false;
            if (NodeTypeCategory <= maxSearchDepth) 
            {
                //do childlist
                foreach (Node child in this.Children)
                {
                    result |= child.NodeType == hasType || child.OffspringsContainType(hasType, maxSearchDepth);
                    if (result)
                        break;
                }
            }
            return result;
        }

        public IEnumerable<Node> GetNodesOfType(params NodeType[] nodetypes)
        {
            if(nodetypes.Contains(this.NodeType) || nodetypes.Contains(this.NodeTypeCategory))
                    yield return this;

            foreach (var child in this.Children.ToArray())
            {
                //recursion call with passed parameters
                if (child != null)
                    foreach (Node childChildren in child.GetNodesOfType(nodetypes).ToArray())
                        yield return childChildren;
            }
        }

        private static void AddCache(int nodeId, Node node)
        {
            // A null node is never cached. The id key comes from the caller because Id may not be
            // set yet.
            if (node != null) //currently Id does not have to be set
                lock (NODEID_NODE_MAP)
                {
                    NODEID_NODE_MAP[nodeId] = node;
                }
        }
        public static void ClearCache()
        {
            // The root is rebuilt after the map is cleared, so GetNode on the root id finds it.
            lock (NODEID_NODE_MAP)
            {
                NODEID_NODE_MAP.Clear();
            }
            InitRoot();
        }

        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            if (obj == null || GetType() != obj.GetType())
                return false;

            // Two nodes are equal when their ids match, even if they are different instances. Two
            // unsaved nodes with null ids also count as equal.
            return obj is Node && ((Node)obj).Id == this.Id;
        }

        public override int GetHashCode()
        {
            // The hash code comes from the instance while Equals compares ids. Two equal nodes
            // from different instances can therefore hash differently in hashed collections.
            return base.GetHashCode();
        }


        #region IDisposable Support
        public void Dispose()
        {
        }
        #endregion
    }
}
