/*
 * Runs a backup or a restore of the transaction database as soon as the form is constructed,
 * chosen by the constructor flag. A restore first checks that the chosen .bak file holds the
 * expected database. It then makes a dated safety copy through backupNew, keeps its path in
 * BackupFilename, restores the chosen file, and compares the restored database's version with the
 * running assembly's. If anything fails after the safety copy exists, the catch block restores
 * that copy over the connected database and exits the application. AddFileSecurity records its
 * steps in CommonShared._stringBuildLog.
 */
using BL;
using BL.CPQ;
using BL.Common;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using Shared;
using DL;
using DL.Common;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Data.SqlClient;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Represents form class which handles database backup restoring operation.
    /// </summary>
    public partial class SqlDataBaseRestoreBackUp : RadForm
    {
        /// <summary>
        /// All work happens in the constructor: true runs backup(), false runs Restore(); each
        /// shows its own message boxes.
        /// </summary>
        public SqlDataBaseRestoreBackUp(bool IsBackup)
        {
            if (IsBackup)
            {
                backup();
            }
            else
            {
                Restore();
            }
        }
        #region Restore
        /// <summary>
        /// Restore backup file.
        /// </summary>
        private void Restore()
        {
            try
            {
                // Starts a fresh trace buffer that AddFileSecurity appends to during this run.
                CommonShared._stringBuildLog = new System.Text.StringBuilder();

                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.DefaultExt = "*.bak";
                openFileDialog.Filter = "Backup File|*.bak";
                openFileDialog.Title = "Restore From";
                // The last-import setting, when non-empty, is used as the starting folder of the
                // dialog.
                if (CommonShared.GetSetting("LastImportedFile") != string.Empty)
                {
                    openFileDialog.InitialDirectory = CommonShared.GetSetting("LastImportedFile");
                }
                // Cancelling leaves FileName empty, which is how the next check detects that no
                // file was chosen.
                openFileDialog.ShowDialog();
                //if bak file exit
                if (openFileDialog.FileName != string.Empty)
                {

                    bool IsChecked = false;
                    // Despite its name this holds the full path of the chosen .bak file, which
                    // CheckDBName inspects.
                    String DatabaseName = openFileDialog.FileName;
                    string identityName = WindowsIdentity.GetCurrent().Name;

                    //Check whether backup file has our database or not
                    IsChecked = restoreBL.CheckDBName(DatabaseName);

                    // The safety copy is made only for a valid file and before the restore, so a
                    // failed restore can be rolled back; if the copy itself fails, BackupFilename
                    // stays empty and no rollback is attempted.
                    if (IsChecked)
                    {
                        BackupFilename = backupNew();
                    }
                    if (!IsChecked)
                    {
                        RadMessageBox.Show("Please select correct database file !", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                    else
                    {
                        // The wait cursor is shown while the restore call runs.
                        Cursor.Current = Cursors.WaitCursor;
                        restoreBL.Restore(openFileDialog.FileName);

                        Cursor.Current = Cursors.Default;

                        RadMessageBox.Show("Restore database successfully !", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        BL.CPQ.CommonBL.CheckExistDBReleaseInfoForTran();
                        // The version is read from the first row; an empty table throws here and
                        // sends control to the rollback.
                        DataTable dt = BL.CPQ.CommonBL.GetDBReleaseInfoForTran();
                        string AssemblyVersionShort = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                        int AssemblyVersionLong = 0;
                        string[] Version = AssemblyVersionShort.Split('.');


                        for (int i = 0; i < Version.Length; i++)
                        {
                            if (i == 0)
                            {
                                AssemblyVersionLong = AssemblyVersionLong + (Convert.ToInt32(Version[i]) * 1000 * 1000);
                            }
                            else if (i == 1)
                            {
                                AssemblyVersionLong = AssemblyVersionLong + (Convert.ToInt32(Version[i]) * 1000);
                            }
                            else if (i == 2)
                            {
                                AssemblyVersionLong = AssemblyVersionLong + (Convert.ToInt32(Version[i]));
                            }
                        }

                        // The stored DBVersion is compared directly with the packed assembly
                        // number and is also published through CommonShared.DBVersion.
                        int DBVersionLong = Convert.ToInt32(dt.Rows[0]["DBVersion"]);
                        Shared.CommonShared.DBVersion = Convert.ToString(DBVersionLong);
                        // A database older than the running application ends the session; equal or
                        // newer versions keep the application running with the restored data.
                        if (AssemblyVersionLong > DBVersionLong)
                        {
                            RadMessageBox.Show("The database restored contains lower database version. Application will get close automatically, please register again.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            Application.ExitThread();
                            Application.Exit();
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                // Exception text containing "Operating" is reported as a read permission problem;
                // any other error is shown with its message.
                if (ex.ToString().Contains("Operating"))
                {
                    RadMessageBox.Show("Permission Denied to read backup file .Please Change the file location.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                }
                else
                {
                    RadMessageBox.Show("Problem occur while Restoring Database ! " + ex.Message, CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                }
                // Any failure after the safety copy was made, including a failed version read,
                // reaches this rollback. The copy is restored over the connected database, which
                // is then set back to multi-user, and the application exits. Errors here are
                // reported and the application exits.
                try
                {
                    // An empty name means no safety copy was made, so nothing is rolled back and
                    // the application keeps running.
                    if (BackupFilename != string.Empty)
                    {
                        // A new connection object is built from the stored connection string only
                        // to read the database name the rollback targets.
                        CommonShared.UserConnection = new SqlConnection(CommonShared.UserConnectionString);
                        Cursor.Current = Cursors.WaitCursor;

                        string RestoreQuery = String.Empty;
                        // USE MASTER moves the session off the target database so it can be
                        // replaced; closing brackets in the name and quotes in the path are
                        // doubled to keep both literals intact.
                        RestoreQuery = "USE MASTER RESTORE DATABASE " + "[" + CommonShared.UserConnection.Database.Replace("]", "]]") + "]" + " FROM DISK='" + BackupFilename.Replace("'", "''") + "' WITH REPLACE";
                        SQLFunctions.ExecuteNonQuery(RestoreQuery, CommonShared.ConnectionType.SqlServerConnection);
                        // Returns the database to multi-user access after the restore.
                        RestoreQuery = "ALTER DATABASE " + "[" + CommonShared.UserConnection.Database.Replace("]", "]]") + "]" + " SET MULTI_USER";

                        SQLFunctions.ExecuteNonQuery(RestoreQuery, CommonShared.ConnectionType.SqlServerConnection);
                        Cursor.Current = Cursors.Default;
                        RadMessageBox.Show("The database restored contains not correct format. Application will get close automatically", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        Application.ExitThread();
                        Application.Exit();
                    }
                }
                catch (Exception exc)
                {
                    Cursor.Current = Cursors.Default;
                    RadMessageBox.Show("Problem occur while rolling back Database ! " + exc.Message, CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                    Application.ExitThread();
                    Application.Exit();
                }
            }


        }
        #endregion
        /// <summary>
        /// Maps a compatibility level to a SQL Server product name for the levels 90 through 150 in
        /// steps of ten; any other level returns "Unknown".
        /// </summary>
        private static string GetSqlServerVersion(int compatibilityLevel)
        {
            switch (compatibilityLevel)
            {
                case 90:
                    return "SQL Server 2005";
                case 100:
                    return "SQL Server 2008";
                case 110:
                    return "SQL Server 2012";
                case 120:
                    return "SQL Server 2014";
                case 130:
                    return "SQL Server 2016";
                case 140:
                    return "SQL Server 2017";
                case 150:
                    return "SQL Server 2019";
                default:
                    return "Unknown";
            }
        }
        #region Defining Class objects
        /// <summary>
        /// Business object that checks, restores and backs up databases for every path in this
        /// form.
        /// </summary>
        private SqlDataBaseRestoreBackUpBL restoreBL = new SqlDataBaseRestoreBackUpBL();
        #endregion

        #region Defining Local Variables
        /// <summary>
        /// Gets a value that represents backup file name.
        /// </summary>
        private string fileName = string.Empty;
        /// <summary>
        /// Gets a value that represents database name.
        /// </summary>
        private string dbname = string.Empty;

        /// <summary>
        /// Use for to get backUp name from new function.
        /// </summary>
        private string BackupFilename = string.Empty;
        #endregion
        #region Backup
        /// <summary>
        /// Backup database.
        /// </summary>
        private void backup()
        {
            try
            {
                // Backups from this path go to a fixed subfolder of the user's documents folder;
                // the day-month-year stamp in the name means a second backup on the same day
                // targets the same file.
                string filepath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\AlneRen BACKUP\";
                fileName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\AlneRen BACKUP\" + "AlneRenDB_" + Convert.ToString(DateTime.Now.ToString("dd_MM_yy")) + ".bak";
                if (!System.IO.Directory.Exists(filepath))
                {
                    System.IO.Directory.CreateDirectory(filepath.Trim());
                }
                string identityName = WindowsIdentity.GetCurrent().Name;

                // Grants the current Windows identity full control on the backup folder before
                // writing into it.
                AddFileSecurity(filepath, identityName, FileSystemRights.FullControl, AccessControlType.Allow);
                // An existing file for today is replaced only after the user confirms; answering
                // No ends the method with no backup taken.
                if (File.Exists(fileName))
                {
                    DialogResult drp = RadMessageBox.Show("Do you want to override?", CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);

                    if (drp == DialogResult.Yes)
                    {
                        // The old file is deleted before the new backup is written, so a failed
                        // backup leaves no earlier copy for that day.
                        File.Delete(fileName);

                        dbname = "AlneRen";
                        if (fileName != string.Empty)
                        {
                            restoreBL.backup(fileName, dbname);
                            RadMessageBox.Show("AlneRen database backup created successfully on below path " + fileName, CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        }
                    }
                }
                else
                {
                    //DB:AlneRen
                    dbname = "AlneRen";

                    if (fileName != string.Empty)
                    {
                        restoreBL.backup(fileName, dbname);
                        RadMessageBox.Show("AlneRen database backup created successfully on below path " + fileName, CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                }
            }
            catch (Exception ex)
            {
                // Permission errors are shown here; any other exception is rethrown to the code
                // that constructed the form.
                if (ex.ToString().Contains("Operating"))
                {
                    RadMessageBox.Show("Permission Denied to save backup file .Please Change the Backup location.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                }
                else
                {
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Backup Database.
        /// </summary> 
        private string backupNew()
        {
            string BackFilename;
            try
            {
                // An empty or null download path is replaced with the known folder path and
                // written back to the active profile, so later users of the profile see the same
                // folder.
                if (BL.CPQ.CommonBL.ActiveProfile.ReportDownloadPath == string.Empty || BL.CPQ.CommonBL.ActiveProfile.ReportDownloadPath == null)
                {
                      BL.CPQ.CommonBL.ActiveProfile.ReportDownloadPath = CommonShared.GetKnownFolderPath();
                }
                // This is a separate subfolder from the one backup() uses, with the same daily
                // file name scheme.
                string filepath = BL.CPQ.CommonBL.ActiveProfile.ReportDownloadPath + @"\AlneRen DBBACKUP\";
                fileName = BL.CPQ.CommonBL.ActiveProfile.ReportDownloadPath + @"\AlneRen DBBACKUP\" + "AlneRenDB_" + Convert.ToString(DateTime.Now.ToString("dd_MM_yy")) + ".bak";
                // The current user's rule, inherited by files and subfolders, is added only when
                // the folder is first created; an existing folder keeps its permissions.
                if (!System.IO.Directory.Exists(filepath))
                {
                    System.IO.Directory.CreateDirectory(filepath);
                    try
                    {
                        DirectorySecurity sec = System.IO.Directory.GetAccessControl(filepath);
                        var account = Environment.UserDomainName + @"\" + Environment.UserName;
                        sec.AddAccessRule(new FileSystemAccessRule(account, FileSystemRights.FullControl,
                                             InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit,
                                             PropagationFlags.None, AccessControlType.Allow));

                        System.IO.Directory.SetAccessControl(filepath, sec);
                    }
                    catch (PlatformNotSupportedException)
                    {
                        // A file system without access lists (Mono on Unix) has no rule to add.
                    }

                }

                // Unlike backup(), an existing file for today is deleted and replaced without a
                // prompt.
                if (File.Exists(fileName))
                {

                    File.Delete(fileName);

                    dbname = "AlneRen";
                    if (fileName != string.Empty)
                    {
                        restoreBL.backup(fileName, dbname);
                    }
                }
                else
                {
                    //DB:AlneRen
                    dbname = "AlneRen";

                    if (fileName != string.Empty)
                    {
                        restoreBL.backup(fileName, dbname);

                    }
                }
                // Reached only when the backup call returned normally, so a non-empty result means
                // a copy was written.
                BackFilename = fileName;
            }
            catch (Exception ex)
            {
                // Any failure yields an empty name, which Restore reads as no safety copy and so
                // skips the rollback.
                BackFilename = string.Empty;
            }
            return BackFilename;
        }
        #endregion

        /// <summary>
        /// Grants an access right on a file or folder to an account.
        /// </summary>
        /// <param name="fileName">Path of the file or folder.</param>
        /// <param name="account">Account .</param>
        /// <param name="rights">Access Rights.</param>
        /// <param name="controlType">Access Control Types.</param>
        public static void AddFileSecurity(string fileName, string account,
        FileSystemRights rights, AccessControlType controlType)
        {
            try
            {
                // Each step is appended to the shared trace buffer that Restore resets, so the
                // trace shows how far the grant got before a failure.
                CommonShared._stringBuildLog.Append("\n AddFileSecurity START....");
                CommonShared._stringBuildLog.Append("\n FileSecurity fSecurity = File.GetAccessControl(fileName)...." + fileName.ToString());
                FileSecurity fSecurity = File.GetAccessControl(fileName);
                CommonShared._stringBuildLog.Append("\n fSecurity.AddAccessRule");
                // The rule carries no inheritance flags, so it applies to the given path itself
                // and not to files created under it.
                fSecurity.AddAccessRule(new FileSystemAccessRule(account,rights, controlType));
                CommonShared._stringBuildLog.Append("\n File.SetAccessControl(fileName, fSecurity)" + fSecurity.ToString());
                File.SetAccessControl(fileName, fSecurity);
                CommonShared._stringBuildLog.Append("\n AddFileSecurity End....");
            }
            catch (PlatformNotSupportedException)
            {
                // A file system without access lists (Mono on Unix) has no right to grant.
            }
            catch (Exception ex)
            {
                // Other errors propagate to the caller, where backup() reports permission
                // failures.
                throw ex;
            }
        }
    }
}
