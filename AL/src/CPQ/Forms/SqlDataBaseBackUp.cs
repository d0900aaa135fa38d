/*
 * Lets a user back up one SQL Server database to a .bak file of their choice. On load the
 * drop-down is filled from the business layer's database list. The backup button asks for a target
 * file, passes the file and chosen database through the fileName and dbname fields to backup(),
 * and reads the IsSuccess flag it sets to choose the message. When networking is enabled the form
 * refuses and closes. Failures are appended to the CPQ log file when that file already exists.
 */
using System;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using BL.Common;
using Shared;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.IO;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Represents sql server database backup form.
    /// </summary>
    public partial class SqlDataBaseBackUp : RadForm
    {
        #region Constructor
        public SqlDataBaseBackUp()
        {
            InitializeComponent();
        }
        #endregion

        #region Define class object
        /// <summary>
        /// Performs the backup and supplies the database list; one instance serves the form's
        /// lifetime.
        /// </summary>
        private SqlDataBaseBackUpBL backupBL = new SqlDataBaseBackUpBL();
        #endregion

        #region Define local variables
        /// <summary>
        /// Gets a value that represents backup file name.
        /// </summary>
        private string fileName = string.Empty;
        /// <summary>
        /// Gets a value that represents database name.
        /// </summary>
        private string dbname = string.Empty;
        /// <summary>
        /// Gets a value that identify whether backup process is successful or not.
        /// </summary>
        private bool IsSuccess;
        #endregion

        #region Backup database
        /// <summary>
        /// Backup database.
        /// </summary>
        private void backup()
        {
            // IsSuccess is set on both paths, so the click handler always sees this attempt's
            // outcome rather than an earlier one.
            try
            {
                backupBL.backup(fileName, dbname);
                IsSuccess = true;
            }
            catch (Exception ex)
            {
                IsSuccess = false;
                // The log is only appended to, never created: if the file is missing the error
                // goes unrecorded.
                if (File.Exists(CommonShared.CPQLogFilePath))
                {
                    TextWriter tw = new StreamWriter(CommonShared.CPQLogFilePath, true);
                    tw.WriteLine("******************** " + Convert.ToString(DateTime.Now.ToString("dd-MMM-yyyy hh:mm:ss:ms tt")) + " ********************");
                    tw.WriteLine(ex.ToString());
                    tw.WriteLine();
                    tw.Close();
                }

                // Errors whose text contains "Operating" get an extra permission message; the
                // caller still shows its generic failure message afterwards.
                if (ex.ToString().Contains("Operating"))
                {
                    RadMessageBox.Show("Permission Denied to save backup file .Please Change the Backup location.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
        }
        #endregion

        #region Events

        #region Backup button click event
        /// <summary>
        /// Backup button click event.        
        /// </summary>
        /// <param name="sender">Source of th event.</param>
        /// <param name="e">Data of the event.</param>
        private void btnbackup_Click(object sender, EventArgs e)
        {
            if(!CommonShared.IsNetworkEnabled)
            {
                SaveFileDialog save = new SaveFileDialog();
                save.Title = "Save";
                save.Filter = "File Extension(*.bak)|*.bak";
                if (save.ShowDialog() == DialogResult.OK)
                {
                    // With nothing selected the chosen file is ignored and nothing happens.
                    if (ddldbname.SelectedValue != null)
                    {
                        fileName = save.FileName;
                        dbname = Convert.ToString(ddldbname.SelectedValue);
                        backup();

                        // On failure the form stays open so the user can pick another location or
                        // database.
                        if (IsSuccess)
                        {
                            RadMessageBox.Show("Backup done Successfully !", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            this.Close();
                        }
                        else
                        {
                            RadMessageBox.Show("Unable to Perform backup operation !", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        }
                    }
                }
            }
            else
            {
                RadMessageBox.Show("Unable to perform this request. Please contact System Admin for taking backup on network !", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                this.Close();
            }

        }
        #endregion

        #region Load event
        private void SqlDataBaseBackUp_Load(object sender, EventArgs e)
        {
            // The list's "name" column serves as both the shown text and the value that becomes
            // dbname.
            ddldbname.DataSource = backupBL.GetDataBaseName();
            ddldbname.DisplayMember = "name";
            ddldbname.ValueMember = "name";
        }
        #endregion
        #endregion
    }
}
