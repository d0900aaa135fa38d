/*
 * Runs a local SQL Server–compatible server process for the test collection. The constructor finds
 * the repository root, builds the server project when needed, picks a free loopback port and a new
 * temp data folder, and starts the program with dotnet, passing the reference script and then the
 * user script to load. Both output streams are gathered into one buffer so that a failed start can
 * report them. Construction returns only after a TCP connect to the port succeeds; the connection
 * string members then point at that port, and Dispose kills the process and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Enterprise.Tests.Database
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer) on a free local port with a fresh data folder
    /// holding the reference and user databases loaded from DL/Database, and stops it at the end.
    /// Builds the stand-in first when its program is missing or older than its sources.
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        #region fields
        /// <summary>
        /// The catalog names used in the connection strings; the tests assert that the opened
        /// connections report them.
        /// </summary>
        public const string ReferenceDatabase = "AlneRenRef";
        public const string UserDatabase = "AlneRen";
        /// <summary>
        /// Static, so fixtures created in the same test process never run dotnet build on the
        /// project at the same time.
        /// </summary>
        private static readonly object BuildLock = new object();
        private readonly Process _server;
        /// <summary>
        /// Both output handlers append to this buffer on thread-pool threads, which is why every
        /// access locks on it.
        /// </summary>
        private readonly StringBuilder _output = new StringBuilder();
        #endregion

        public SqlServerFixture()
        {
            RepositoryRoot = FindRoot();
            string program = Build(RepositoryRoot);
            Port = FreePort();
            // A GUID in the folder name gives each fixture an empty folder, so data from earlier
            // runs never reaches a test.
            DataFolder = Path.Combine(Path.GetTempPath(), "sqlserver_" + Guid.NewGuid().ToString("N"));
            string scripts = Path.Combine(RepositoryRoot, "DL", "Database");
            // Paths are quoted so that spaces survive; the reference script is passed before the
            // user script.
            ProcessStartInfo start = new ProcessStartInfo("dotnet",
                Quote(program) + " --port " + Port + " --data " + Quote(DataFolder) +
                " --load " + Quote(Path.Combine(scripts, "Reference.sql")) + " --load " + Quote(Path.Combine(scripts, "AlneRen.sql")))
            {
                // Redirecting the streams requires UseShellExecute to be false; they are read
                // asynchronously below, so the server is not blocked by a full output pipe.
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            _server = Process.Start(start);
            _server.OutputDataReceived += (s, e) => { lock (_output) _output.AppendLine(e.Data); };
            _server.ErrorDataReceived += (s, e) => { lock (_output) _output.AppendLine(e.Data); };
            _server.BeginOutputReadLine();
            _server.BeginErrorReadLine();
            // Blocks until the port accepts a connection, or throws with the gathered output.
            WaitUntilAccepting();
        }

        #region properties
        /// <summary>The repository's root folder.</summary>
        public string RepositoryRoot { get; }

        /// <summary>The port on 127.0.0.1 that the stand-in listens on.</summary>
        public int Port { get; }

        /// <summary>The stand-in's data folder, removed at the end.</summary>
        public string DataFolder { get; }

        /// <summary>Connection string of the reference database (the program's ConnectionString).</summary>
        public string ReferenceConnectionString => ConnectionString(ReferenceDatabase);

        /// <summary>Connection string of the user database (the program's UserConnectionString).</summary>
        public string UserConnectionString => ConnectionString(UserDatabase);

        /// <summary>Connection string of any database on the stand-in.</summary>
        public string ConnectionString(string database)
        {
            // The host,port form is how SqlClient takes a port in Data Source.
            return "Data Source=127.0.0.1," + Port + ";Initial Catalog=" + database + ";User ID=sa;Password=sa";
        }
        #endregion

        #region start and stop
        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries' folder until it reaches a folder that holds the
            // server project.
            while (dir != null && !File.Exists(Path.Combine(dir, "stubs", "SqlServer", "SqlServer.csproj")))
            {
                // BaseDirectory ends with a separator, and GetParent of /a/b/ only gives /a/b, so
                // the separator is trimmed first to make each step go up one real level; at the
                // filesystem root GetParent gives null and the loop stops.
                dir = Directory.GetParent(dir.TrimEnd(Path.DirectorySeparatorChar))?.FullName;
            }
            if (dir == null)
            {
                throw new InvalidOperationException("stubs/SqlServer was not found above " + AppDomain.CurrentDomain.BaseDirectory);
            }
            return dir;
        }

        /// <summary>
        /// The stand-in's program, built with dotnet when it is missing or older than a source file.
        /// </summary>
        private static string Build(string root)
        {
            string project = Path.Combine(root, "stubs", "SqlServer");
            string program = Path.Combine(project, "bin", "Debug", "net10.0", "SqlServer.dll");
            lock (BuildLock)
            {
                // The newest write time among the project's top-level .cs files and its .csproj;
                // GetFiles without a search option does not look into subfolders.
                DateTime newest = Directory.GetFiles(project, "*.cs").Concat(new[] { Path.Combine(project, "SqlServer.csproj") }).Max(File.GetLastWriteTimeUtc);
                // Builds when the dll is missing or any counted source is newer than it; otherwise
                // the existing build is reused.
                if (!File.Exists(program) || File.GetLastWriteTimeUtc(program) < newest)
                {
                    ProcessStartInfo build = new ProcessStartInfo("dotnet", "build " + Quote(Path.Combine(project, "SqlServer.csproj")) + " -c Debug -v q -nologo")
                    {
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                    };
                    using (Process p = Process.Start(build))
                    {
                        // Both streams are read to the end before waiting, and their text goes
                        // into the exception if the build fails.
                        string log = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                        p.WaitForExit();
                        if (p.ExitCode != 0)
                        {
                            throw new InvalidOperationException("Building the SQL Server stand-in failed:\n" + log);
                        }
                    }
                }
            }
            return program;
        }

        private static int FreePort()
        {
            // Port 0 lets the operating system pick a free port, which is read back from the bound
            // endpoint; the listener is stopped so that the server can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private void WaitUntilAccepting()
        {
            // Gives the server up to 120 seconds: each refused connect raises SocketException, and
            // the loop sleeps 200 ms and tries again.
            DateTime until = DateTime.UtcNow.AddSeconds(120);
            while (DateTime.UtcNow < until)
            {
                // A process that has already exited will never listen, so waiting stops at once.
                if (_server.HasExited)
                {
                    break;
                }
                try
                {
                    using (TcpClient client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, Port);
                        // The first successful connect shows the server accepts connections; the
                        // using closes the probe connection.
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(200);
                }
            }
            // The process is killed and the folder removed before throwing, because a fixture
            // whose constructor throws is never disposed.
            Dispose();
            // Locked so that no output line is appended while the buffer is turned into the
            // message.
            lock (_output)
            {
                throw new InvalidOperationException("The SQL Server stand-in did not start on port " + Port + ":\n" + _output);
            }
        }

        private static string Quote(string s)
        {
            return "\"" + s + "\"";
        }

        public void Dispose()
        {
            try
            {
                // Kill throws InvalidOperationException if the process exits between the check and
                // the call, and that exception is ignored; WaitForExit is capped at 5 seconds so
                // teardown cannot hang.
                if (!_server.HasExited)
                {
                    _server.Kill();
                    _server.WaitForExit(5000);
                }
            }
            catch (InvalidOperationException)
            {
            }
            try
            {
                // Deletes the data folder recursively; IO and access errors are ignored so
                // teardown never fails the run, at the cost of leaving the folder behind.
                Directory.Delete(DataFolder, true);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
        #endregion
    }

    /// <summary>
    /// Tests that share one stand-in and the program's static connections run one after another.
    /// </summary>
    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerFixture>
    {
    }
}
