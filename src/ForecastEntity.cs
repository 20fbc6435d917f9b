/*
 * Base class for entities of the forecast model, each tied to one Node in a tree. Both
 * constructors settle the Node and then call Save. Save registers the entity in EntityFactory's
 * cache and tries to load its row from DalriliaDb; only if none exists does it run Init, insert
 * the row and call EntityCreated. Parents are found by walking up the node tree and kept in fields
 * once found, and children are kept per requested type in CHILD_CACHE. Adding and deleting wait
 * while the forecast reports background work, and Calculate(bool) climbs to the parent entity with
 * a few special cases.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public abstract class ForecastEntity : INode, IDbEntity, IDbTable, Localizable, IDisposable, Calculatable
    {
        /// <summary>
        /// Keyed by the type asked for in GetChild; whatever the first lookup returns stays until
        /// Delete removes it, so the node is queried once per type.
        /// </summary>
        private readonly ConcurrentDictionary<Type, ForecastEntity> CHILD_CACHE = new ConcurrentDictionary<Type, ForecastEntity>();
        private bool _isLoading;
        private Forecast _forecast;
        private Section _section;
        private Record _record;
        private BudgetData _budgetData;

        public bool IsDeleted => Node.IsDeleted;
        public virtual bool IsWhatIfable => this is WhatIfable;
        /// <summary>
        /// True when the runtime type implements either daily cash flow interface; subclasses may
        /// override it.
        /// </summary>
        public virtual bool IsDailyCashflowable => this is DailyCashFlowReceiptable ||
            this is DailyCashFlowPaymentable;
        public virtual IEnumerable<NodeType> ValidNodeTypes
        {
            get
            {
                yield return NodeType;
            }
        }
        public virtual bool CanChangeName => true;
        public virtual bool CanDelete => true;
        public virtual bool CanEliminate => false;
        public virtual bool IsEliminated { get => false; set { } }
        public virtual bool IsHotLinkForecastImport
        {
            get => false;
            set { }
        }
        public virtual bool IsConsolidation => Forecast.IsConsolidation;

        public virtual bool IsAutoNaming => true;

        public Node Node { get; private set; }

        public NodeType NodeType => EntityFactory.GetNodeType(GetType());

        public bool IsLoading => _isLoading;

        public int? NodeId => Node.Id;

        public int? Id { get; set; }

        public virtual string Name
        {
            get => Node.Name;
            set => Node.Name = value;
        }
        public string Description
        {
            get => Node.Description;
            set => Node.Description = value;
        }

        public int LevelIndex => Node.LevelIndex;
        public int OrderIndex => Node.OrderIndex;

        /// <summary>
        /// Null when the node has no parent node.
        /// </summary>
        public ForecastEntity ParentEntity => ParentNode == null ? null : (ForecastEntity)ParentNode.Entity;
        public Node ParentNode => Node.ParentNode;
        public IList<Node> Children => Node.Children;
        public IList<Node> Sliblings => ParentNode.Children;

        /// <summary>
        /// Found lazily by walking up and then cached; if none is found the field stays null and
        /// the walk is repeated on the next read.
        /// </summary>
        public Forecast Forecast => _forecast ?? (_forecast = this.GetParent<Forecast>());
        public virtual int? ForecastNodeId => Node.GetParentNodeIdOfType(NodeType.Forecast);

        public Section Section => _section ?? (_section = this.GetParent<Section>());
        public virtual int? SectionNodeId => Node.GetParentNodeIdOfType(NodeType.Section);

        public Record Record => _record ?? (_record = this.GetParent<Record>());
        public virtual int? RecordNodeId => Node.GetParentNodeIdOfType(NodeType.Record);

        public virtual BudgetData BudgetData => _budgetData ?? (_budgetData = this.GetParent<BudgetData>());
        public virtual int? BudgetDataNodeId => Node.GetParentNodeIdOfType(NodeType.BudgetData);

        public virtual string LocalizedLabel => Dalrilia.DataAccessLayer.Localization.GetLocalizedLabel(NodeType);
        public virtual string EnglishLabel => Dalrilia.DataAccessLayer.Localization.GetEnglishLabel(NodeType);

        public virtual bool IsReferenced => Node.IsReferenced;

        /// <summary>
        /// A null parent places the new node under Node.ROOT. Save runs inside this base
        /// constructor, so Init and EntityCreated overrides run before any derived constructor
        /// body, though derived field initializers have already run.
        /// </summary>
        public ForecastEntity(ForecastEntity parent)
        {
            if (parent == null)
            {
                Node = new Node(Node.ROOT, NodeType);
            }
            else
            {
                Node = new Node(parent.Node, NodeType);
            }
            Save();
        }

        /// <summary>
        /// Passing Node.ROOT itself creates a fresh node under the root rather than adopting it;
        /// any other node is adopted as is before Save.
        /// </summary>
        public ForecastEntity(Node node)
        {
            if (node == Node.ROOT)
            {
                Node = new Node(Node.ROOT, NodeType);
            }
            else
            {
                Node = node;
            }
            Save();
        }

        public T GetParent<T>() where T : ForecastEntity => Node.GetParentEntityOfType<T>();
        /// <summary>
        /// The check and the store are separate steps, so two threads asking for the same type at
        /// once may both query the node; the later store wins.
        /// </summary>
        public T GetChild<T>() where T : ForecastEntity
        {
            if (!CHILD_CACHE.ContainsKey(typeof(T)))
            {
                CHILD_CACHE[typeof(T)] = Node.GetChildEntityOfType<T>();
            }
            return (T)CHILD_CACHE[typeof(T)];
        }

        public virtual void NodeTypeChanged() { }

        public override string ToString()
        {
            return Name == null ? NodeType.ToString() : Name;
        }

        /// <summary>
        /// Builds "TypeName [Table:x | ParentNodeId:y | Name:z | column:value ...]", pairing
        /// columns and values by position; a null value prints as empty.
        /// </summary>
        public virtual string ToDebugString()
        {
            string[] columns = DalriliaDb.GetColumns(this).ToArray();
            object[] values = DalriliaDb.GetValues(this).ToArray();
            string[] me = new string[columns.Length + 3];
            me[0] = "Table:" + DalriliaDb.GetTableName(this);
            me[1] = "ParentNodeId:" + Node.ParentNodeId;
            me[2] = "Name:" + Name;
            for (int i = 0; i < columns.Length; i++)
            {
                me[i + 3] = columns[i] + ":" + values[i]?.ToString();
            }
            return GetType().Name + " [" + string.Join(" | ", me) + "]";
        }

        /// <summary>
        /// Accepts other only if it is this entity's type or derives from it, otherwise throws.
        /// Node properties are copied first, then each public instance property that can be both
        /// read and written.
        /// </summary>
        public virtual void CopyProperties(ForecastEntity other)
        {
            if (!GetType().IsAssignableFrom(other.GetType()))
            {
                throw new InvalidOperationException("Incompatible type.");
            }
            Node.CopyProperties(other.Node);
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy))
            {
                // Properties whose names contain "Item" are skipped so that indexers, which are
                // compiled as Item, are never read or written without arguments. Id is the key of
                // this entity's own row and is never taken from the other.
                if (property.CanWrite && property.CanRead && !property.Name.Contains("Item") && property.Name != nameof(Id))
                    property.SetValue(this, property.GetValue(other));
            }
        }

        /// <summary>
        /// Creates a child of parent at index through the parent's entity, then names it. With no
        /// name and IsAutoNaming true, the name is the localized "New", a space, and the localized
        /// category of nodeType.
        /// </summary>
        protected ForecastEntity AddEntityAt(Node parent, int index, NodeType nodeType, string name = null)
        {
            // Only the cached _forecast field is checked, so there is no wait until Forecast has
            // been read on this entity; the loop polls every 500 ms until background work ends.
            if (_forecast != null)
            {
                while (_forecast.IsBackgroundTasking)
                {
                    System.Threading.Thread.Sleep(500);
                }
            }
            Node node = parent.ForecastEntity.AddChildAt(index, nodeType);
            if (name == null && IsAutoNaming)
            {
                name = Localization.GetLocalizedLabel("New") + " " + Localization.GetLocalizedLabel(EntityFactory.GetCategory(nodeType));
            }
            node.Name = name;
            return node.ForecastEntity;
        }
        internal Node AddChildAt(int index, NodeType nodeType)
        {
            if (_forecast != null)
            {
                while (_forecast.IsBackgroundTasking)
                {
                    System.Threading.Thread.Sleep(500);
                }
            }
            // The child node is created under this entity's node and then moved to index among its
            // siblings.
            Node child = new Node(Node, nodeType);
            child.MoveTo(index);
            return child;
        }

        /// <summary>
        /// Throws CannotDeleteException when CanDelete is false. Before the tree is deleted, the
        /// parent's cache entry keyed by this entity's runtime type is dropped, so the parent's
        /// next GetChild for that type queries the node again.
        /// </summary>
        public virtual void Delete()
        {
            if (CanDelete)
            {
                if (_forecast != null)
                {
                    while (_forecast.IsBackgroundTasking)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                }

                if (ParentEntity != null)
                {
                    ForecastEntity entity;
                    ParentEntity.CHILD_CACHE.TryRemove(GetType(), out entity);
                    entity = null;
                }
                Node.DeleteTree();
            }
            else
            {
                throw new CannotDeleteException(this);
            }
        }

        public void Dispose()
        {
        }

        protected virtual void Init() { }
        /// <summary>
        /// Empty; callers read a property just before calling it, so that read and the caching it
        /// causes are the only effect.
        /// </summary>
        internal void FakeInit() { }
        protected virtual void EntityCreated() { }

        internal virtual void ClearCache() { }

        /// <summary>
        /// IsLoading reads true while DalriliaDb fills this entity; the result tells Save whether a
        /// stored row was found.
        /// </summary>
        internal bool Load()
        {
            _isLoading = true;
            bool loaded = DalriliaDb.Load(this, Node.NodeId);
            _isLoading = false;
            return loaded;
        }

        internal void Save()
        {
            // Init and EntityCreated run only when no stored row exists, so a brand new entity is
            // initialised and inserted once. Either way the entity is registered in the factory
            // cache first, so what Load, Init and EntityCreated reach through the node is this one.
            EntityFactory.AddCache(Node, this);
            if (!Load())
            {
                Init();
                DalriliaDb.Save(this);
                EntityCreated();
            }
        }

        /// <summary>
        /// Lazily yields the node for each reference id stored for this node.
        /// </summary>
        internal virtual IEnumerable<Node> GetReferenceNodes()
        {
            foreach (int referenceNodeId in DalriliaDb.GetReferenceNodeIds(Node))
            {
                yield return Node.GetNode(referenceNodeId);
            }
        }

        /// <summary>
        /// Walks up the tree: each entity calls its parent's Calculate(true), so a change reaches
        /// the top. Four cases instead force their own recalculation and stop the climb:
        /// depreciation under a financed asset record, opening balances under a trade creditor
        /// record, opening balances under a trade debtor record, and an income tax banding or a
        /// child of a pension scheme.
        /// </summary>
        public virtual void Calculate(bool calculateParent = true)
        {
            if (calculateParent)
            {
                if (BudgetData is Depreciation && Record is FinancedAssetRecord assetRecord)
                {
                    assetRecord.AssetSoldDetails.ForceRecalculationForDepreciation();
                }
                else if (BudgetData is OpeningBalances && Record is TradeCreditorsRecord)
                {
                    ((OpeningPayments)((TradeCreditorsRecord)Record).OpeningCashFlow).ForceRecalcOfOpeningPayments();
                }
                else if (BudgetData is OpeningBalances && Record is TradeDebtorsRecord)
                {
                    ((OpeningReceipts)((TradeDebtorsRecord)Record).OpeningCashFlow).ForceRecalcOfOpeningReceipts();
                }
                else if (this is IncomeTaxRateBanding || ParentEntity is PensionScheme)
                {
                    // Recalculates the entity of every Employee node in the forecast.
                    if (Forecast != null)
                    {
                        foreach (Node employeeNode in Forecast.Node.GetNodesOfType(NodeType.Employee))
                        {
                            ((Employee)employeeNode.Entity).Calculate(true);
                        }
                    }
                }
                else
                {
                    // When no Forecast is found above, the climb stops here.
                    if (Forecast != null)
                        ParentEntity.Calculate(calculateParent);
                }
            }
        }

        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            if (obj == null || GetType() != obj.GetType())
                return false;

            if (obj is Node)
            {
                return Id == ((Node)obj).Id;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
