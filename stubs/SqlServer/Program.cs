// Stand-in for SQL Server: a TDS server on 127.0.0.1 that keeps each database in an SQLite file.
//
// Usage:
//   dotnet SqlServer.dll --port PORT --data DIR [--load FILE.sql]... [--load-into DATABASE FILE.sql]...
//
//   --port PORT          TCP port on 127.0.0.1 (0 picks a free one).
//   --data DIR           data folder: DATABASE.sqlite per database, master.sqlite, logins.txt. Created if missing.
//   --load FILE          T-SQL script run from master (it makes its own CREATE DATABASE / USE), split at GO lines.
//   --load-into DB FILE  T-SQL script run inside database DB, which is created first when it does not exist.
//   Scripts are loaded, in the order given, only when the data folder is new; a failing script stops the program (exit 1).
//
// When ready it prints "SqlServer listening on 127.0.0.1:PORT" and serves until it is killed.
// Logins are not checked: any user name and password open a session; CREATE LOGIN only adds to the login list.
// ALTER DATABASE ... SET SINGLE_USER WITH ROLLBACK IMMEDIATE ends the other sessions in that database (their next request fails,
// unless it is a pooled connection's reset, which opens its database again); other ALTER DATABASE options change nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port = -1;
            string data = null;
            var loads = new List<(string Db, string File)>();
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--data": data = args[++i]; break;
                    case "--load": loads.Add((null, args[++i])); break;
                    case "--load-into": loads.Add((args[i + 1], args[i + 2])); i += 2; break;
                    default:
                        Console.Error.WriteLine("Unknown argument " + args[i]);
                        return 2;
                }
            }
            if (port < 0 || data == null)
            {
                Console.Error.WriteLine("Usage: SqlServer --port PORT --data DIR [--load FILE.sql]... [--load-into DATABASE FILE.sql]...");
                return 2;
            }
            var server = new Server(data);
            if (!server.IsNew && loads.Count > 0)
            {
                Console.Error.WriteLine("The data folder " + data + " is already set up: the scripts are not loaded again.");
            }
            if (server.IsNew)
            {
                foreach (var (db, file) in loads)
                {
                    string error = Load(server, db, file);
                    if (error != null)
                    {
                        Console.Error.WriteLine(file + ": " + error);
                        return 1;
                    }
                }
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SqlServer listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new TdsConnection(client, server).Run()) { IsBackground = true }.Start();
            }
        }

        /// <summary>Runs a script batch by batch (GO lines separate them); returns the first error or null.</summary>
        private static string Load(Server server, string db, string file)
        {
            var session = new Session(server);
            try
            {
                if (db != null && server.DatabaseName(db) == null)
                {
                    server.CreateDatabase(db);
                }
                string err = session.Login("sa", db ?? "master");
                if (err != null) return err;
                var sink = new ScriptSink();
                int line = 1;
                foreach (string batch in Regex.Split(File.ReadAllText(file), @"^[ \t]*GO[ \t]*;?[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (batch.Trim().Length > 0)
                    {
                        session.ExecuteBatch(batch, null, sink);
                        if (sink.Error != null) return "batch at line " + line + ": " + sink.Error;
                    }
                    line += batch.Split('\n').Length - 1;
                }
                return null;
            }
            catch (SqlError e)
            {
                return e.Message;
            }
            finally
            {
                session.Dispose();
            }
        }

        /// <summary>Keeps the first error of a script; results are dropped.</summary>
        private sealed class ScriptSink : IResultSink
        {
            public string Error;
            public void Rows(Column[] cols, List<object[]> rows, int curCmd) { }
            public void Done(long count, int curCmd, bool hasCount) { }
            void IResultSink.Error(int number, string message, int severity) { Error = Error ?? ("Msg " + number + ": " + message); }
            public void DatabaseChanged(string oldDb, string newDb) { }
            public void TransactionChanged(int type, long descriptor) { }
        }
    }
}
