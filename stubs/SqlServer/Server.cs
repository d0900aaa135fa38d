// Stand-in for SQL Server: the catalogue of databases (one SQLite file each) and logins, with backup and restore as file copies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    /// <summary>
    /// The server's own catalogue: a data folder holding NAME.sqlite for each database and logins.txt.
    /// </summary>
    internal sealed class Server
    {
        #region fields
        private readonly string _dir;
        private readonly object _lock = new object();
        private readonly List<Session> _sessions = new List<Session>();
        private readonly List<string> _logins;
        private int _version;
        private long _transactions;
        /// <summary>
        /// Only master gets a file, so tempdb, model and msdb are listed by AllDatabases, but
        /// DatabaseName returns null for them.
        /// </summary>
        private static readonly string[] SystemDatabases = { "master", "tempdb", "model", "msdb" };
        #endregion

        public Server(string dataDir)
        {
            _dir = Path.GetFullPath(dataDir);
            Directory.CreateDirectory(_dir);
            IsNew = !File.Exists(PathOf("master"));
            if (IsNew)
            {
                CreateFile("master");
            }
            string logins = Path.Combine(_dir, "logins.txt");
            _logins = File.Exists(logins) ? File.ReadAllLines(logins).Where(l => l.Length > 0).ToList() : new List<string> { "sa" };
        }

        /// <summary>True when the data folder was empty at start.</summary>
        public bool IsNew { get; }

        /// <summary>Changes whenever a table is created or altered, or a database replaced.</summary>
        public int Version => Volatile.Read(ref _version);

        public void SchemaChanged() => Interlocked.Increment(ref _version);

        public long NextTransactionId() => Interlocked.Increment(ref _transactions);

        #region sessions
        public void Register(Session s)
        {
            lock (_lock) _sessions.Add(s);
        }

        public void Unregister(Session s)
        {
            lock (_lock) _sessions.Remove(s);
        }

        /// <summary>Ends every session but <paramref name="caller"/> whose current database is <paramref name="name"/>.</summary>
        public void EndSessions(string name, Session caller)
        {
            List<Session> inDatabase;
            lock (_lock)
            {
                inDatabase = _sessions.Where(s => s != caller && name.Equals(s.Database, StringComparison.OrdinalIgnoreCase)).ToList();
            }
            foreach (Session s in inDatabase)
            {
                if (!s.End())
                {
                    throw new SqlError(5061, "ALTER DATABASE failed because a lock could not be placed on database '" + name + "'. Try again later.");
                }
            }
        }
        #endregion

        #region databases
        public string PathOf(string name) => Path.Combine(_dir, name + ".sqlite");

        /// <summary>The stored spelling of a database name, or null when there is no such database.</summary>
        public string DatabaseName(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            return Directory.GetFiles(_dir, "*.sqlite").Select(Path.GetFileNameWithoutExtension)
                .FirstOrDefault(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>All databases, system ones first, as sys.databases lists them.</summary>
        public IEnumerable<string> AllDatabases()
        {
            var user = Directory.GetFiles(_dir, "*.sqlite").Select(Path.GetFileNameWithoutExtension)
                .Where(n => !SystemDatabases.Contains(n, StringComparer.OrdinalIgnoreCase)).OrderBy(n => n, StringComparer.OrdinalIgnoreCase);
            return SystemDatabases.Concat(user);
        }

        public SqliteConnection OpenSqlite(string name, bool create = false)
        {
            var b = new SqliteConnectionStringBuilder
            {
                DataSource = PathOf(name),
                Pooling = false,
                Mode = create ? SqliteOpenMode.ReadWriteCreate : SqliteOpenMode.ReadWrite,
            };
            var c = new SqliteConnection(b.ToString());
            c.Open();
            Functions.Register(c);
            using (var cmd = c.CreateCommand())
            {
                // A write blocked by another connection waits at most 30 seconds and then fails
                // with a SQLite busy error, whereas SQL Server by default waits for locks without
                // limit.
                cmd.CommandText = "PRAGMA busy_timeout = 30000;";
                cmd.ExecuteNonQuery();
            }
            return c;
        }

        private void CreateFile(string name)
        {
            using (var c = OpenSqlite(name, true))
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "PRAGMA journal_mode = WAL; CREATE TABLE _dbinfo (name TEXT); INSERT INTO _dbinfo VALUES (@n);";
                cmd.Parameters.AddWithValue("@n", name);
                cmd.ExecuteNonQuery();
            }
        }

        public void CreateDatabase(string name)
        {
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.Length == 0 || name.StartsWith("."))
            {
                throw new SqlError(102, "Incorrect syntax near '" + name + "'.");
            }
            lock (_lock)
            {
                if (DatabaseName(name) != null || SystemDatabases.Contains(name, StringComparer.OrdinalIgnoreCase))
                {
                    throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
                }
                CreateFile(name);
            }
        }

        public void DropDatabase(string name, Session caller)
        {
            lock (_lock)
            {
                string db = DatabaseName(name);
                if (db == null) throw new SqlError(3701, "Cannot drop the database '" + name + "', because it does not exist or you do not have permission.");
                if (SystemDatabases.Contains(db, StringComparer.OrdinalIgnoreCase)) throw new SqlError(3708, "Cannot drop the database '" + db + "' because it is a system database.");
                if (_sessions.Any(s => s.Database != null && s.Database.Equals(db, StringComparison.OrdinalIgnoreCase)))
                {
                    throw new SqlError(3702, "Cannot drop database \"" + db + "\" because it is currently in use.");
                }
                foreach (string suffix in new[] { "", "-wal", "-shm" })
                {
                    File.Delete(PathOf(db) + suffix);
                }
                SchemaChanged();
            }
        }

        /// <summary>A backup file as the client wrote it: Windows separators become '/', a relative name is in the data folder.</summary>
        private string Device(string file)
        {
            string path = file.Replace('\\', '/');
            return Path.IsPathRooted(path) ? path : Path.Combine(_dir, path);
        }

        private static SqlError DeviceError(string file, string op)
        {
            return new SqlError(3201, "Cannot open backup device '" + file + "'. Operating system error 3(The system cannot find the path specified.). " +
                                      op + " DATABASE is terminating abnormally.");
        }

        /// <summary>BACKUP DATABASE ... TO DISK: a consistent copy of the database file.</summary>
        public void Backup(string name, string file)
        {
            string db = DatabaseName(name);
            if (db == null) throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
            string path = Device(file);
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(dir)) throw DeviceError(file, "BACKUP");
            // An existing backup file is always overwritten, unlike SQL Server, whose default
            // NOINIT appends a new backup set to the media.
            File.Delete(path);
            using (var src = OpenSqlite(db))
            using (var dst = new SqliteConnection("Data Source=" + path + ";Pooling=False"))
            {
                dst.Open();
                // The backup is a SQLite database file, which SQL Server itself cannot restore.
                src.BackupDatabase(dst);
                using (var cmd = dst.CreateCommand())
                {
                    cmd.CommandText = "PRAGMA journal_mode = DELETE;";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>The name the database had when it was backed up to <paramref name="path"/>.</summary>
        private static string LogicalName(string path)
        {
            using (var c = new SqliteConnection("Data Source=" + path + ";Mode=ReadOnly;Pooling=False"))
            {
                c.Open();
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "SELECT name FROM _dbinfo";
                    try
                    {
                        return Convert.ToString(cmd.ExecuteScalar());
                    }
                    catch (SqliteException)
                    {
                        throw new SqlError(3241, "The media family on device '" + path + "' is incorrectly formed. SQL Server cannot process this media family.");
                    }
                }
            }
        }

        /// <summary>RESTORE FILELISTONLY: the data and log file of the backed-up database.</summary>
        public List<object[]> FileList(string file)
        {
            string path = Device(file);
            if (!File.Exists(path)) throw DeviceError(file, "RESTORE");
            string logical = LogicalName(path);
            long size = new FileInfo(path).Length;
            // Only seven columns come back (logical name, physical name, type, filegroup, size,
            // maximum size, file id), where SQL Server's RESTORE FILELISTONLY returns many more,
            // and the physical names point at .mdf and .ldf files that this stub never creates.
            return new List<object[]>
            {
                new object[] { logical, Path.Combine(_dir, logical + ".mdf"), "D", "PRIMARY", (long)size, 35184372080640L, 1L },
                new object[] { logical + "_log", Path.Combine(_dir, logical + "_log.ldf"), "L", null, 0L, 2199023255552L, 2L },
            };
        }

        /// <summary>RESTORE DATABASE ... FROM DISK: the backup's content replaces (or becomes) the database.</summary>
        public void Restore(string name, string file, bool replace)
        {
            string path = Device(file);
            if (!File.Exists(path)) throw DeviceError(file, "RESTORE");
            string logical = LogicalName(path);
            lock (_lock)
            {
                string db = DatabaseName(name);
                if (db != null && SystemDatabases.Contains(db, StringComparer.OrdinalIgnoreCase))
                {
                    throw new SqlError(3108, "To restore the master database, the server must be running in single-user mode.");
                }
                if (db != null && !replace && !db.Equals(logical, StringComparison.OrdinalIgnoreCase))
                {
                    throw new SqlError(3154, "The backup set holds a backup of a database other than the existing '" + db + "' database. RESTORE DATABASE is terminating abnormally.");
                }
                if (db == null)
                {
                    CreateDatabase(name);
                    db = name;
                }
                // File relocation options such as MOVE have no effect here: the content is always
                // copied into NAME.sqlite in the data folder.
                using (var src = new SqliteConnection("Data Source=" + path + ";Mode=ReadOnly;Pooling=False"))
                using (var dst = OpenSqlite(db))
                {
                    src.Open();
                    src.BackupDatabase(dst);
                    using (var cmd = dst.CreateCommand())
                    {
                        cmd.CommandText = "PRAGMA journal_mode = WAL;";
                        cmd.ExecuteNonQuery();
                    }
                }
                SchemaChanged();
            }
        }
        #endregion

        #region logins
        public IEnumerable<string> Logins()
        {
            lock (_lock) return _logins.ToList();
        }

        public bool HasLogin(string name)
        {
            lock (_lock) return _logins.Contains(name, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>CREATE LOGIN: the name joins the login list (logins are not checked at sign-in).</summary>
        public void AddLogin(string name)
        {
            lock (_lock)
            {
                if (_logins.Contains(name, StringComparer.OrdinalIgnoreCase))
                {
                    throw new SqlError(15025, "The server principal '" + name + "' already exists.");
                }
                _logins.Add(name);
                // Only the name is kept; a password or other option given with CREATE LOGIN is not
                // stored here.
                File.WriteAllLines(Path.Combine(_dir, "logins.txt"), _logins);
            }
        }
        #endregion
    }
}
