// Stand-in for SQL Server: one client session, its current database and transaction, and the running of each statement on SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServer
{
    /// <summary>Receives what a batch produces.</summary>
    internal interface IResultSink
    {
        void Rows(Column[] cols, List<object[]> rows, int curCmd);
        void Done(long count, int curCmd, bool hasCount);
        void Error(int number, string message, int severity = 16);
        void DatabaseChanged(string oldDb, string newDb);
        void TransactionChanged(int type, long descriptor);
    }

    /// <summary>
    /// A session: runs T-SQL batches against the SQLite file of its current database.
    /// </summary>
    internal sealed class Session : IRewriteContext, IDisposable
    {
        #region fields
        private readonly Server _server;
        private SqliteConnection _conn;
        private string _loginDb = "master";
        private int _tranCount;
        private long _tranId;
        private Dictionary<string, object> _params;
        private readonly HashSet<string> _catalogs = new HashSet<string>();
        private Dictionary<string, string> _kinds;
        private int _kindsVersion = -1;
        private readonly Dictionary<string, string> _attached = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private const int CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;
        #endregion

        public Session(Server server)
        {
            _server = server;
            server.Register(this);
        }

        /// <summary>The current database's name.</summary>
        public string Database { get; private set; }

        #region connection
        /// <summary>Logs in to <paramref name="database"/> (master when empty); returns an error text or null.</summary>
        public string Login(string user, string database)
        {
            string db = string.IsNullOrEmpty(database) ? "master" : database;
            string name = _server.DatabaseName(db);
            if (name == null)
            {
                return "Cannot open database \"" + db + "\" requested by the login. The login failed.";
            }
            _loginDb = name;
            Open(name);
            return null;
        }

        /// <summary>A pooled connection is handed on: back to the login database, no transaction.</summary>
        public void ResetConnection(IResultSink sink)
        {
            if (_tranCount > 0)
            {
                Exec("ROLLBACK");
                _tranCount = 0;
            }
            if (Database != _loginDb && _server.DatabaseName(_loginDb) != null)
            {
                string old = Database ?? _loginDb;
                Open(_loginDb);
                sink.DatabaseChanged(old, _loginDb);
            }
        }

        private void Open(string name)
        {
            _conn?.Dispose();
            _attached.Clear();
            _conn = _server.OpenSqlite(name);
            Database = name;
            Ended = false;
            _kindsVersion = -1;
            string db = name.Replace("'", "''");
            const string user = "m.type IN ('table','view') AND m.name NOT LIKE 'sqlite!_%' ESCAPE '!' AND m.name NOT LIKE '!_%' ESCAPE '!'";
            // Every table and view is listed under schema dbo and no other, whereas SQL Server
            // reports each object's real schema; these views cover only the main SQLite file, so
            // objects of attached databases do not appear in them.
            Exec(
                "CREATE TEMP VIEW _is_tables AS SELECT '" + db + "' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME, " +
                "CASE m.type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE FROM main.sqlite_master m WHERE " + user + ";" +
                "CREATE TEMP VIEW _is_columns AS SELECT '" + db + "' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME, " +
                "p.name COLLATE NOCASE AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, p.dflt_value AS COLUMN_DEFAULT, " +
                "CASE WHEN p.[notnull] THEN 'NO' ELSE 'YES' END AS IS_NULLABLE, _typename(p.type) AS DATA_TYPE, _typelen(p.type) AS CHARACTER_MAXIMUM_LENGTH " +
                "FROM main.sqlite_master m JOIN pragma_table_info(m.name, 'main') p WHERE " + user + ";" +
                "CREATE TEMP VIEW _sys_objects AS SELECT m.name COLLATE NOCASE AS name, m.rowid AS object_id, 1 AS schema_id, " +
                "CASE m.type WHEN 'view' THEN 'V' ELSE 'U' END AS type, CASE m.type WHEN 'view' THEN 'VIEW' ELSE 'USER_TABLE' END AS type_desc " +
                "FROM main.sqlite_master m WHERE " + user + ";" +
                "CREATE TEMP VIEW _sys_tables AS SELECT name, object_id, schema_id, type, type_desc FROM _sys_objects WHERE type = 'U';" +
                "CREATE TEMP VIEW _sys_columns AS SELECT m.rowid AS object_id, p.name COLLATE NOCASE AS name, p.cid + 1 AS column_id " +
                "FROM main.sqlite_master m JOIN pragma_table_info(m.name, 'main') p WHERE " + user + ";" +
                "CREATE TEMP VIEW _sysobjects AS SELECT name, object_id AS id, type AS xtype, type FROM _sys_objects;" +
                "CREATE TEMP TABLE _sys_databases (name TEXT COLLATE NOCASE, database_id INTEGER, state INTEGER, state_desc TEXT);" +
                "CREATE TEMP TABLE _sysdatabases (name TEXT COLLATE NOCASE, dbid INTEGER, filename TEXT);" +
                "CREATE TEMP TABLE _syslogins (name TEXT COLLATE NOCASE, loginname TEXT COLLATE NOCASE, sysadmin INTEGER, type TEXT);");
        }

        /// <summary>Held while the session serves a request; <see cref="End"/> waits for it.</summary>
        public object Gate { get; } = new object();

        /// <summary>True once another session has ended this one, until a pooled connection's reset opens its database again.</summary>
        public bool Ended { get; private set; }

        /// <summary>
        /// ALTER DATABASE ... WITH ROLLBACK IMMEDIATE from another session: a running statement is stopped, the open transaction
        /// rolled back and the database left. Returns false when the session could not be stopped.
        /// </summary>
        public bool End()
        {
            if (!Monitor.TryEnter(Gate))
            {
                Interrupt();
                if (!Monitor.TryEnter(Gate, TimeSpan.FromSeconds(30)))
                {
                    return false;
                }
            }
            try
            {
                _conn?.Dispose();
                _conn = null;
                _attached.Clear();
                _tranCount = 0;
                Database = null;
                Ended = true;
            }
            finally
            {
                Monitor.Exit(Gate);
            }
            return true;
        }

        /// <summary>Stops the running statement (the client sent an attention).</summary>
        public void Interrupt()
        {
            SqliteConnection c = _conn;
            if (c != null)
            {
                raw.sqlite3_interrupt(c.Handle);
            }
        }

        public void Dispose()
        {
            _server.Unregister(this);
            _conn?.Dispose();
            _conn = null;
        }
        #endregion

        #region batches
        /// <summary>Runs a batch; <paramref name="parms"/> holds the values of an sp_executesql call.</summary>
        public void ExecuteBatch(string sql, Dictionary<string, object> parms, IResultSink sink)
        {
            _params = parms;
            try
            {
                // The first failing statement ends the whole batch here, because the error leaves
                // the loop. In SQL Server, many errors, such as a duplicate key, end only the
                // statement that raised them, and the batch goes on with the next one.
                foreach (var s in TSql.Parse(TSql.Tokenize(sql)))
                {
                    Run(s, sink);
                }
            }
            catch (SqlError e)
            {
                sink.Error(e.Number, e.Message);
            }
            catch (SqliteException e)
            {
                sink.Error(ErrorNumber(e.Message), ErrorText(e.Message));
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException || e is ArgumentException)
            {
                sink.Error(245, "Conversion failed: " + e.Message);
            }
            finally
            {
                _params = null;
            }
        }

        private void Run(Stmt s, IResultSink sink)
        {
            switch (s)
            {
                case BlockStmt b:
                    foreach (var x in b.Body) Run(x, sink);
                    break;
                case IfStmt f:
                    string test = "SELECT CASE WHEN " + TSql.Rewrite(f.Cond, this, null) + " THEN 1 ELSE 0 END";
                    RefreshCatalogs();
                    bool cond = Convert.ToInt64(Scalar(test)) == 1;
                    if (cond) Run(f.Then, sink);
                    else if (f.Else != null) Run(f.Else, sink);
                    break;
                case SimpleStmt x:
                    Simple(x.T, sink);
                    break;
            }
        }

        private void Simple(List<Tok> t, IResultSink sink)
        {
            string w0 = t[0].T.ToUpperInvariant();
            string w1 = t.Count > 1 ? t[1].T.ToUpperInvariant() : "";
            switch (w0)
            {
                case "USE":
                {
                    string name = _server.DatabaseName(t[1].T);
                    if (name == null) throw new SqlError(911, "Database '" + t[1].T + "' does not exist. Make sure that the name is entered correctly.");
                    if (_tranCount > 0) throw new SqlError(226, "USE statement not allowed within a transaction in this server.");
                    string old = Database;
                    Open(name);
                    sink.DatabaseChanged(old, name);
                    sink.Done(0, 0, false);
                    return;
                }
                case "BEGIN": Transaction("BEGIN", sink); return;
                case "COMMIT": Transaction("COMMIT", sink); return;
                case "ROLLBACK": Transaction("ROLLBACK", sink); return;
                case "SET":
                    if (t.Count >= 2 && t[1].K == TK.Word)
                    {
                        // Any SET option is accepted and ignored, so SET NOCOUNT, SET
                        // IDENTITY_INSERT and the like change nothing. SQL Server applies them to
                        // the session.
                        sink.Done(0, 0, false);
                        return;
                    }
                    break;
                case "CREATE":
                    if (w1 == "DATABASE") { _server.CreateDatabase(t[2].T); sink.Done(0, 0, false); return; }
                    if (w1 == "LOGIN") { _server.AddLogin(t[2].T); sink.Done(0, 0, false); return; }
                    if (w1 == "TABLE")
                    {
                        Ddl(TSql.CreateTable(t, this), sink);
                        BitTriggers(Functions.ObjectName(TSql.Emit(TSql.Qualifiers(t, this).Skip(2).TakeWhile(x => x.K != TK.LP).ToList())));
                        return;
                    }
                    if (t.Any(x => x.Is("INDEX")))
                    {
                        // CREATE [UNIQUE] [NON]CLUSTERED INDEX i ON t (c ASC) WITH (...) ON [PRIMARY]: the options after the column list go.
                        var idx = TSql.Qualifiers(t, this).Where(x => !x.Is("CLUSTERED") && !x.Is("NONCLUSTERED")).ToList();
                        // CLUSTERED and NONCLUSTERED have already been removed, and everything
                        // after the column list is cut off, so the WITH options and the filegroup
                        // have no effect. SQL Server honours them.
                        int columns = idx.FindIndex(x => x.K == TK.RP);
                        if (columns > 0) idx = idx.Take(columns + 1).ToList();
                        Ddl(TSql.Emit(idx), sink);
                        return;
                    }
                    break;
                case "DROP":
                    if (w1 == "DATABASE") { _server.DropDatabase(t[2].T, this); sink.Done(0, 0, false); return; }
                    // DROP LOGIN only reports success; the login is not removed, unlike in SQL
                    // Server.
                    if (w1 == "LOGIN") { sink.Done(0, 0, false); return; }
                    Ddl(TSql.Rewrite(t, this, null), sink);
                    return;
                case "ALTER":
                    if (w1 == "DATABASE")
                    {
                        string db = _server.DatabaseName(t[2].T);
                        if (db == null) throw new SqlError(5011, "User does not have permission to alter database '" + t[2].T + "', the database does not exist, or the database is not in a state that allows access checks.");
                        if (t.Any(x => x.Is("SINGLE_USER")) && t.Any(x => x.Is("ROLLBACK")))
                        {
                            // WITH ROLLBACK IMMEDIATE: the other sessions in the database are ended, so that it can be dropped or restored.
                            _server.EndSessions(db, this);
                        }
                        // Only SINGLE_USER together with ROLLBACK has an effect, and only that of
                        // ending the other sessions. The database is not left in single-user mode,
                        // and every other ALTER DATABASE option is accepted without doing
                        // anything, whereas SQL Server applies them.
                        sink.Done(0, 0, false);
                        return;
                    }
                    if (w1 == "TABLE") { AlterTable(t, sink); return; }
                    break;
                case "BACKUP":
                    if (w1 == "DATABASE" || w1 == "LOG")
                    {
                        _server.Backup(t[2].T, Disk(t));
                        sink.Done(0, 0, false);
                        return;
                    }
                    break;
                case "RESTORE":
                    if (w1 == "FILELISTONLY")
                    {
                        sink.Rows(FileListColumns(), _server.FileList(Disk(t)), CmdSelect);
                        return;
                    }
                    if (w1 == "DATABASE")
                    {
                        bool replace = t.Any(x => x.Is("REPLACE"));
                        _server.Restore(t[2].T, Disk(t), replace);
                        _kindsVersion = -1;
                        sink.Done(0, 0, false);
                        return;
                    }
                    break;
                case "EXEC":
                case "EXECUTE":
                {
                    var q = TSql.Qualifiers(t, this);
                    string proc = q.Count > 1 ? q[q.Count > 2 && q[2].K == TK.Dot ? 3 : 1].T : "";
                    if (proc.Equals("sp_addsrvrolemember", StringComparison.OrdinalIgnoreCase))
                    {
                        Tok login = t.FirstOrDefault(x => x.K == TK.Str || x.K == TK.Var && x.T.ToLowerInvariant() != "@loginame" && x.T.ToLowerInvariant() != "@rolename");
                        string name = login == null ? "" : login.K == TK.Str ? login.T : Convert.ToString(Param(login.T));
                        if (!_server.HasLogin(name)) throw new SqlError(15007, "'" + name + "' is not a valid login or you do not have permission.");
                        // The login is only checked for existence, and no role membership is
                        // recorded, whereas SQL Server adds the login to the server role.
                        sink.Done(0, 0, false);
                        return;
                    }
                    // Every stored procedure other than sp_addsrvrolemember fails with 2812 here,
                    // including system procedures that SQL Server would run.
                    throw new SqlError(2812, "Could not find stored procedure '" + proc + "'.");
                }
                case "SELECT":
                case "INSERT":
                case "UPDATE":
                case "DELETE":
                case "TRUNCATE":
                case "WITH":
                {
                    var types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    string sql = TSql.Rewrite(t, this, types);
                    int cmd = w0 == "INSERT" ? CmdInsert : w0 == "UPDATE" ? CmdUpdate : w0 == "DELETE" || w0 == "TRUNCATE" ? CmdDelete : CmdSelect;
                    Query(sql, types, cmd, sink);
                    return;
                }
            }
            throw new SqlError(102, "Incorrect syntax near '" + t[0].T + "' (not taken by this SQL Server stand-in).");
        }

        /// <summary>The file of a DISK = '...' clause (a string or a parameter).</summary>
        private string Disk(List<Tok> t)
        {
            int i = t.FindIndex(x => x.Is("DISK"));
            if (i < 0 || i + 2 >= t.Count) throw new SqlError(102, "Incorrect syntax: DISK = 'file' expected.");
            Tok v = t[i + 2];
            return v.K == TK.Var ? Convert.ToString(Param(v.T)) : v.T;
        }

        private static Column[] FileListColumns()
        {
            return new[]
            {
                new Column { Name = "LogicalName", Type = SqlType.NVarChar },
                new Column { Name = "PhysicalName", Type = SqlType.NVarChar },
                new Column { Name = "Type", Type = SqlType.NVarChar },
                new Column { Name = "FileGroupName", Type = SqlType.NVarChar },
                new Column { Name = "Size", Type = SqlType.Decimal, Precision = 20 },
                new Column { Name = "MaxSize", Type = SqlType.Decimal, Precision = 20 },
                new Column { Name = "FileId", Type = SqlType.BigInt },
            };
        }

        /// <summary>BEGIN TRAN / COMMIT / ROLLBACK, from SQL text or a transaction manager request.</summary>
        public void Transaction(string kind, IResultSink sink)
        {
            try
            {
                switch (kind)
                {
                    case "BEGIN":
                        if (_tranCount++ == 0)
                        {
                            Exec("BEGIN IMMEDIATE");
                            _tranId = _server.NextTransactionId();
                            sink.TransactionChanged(8, _tranId);
                        }
                        break;
                    case "COMMIT":
                        if (_tranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                        if (--_tranCount == 0)
                        {
                            if (raw.sqlite3_get_autocommit(_conn.Handle) == 0) Exec("COMMIT");
                            sink.TransactionChanged(9, _tranId);
                        }
                        break;
                    case "ROLLBACK":
                        if (_tranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                        _tranCount = 0;
                        if (raw.sqlite3_get_autocommit(_conn.Handle) == 0) Exec("ROLLBACK");
                        sink.TransactionChanged(10, _tranId);
                        break;
                }
                sink.Done(0, 0, false);
            }
            catch (SqlError e)
            {
                sink.Error(e.Number, e.Message);
            }
            catch (SqliteException e)
            {
                if (kind == "BEGIN") _tranCount = 0;
                sink.Error(ErrorNumber(e.Message), ErrorText(e.Message));
            }
        }
        #endregion

        #region DDL
        private void Ddl(string sql, IResultSink sink)
        {
            Exec(sql);
            _server.SchemaChanged();
            sink.Done(0, 0, false);
        }

        /// <summary>ALTER TABLE t ADD c1 type, c2 type: one SQLite ALTER per column; other forms as SQLite takes them.</summary>
        private void AlterTable(List<Tok> t, IResultSink sink)
        {
            var q = TSql.Qualifiers(t, this);
            int add = q.FindIndex(x => x.Is("ADD"));
            string table = q[2].T;
            if (add < 0 || (add + 1 < q.Count && (q[add + 1].Is("CONSTRAINT") || q[add + 1].Is("PRIMARY") || q[add + 1].Is("FOREIGN") || q[add + 1].Is("UNIQUE"))))
            {
                // SQLite will not drop a column that a trigger names: the bit triggers are made again afterwards.
                string n = table.Replace("]", "");
                Exec("DROP TRIGGER IF EXISTS [_bit_" + n + "_i]; DROP TRIGGER IF EXISTS [_bit_" + n + "_u];");
                Ddl(TSql.Rewrite(t, this, null), sink);
                BitTriggers(q.Count > 5 && q[3].Is("RENAME") && q[4].Is("TO") ? q[5].T : table);
                return;
            }
            foreach (var col in TSql.Split(q, add + 1, q.Count).Where(x => x.Count > 0))
            {
                if (col[0].Is("COLUMN")) col.RemoveAt(0);
                Exec("ALTER TABLE [" + table + "] ADD COLUMN " + TSql.ColumnDef(col, this, out _));
            }
            _server.SchemaChanged();
            BitTriggers(table);
            sink.Done(0, 0, false);
        }

        /// <summary>
        /// Keeps bit columns as 1 / 0 whatever text the code writes into them ('True', 'false', '1').
        /// </summary>
        private void BitTriggers(string table)
        {
            var bits = new List<string>();
            using (var cmd = _conn.CreateCommand())
            {
                cmd.CommandText = "SELECT name, type FROM pragma_table_info(@t)";
                cmd.Parameters.AddWithValue("@t", table);
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        if (Column.FromDeclared("", r.GetString(1))?.Type == SqlType.Bit) bits.Add(r.GetString(0));
                    }
                }
            }
            string n = table.Replace("]", "");
            Exec("DROP TRIGGER IF EXISTS [_bit_" + n + "_i]; DROP TRIGGER IF EXISTS [_bit_" + n + "_u];");
            if (bits.Count == 0) return;
            string when = string.Join(" OR ", bits.Select(b => "typeof(NEW.[" + b + "]) = 'text'"));
            string set = string.Join(", ", bits.Select(b => "[" + b + "] = CASE WHEN typeof([" + b + "]) = 'text' THEN _bit([" + b + "]) ELSE [" + b + "] END"));
            foreach (var (suffix, ev) in new[] { ("i", "INSERT"), ("u", "UPDATE") })
            {
                Exec("CREATE TRIGGER [_bit_" + n + "_" + suffix + "] AFTER " + ev + " ON [" + n + "] WHEN " + when +
                     " BEGIN UPDATE [" + n + "] SET " + set + " WHERE rowid = NEW.rowid; END;");
            }
        }

        /// <summary>'True' / 'yes' / '1' -> 1, 'False' / 'no' / '0' / '' -> 0, as SQL Server converts text to bit.</summary>
        public static int BitText(string s)
        {
            string v = s.Trim().ToLowerInvariant();
            if (v == "true" || v == "yes") return 1;
            if (v == "false" || v == "no" || v == "") return 0;
            if (double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return d != 0 ? 1 : 0;
            throw new SqlError(245, "Conversion failed when converting the varchar value '" + s + "' to data type bit.");
        }
        #endregion

        #region running SQL on SQLite
        private void Exec(string sql)
        {
            RunRaw(sql, null, out _, out _);
        }

        private object Scalar(string sql)
        {
            RunRaw(sql, null, out var rows, out _);
            return rows.Count > 0 ? rows[0][0] : null;
        }

        private void Query(string sql, Dictionary<string, string> types, int cmd, IResultSink sink)
        {
            RefreshCatalogs();
            Column[] cols = RunRaw(sql, types, out var rows, out long changes);
            if (cols != null && cols.Length > 0)
            {
                sink.Rows(cols, rows, CmdSelect);
            }
            else
            {
                sink.Done(changes, cmd, cmd != CmdSelect);
            }
        }

        /// <summary>
        /// Prepares and steps each statement of <paramref name="sql"/>; returns the columns of the last one that has any.
        /// </summary>
        private Column[] RunRaw(string sql, Dictionary<string, string> types, out List<object[]> rows, out long changes)
        {
            sqlite3 db = _conn.Handle;
            rows = new List<object[]>();
            changes = 0;
            Column[] cols = null;
            string rest = sql;
            while (!string.IsNullOrWhiteSpace(rest))
            {
                int rc = raw.sqlite3_prepare_v2(db, rest, out sqlite3_stmt stmt, out string tail);
                if (rc != raw.SQLITE_OK) throw new SqliteException(raw.sqlite3_errmsg(db).utf8_to_string(), rc);
                rest = tail;
                if (stmt == null || stmt.IsInvalid) continue;
                using (stmt)
                {
                    Bind(stmt);
                    int n = raw.sqlite3_column_count(stmt);
                    var data = new List<object[]>();
                    while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
                    {
                        var r = new object[n];
                        for (int i = 0; i < n; i++)
                        {
                            switch (raw.sqlite3_column_type(stmt, i))
                            {
                                case raw.SQLITE_INTEGER: r[i] = raw.sqlite3_column_int64(stmt, i); break;
                                case raw.SQLITE_FLOAT: r[i] = raw.sqlite3_column_double(stmt, i); break;
                                case raw.SQLITE_TEXT: r[i] = raw.sqlite3_column_text(stmt, i).utf8_to_string(); break;
                                case raw.SQLITE_BLOB: r[i] = raw.sqlite3_column_blob(stmt, i).ToArray(); break;
                            }
                        }
                        data.Add(r);
                    }
                    if (rc != raw.SQLITE_DONE) throw new SqliteException(raw.sqlite3_errmsg(db).utf8_to_string(), rc);
                    if (n > 0)
                    {
                        cols = new Column[n];
                        for (int i = 0; i < n; i++) cols[i] = Describe(stmt, i, data, types);
                        rows = data;
                    }
                    else
                    {
                        changes = raw.sqlite3_changes(db);
                    }
                }
            }
            return cols;
        }

        private void Bind(sqlite3_stmt stmt)
        {
            int count = raw.sqlite3_bind_parameter_count(stmt);
            for (int i = 1; i <= count; i++)
            {
                string name = raw.sqlite3_bind_parameter_name(stmt, i).utf8_to_string();
                if (name == null || _params == null || !_params.TryGetValue(name, out object v))
                {
                    throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
                }
                switch (v)
                {
                    case null: raw.sqlite3_bind_null(stmt, i); break;
                    case long l: raw.sqlite3_bind_int64(stmt, i, l); break;
                    case bool b: raw.sqlite3_bind_int64(stmt, i, b ? 1 : 0); break;
                    case double d: raw.sqlite3_bind_double(stmt, i, d); break;
                    case decimal m:
                        if (m == decimal.Truncate(m) && Math.Abs(m) < long.MaxValue) raw.sqlite3_bind_int64(stmt, i, (long)m);
                        else raw.sqlite3_bind_double(stmt, i, (double)m);
                        break;
                    case DateTime t: raw.sqlite3_bind_text(stmt, i, Functions.Format(t, false)); break;
                    case Guid g: raw.sqlite3_bind_text(stmt, i, g.ToString().ToUpperInvariant()); break;
                    case byte[] bytes: raw.sqlite3_bind_blob(stmt, i, bytes); break;
                    default: raw.sqlite3_bind_text(stmt, i, Convert.ToString(v, CultureInfo.InvariantCulture)); break;
                }
            }
        }

        /// <summary>
        /// A result column's SQL type: the column's declared type, else the CAST type of its alias, else what its values are.
        /// </summary>
        private static Column Describe(sqlite3_stmt stmt, int i, List<object[]> data, Dictionary<string, string> types)
        {
            string name = raw.sqlite3_column_name(stmt, i).utf8_to_string() ?? "";
            string origin = raw.sqlite3_column_origin_name(stmt, i).utf8_to_string();
            if (origin == null && (name.Contains('(') || name.StartsWith("'") || name.Length > 0 && (char.IsDigit(name[0]) || name[0] == '-')))
            {
                name = "";
            }
            Column c = Column.FromDeclared(name, raw.sqlite3_column_decltype(stmt, i).utf8_to_string());
            if (c == null && types != null && types.TryGetValue(name, out string t))
            {
                c = Column.FromDeclared(name, t);
            }
            if (c != null)
            {
                return c;
            }
            c = new Column { Name = name, Type = SqlType.NVarChar };
            var values = data.Select(r => r[i]).Where(v => v != null).ToList();
            if (values.Count > 0 && values.All(v => v is long))
            {
                c.Type = values.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? SqlType.Int : SqlType.BigInt;
            }
            else if (values.Count > 0 && values.All(v => v is long || v is double))
            {
                c.Type = SqlType.Float;
            }
            else if (values.Count > 0 && values.All(v => v is byte[]))
            {
                c.Type = SqlType.VarBinary;
            }
            c.Max = c.Type == SqlType.NVarChar && values.Any(v => v is string s && s.Length > 4000) || c.Type == SqlType.VarBinary;
            return c;
        }

        private static int ErrorNumber(string m)
        {
            if (m.Contains("Conversion failed")) return 245;
            if (m.Contains("no such table")) return 208;
            if (m.Contains("no such column")) return 207;
            if (m.Contains("UNIQUE constraint") || m.Contains("PRIMARY KEY")) return 2627;
            if (m.Contains("NOT NULL constraint")) return 515;
            if (m.Contains("already exists")) return 2714;
            if (m.Contains("database is locked") || m.Contains("busy")) return 1222;
            // Any SQLite error not matched above is reported as syntax error 102, where SQL Server
            // would raise the number that belongs to the actual failure.
            return 102;
        }

        private static string ErrorText(string m)
        {
            int i = m.IndexOf("no such table: ", StringComparison.Ordinal);
            if (i >= 0) return "Invalid object name '" + m.Substring(i + 15).Trim('\'', '.').Replace("main.", "") + "'.";
            i = m.IndexOf("no such column: ", StringComparison.Ordinal);
            if (i >= 0) return "Invalid column name '" + m.Substring(i + 16).Trim('\'', '.') + "'.";
            if (m.Contains("Conversion failed")) return m;
            if (m.Contains("UNIQUE constraint")) return "Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key (" + m + ").";
            if (m.Contains("NOT NULL constraint")) return "Cannot insert the value NULL into a column that does not allow nulls (" + m + ").";
            return "Incorrect syntax or statement the SQLite store refused: " + m;
        }
        #endregion

        #region IRewriteContext
        public string ColumnKind(string column)
        {
            if (_kinds == null || _kindsVersion != _server.Version)
            {
                _kindsVersion = _server.Version;
                var kinds = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                RunRaw("SELECT p.name, p.type FROM main.sqlite_master m JOIN pragma_table_info(m.name, 'main') p WHERE m.type = 'table'", null, out var rows, out _);
                foreach (var r in rows)
                {
                    var c = Column.FromDeclared("", r[1] as string);
                    string k = c == null ? "num" : c.Type == SqlType.Bit ? "bit" : c.Type == SqlType.NVarChar ? "text" : "num";
                    string name = (string)r[0];
                    kinds[name] = kinds.TryGetValue(name, out string was) && was != k ? "mixed" : k;
                }
                _kinds = kinds;
            }
            return _kinds.TryGetValue(column, out string kind) ? kind : null;
        }

        public object Param(string name)
        {
            return _params != null && _params.TryGetValue(name, out object v) ? v : null;
        }

        public string DatabaseSchema(string database)
        {
            string name = _server.DatabaseName(database);
            if (name == null) throw new SqlError(208, "Invalid object name: database '" + database + "' does not exist.");
            if (name.Equals(Database, StringComparison.OrdinalIgnoreCase) || name.Equals("master", StringComparison.OrdinalIgnoreCase)) return null;
            if (!_attached.TryGetValue(name, out string alias))
            {
                alias = "db_" + _attached.Count;
                Exec("ATTACH DATABASE '" + _server.PathOf(name).Replace("'", "''") + "' AS " + alias);
                _attached[name] = alias;
            }
            return alias;
        }

        public void UsesCatalog(string view)
        {
            _catalogs.Add(view);
        }

        /// <summary>Fills the server-level catalogue tables (databases, logins) that the statement reads.</summary>
        private void RefreshCatalogs()
        {
            if (_catalogs.Contains("_sys_databases") || _catalogs.Contains("_sysdatabases"))
            {
                var sql = new System.Text.StringBuilder("DELETE FROM _sys_databases; DELETE FROM _sysdatabases;");
                int id = 1;
                foreach (string d in _server.AllDatabases())
                {
                    string q = d.Replace("'", "''");
                    sql.Append("INSERT INTO _sys_databases VALUES ('" + q + "', " + id + ", 0, 'ONLINE');");
                    sql.Append("INSERT INTO _sysdatabases VALUES ('" + q + "', " + id + ", '" + q + ".mdf');");
                    id++;
                }
                Exec(sql.ToString());
            }
            if (_catalogs.Contains("_syslogins"))
            {
                // Every login is listed with sysadmin = 1, whatever its role membership, unlike in
                // SQL Server.
                Exec("DELETE FROM _syslogins;" + string.Concat(_server.Logins().Select(l => "INSERT INTO _syslogins VALUES ('" + l.Replace("'", "''") + "', '" + l.Replace("'", "''") + "', 1, 'S');")));
            }
            _catalogs.Clear();
        }
        #endregion
    }
}
