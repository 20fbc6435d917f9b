using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dalrilia.DataAccessLayer
{
    // The node tree and the references between nodes. "NodeSubtree"(id) (Schema.sql) gives a node
    // and all its descendants.
    public static partial class DalriliaDb
    {
        private const string NODE_COLUMNS =
            "n.\"Id\", n.\"ParentNodeId\", n.\"NodeType\", n.\"Name\", n.\"Description\", n.\"Custom1\", n.\"Custom2\", n.\"Custom3\", n.\"OrderIndex\"";

        /// <summary>
        /// The direct children of a node, ordered by OrderIndex: Id, ParentNodeId, NodeType, Name,
        /// Description, Custom1-3, OrderIndex. The flag is accepted and changes nothing.
        /// </summary>
        public static DataTable LoadChildren(int? nodeId, bool flag)
        {
            return Query("SELECT " + NODE_COLUMNS + " FROM \"Node\" n WHERE n.\"ParentNodeId\" = @id ORDER BY n.\"OrderIndex\", n.\"Id\"", nodeId);
        }

        /// <summary>All descendants of a node (not the node), parents before children, siblings by OrderIndex.</summary>
        public static DataTable LoadTree(int? nodeId)
        {
            return Query(
                "WITH RECURSIVE t AS ("
                + " SELECT n.\"Id\", 1 AS depth FROM \"Node\" n WHERE n.\"ParentNodeId\" = @id"
                + " UNION ALL SELECT c.\"Id\", t.depth + 1 FROM \"Node\" c JOIN t ON c.\"ParentNodeId\" = t.\"Id\")"
                + " SELECT " + NODE_COLUMNS + " FROM t JOIN \"Node\" n ON n.\"Id\" = t.\"Id\""
                + " ORDER BY t.depth, n.\"ParentNodeId\", n.\"OrderIndex\", n.\"Id\"", nodeId);
        }

        /// <summary>
        /// Deletes a node and its whole subtree: the node rows, their entity rows, their period
        /// values, consolidated cells and integration rows.
        /// </summary>
        public static void DeleteTree(int? nodeId)
        {
            if (nodeId == null)
                return;
            // One statement: the data-modifying parts share one snapshot of the subtree. Node rows
            // cascade to their entity rows (and to child rows).
            Execute("WITH d AS (SELECT \"Id\" FROM \"NodeSubtree\"(@id)),"
                + " v AS (DELETE FROM \"NodeValue\" WHERE \"NodeId\" IN (SELECT \"Id\" FROM d)),"
                + " c AS (DELETE FROM \"ConsolidatedResult\" WHERE \"RecordNodeId\" IN (SELECT \"Id\" FROM d) OR \"BudgetNodeId\" IN (SELECT \"Id\" FROM d)),"
                + " m AS (DELETE FROM \"IntegrationMapping\" WHERE \"ForecastNodeId\" IN (SELECT \"Id\" FROM d) RETURNING \"Id\"),"
                + " g AS (DELETE FROM \"GLAccountSectionMapping\" WHERE \"IntegrationMappingId\" IN (SELECT \"Id\" FROM m)),"
                + " s AS (DELETE FROM \"IntegrationSegments\" WHERE \"ForecastNodeId\" IN (SELECT \"Id\" FROM d)),"
                + " a AS (DELETE FROM \"IntegrationSubAccounts\" WHERE \"ForecastNodeId\" IN (SELECT \"Id\" FROM d))"
                + " DELETE FROM \"Node\" WHERE \"Id\" IN (SELECT \"Id\" FROM d)", nodeId);
        }

        /// <summary>
        /// Whether a selected reference from outside the node's own subtree targets the node
        /// (ReferenceNode rows: derivation data selections and entity options).
        /// </summary>
        public static bool IsReferenced(IDbNode node)
        {
            if (node?.Id == null)
                return false;
            return Scalar("SELECT EXISTS (SELECT 1 FROM \"ReferenceNode\" r WHERE r.\"TargetNodeId\" = @id AND r.\"IsSelected\""
                + " AND r.\"NodeId\" NOT IN (SELECT \"Id\" FROM \"NodeSubtree\"(@id)))", node.Id) as bool? == true;
        }

        /// <summary>The source nodes (owners) of the selected references targeting the node, each once.</summary>
        public static IEnumerable<int> GetReferenceNodeIds(IDbNode node)
        {
            if (node?.Id == null)
                return new List<int>();
            return QueryIds("SELECT DISTINCT r.\"SourceNodeId\" FROM \"ReferenceNode\" r JOIN \"Node\" n ON n.\"Id\" = r.\"SourceNodeId\""
                + " WHERE r.\"TargetNodeId\" = @id AND r.\"IsSelected\" ORDER BY 1", node.Id);
        }

        /// <summary>Records whose currency is the node.</summary>
        public static IEnumerable<int> GetRecordNodeIdsByCurrency(IDbNode currencyNode)
        {
            return QueryIds("SELECT \"NodeId\" FROM \"Record\" WHERE \"CurrencyNodeId\" = @id ORDER BY 1", currencyNode?.Id);
        }

        /// <summary>Records whose sales tax rate is the node.</summary>
        public static IEnumerable<int> GetRecordNodeIdsBySalesTax(IDbNode taxRateNode)
        {
            return QueryIds("SELECT \"NodeId\" FROM \"Record\" WHERE \"SalesTaxRateNodeId\" = @id ORDER BY 1", taxRateNode?.Id);
        }

        /// <summary>
        /// Employees whose pension or NI scheme is the node, and the owners of selected references
        /// to it (contract retention schemes are chosen through an option with a reference).
        /// </summary>
        public static IEnumerable<int> GetRecordNodeIdsByPensionScheme(IDbNode schemeNode)
        {
            return QueryIds("SELECT \"NodeId\" FROM \"Employee\" WHERE \"PensionSchemeNodeId\" = @id OR \"NISchemeNodeId\" = @id"
                + " UNION SELECT r.\"SourceNodeId\" FROM \"ReferenceNode\" r JOIN \"Node\" n ON n.\"Id\" = r.\"SourceNodeId\""
                + " WHERE r.\"TargetNodeId\" = @id AND r.\"IsSelected\" ORDER BY 1", schemeNode?.Id);
        }

        /// <summary>Records paid through the bank account record, the bank record itself excepted.</summary>
        public static IEnumerable<int> GetBankAccountRecordIds(int? bankNodeId)
        {
            return QueryIds("SELECT \"NodeId\" FROM \"Record\" WHERE \"BankNodeId\" = @id AND \"NodeId\" <> @id ORDER BY 1", bankNodeId);
        }

        /// <summary>
        /// Deletes the duplicated nodes under a forecast: of the budget data, derivation and collection
        /// nodes (the children that a parent reads by their type alone), a node with a sibling of the same
        /// type and name goes, with its subtree, unless it has the highest id, the one
        /// Node.GetChildNodeOfType reads.
        /// </summary>
        public static void ExecuteDuplicateDelete(int forecastNodeId)
        {
            foreach (int id in QueryIds("SELECT n.\"Id\" FROM \"NodeSubtree\"(@id) s JOIN \"Node\" n ON n.\"Id\" = s.\"Id\""
                + " WHERE n.\"Id\" <> @id AND n.\"NodeType\" / 10000 IN (7, 8, 16) AND EXISTS (SELECT 1 FROM \"Node\" o WHERE o.\"ParentNodeId\" = n.\"ParentNodeId\""
                + " AND o.\"NodeType\" = n.\"NodeType\" AND o.\"Name\" IS NOT DISTINCT FROM n.\"Name\" AND o.\"Id\" > n.\"Id\") ORDER BY 1", forecastNodeId))
                DeleteTree(id);
        }
    }
}
