namespace UtilityBak
{
    using System;
    using System.Configuration;
    using System.Drawing;
    using System.IO;

    /// <summary>
    /// Settings and state of the restore utility. The settings are read once from the program's
    /// App.config; the state flags are set by the restore.
    /// </summary>
    public static class Shared
    {
        #region Appearance

        /// <summary>
        /// Gets or sets the back colour of the form.
        /// </summary>
        public static Color formcolor = ColorTranslator.FromHtml(Setting("FormColor") ?? string.Empty);

        /// <summary>
        /// Gets or sets the colour of the form's label.
        /// </summary>
        public static Color labelcolor = ColorTranslator.FromHtml(Setting("LabelColor") ?? string.Empty);

        /// <summary>
        /// Gets or sets the title of the form and of its messages.
        /// </summary>
        public static string ProjectName = Setting("ProjectName");

        #endregion

        #region Messages

        /// <summary>
        /// Gets or sets the message shown when the restore has succeeded.
        /// </summary>
        public static string DbRestoreMessage = Setting("DbRestoreMessage");

        /// <summary>
        /// Gets or sets the text put before the error's own message.
        /// </summary>
        public static string ErrorMessage = Setting("ErrorMessage");

        #endregion

        #region Server and logins

        /// <summary>
        /// Gets or sets the connection string of the server's master database.
        /// </summary>
        public static string connectionstring = ConfigurationManager.ConnectionStrings["connectionstring"] == null ? null : ConfigurationManager.ConnectionStrings["connectionstring"].ConnectionString;

        /// <summary>
        /// Gets or sets the name of the SQL Server instance (its service is "SQL Server (name)").
        /// </summary>
        public static string InstanceName = Setting("InstanceName");

        /// <summary>
        /// Gets or sets the time-out of each command, in seconds.
        /// </summary>
        public static int TimeOut = Convert.ToInt32(Setting("TimeOut"));

        /// <summary>
        /// Gets or sets the login that the program uses.
        /// </summary>
        public static string sqlusername = Setting("sqlusername");

        /// <summary>
        /// Gets or sets the password of <see cref="sqlusername"/>.
        /// </summary>
        public static string sqlpassword = Setting("sqlpassword");

        /// <summary>
        /// Gets or sets the administrator login.
        /// </summary>
        public static string sqldbausername = Setting("sqldbausername");

        /// <summary>
        /// Gets or sets the password of <see cref="sqldbausername"/>.
        /// </summary>
        public static string sqldbapasword = Setting("sqldbapasword");

        #endregion

        #region Databases

        /// <summary>
        /// Gets or sets the name of the transaction (user) database.
        /// </summary>
        public static string TranDatabase = Setting("TranDatabase");

        /// <summary>
        /// Gets or sets the name of the reference database.
        /// </summary>
        public static string RefDatabase = Setting("RefDatabase");

        /// <summary>
        /// Gets or sets the backup file of the transaction database.
        /// </summary>
        public static string TranFilepath = BackupFile(Setting("TranFilepath"));

        /// <summary>
        /// Gets or sets the backup file of the reference database.
        /// </summary>
        public static string RefFilepath = BackupFile(Setting("RefFilepath"));

        /// <summary>
        /// Gets or sets the logical name of the transaction database's data file.
        /// </summary>
        public static string TranLogicalName = Setting("TranLogicalName");

        /// <summary>
        /// Gets or sets the logical name of the transaction database's log file.
        /// </summary>
        public static string TranLogicalName_LogFile = Setting("TranLogicalName_LogFile");

        /// <summary>
        /// Gets or sets the logical name of the reference database's data file.
        /// </summary>
        public static string RefLogicalName = Setting("RefLogicalName");

        /// <summary>
        /// Gets or sets the logical name of the reference database's log file.
        /// </summary>
        public static string RefLogicalName_LogFile = Setting("RefLogicalName_LogFile");

        /// <summary>
        /// Gets or sets the file name of the restored transaction database's data file.
        /// </summary>
        public static string Tran_MDF = Setting("Tran_MDF");

        /// <summary>
        /// Gets or sets the file name of the restored transaction database's log file.
        /// </summary>
        public static string Tran_LDF = Setting("Tran_LDF");

        /// <summary>
        /// Gets or sets the file name of the restored reference database's data file.
        /// </summary>
        public static string Ref_MDF = Setting("Ref_MDF");

        /// <summary>
        /// Gets or sets the file name of the restored reference database's log file.
        /// </summary>
        public static string Ref_LDF = Setting("Ref_LDF");

        /// <summary>
        /// Gets or sets the server's folder that the restored database files are moved to.
        /// </summary>
        public static string DirectoryPath = Setting("DirectoryPath");

        /// <summary>
        /// Gets or sets whether the transaction database is restored even when it already has
        /// the program's tables.
        /// </summary>
        public static bool IsTranDatabaseOvveride = Convert.ToBoolean(Setting("IsTranDatabaseOvveride"));

        #endregion

        #region State

        /// <summary>
        /// Gets or sets whether every step of the restore has succeeded.
        /// </summary>
        public static bool success;

        /// <summary>
        /// Gets or sets whether the restore has stopped on an error.
        /// </summary>
        public static bool Exception;

        #endregion

        #region Helpers

        /// <summary>
        /// The value of an appSettings key of App.config, or null when it is not there.
        /// </summary>
        private static string Setting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// A backup file named relative to the user's Documents folder, where the program writes
        /// its backups; a full path is kept as it is.
        /// </summary>
        private static string BackupFile(string path)
        {
            return string.IsNullOrEmpty(path) ? path : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), path);
        }

        #endregion
    }
}
