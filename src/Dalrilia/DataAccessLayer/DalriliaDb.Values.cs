using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace Dalrilia.DataAccessLayer
{
    // Period values: table NodeValue, one numeric cell per (NodeId, Index). NodeId is the id of the
    // value list's node; Index -1 is the opening, -2 the fixed value, -3 the default value, 0.. the
    // periods. ValueCache holds cells by (NodeId, Index): a node's stored cells are read into it on
    // the first miss, and everything reads it first, so values callers put only into the cache are
    // seen too. Indexes seen per node are tracked so a node's cells can be dropped from the cache.
    public static partial class DalriliaDb
    {
        /// <summary>Process-wide cache of cells, keyed Tuple.Create(valuesNodeId, index).</summary>
        public static ConcurrentDictionary<Tuple<int?, int>, decimal> ValueCache { get; } =
            new ConcurrentDictionary<Tuple<int?, int>, decimal>();

        /// <summary>Nodes whose stored cells are in the cache.</summary>
        private static readonly ConcurrentDictionary<int, bool> LOADED = new ConcurrentDictionary<int, bool>();

        /// <summary>Lowest and highest index seen per node (stored, set, scripted or read from the cache).</summary>
        private static readonly ConcurrentDictionary<int, Tuple<int, int>> RANGES = new ConcurrentDictionary<int, Tuple<int, int>>();

        private const string UPSERT_VALUES =
            "INSERT INTO \"NodeValue\" (\"NodeId\", \"Index\", \"Value\") SELECT * FROM unnest(@n, @i, @v) "
            + "ON CONFLICT (\"NodeId\", \"Index\") DO UPDATE SET \"Value\" = EXCLUDED.\"Value\"";

        private static void Track(int nodeId, int from, int to)
        {
            RANGES.AddOrUpdate(nodeId, Tuple.Create(from, to),
                (k, r) => r.Item1 <= from && r.Item2 >= to ? r : Tuple.Create(Math.Min(r.Item1, from), Math.Max(r.Item2, to)));
        }

        /// <summary>Reads a node's stored cells into the cache (cells already cached are kept).</summary>
        private static void LoadValues(int nodeId)
        {
            if (LOADED.ContainsKey(nodeId))
                return;
            int min = int.MaxValue, max = int.MinValue;
            using (var connection = Open())
            using (var command = Command(connection, null,
                "SELECT \"Index\", \"Value\" FROM \"NodeValue\" WHERE \"NodeId\" = @n", nodeId))
            using (var reader = command.ExecuteReader())
                while (reader.Read())
                {
                    int index = reader.GetInt32(0);
                    ValueCache.TryAdd(Tuple.Create((int?)nodeId, index), reader.GetDecimal(1));
                    min = Math.Min(min, index);
                    max = Math.Max(max, index);
                }
            if (min <= max)
                Track(nodeId, min, max);
            LOADED[nodeId] = true;
        }

        /// <summary>The cell (cache first, then the stored cells of the node), else defaultValue.</summary>
        public static decimal GetValue(int? nodeId, int index, decimal defaultValue)
        {
            if (nodeId == null)
                return defaultValue;
            var key = Tuple.Create(nodeId, index);
            decimal value;
            if (ValueCache.TryGetValue(key, out value))
            {
                Track(nodeId.Value, index, index);
                return value;
            }
            if (!LOADED.ContainsKey(nodeId.Value))
            {
                LoadValues(nodeId.Value);
                if (ValueCache.TryGetValue(key, out value))
                    return value;
            }
            return defaultValue;
        }

        /// <summary>Stores one cell and puts it into the cache; a null node does nothing.</summary>
        public static void SetValue(int? nodeId, int index, decimal value)
        {
            if (nodeId == null)
                return;
            Execute("INSERT INTO \"NodeValue\" (\"NodeId\", \"Index\", \"Value\") VALUES (@n, @i, @v) "
                + "ON CONFLICT (\"NodeId\", \"Index\") DO UPDATE SET \"Value\" = EXCLUDED.\"Value\"",
                nodeId.Value, index, value);
            ValueCache[Tuple.Create(nodeId, index)] = value;
            Track(nodeId.Value, index, index);
        }

        /// <summary>
        /// One cell as a piece of script for SetValues ("node:index:value;"); pieces concatenate.
        /// Does not touch the cache. Null node: an empty piece.
        /// </summary>
        public static string GetValueListUpdateScript(int? nodeId, int index, decimal value)
        {
            if (nodeId == null)
                return "";
            Track(nodeId.Value, index, index);
            return nodeId.Value.ToString(CultureInfo.InvariantCulture) + ":" + index.ToString(CultureInfo.InvariantCulture)
                + ":" + value.ToString(CultureInfo.InvariantCulture) + ";";
        }

        /// <summary>Stores the cells of concatenated GetValueListUpdateScript pieces in one statement (last piece per cell wins).</summary>
        public static void SetValues(string script)
        {
            if (string.IsNullOrEmpty(script))
                return;
            var cells = new Dictionary<Tuple<int, int>, decimal>();
            foreach (string piece in script.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = piece.Split(':');
                int nodeId, index;
                decimal value;
                if (parts.Length != 3
                    || !int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out nodeId)
                    || !int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out index)
                    || !decimal.TryParse(parts[2], NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                    throw new ArgumentException("Not a script of GetValueListUpdateScript: " + piece, nameof(script));
                cells[Tuple.Create(nodeId, index)] = value;
            }
            WriteCells(cells);
        }

        private static void WriteCells(Dictionary<Tuple<int, int>, decimal> cells)
        {
            if (cells.Count == 0)
                return;
            using (var connection = Open())
            using (var command = new NpgsqlCommand(UPSERT_VALUES, connection))
            {
                command.Parameters.Add(new NpgsqlParameter("n", NpgsqlDbType.Array | NpgsqlDbType.Integer) { Value = cells.Keys.Select(k => k.Item1).ToArray() });
                command.Parameters.Add(new NpgsqlParameter("i", NpgsqlDbType.Array | NpgsqlDbType.Integer) { Value = cells.Keys.Select(k => k.Item2).ToArray() });
                command.Parameters.Add(new NpgsqlParameter("v", NpgsqlDbType.Array | NpgsqlDbType.Numeric) { Value = cells.Values.ToArray() });
                command.ExecuteNonQuery();
            }
        }

        /// <summary>Sum of the cells -1..index (opening and periods; -2 and -3 are not part of it).</summary>
        public static decimal GetBalance(int? nodeId, int index)
        {
            if (nodeId == null || index < -1)
                return 0m;
            LoadValues(nodeId.Value);
            decimal sum = 0m, value;
            for (int i = -1; i <= index; i++)
                if (ValueCache.TryGetValue(Tuple.Create(nodeId, i), out value))
                    sum += value;
            return sum;
        }

        /// <summary>Drops a node's cells from the cache; the next read takes them from the database.</summary>
        public static void ClearValueCache(int? nodeId)
        {
            if (nodeId == null)
                return;
            bool loaded;
            LOADED.TryRemove(nodeId.Value, out loaded);
            Tuple<int, int> range;
            if (RANGES.TryRemove(nodeId.Value, out range))
                RemoveCells(nodeId, Math.Min(range.Item1, -3), range.Item2);
            else
                RemoveCells(nodeId, -3, -1);
        }

        /// <summary>Drops a node's cells fromIndex..toIndex (inclusive) from the cache.</summary>
        public static void ClearValueCache(int? nodeId, int fromIndex, int toIndex)
        {
            if (nodeId == null)
                return;
            bool loaded;
            LOADED.TryRemove(nodeId.Value, out loaded);
            RemoveCells(nodeId, fromIndex, toIndex);
        }

        private static void RemoveCells(int? nodeId, int fromIndex, int toIndex)
        {
            decimal removed;
            for (int i = fromIndex; i <= toIndex; i++)
                ValueCache.TryRemove(Tuple.Create(nodeId, i), out removed);
        }

        private static void ClearAllValues()
        {
            ValueCache.Clear();
            LOADED.Clear();
            RANGES.Clear();
        }

        /// <summary>
        /// Copies all cells of each result of budget source to its sibling result (same parent,
        /// same currency) of budget target, replacing the target's cells; drops the targets from
        /// the cache.
        /// </summary>
        public static void CopyValues(int? sourceBudgetNodeId, int? targetBudgetNodeId)
        {
            if (sourceBudgetNodeId == null || targetBudgetNodeId == null || sourceBudgetNodeId == targetBudgetNodeId)
                return;
            // Pairs (source result, target result); a target takes the cells of one source only.
            var pairs = new Dictionary<int, int>();
            using (var connection = Open())
            using (var tx = connection.BeginTransaction())
            {
                using (var command = Command(connection, tx,
                    "SELECT s.\"NodeId\", t.\"NodeId\" FROM \"BudgetResult\" s "
                    + "JOIN \"Node\" sn ON sn.\"Id\" = s.\"NodeId\" "
                    + "JOIN \"Node\" tn ON tn.\"ParentNodeId\" = sn.\"ParentNodeId\" AND tn.\"Id\" <> sn.\"Id\" "
                    + "JOIN \"BudgetResult\" t ON t.\"NodeId\" = tn.\"Id\" AND t.\"BudgetNodeId\" = @target "
                    + "AND t.\"CurrencyNodeId\" IS NOT DISTINCT FROM s.\"CurrencyNodeId\" "
                    + "WHERE s.\"BudgetNodeId\" = @source ORDER BY s.\"NodeId\"", targetBudgetNodeId, sourceBudgetNodeId))
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        if (!pairs.ContainsKey(reader.GetInt32(1)))
                            pairs[reader.GetInt32(1)] = reader.GetInt32(0);
                if (pairs.Count > 0)
                    using (var command = new NpgsqlCommand(
                        "DELETE FROM \"NodeValue\" WHERE \"NodeId\" = ANY(@dst); "
                        + "INSERT INTO \"NodeValue\" (\"NodeId\", \"Index\", \"Value\") "
                        + "SELECT p.dst, v.\"Index\", v.\"Value\" FROM unnest(@src, @dst) AS p(src, dst) "
                        + "JOIN \"NodeValue\" v ON v.\"NodeId\" = p.src", connection, tx))
                    {
                        command.Parameters.Add(new NpgsqlParameter("dst", NpgsqlDbType.Array | NpgsqlDbType.Integer) { Value = pairs.Keys.ToArray() });
                        command.Parameters.Add(new NpgsqlParameter("src", NpgsqlDbType.Array | NpgsqlDbType.Integer) { Value = pairs.Keys.Select(k => pairs[k]).ToArray() });
                        command.ExecuteNonQuery();
                    }
                tx.Commit();
            }
            var targets = pairs.Keys;
            foreach (int target in targets)
                ClearValueCache(target);
        }
    }
}
