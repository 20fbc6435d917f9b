using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using Dalrilia.Common;
using Npgsql;

namespace Dalrilia.DataAccessLayer
{
    // Entity rows. A class maps to the first IDbTable_X up its class chain: table X, whose columns
    // are the members of IDbTable_X and of its base interfaces (Id first). Keys:
    // - Node: Id is an identity; the root row has Id = IdentitySeed.
    // - entity tables (classes that are IDbEntity: the ForecastEntity subclasses): Id = NodeId,
    //   the node's id (primary key, references Node, deleted with it); NodeId holds the same value.
    // - other tables (GLAccountSectionMapping, IntegrationMapping, IntegrationSegments, ...): Id is
    //   an identity.
    // Values: enums (NodeType too) <-> integer, Frequency <-> integer (Frequency.Value), Guid <->
    // uuid, DateTime <-> timestamp, bool <-> boolean, decimal <-> numeric, string <-> text.
    public static partial class DalriliaDb
    {
        /// <summary>A table: its name and columns, from an IDbTable_X interface.</summary>
        internal sealed class TableInfo
        {
            public string Name;
            public Type Interface;
            public bool IsNode;
            public ColumnInfo[] Columns;
            public Dictionary<string, ColumnInfo> ByName;

            public ColumnInfo Find(string name)
            {
                ColumnInfo column;
                return ByName.TryGetValue(name, out column) ? column : null;
            }
        }

        internal sealed class ColumnInfo
        {
            public string Name;
            public Type Type;
            public MethodInfo InterfaceGetter;
        }

        /// <summary>How one class reads and writes the columns of its table.</summary>
        internal sealed class EntityMap
        {
            public TableInfo Table;
            /// <summary>Id = NodeId rows (the class is an IDbEntity other than Node).</summary>
            public bool KeyedByNode;
            /// <summary>Setter per column (any visibility); null for get-only members.</summary>
            public MethodInfo[] Setters;
        }

        private static readonly ConcurrentDictionary<Type, TableInfo> TABLES = new ConcurrentDictionary<Type, TableInfo>();
        private static readonly ConcurrentDictionary<Type, EntityMap> MAPS = new ConcurrentDictionary<Type, EntityMap>();
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> PLAIN_PROPERTIES = new ConcurrentDictionary<Type, PropertyInfo[]>();
        private const string TABLE_PREFIX = "IDbTable_";
        private const string ID = "Id";

        private static bool IsTableInterface(Type type)
        {
            return type.IsInterface && type.Name.StartsWith(TABLE_PREFIX, StringComparison.Ordinal)
                && type.Namespace == typeof(IDbTable).Namespace;
        }

        internal static TableInfo GetTable(Type tableInterface)
        {
            return TABLES.GetOrAdd(tableInterface, BuildTable);
        }

        private static TableInfo BuildTable(Type tableInterface)
        {
            // Base interfaces first (fewest ancestors first), then the table's own members, each in
            // declaration order.
            var interfaces = tableInterface.GetInterfaces().Concat(new[] { tableInterface })
                .OrderBy(i => i == tableInterface ? int.MaxValue : i.GetInterfaces().Length)
                .ThenBy(i => i.Name, StringComparer.Ordinal);
            var columns = new List<ColumnInfo>();
            var byName = new Dictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (Type i in interfaces)
                foreach (PropertyInfo p in i.GetProperties().OrderBy(p => p.MetadataToken))
                {
                    if (p.Name == nameof(IDbTable.IsLoading) || byName.ContainsKey(p.Name))
                        continue;
                    var column = new ColumnInfo { Name = p.Name, Type = p.PropertyType, InterfaceGetter = p.GetGetMethod() };
                    columns.Add(column);
                    byName[p.Name] = column;
                }
            string name = tableInterface.Name.Substring(TABLE_PREFIX.Length);
            return new TableInfo
            {
                Name = name,
                Interface = tableInterface,
                IsNode = name == "Node",
                Columns = columns.ToArray(),
                ByName = byName,
            };
        }

        /// <summary>The table interface of a class: the first IDbTable_X up its class chain; null if none.</summary>
        internal static Type GetTableInterface(Type type)
        {
            if (IsTableInterface(type))
                return type;
            for (Type t = type; t != null; t = t.BaseType)
            {
                var inherited = t.BaseType == null ? new Type[0] : t.BaseType.GetInterfaces();
                Type own = t.GetInterfaces().Where(IsTableInterface).Where(i => !inherited.Contains(i))
                    .OrderBy(i => i.Name, StringComparer.Ordinal).FirstOrDefault();
                if (own != null)
                    return own;
            }
            return null;
        }

        internal static EntityMap GetMap(Type type)
        {
            return MAPS.GetOrAdd(type, BuildMap);
        }

        private static EntityMap BuildMap(Type type)
        {
            Type tableInterface = GetTableInterface(type);
            if (tableInterface == null)
                return new EntityMap();
            TableInfo table = GetTable(tableInterface);
            var setters = new MethodInfo[table.Columns.Length];
            for (int i = 0; i < setters.Length; i++)
                setters[i] = FindSetter(type, table.Columns[i]);
            return new EntityMap
            {
                Table = table,
                KeyedByNode = !table.IsNode && typeof(IDbEntity).IsAssignableFrom(type),
                Setters = setters,
            };
        }

        /// <summary>The setter of the class's property for a column, public or not, up the class chain.</summary>
        private static MethodInfo FindSetter(Type type, ColumnInfo column)
        {
            const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null; t = t.BaseType)
                foreach (PropertyInfo p in t.GetProperties(ALL))
                    if (p.Name == column.Name && p.PropertyType == column.Type && p.GetIndexParameters().Length == 0)
                    {
                        MethodInfo setter = p.GetSetMethod(true);
                        if (setter != null)
                            return setter;
                    }
            return null;
        }

        /// <summary>Column value of an object; a getter that throws gives null (traced).</summary>
        private static object ReadColumn(object entity, ColumnInfo column)
        {
            try
            {
                return column.InterfaceGetter.Invoke(entity, null);
            }
            catch (TargetInvocationException e)
            {
                Trace.TraceWarning("DalriliaDb: {0}.{1} could not be read ({2}); stored as NULL.",
                    entity.GetType().Name, column.Name, e.InnerException?.Message);
                return null;
            }
        }

        #region conversions

        /// <summary>A CLR value as Npgsql sends it: enums and Frequency as integers, null as DBNull.</summary>
        internal static object ToDb(object value)
        {
            if (value == null || value is DBNull)
                return DBNull.Value;
            if (value is Enum)
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            var frequency = value as Frequency;
            if (frequency != null)
                return frequency.Value;
            return value;
        }

        /// <summary>A stored value as the CLR type of a member; skip = true when nothing fits (NULL into a value type).</summary>
        internal static object FromDb(object value, Type type, out bool skip)
        {
            skip = false;
            Type underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull)
            {
                skip = type.IsValueType && underlying == type;
                return null;
            }
            if (underlying.IsEnum)
                return Enum.ToObject(underlying, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (underlying == typeof(Frequency))
            {
                Frequency frequency = Frequency.FromValue(Convert.ToInt32(value, CultureInfo.InvariantCulture));
                skip = frequency == null;
                return frequency;
            }
            if (underlying.IsInstanceOfType(value))
                return value;
            if (underlying == typeof(Guid))
                return Guid.Parse(value.ToString());
            return Convert.ChangeType(value, underlying, CultureInfo.InvariantCulture);
        }

        /// <summary>Invariant text of a value, for parameters PostgreSQL converts itself (null stays null).</summary>
        internal static string ToText(object value)
        {
            value = ToDb(value);
            if (value is DBNull)
                return null;
            if (value is bool)
                return (bool)value ? "true" : "false";
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
            var formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
        }

        #endregion

        #region Save and Load of entity rows

        /// <summary>
        /// Writes one member of an entity: () => this.Member (a field "_member" is column Member).
        /// Nothing is written while the owner is loading or before its row exists (Id null).
        /// The flag is accepted for the callers that pass it; it changes nothing.
        /// Returns whether a row was updated.
        /// </summary>
        public static bool Save<T>(Expression<Func<T>> member, bool flag = true)
        {
            Expression body = member.Body;
            while (body.NodeType == ExpressionType.Convert || body.NodeType == ExpressionType.ConvertChecked)
                body = ((UnaryExpression)body).Operand;
            var access = body as MemberExpression;
            if (access == null)
                throw new ArgumentException("Save expects () => this.Member, not " + member + ".", nameof(member));
            var owner = (access.Expression == null ? null : Evaluate(access.Expression)) as IDbTable;
            if (owner == null || owner.IsLoading || owner.Id == null)
                return false;

            EntityMap map = GetMap(owner.GetType());
            if (map.Table == null)
                return false;
            string name = access.Member.Name;
            if (name.StartsWith("_", StringComparison.Ordinal) && name.Length > 1)
                name = char.ToUpperInvariant(name[1]) + name.Substring(2);
            ColumnInfo column = map.Table.Find(name);
            if (column == null)
                throw new InvalidOperationException(owner.GetType().Name + "." + access.Member.Name
                    + " is not a column of table " + map.Table.Name + " (IDbTable_" + map.Table.Name + ").");

            object value;
            try
            {
                var field = access.Member as FieldInfo;
                value = field != null ? field.GetValue(owner) : ((PropertyInfo)access.Member).GetValue(owner, null);
            }
            catch (TargetInvocationException e)
            {
                Trace.TraceWarning("DalriliaDb: {0}.{1} could not be read ({2}); stored as NULL.",
                    owner.GetType().Name, name, e.InnerException?.Message);
                value = null;
            }
            return Execute("UPDATE " + Quote(map.Table.Name) + " SET " + Quote(column.Name) + " = @v WHERE \"Id\" = @id",
                value, owner.Id) > 0;
        }

        private static object Evaluate(Expression expression)
        {
            switch (expression.NodeType)
            {
                case ExpressionType.Constant:
                    return ((ConstantExpression)expression).Value;
                case ExpressionType.MemberAccess:
                    var access = (MemberExpression)expression;
                    object target = access.Expression == null ? null : Evaluate(access.Expression);
                    var field = access.Member as FieldInfo;
                    return field != null ? field.GetValue(target) : ((PropertyInfo)access.Member).GetValue(target, null);
                case ExpressionType.Convert:
                case ExpressionType.ConvertChecked:
                case ExpressionType.TypeAs:
                    return Evaluate(((UnaryExpression)expression).Operand);
                default:
                    return Expression.Lambda(expression).Compile().DynamicInvoke();
            }
        }

        /// <summary>
        /// Writes a whole row. Id null: inserts it (Node: a new identity; entities: Id = NodeId) and
        /// assigns Id. Id set: updates every column. Returns whether a row was written; false for
        /// classes without a table and for entities whose node has no id yet.
        /// </summary>
        public static bool Save(IDbTable entity)
        {
            if (entity == null)
                throw new ArgumentNullException(nameof(entity));
            EntityMap map = GetMap(entity.GetType());
            TableInfo table = map.Table;
            if (table == null)
                return false;

            int? key = entity.Id;
            if (map.KeyedByNode)
            {
                key = ((IDbEntity)entity).NodeId;
                if (key == null)
                    return false;
            }

            var names = new List<string>();
            var values = new List<object>();
            foreach (ColumnInfo column in table.Columns)
            {
                if (column.Name == ID)
                    continue;
                names.Add(column.Name);
                values.Add(map.KeyedByNode && column.Name == nameof(IDbNodeId.NodeId) ? key : ReadColumn(entity, column));
            }

            string sql;
            var args = new List<object>(values);
            if (map.KeyedByNode || entity.Id != null)
            {
                args.Add(key);
                string keyParameter = "@p" + values.Count.ToString(CultureInfo.InvariantCulture);
                if (entity.Id == null || map.KeyedByNode)
                {
                    // Insert, or update the row a node already has (upsert on the node's id).
                    sql = "INSERT INTO " + Quote(table.Name) + " (\"Id\"" + string.Concat(names.Select(n => ", " + Quote(n)))
                        + ") VALUES (" + keyParameter + string.Concat(values.Select((v, i) => ", @p" + i.ToString(CultureInfo.InvariantCulture)))
                        + ") ON CONFLICT (\"Id\") DO " + (names.Count == 0 ? "NOTHING"
                            : "UPDATE SET " + string.Join(", ", names.Select(n => Quote(n) + " = EXCLUDED." + Quote(n))));
                }
                else
                {
                    sql = "UPDATE " + Quote(table.Name) + " SET "
                        + string.Join(", ", names.Select((n, i) => Quote(n) + " = @p" + i.ToString(CultureInfo.InvariantCulture)))
                        + " WHERE \"Id\" = " + keyParameter;
                }
                int written = ExecuteNamed(sql, args);
                if (written > 0 || map.KeyedByNode)
                    entity.Id = key;
                return written > 0 || map.KeyedByNode;
            }

            // Identity tables (Node, mappings): insert and take the new id.
            sql = "INSERT INTO " + Quote(table.Name) + " (" + string.Join(", ", names.Select(Quote)) + ") VALUES ("
                + string.Join(", ", values.Select((v, i) => "@p" + i.ToString(CultureInfo.InvariantCulture))) + ") RETURNING \"Id\"";
            object id = ScalarNamed(sql, args);
            if (id == null)
                return false;
            entity.Id = Convert.ToInt32(id, CultureInfo.InvariantCulture);
            return true;
        }

        private static NpgsqlCommand NamedCommand(NpgsqlConnection connection, string sql, IList<object> args)
        {
            var command = new NpgsqlCommand(sql, connection);
            for (int i = 0; i < args.Count; i++)
                command.Parameters.AddWithValue("p" + i.ToString(CultureInfo.InvariantCulture), ToDb(args[i]));
            return command;
        }

        private static int ExecuteNamed(string sql, IList<object> args)
        {
            using (var connection = Open())
            using (var command = NamedCommand(connection, sql, args))
                return command.ExecuteNonQuery();
        }

        private static object ScalarNamed(string sql, IList<object> args)
        {
            using (var connection = Open())
            using (var command = NamedCommand(connection, sql, args))
            {
                object value = command.ExecuteScalar();
                return value is DBNull ? null : value;
            }
        }

        /// <summary>
        /// Reads the row of a node into an entity: sets Id and every column that has a setter (of
        /// any visibility; Id and NodeId excepted), in the order of the table interface (Node:
        /// ParentNodeId last). The caller marks the entity as loading. True when the row exists.
        /// </summary>
        public static bool Load(IDbTable entity, int? nodeId)
        {
            if (entity == null)
                throw new ArgumentNullException(nameof(entity));
            EntityMap map = GetMap(entity.GetType());
            if (map.Table == null || nodeId == null)
                return false;
            string keyColumn = map.Table.IsNode || map.KeyedByNode || map.Table.Find(nameof(IDbNodeId.NodeId)) == null
                ? ID : nameof(IDbNodeId.NodeId);
            DataTable rows = Query("SELECT * FROM " + Quote(map.Table.Name) + " WHERE " + Quote(keyColumn) + " = @id", nodeId);
            if (rows.Rows.Count == 0)
                return false;
            DataRow row = rows.Rows[0];
            entity.Id = (int)row[ID];
            Assign(entity, map, row, null);
            return true;
        }

        /// <summary>Re-reads the given columns of an entity's row and assigns them (not flagged as loading).</summary>
        public static bool Load(IDbTable entity, params string[] columns)
        {
            if (entity == null)
                throw new ArgumentNullException(nameof(entity));
            EntityMap map = GetMap(entity.GetType());
            if (map.Table == null || entity.Id == null || columns == null || columns.Length == 0)
                return false;
            var wanted = columns.Select(c => map.Table.Find(c)).Where(c => c != null).ToList();
            if (wanted.Count == 0)
                return false;
            DataTable rows = Query("SELECT " + string.Join(", ", wanted.Select(c => Quote(c.Name))) + " FROM "
                + Quote(map.Table.Name) + " WHERE \"Id\" = @id", entity.Id);
            if (rows.Rows.Count == 0)
                return false;
            Assign(entity, map, rows.Rows[0], new HashSet<string>(wanted.Select(c => c.Name)));
            return true;
        }

        private static void Assign(IDbTable entity, EntityMap map, DataRow row, HashSet<string> only)
        {
            for (int i = 0; i < map.Table.Columns.Length; i++)
            {
                ColumnInfo column = map.Table.Columns[i];
                MethodInfo setter = map.Setters[i];
                if (setter == null || column.Name == ID || column.Name == nameof(IDbNodeId.NodeId)
                    || (only != null && !only.Contains(column.Name)) || !row.Table.Columns.Contains(column.Name))
                    continue;
                bool skip;
                object value = FromDb(row[column.Name], column.Type, out skip);
                if (skip)
                    continue;
                try
                {
                    setter.Invoke(entity, new[] { value });
                }
                catch (TargetInvocationException e)
                {
                    Trace.TraceWarning("DalriliaDb: {0}.{1} could not be set to {2} ({3}).",
                        entity.GetType().Name, column.Name, value, e.InnerException?.Message);
                }
            }
        }

        #endregion

        #region columns, values, table names

        /// <summary>Columns of an entity's table, Id excepted, in the order of GetValues.</summary>
        public static IEnumerable<string> GetColumns(IDbTable entity)
        {
            TableInfo table = GetMap(entity.GetType()).Table;
            if (table == null)
                return Enumerable.Empty<string>();
            return table.Columns.Where(c => c.Name != ID).Select(c => c.Name).ToList();
        }

        /// <summary>Current values of GetColumns(entity), same order (a getter that throws gives null).</summary>
        public static IEnumerable<object> GetValues(IDbTable entity)
        {
            TableInfo table = GetMap(entity.GetType()).Table;
            if (table == null)
                return Enumerable.Empty<object>();
            return table.Columns.Where(c => c.Name != ID).Select(c => ReadColumn(entity, c)).ToList();
        }

        /// <summary>
        /// Columns of a table interface (or of the table of a class implementing one), or the public
        /// properties of a plain class; Id first. withoutKeys leaves out Id and NodeId.
        /// </summary>
        public static IEnumerable<string> GetColumns(Type type, bool withoutKeys = false)
        {
            IEnumerable<string> names;
            Type tableInterface = GetTableInterface(type);
            if (tableInterface != null)
                names = GetTable(tableInterface).Columns.Select(c => c.Name);
            else
                names = PlainProperties(type).Select(p => p.Name);
            if (withoutKeys)
                names = names.Where(n => n != ID && n != nameof(IDbNodeId.NodeId));
            return names.ToList();
        }

        /// <summary>Public property values of a plain object in GetColumns(obj.GetType()) order.</summary>
        public static IEnumerable<object> GetPropertyValues(object obj)
        {
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));
            Type tableInterface = GetTableInterface(obj.GetType());
            if (tableInterface != null)
                return GetTable(tableInterface).Columns.Select(c => ReadColumn(obj, c)).ToList();
            return PlainProperties(obj.GetType()).Select(p => p.GetValue(obj, null)).ToList();
        }

        private static PropertyInfo[] PlainProperties(Type type)
        {
            return PLAIN_PROPERTIES.GetOrAdd(type, t =>
            {
                var properties = new List<PropertyInfo>();
                for (Type c = t; c != null && c != typeof(object); c = c.BaseType)
                    properties.InsertRange(0, c.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                        .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && !properties.Any(q => q.Name == p.Name))
                        .OrderBy(p => p.MetadataToken).ToList());
                return properties.Where(p => p.Name == ID).Concat(properties.Where(p => p.Name != ID)).ToArray();
            });
        }

        /// <summary>"X" for a class with IDbTable_X; null for a class without a table.</summary>
        public static string GetTableName(IDbTable entity)
        {
            return GetMap(entity.GetType()).Table?.Name;
        }

        #endregion

        #region tables named by the caller

        /// <summary>UPDATE table SET column = value WHERE keyColumn = keyValue; the texts are converted to the column types.</summary>
        public static void Save(string table, string column, string value, string keyColumn, string keyValue)
        {
            string t = ResolveTable(table);
            Execute("UPDATE " + Quote(t) + " SET " + Quote(ResolveColumn(t, column)) + " = @v WHERE "
                + Quote(ResolveColumn(t, keyColumn)) + " = @k", Untyped(value), Untyped(keyValue));
        }

        /// <summary>Inserts one row into the table of a table interface; returns the new Id (0 when none).</summary>
        public static int Insert(Type tableInterface, IEnumerable<string> columns, object[] values)
        {
            Type i = GetTableInterface(tableInterface);
            if (i == null)
                throw new ArgumentException(tableInterface + " is not a table interface.", nameof(tableInterface));
            return Insert(GetTable(i).Name, columns, values);
        }

        /// <summary>Inserts one row (null -> NULL, values converted to the column types); returns the new Id (0 when none).</summary>
        public static int Insert(string table, IEnumerable<string> columns, object[] values)
        {
            string t = ResolveTable(table);
            string[] names = columns.Select(c => ResolveColumn(t, c)).ToArray();
            if (values == null || values.Length != names.Length)
                throw new ArgumentException("Insert needs one value per column.", nameof(values));
            bool hasId = HasColumn(t, ID);
            string sql = "INSERT INTO " + Quote(t) + (names.Length == 0 ? " DEFAULT VALUES" :
                " (" + string.Join(", ", names.Select(Quote)) + ") VALUES ("
                + string.Join(", ", names.Select((n, i) => "@p" + i.ToString(CultureInfo.InvariantCulture))) + ")")
                + (hasId ? " RETURNING \"Id\"" : "");
            object[] args = values.Select(v => (object)Untyped(v)).ToArray();
            if (!hasId)
            {
                Execute(sql, args);
                return 0;
            }
            object id = Scalar(sql, args);
            return id == null ? 0 : Convert.ToInt32(id, CultureInfo.InvariantCulture);
        }

        /// <summary>Whether a row has column = value (null: IS NULL).</summary>
        public static bool Exists(string table, string column, object value)
        {
            string t = ResolveTable(table);
            return Scalar("SELECT EXISTS (SELECT 1 FROM " + Quote(t) + " WHERE " + Condition(t, column, "@a") + ")",
                Untyped(value)) as bool? == true;
        }

        /// <summary>Whether a row has column1 = value1 and column2 = value2.</summary>
        public static bool SpecificExists(string table, string column1, object value1, string column2, object value2)
        {
            string t = ResolveTable(table);
            return Scalar("SELECT EXISTS (SELECT 1 FROM " + Quote(t) + " WHERE " + Condition(t, column1, "@a")
                + " AND " + Condition(t, column2, "@b") + ")", Untyped(value1), Untyped(value2)) as bool? == true;
        }

        /// <summary>Deletes the rows with column = value.</summary>
        public static void RemoveRecord(string table, string column, object value)
        {
            string t = ResolveTable(table);
            Execute("DELETE FROM " + Quote(t) + " WHERE " + Condition(t, column, "@a"), Untyped(value));
        }

        private static string Condition(string table, string column, string parameter)
        {
            // "IS NOT DISTINCT FROM" makes a null value match NULL.
            return Quote(ResolveColumn(table, column)) + " IS NOT DISTINCT FROM " + parameter;
        }

        #endregion

        #region schema check

        /// <summary>
        /// Differences between the table interfaces of this assembly and the database: tables or
        /// columns an IDbTable_X names that the database lacks. Empty when they agree.
        /// </summary>
        public static IEnumerable<string> GetSchemaMismatches()
        {
            var problems = new List<string>();
            CatalogInfo catalog = Catalog(true);
            foreach (Type i in typeof(IDbTable).Assembly.GetTypes().Where(IsTableInterface).OrderBy(t => t.Name))
            {
                TableInfo table = GetTable(i);
                Dictionary<string, string> columns;
                if (!catalog.Columns.TryGetValue(table.Name, out columns))
                {
                    problems.Add("table " + table.Name + " is missing");
                    continue;
                }
                foreach (ColumnInfo column in table.Columns)
                    if (!columns.ContainsKey(column.Name) || columns[column.Name] != column.Name)
                        problems.Add("column " + table.Name + "." + column.Name + " is missing");
            }
            return problems;
        }

        #endregion
    }
}
