/*
 * Caches one model entity per tree node and creates missing ones by reflection, mapping each
 * NodeType member to a same-named class in this assembly. GetEntity and CreateEntity go through
 * the cache, while RemoveCache and the ClearCache overloads evict entries, recursively for a
 * subtree.
 */
using System;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Collections.Concurrent;


namespace Dalrilia.Model
{
    public static class EntityFactory
    {
        /// <summary>
        /// Shared between threads; only RemoveCache and ClearCache lock it.
        /// </summary>
        private static readonly ConcurrentDictionary<Node, IDbEntity> NODE_ENTITY_MAP = new ConcurrentDictionary<Node, IDbEntity>();

        // make the cache public to reudce circular dependency between Node and EntityFactory
        public static Boolean AddCache(Node node, IDbEntity entity)
        {
            // First entry wins: an existing entity is kept and false is returned.
            if (NODE_ENTITY_MAP.ContainsKey(node)) return false;
            NODE_ENTITY_MAP[node] = entity;
            return true;
        }

        public static Boolean AddCache(ForecastEntity entity)
        {
            if (entity.Node == null) return false;

            return AddCache(entity.Node, entity);
        }

        public static void RemoveCache(Node node)
        {
            lock (NODE_ENTITY_MAP)
            {
                if (NODE_ENTITY_MAP.ContainsKey(node))
                {
                    IDbEntity val;
                    NODE_ENTITY_MAP.TryRemove(node, out val);

                    val = null;
                }
            }
        }

        public static void ClearCache()
        {
            lock (NODE_ENTITY_MAP)
            {
                NODE_ENTITY_MAP.Clear();
            }
        }

        /// <summary>
        /// Works depth first and removes this node's entry after its children; once
        /// Calculator.TerminateBackground is set it returns early, leaving this entry and any
        /// unvisited children cached.
        /// </summary>
        public static void ClearCache(Node node)
        {
            Node.RemoveCache(node);

            IDbEntity tmp;
            foreach (Node childNode in node.Children)
            {
                if (Calculator.TerminateBackground) return;
                ClearCache(childNode);
            }

            NODE_ENTITY_MAP.TryRemove(node, out tmp);
        }



        public static IDbEntity GetEntity(Int32? nodeId)
        {
            if (!nodeId.HasValue) return null;
            return GetEntity(Node.GetNode(nodeId));
        }

        public static IDbEntity GetEntity(Node node)
        {
            if (node == null || node.NodeType == NodeType.NULL) return null;

            IDbEntity entity = null;

            if (NODE_ENTITY_MAP.ContainsKey(node))
            {

                entity = NODE_ENTITY_MAP[node];
                // A cached entity is reused only while its runtime type matches the class mapped
                // from the node's current NodeType; otherwise it is evicted and rebuilt below.
                if (GetType(node.NodeType).IsEquivalentTo(entity.GetType()))
                {
                    return entity;
                }
                else
                {
                    RemoveCache(node);
                }
            }
            Type type = GetType(node.NodeType);
            if (type != null)
            {
                // The mapped class needs a constructor taking a Node; if no class is found, null
                // is returned and nothing is cached.
                entity = (IDbEntity)Activator.CreateInstance(type, node);
                AddCache(node, entity);
            }

            return entity;
        }

        #region Type and Nodetype Conversion

        public static Type GetType(NodeType nodeType)
        {
            // Builds a non-qualified name from the assembly's simple name, a dot and the enum
            // member name; Type.GetType returns null if no such type exists.
            return Type.GetType(typeof(EntityFactory).Assembly.GetName().Name + "." + nodeType.ToString());
        }

        public static NodeType GetCategory(NodeType nodeType)
        {

            // Integer division drops the last four digits, e.g. 23456 becomes 20000.
            return (NodeType)((int)nodeType / 10000 * 10000);

        }

        public static NodeType GetNodeType(Type type)
        {
            // Strips a generic arity suffix, so "Foo`1" gives "Foo"; Enum.Parse throws if no
            // member matches.
            return (NodeType)Enum.Parse(typeof(NodeType), type.Name.Split('`')[0]);
        }
        #endregion 

        public static ForecastEntity CreateEntity(NodeType nodeType, Node parentNode)
        {
            return (ForecastEntity)GetEntity(new Node(parentNode, nodeType));
        }

        public static ForecastEntity CreateEntity(NodeType nodeType, ForecastEntity parent)
        {
            return CreateEntity(nodeType, parent.Node);
        }

    }
}
