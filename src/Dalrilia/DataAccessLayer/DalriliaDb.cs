/*
 * Gives the data layer its PostgreSQL access. Each call first gets the connection string through
 * EnsureSchema, which runs once per connection string: it creates the schema when needed and seeds
 * the root Node row. The call then opens a pooled connection of its own and disposes it when done.
 * Command binds positional arguments to the named placeholders found in the SQL, and Fill copies a
 * reader's first result into a DataTable. A cached catalog of the schema's tables, columns and
 * functions is dropped whenever the schema check runs, and given SQL text goes through it: the
 * text is either run as a call to a schema function or has its bare identifiers quoted to their
 * real spelling.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace Dalrilia.DataAccessLayer
{
    /// <summary>
    /// The Dalrilia database on PostgreSQL (Npgsql). Every call takes a pooled connection of its own,
    /// so calls may come from background threads. An empty database gets the schema (Schema.sql,
    /// embedded in this assembly) on first use. Identifiers are double-quoted and spelled as the C#
    /// members, so DataTable columns carry the member names.
    /// This part: connection, schema, raw SQL. Others: DalriliaDb.Tables.cs (entity rows),
    /// DalriliaDb.Values.cs (period values), DalriliaDb.Tree.cs (tree and references),
    /// DalriliaDb.Queries.cs (queries for reports, consolidations and integrations).
    /// </summary>
    public static partial class DalriliaDb
    {
        /// <summary>
        /// Never null, because the setter replaces null with a fresh DatabaseDetails, so
        /// ConnectionString can be read without a check.
        /// </summary>
        private static DatabaseDetails _databaseDetails = new DatabaseDetails();
        /// <summary>
        /// Serializes the schema check between threads of this process; other processes are held
        /// off by the advisory lock inside EnsureSchema.
        /// </summary>
        private static readonly object SCHEMA_LOCK = new object();
        /// <summary>
        /// The connection string that last passed EnsureSchema. A different string from
        /// DatabaseDetails runs the check again, so changing the details after first use reaches
        /// the new database.
        /// </summary>
        private static string _checkedConnectionString;
        /// <summary>
        /// Set by EnsureSchema from the start value of Node's Id sequence, or 1 when that can't be
        /// read; it is valid only after EnsureSchema has run.
        /// </summary>
        private static int _identitySeed;

        /// <summary>Where the database is; set its members (or assign a new one) before Node is touched.</summary>
        public static DatabaseDetails DatabaseDetails
        {
            get { return _databaseDetails; }
            set { _databaseDetails = value ?? new DatabaseDetails(); }
        }

        /// <summary>Id of the root row of Node: the start value of Node's identity.</summary>
        public static int IdentitySeed
        {
            get
            {
                // Runs first so the seed matches the current connection string; reading the field
                // alone could give 0 before any other call.
                EnsureSchema();
                return _identitySeed;
            }
        }

        #region connection and schema

        /// <summary>An open pooled connection to a database that has the schema.</summary>
        internal static NpgsqlConnection Open()
        {
            // After the first success for this string, the schema check is one string comparison.
            // The caller owns the connection and disposes it to return it to the pool.
            string cs = EnsureSchema();
            var connection = new NpgsqlConnection(cs);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Applies Schema.sql when the database has no Node table yet, and makes sure the root row
        /// exists; once per connection string. Returns the connection string.
        /// </summary>
        private static string EnsureSchema()
        {
            // ConnectionString is rebuilt on each read, so the check compares string values, not
            // instances.
            string cs = DatabaseDetails.ConnectionString;
            // Fast path without the lock once this string has been checked.
            if (cs == _checkedConnectionString)
                return cs;
            lock (SCHEMA_LOCK)
            {
                // Checked again under the lock, since another thread may have finished the check
                // while this one waited.
                if (cs == _checkedConnectionString)
                    return cs;
                using (var connection = new NpgsqlConnection(cs))
                {
                    connection.Open();
                    using (var tx = connection.BeginTransaction())
                    {
                        // The transaction-scoped advisory lock makes other sessions running the
                        // same statement wait until this transaction ends, so two of them can't
                        // both apply the schema to an empty database.
                        Command(connection, tx, "SELECT pg_advisory_xact_lock(4711470)").ExecuteNonQuery();
                        // to_regclass yields null instead of an error when no such relation
                        // exists; the inner double quotes keep the mixed-case name.
                        bool hasNode = (bool)Command(connection, tx, "SELECT to_regclass('\"Node\"') IS NOT NULL").ExecuteScalar();
                        // The script runs inside this transaction, so a failure in it rolls back
                        // together with the check.
                        if (!hasNode)
                            Command(connection, tx, ReadSchemaScript()).ExecuteNonQuery();
                        // pg_get_serial_sequence finds the sequence behind Node.Id, and seqstart
                        // is its start value; a sequence starting at 1000 gives a root row with Id
                        // 1000.
                        object seed = Command(connection, tx,
                            "SELECT s.seqstart FROM pg_sequence s WHERE s.seqrelid = pg_get_serial_sequence('\"Node\"', 'Id')::regclass")
                            .ExecuteScalar();
                        // No row, or a null start, falls back to 1.
                        _identitySeed = seed is DBNull || seed == null ? 1 : Convert.ToInt32(seed, CultureInfo.InvariantCulture);
                        // ON CONFLICT DO NOTHING keeps this idempotent when the root already
                        // exists. The root has no parent and NodeType 0, and the seed binds to
                        // @id, the only placeholder.
                        Command(connection, tx,
                            "INSERT INTO \"Node\" (\"Id\", \"ParentNodeId\", \"NodeType\", \"OrderIndex\") VALUES (@id, NULL, 0, 0) ON CONFLICT (\"Id\") DO NOTHING",
                            _identitySeed).ExecuteNonQuery();
                        // If anything above throws, the transaction is disposed uncommitted and
                        // _checkedConnectionString stays unset, so the next call tries again.
                        tx.Commit();
                    }
                }
                // The cached catalog may describe another database or a schema created just now,
                // so it is dropped and reread on next use.
                _catalog = null;
                // Set last, only after the commit succeeded.
                _checkedConnectionString = cs;
            }
            return cs;
        }

        /// <summary>The text of Schema.sql, embedded in this assembly.</summary>
        public static string ReadSchemaScript()
        {
            var assembly = typeof(DalriliaDb).Assembly;
            // Manifest resource names carry a namespace prefix, hence a case-insensitive EndsWith;
            // the first match is taken.
            string name = assembly.GetManifestResourceNames()
                .FirstOrDefault(n => n.EndsWith("Schema.sql", StringComparison.OrdinalIgnoreCase));
            if (name == null)
                throw new InvalidOperationException("Schema.sql is not embedded in " + assembly.GetName().Name + ".");
            using (var reader = new StreamReader(assembly.GetManifestResourceStream(name), Encoding.UTF8))
                return reader.ReadToEnd();
        }

        /// <summary>
        /// A command with parameters @p0, @p1, ... (or the names used in sql when the arguments
        /// are NpgsqlParameters). Values go through ToDb.
        /// </summary>
        internal static NpgsqlCommand Command(NpgsqlConnection connection, NpgsqlTransaction tx, string sql, params object[] args)
        {
            // tx may be null, in which case the command runs outside any transaction.
            var command = new NpgsqlCommand(sql, connection, tx);
            // A null array, from an explicit null passed as the only argument, adds no parameters.
            if (args != null)
            {
                // Named placeholders in sql are matched in order of their first appearance.
                List<string> names = ParameterNames(sql);
                // For sql "... @x ... @y ... @x" with args (5, 7), names are [x, y], so 5 binds to
                // @x and 7 to @y; a third argument, beyond the placeholders, would be named p2.
                for (int i = 0; i < args.Length; i++)
                {
                    // A given NpgsqlParameter is added as it is and keeps its type; only a missing
                    // name is filled in by the same position rule. Other values go through ToDb,
                    // and a null from ToDb becomes DBNull.Value.
                    var parameter = args[i] as NpgsqlParameter;
                    if (parameter == null)
                        parameter = new NpgsqlParameter(i < names.Count ? names[i] : "p" + i, ToDb(args[i]) ?? DBNull.Value);
                    else if (string.IsNullOrEmpty(parameter.ParameterName))
                        parameter.ParameterName = i < names.Count ? names[i] : "p" + i;
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }

        /// <summary>
        /// The lookbehind skips an @ that follows ':', '@' or a word character, so text such as a@b
        /// and @@ is not taken as a placeholder.
        /// </summary>
        private static readonly Regex PARAMETER = new Regex(@"(?<![:@\w])@(\w+)", RegexOptions.Compiled);

        private static List<string> ParameterNames(string sql)
        {
            // Each name is kept once, in order of first appearance, so repeated placeholders share
            // one argument.
            var names = new List<string>();
            foreach (Match m in PARAMETER.Matches(sql))
                if (!names.Contains(m.Groups[1].Value))
                    names.Add(m.Groups[1].Value);
            return names;
        }

        /// <summary>A parameter whose text PostgreSQL converts to whatever type the statement needs.</summary>
        internal static NpgsqlParameter Untyped(object value)
        {
            // Unknown sends the text with no declared type, so the server reads it as the type the
            // statement needs, for example "5" given to an integer argument.
            return new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Unknown, Value = (object)ToText(value) ?? DBNull.Value };
        }

        /// <summary>
        /// Returns the row count from ExecuteNonQuery; with no transaction each statement commits
        /// on its own.
        /// </summary>
        internal static int Execute(string sql, params object[] args)
        {
            using (var connection = Open())
            using (var command = Command(connection, null, sql, args))
                return command.ExecuteNonQuery();
        }

        internal static object Scalar(string sql, params object[] args)
        {
            using (var connection = Open())
            using (var command = Command(connection, null, sql, args))
            {
                object value = command.ExecuteScalar();
                // DBNull becomes null, so callers test only for null, which also stands for no
                // row.
                return value is DBNull ? null : value;
            }
        }

        internal static DataTable Query(string sql, params object[] args)
        {
            using (var connection = Open())
            using (var command = Command(connection, null, sql, args))
            using (var reader = command.ExecuteReader())
                return Fill(reader);
        }

        /// <summary>
        /// Reads only the first column; nulls are skipped, and Convert accepts bigint or numeric
        /// values but throws OverflowException outside the int range.
        /// </summary>
        internal static List<int> QueryIds(string sql, params object[] args)
        {
            var ids = new List<int>();
            using (var connection = Open())
            using (var command = Command(connection, null, sql, args))
            using (var reader = command.ExecuteReader())
                while (reader.Read())
                    if (!reader.IsDBNull(0))
                        ids.Add(Convert.ToInt32(reader.GetValue(0), CultureInfo.InvariantCulture));
            return ids;
        }

        /// <summary>The current result set of reader as a table; columns keep their names and CLR types.</summary>
        internal static DataTable Fill(IDataReader reader)
        {
            // The invariant locale keeps sorting and filtering of the table independent of the
            // thread's culture.
            var table = new DataTable { Locale = CultureInfo.InvariantCulture };
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string name = reader.GetName(i);
                string unique = name;
                // Repeated names get a suffix starting at 2, so three columns named Id become Id,
                // Id2 and Id3.
                for (int n = 2; table.Columns.Contains(unique); n++)
                    unique = name + n.ToString(CultureInfo.InvariantCulture);
                // A null field type falls back to object.
                Type type = reader.GetFieldType(i) ?? typeof(object);
                table.Columns.Add(unique, type);
            }
            // One buffer is reused for every row, since Rows.Add copies the values into a new row.
            var values = new object[reader.FieldCount];
            // BeginLoadData suspends notifications, index upkeep and constraints while rows are
            // added.
            table.BeginLoadData();
            while (reader.Read())
            {
                reader.GetValues(values);
                table.Rows.Add(values);
            }
            table.EndLoadData();
            // AcceptChanges marks the rows Unchanged, so the table reads as loaded rather than as
            // new rows.
            table.AcceptChanges();
            return table;
        }

        internal static string Quote(string identifier)
        {
            // Embedded double quotes are doubled, so a"b becomes "a""b", and the case is kept.
            return "\"" + identifier.Replace("\"", "\"\"") + "\"";
        }

        #endregion

        #region catalog: the tables, columns and functions of the schema

        /// <summary>
        /// Tables maps a name in any case to its real spelling. Columns is keyed by the exact table
        /// name, with a case-insensitive map of that table's columns; AllColumns holds columns of
        /// any table, and Functions holds function names.
        /// </summary>
        private sealed class CatalogInfo
        {
            public readonly Dictionary<string, string> Tables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public readonly Dictionary<string, Dictionary<string, string>> Columns =
                new Dictionary<string, Dictionary<string, string>>(StringComparer.Ordinal);
            public readonly Dictionary<string, string> AllColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public readonly Dictionary<string, string> Functions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// volatile makes a newly built catalog visible to all threads. It is built without a lock,
        /// so two threads may build one at once and the last assignment wins.
        /// </summary>
        private static volatile CatalogInfo _catalog;

        private static CatalogInfo Catalog(bool reload = false)
        {
            CatalogInfo catalog = _catalog;
            if (catalog != null && !reload)
                return catalog;
            catalog = new CatalogInfo();
            // Open may run EnsureSchema, which clears _catalog; the catalog built here is assigned
            // afterwards.
            using (var connection = Open())
            {
                using (var command = Command(connection, null,
                    "SELECT table_name, column_name FROM information_schema.columns WHERE table_schema = current_schema() ORDER BY table_name, ordinal_position"))
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        string table = reader.GetString(0), column = reader.GetString(1);
                        Dictionary<string, string> columns;
                        if (!catalog.Columns.TryGetValue(table, out columns))
                        {
                            catalog.Columns[table] = columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                            // For tables differing only in case, the first name seen is stored,
                            // and a later name replaces it only if it is not all lower case, so a
                            // mixed-case spelling beats an all-lower one.
                            if (!catalog.Tables.ContainsKey(table) || table != table.ToLowerInvariant())
                                catalog.Tables[table] = table;
                        }
                        // When names differ only in case, the first one seen is kept, both per
                        // table and in AllColumns, where order is by table name.
                        if (!columns.ContainsKey(column)) columns[column] = column;
                        if (!catalog.AllColumns.ContainsKey(column)) catalog.AllColumns[column] = column;
                    }
                // Overloaded functions share a name, so overwriting the entry is harmless.
                using (var command = Command(connection, null,
                    "SELECT p.proname FROM pg_proc p WHERE p.pronamespace = current_schema()::regnamespace"))
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        catalog.Functions[reader.GetString(0)] = reader.GetString(0);
            }
            _catalog = catalog;
            return catalog;
        }

        /// <summary>The real name of a table or view, matched without regard to case.</summary>
        internal static string ResolveTable(string table)
        {
            string real;
            // A miss in the cached catalog forces one reload, so a table created after the last
            // read is still found; a second miss throws.
            if (Catalog().Tables.TryGetValue(table, out real) || Catalog(true).Tables.TryGetValue(table, out real))
                return real;
            throw new ArgumentException("The database has no table or view " + table + ".", nameof(table));
        }

        /// <summary>The real name of a column of a table, matched without regard to case.</summary>
        internal static string ResolveColumn(string table, string column)
        {
            string real;
            Dictionary<string, string> columns;
            // The table must be spelled exactly as in the database, for example as ResolveTable
            // returns it; only the column is matched without case.
            if (Catalog().Columns.TryGetValue(table, out columns) && columns.TryGetValue(column, out real))
                return real;
            if (Catalog(true).Columns.TryGetValue(table, out columns) && columns.TryGetValue(column, out real))
                return real;
            throw new ArgumentException("Table " + table + " has no column " + column + ".", nameof(column));
        }

        /// <summary>
        /// Never reloads the catalog: an unknown table or a column added later gives false.
        /// </summary>
        internal static bool HasColumn(string table, string column)
        {
            Dictionary<string, string> columns;
            return Catalog().Columns.TryGetValue(table, out columns) && columns.ContainsKey(column);
        }

        #endregion

        #region given SQL

        /// <summary>
        /// Words never quoted, even when a table, column or function bears the same name.
        /// ProcedureCommand also refuses them as function names.
        /// </summary>
        private static readonly HashSet<string> KEYWORDS = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select", "from", "where", "and", "or", "not", "null", "delete", "update", "insert", "into", "values", "set",
            "order", "by", "group", "having", "as", "on", "join", "left", "right", "inner", "outer", "full", "cross", "in",
            "is", "like", "ilike", "between", "case", "when", "then", "else", "end", "exists", "distinct", "limit", "offset",
            "union", "all", "any", "true", "false", "asc", "desc", "with", "returning", "exec", "execute", "top", "default",
            "cast", "using", "count", "sum", "min", "max", "avg", "coalesce", "nullif", "begin", "commit", "rollback",
        };

        /// <summary>
        /// Given SQL spells identifiers without quotes ("Delete from GLAccountSectionMapping where
        /// IntegrationMappingId = 5"), which PostgreSQL would fold to lower case. Bare words naming a
        /// table, column or function of the schema are quoted as spelled there; the rest of the text
        /// (literals, quoted names, comments) stays as it is.
        /// </summary>
        internal static string QuoteKnownIdentifiers(string sql)
        {
            CatalogInfo catalog = Catalog();
            var sb = new StringBuilder(sql.Length + 16);
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                // Inside a quoted run, a doubled quote is an escape and skips two characters, so
                // 'it''s' is copied whole; an unclosed quote runs to the end of the text.
                if (c == '\'' || c == '"')
                {
                    int end = i + 1;
                    while (end < sql.Length && !(sql[end] == c && (end + 1 >= sql.Length || sql[end + 1] != c)))
                        end += sql[end] == c ? 2 : 1;
                    end = Math.Min(end + 1, sql.Length);
                    sb.Append(sql, i, end - i);
                    i = end;
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    // A line comment is copied up to the newline, and the newline itself is copied
                    // by the last branch.
                    int end = sql.IndexOf('\n', i);
                    end = end < 0 ? sql.Length : end;
                    sb.Append(sql, i, end - i);
                    i = end;
                }
                else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    end = end < 0 ? sql.Length : end + 2;
                    sb.Append(sql, i, end - i);
                    i = end;
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    // After the first character a word may hold digits, '_' and '$'.
                    int end = i + 1;
                    while (end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '_' || sql[end] == '$'))
                        end++;
                    string word = sql.Substring(i, end - i);
                    string real;
                    // A word after @ or : is a parameter name or a cast type and stays bare.
                    // Otherwise tables are tried first, then any column, then functions, all
                    // without case. With a table GLAccountSectionMapping and its column
                    // IntegrationMappingId, "delete from glaccountsectionmapping where
                    // integrationmappingid = 5" gets both names quoted as spelled in the schema.
                    if (!KEYWORDS.Contains(word) && (i == 0 || (sql[i - 1] != '@' && sql[i - 1] != ':'))
                        && (catalog.Tables.TryGetValue(word, out real) || catalog.AllColumns.TryGetValue(word, out real)
                            || catalog.Functions.TryGetValue(word, out real)))
                        sb.Append(Quote(real));
                    else
                        sb.Append(word);
                    i = end;
                }
                else if (char.IsDigit(c))
                {
                    // A number is copied whole, letters and dots included, so 2.5 or 1e5 is not
                    // split and no part of it is looked up as a name.
                    int end = i + 1;
                    while (end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '.' || sql[end] == '_'))
                        end++;
                    sb.Append(sql, i, end - i);
                    i = end;
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Optional exec or execute, a name, then anything as the argument text, with an optional
        /// trailing semicolon.
        /// </summary>
        private static readonly Regex PROCEDURE_CALL = new Regex(
            @"^\s*(?:exec(?:ute)?\s+)?(?<name>[A-Za-z_][A-Za-z0-9_]*)(?:\s+(?<args>.*?))?\s*;?\s*$",
            RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// "Name arg1, arg2, ..." where Name is a function of the schema: the SELECT calling it, the
        /// literal arguments passed as parameters. Null for any other text.
        /// </summary>
        internal static NpgsqlCommand ProcedureCommand(NpgsqlConnection connection, string sql)
        {
            Match m = PROCEDURE_CALL.Match(sql);
            string real;
            // "select * from t" also fits the pattern, with name select, so keywords are rejected.
            // The name must also be a function of the schema, matched without case.
            if (!m.Success || KEYWORDS.Contains(m.Groups["name"].Value)
                || !Catalog().Functions.TryGetValue(m.Groups["name"].Value, out real))
                return null;
            // With no argument text the list is empty and the call gets no parameters.
            List<string> args = SplitArguments(m.Groups["args"].Value);
            var command = new NpgsqlCommand();
            command.Connection = connection;
            var placeholders = new List<string>();
            for (int i = 0; i < args.Count; i++)
            {
                string arg = args[i];
                object value;
                // null becomes a database null; a quoted literal is unwrapped with '' turned into
                // ', so 'it''s' gives it's; any other text passes as it stands, such as 5.
                if (arg.Equals("null", StringComparison.OrdinalIgnoreCase))
                    value = null;
                else if (arg.Length >= 2 && arg[0] == '\'' && arg[arg.Length - 1] == '\'')
                    value = arg.Substring(1, arg.Length - 2).Replace("''", "'");
                else
                    value = arg;
                var parameter = Untyped(value);
                // Parameters are named a0, a1, and so on, in argument order.
                parameter.ParameterName = "a" + i.ToString(CultureInfo.InvariantCulture);
                command.Parameters.Add(parameter);
                placeholders.Add("@" + parameter.ParameterName);
            }
            // "DeleteFirstYear 5" becomes SELECT * FROM "DeleteFirstYear"(@a0) with a0 as untyped
            // "5"; no transaction is set on the command.
            command.CommandText = "SELECT * FROM " + Quote(real) + "(" + string.Join(", ", placeholders) + ")";
            return command;
        }

        /// <summary>
        /// A comma inside single quotes does not split, so "'a,b', 3" gives 'a,b' and 3. A doubled
        /// quote toggles the state twice, leaving it unchanged, and the text after the last comma
        /// is always added, even when empty.
        /// </summary>
        private static List<string> SplitArguments(string text)
        {
            var args = new List<string>();
            if (string.IsNullOrWhiteSpace(text))
                return args;
            var current = new StringBuilder();
            bool quoted = false;
            foreach (char c in text)
            {
                if (c == '\'') quoted = !quoted;
                if (c == ',' && !quoted)
                {
                    args.Add(current.ToString().Trim());
                    current.Clear();
                }
                else
                    current.Append(c);
            }
            args.Add(current.ToString().Trim());
            return args;
        }

        /// <summary>Runs given SQL text (identifiers of the schema quoted); the number of rows it changed.</summary>
        public static int ExecuteNonQuery(string sql)
        {
            using (var connection = Open())
            {
                // A call to a schema function is tried first; any other text runs with its known
                // identifiers quoted, in autocommit.
                NpgsqlCommand command = ProcedureCommand(connection, sql)
                    ?? new NpgsqlCommand(QuoteKnownIdentifiers(sql), connection);
                using (command)
                    return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The first result of given SQL text. Text naming a function of the schema followed by
        /// literal arguments ("AMEND_DATA 1,2,3", "DeleteFirstYear 5") calls that function. Never null.
        /// </summary>
        public static DataView GetDataView(string sql)
        {
            using (var connection = Open())
            {
                // Fill returns a table even when the statement yields no rows or no result set,
                // which is why the result is never null.
                NpgsqlCommand command = ProcedureCommand(connection, sql)
                    ?? new NpgsqlCommand(QuoteKnownIdentifiers(sql), connection);
                using (command)
                using (var reader = command.ExecuteReader())
                    return new DataView(Fill(reader));
            }
        }

        #endregion

        /// <summary>Drops every cache of the data layer: period values, table maps, the catalog.</summary>
        public static void ClearCache()
        {
            // _checkedConnectionString is left alone, so the schema check is not repeated; only
            // the catalog is reread on next use.
            ClearAllValues();
            _catalog = null;
        }
    }
}
