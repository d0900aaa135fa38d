/*
 * Runs a one-shot SQL Server restore from a borderless "please wait" form. The work starts when
 * the form is first shown: SQLDBRestore makes sure the Windows service for the configured instance
 * is running, then opens a connection using Shared.connectionstring. Over that connection it
 * creates two sysadmin logins, creates the transaction database if it is missing, and restores it
 * from backup unless CheckForExistingRecords says to keep it. It then always replaces the
 * reference database. Results are passed back through the static Shared.success and
 * Shared.Exception flags, which the Shown handler reads before closing the form.
 */
namespace UtilityBak
{
    using System;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Data;
    using System.Linq;
    using System.Security.Principal;
    using System.ServiceProcess;
    using System.Windows.Forms;

    public partial class RestoreSQLDatabase : Form
    {
        public RestoreSQLDatabase()
        {
            this.InitializeComponent();
            // These run after InitializeComponent so the shared colours and title override the
            // values the designer sets, such as SystemColors.Control for the background.
            this.BackColor = Shared.formcolor;
            label1.ForeColor = Shared.labelcolor;
            this.Text = Shared.ProjectName;
        }

        private void Form2_Shown(object sender, EventArgs e)
        {
            // The restore runs synchronously on the UI thread inside the Shown event, so the form
            // stays open until every command finishes or one fails.
            SQLDBRestore();
            // The catch block in SQLDBRestore shows its own error box and sets Exception, so the
            // success box appears only when the whole sequence completed.
            if (Shared.success && !Shared.Exception)
            {
                MessageBox.Show(Shared.DbRestoreMessage, Shared.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            this.Close();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' T-SQL literal; for example
        /// O'Brien becomes O''Brien. A null input returns null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Doubles each closing bracket so the value can sit inside [...] as a T-SQL identifier;
        /// for example a]b becomes a]]b.
        /// </summary>
        private static string EscapeSqlIdentifier(string value)
        {
            return value == null ? null : value.Replace("]", "]]");
        }

        private void RestoreDatabase(string databaseName, string filepath)
        {
            // A single batch that drops the named database if it exists and then restores it.
            // Because no MOVE clause is given, the files go to the locations recorded in the
            // backup.
            string sqlCmd = @"USE master IF EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = N'" + EscapeSqlLiteral(databaseName) + "') DROP DATABASE [" + EscapeSqlIdentifier(databaseName) + "] RESTORE DATABASE [" + EscapeSqlIdentifier(databaseName) + "] FROM DISK = '" + EscapeSqlLiteral(filepath) + "'";

            using (SqlConnection conn = new SqlConnection(Shared.connectionstring))
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                SqlCommand sql_cmnd = new SqlCommand(sqlCmd, conn);                
                sql_cmnd.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// SQLs the DB restore.
        /// </summary>
        public void SQLDBRestore()
        {
            try
            {                
                // The service must be running before the connection below is opened; if waiting
                // for it times out, the exception lands in the catch block here.
                StartSQLService();

                using (SqlConnection con = new SqlConnection(Shared.connectionstring))
                {
                    if (con.State != System.Data.ConnectionState.Open)
                    {
                        con.Open();
                    }


                    // In T-SQL the IF applies only to CREATE LOGIN, so sp_addsrvrolemember runs on
                    // every call, including when the login already exists.
                    string strQUserLogin = @"USE master IF NOT EXISTS (SELECT name FROM [master].[sys].[syslogins] WHERE NAME = N'" + EscapeSqlLiteral(Shared.sqlusername) + "') CREATE LOGIN [" + EscapeSqlIdentifier(Shared.sqlusername) + "] WITH PASSWORD=N'" + EscapeSqlLiteral(Shared.sqlpassword) + "' , DEFAULT_DATABASE=[Master], CHECK_EXPIRATION=OFF, CHECK_POLICY=ON EXEC master..sp_addsrvrolemember @loginame = N'" + EscapeSqlLiteral(Shared.sqlusername) + "', @rolename = N'sysadmin'";
                    SqlCommand sql_cmndUserLogin = new SqlCommand(strQUserLogin, con);
                    sql_cmndUserLogin.CommandTimeout = Shared.TimeOut;
                    sql_cmndUserLogin.ExecuteNonQuery();

                    string strQDbaLogin = @"USE master IF NOT EXISTS (SELECT name FROM [master].[sys].[syslogins] WHERE NAME = N'" + EscapeSqlLiteral(Shared.sqldbausername) + "') CREATE LOGIN [" + EscapeSqlIdentifier(Shared.sqldbausername) + "] WITH PASSWORD=N'" + EscapeSqlLiteral(Shared.sqldbapasword) + "' , DEFAULT_DATABASE=[Master], CHECK_EXPIRATION=OFF, CHECK_POLICY=ON EXEC master..sp_addsrvrolemember @loginame = N'" + EscapeSqlLiteral(Shared.sqldbausername) + "', @rolename = N'sysadmin'";
                    SqlCommand sql_cmndDbaLogin = new SqlCommand(strQDbaLogin, con);
                    sql_cmndDbaLogin.CommandTimeout = Shared.TimeOut;
                    sql_cmndDbaLogin.ExecuteNonQuery();

                    //Creating Transaction DB
                    string strQtran = @"USE master IF NOT EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = N'" + EscapeSqlLiteral(Shared.TranDatabase) + "') BEGIN CREATE DATABASE [" + EscapeSqlIdentifier(Shared.TranDatabase) + "] END ";
                    SqlCommand sql_cmndTNExist = new SqlCommand(strQtran, con);
                    sql_cmndTNExist.CommandTimeout = Shared.TimeOut;
                    sql_cmndTNExist.ExecuteNonQuery();

                    // A false result means the transaction database should be replaced; true keeps
                    // the existing one and skips straight to the reference database.
                    if (!CheckForExistingRecords(Shared.sqlusername, Shared.sqlpassword))
                    {
                        //If transaction DB is already exist then inactive and drop it.
                        string strQSingleTran = @"IF EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = N'" + EscapeSqlLiteral(Shared.TranDatabase) + "') ALTER DATABASE [" + EscapeSqlIdentifier(Shared.TranDatabase) + "] SET SINGLE_USER WITH ROLLBACK IMMEDIATE ";
                        SqlCommand sql_cmndSingleTran = new SqlCommand(strQSingleTran, con);
                        sql_cmndSingleTran.CommandTimeout = Shared.TimeOut;
                        sql_cmndSingleTran.ExecuteNonQuery();

                        string strQDrpTran = @"USE master IF EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = N'" + EscapeSqlLiteral(Shared.TranDatabase) + "') BEGIN DROP DATABASE [" + EscapeSqlIdentifier(Shared.TranDatabase) + "] END ";
                        SqlCommand sql_cmndDrpTran = new SqlCommand(strQDrpTran, con);
                        sql_cmndDrpTran.CommandTimeout = Shared.TimeOut;
                        sql_cmndDrpTran.ExecuteNonQuery();

                        //Restoring Transaction DB
                        string strQRestTran = @"USE master IF NOT EXISTS( select * from sys.databases where name= N'" + EscapeSqlLiteral(Shared.TranDatabase) + "') RESTORE DATABASE [" + EscapeSqlIdentifier(Shared.TranDatabase) + "] FROM DISK='" + EscapeSqlLiteral(Shared.TranFilepath) + "' WITH REPLACE,FILE=1, MOVE N'" + EscapeSqlLiteral(Shared.TranLogicalName) + "' TO N'" + EscapeSqlLiteral(Shared.DirectoryPath) + "\\" + EscapeSqlLiteral(Shared.Tran_MDF) + "',  MOVE N'" + EscapeSqlLiteral(Shared.TranLogicalName_LogFile) + "' TO N'" + EscapeSqlLiteral(Shared.DirectoryPath) + "\\" + EscapeSqlLiteral(Shared.Tran_LDF) + "' ,NOUNLOAD,STATS=10";
                        SqlCommand sql_cmndRestTran = new SqlCommand(strQRestTran, con);
                        sql_cmndRestTran.CommandTimeout = Shared.TimeOut;
                        sql_cmndRestTran.ExecuteNonQuery();

                        // Returns the restored database to normal multi-user access.
                        string strQstatustran = @"IF EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = N'" + EscapeSqlLiteral(Shared.TranDatabase) + "') ALTER DATABASE [" + EscapeSqlIdentifier(Shared.TranDatabase) + "] SET MULTI_USER";
                        SqlCommand sql_cmndstatustran = new SqlCommand(strQstatustran, con);
                        sql_cmndstatustran.CommandTimeout = Shared.TimeOut;
                        sql_cmndstatustran.ExecuteNonQuery();

                    }

                    //Set Reference DB to single user
                    string strQRef = @"IF EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = N'" + EscapeSqlLiteral(Shared.RefDatabase) + "') ALTER DATABASE [" + EscapeSqlIdentifier(Shared.RefDatabase) + "] SET SINGLE_USER WITH ROLLBACK IMMEDIATE ";
                    SqlCommand sql_cmndSingleRef = new SqlCommand(strQRef, con);
                    sql_cmndSingleRef.CommandTimeout = Shared.TimeOut;
                    sql_cmndSingleRef.ExecuteNonQuery();

                    //Drop Reference DB
                    string strQDrpRef = @"USE master IF EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = N'" + EscapeSqlLiteral(Shared.RefDatabase) + "') BEGIN DROP DATABASE [" + EscapeSqlIdentifier(Shared.RefDatabase) + "] END ";
                    SqlCommand sql_cmndDrpref = new SqlCommand(strQDrpRef, con);
                    sql_cmndDrpref.CommandTimeout = Shared.TimeOut;
                    sql_cmndDrpref.ExecuteNonQuery();

                    //Restore Reference DB
                    string strQRestRef = @"USE master IF NOT EXISTS( select * from sys.databases where name= N'" + EscapeSqlLiteral(Shared.RefDatabase) + "') RESTORE DATABASE [" + EscapeSqlIdentifier(Shared.RefDatabase) + "] FROM DISK='" + EscapeSqlLiteral(Shared.RefFilepath) + "' WITH REPLACE,FILE=1, MOVE N'" + EscapeSqlLiteral(Shared.RefLogicalName) + "' TO N'" + EscapeSqlLiteral(Shared.DirectoryPath) + "\\" + EscapeSqlLiteral(Shared.Ref_MDF) + "',  MOVE N'" + EscapeSqlLiteral(Shared.RefLogicalName_LogFile) + "' TO N'" + EscapeSqlLiteral(Shared.DirectoryPath) + "\\" + EscapeSqlLiteral(Shared.Ref_LDF) + "' ,NOUNLOAD,STATS=10";
                    SqlCommand sql_cmndRestRef = new SqlCommand(strQRestRef, con);
                    sql_cmndRestRef.CommandTimeout = Shared.TimeOut;
                    sql_cmndRestRef.ExecuteNonQuery();

                    string strQstatusRef = @"IF EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = N'" + EscapeSqlLiteral(Shared.RefDatabase) + "') ALTER DATABASE [" + EscapeSqlIdentifier(Shared.RefDatabase) + "] SET MULTI_USER";
                    SqlCommand sql_cmndstatusRef = new SqlCommand(strQstatusRef, con);
                    sql_cmndstatusRef.CommandTimeout = Shared.TimeOut;
                    sql_cmndstatusRef.ExecuteNonQuery();
                    // This is reached only if every command above succeeded; any failure jumps to
                    // the catch block instead.
                    Shared.success = true;
                }
            }
            catch (Exception e)
            {
                // Both flags are static, so Form2_Shown reads them right after this method
                // returns.
                Shared.success = false;
                Shared.Exception = true;
                MessageBox.Show(Shared.ErrorMessage + e.Message, Shared.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }

        private static void StartSQLService()
        {

            using (var identity = WindowsIdentity.GetCurrent())
            {
                var principal = new WindowsPrincipal(identity);
                // Without administrator rights nothing is started, and opening the connection
                // succeeds only if the service is already running. Only Windows has the service
                // to start; elsewhere the server is expected to be running.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT && principal.IsInRole(WindowsBuiltInRole.Administrator))
                {
                    // Finds the service by display name; for example, an instance named SQLEXPRESS
                    // matches "SQL Server (SQLEXPRESS)".
                    foreach (var service in ServiceController.GetServices())
                    {
                        if (service.DisplayName == "SQL Server (" + Shared.InstanceName + ")")
                        {
                            service.Refresh();
                            // Each wait allows 10 minutes 10 seconds. A paused service is resumed
                            // without waiting, and only the stopped case leaves the loop early.
                            if (service.Status.Equals(ServiceControllerStatus.StartPending))
                            { service.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 10, 10)); }
                            else if (service.Status.Equals(ServiceControllerStatus.Stopped))
                            {
                                service.Start();
                                service.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 10, 10));
                                break;
                            }
                            else if (service.Status.Equals(ServiceControllerStatus.Paused))
                            {
                                service.Continue();
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Returns true when the transaction database already has a LineItem table with a Line_No
        /// column, which tells SQLDBRestore to keep that database. When the override flag is set it
        /// returns false without connecting, which forces a restore.
        /// </summary>
        public bool CheckForExistingRecords(string sql_loginUserName, string sql_password)
        {
            if (!Shared.IsTranDatabaseOvveride)
            {
                string executeSpName = "Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'LineItem' AND COLUMN_NAME ='Line_No'";
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                // Connects with SQL authentication to the local machine's named instance, for
                // example PC1\SQLEXPRESS. Null arguments become empty strings because the
                // builder's properties do not accept null.
                builder.DataSource = Environment.MachineName + @"\" + Shared.InstanceName;
                builder.InitialCatalog = Shared.TranDatabase ?? string.Empty;
                builder.UserID = sql_loginUserName ?? string.Empty;
                builder.Password = sql_password ?? string.Empty;
                string connectionstring = builder.ConnectionString;
                using (SqlConnection DBCon = new SqlConnection(connectionstring))
                {
                    try
                    {
                        DBCon.Open();
                        SqlCommand Cmd = new SqlCommand();
                        Cmd.Connection = DBCon;
                        Cmd.CommandText = executeSpName;
                        DataTable dt = new DataTable();
                        // An INFORMATION_SCHEMA.COLUMNS query returns one row per matching column,
                        // so any row means the column exists.
                        dt.Load(Cmd.ExecuteReader());
                        if (dt.Rows.Count > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;

                        }
                    }
                    catch (Exception ex)
                    {
                        // On a failure, such as a login or connection error, the error is shown
                        // and true is returned, so the transaction database is left as it is
                        // rather than replaced.
                        MessageBox.Show(Shared.ErrorMessage + ex.Message, Shared.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }

                }
            }

            else
            {
                return false;
            }
            
        }


    }
}
