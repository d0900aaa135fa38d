using System;
using System.IO;
using System.Windows.Forms;

namespace Enterprise.Tests.AL.Documents
{
    /// <summary>
    /// The program finds its report templates, layouts and drawings beside its exe
    /// (Application.StartupPath). Under the test runner that is the runner's own folder, so the
    /// folders that the build copies beside the tests are copied there once.
    /// </summary>
    internal static class ProgramFolder
    {
        #region fields
        private static readonly string[] Folders = { "SpecSheetTemplates", "ProposalTemplate", "Drawings", "CPQ" };
        private static bool _prepared;
        #endregion

        /// <summary>
        /// Copies the program's resource folders into Application.StartupPath when they are not
        /// there or are older than the build's.
        /// </summary>
        public static void Prepare()
        {
            if (_prepared)
            {
                return;
            }
            string built = Path.GetDirectoryName(typeof(ProgramFolder).Assembly.Location);
            string startup = Application.StartupPath;
            if (!string.Equals(Path.GetFullPath(built), Path.GetFullPath(startup), StringComparison.Ordinal))
            {
                foreach (string folder in Folders)
                {
                    string source = Path.Combine(built, folder);
                    if (!Directory.Exists(source))
                    {
                        continue;
                    }
                    foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                    {
                        string target = Path.Combine(startup, file.Substring(built.Length + 1));
                        if (!File.Exists(target) || File.GetLastWriteTimeUtc(target) < File.GetLastWriteTimeUtc(file))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(target));
                            File.Copy(file, target, true);
                        }
                    }
                }
            }
            _prepared = true;
        }
    }
}
