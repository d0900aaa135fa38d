/*
 * Ribbon handlers on the main form act on whatever form the dock's active window hosts: they
 * recalculate line-item pricing, rebuild trim Cv data, save open forms, and move projects or line
 * items in and out of gzip-compressed XML DataSet files. Export writes an ExportInfo table first
 * and then the tables filled by the business objects' Export calls. Import reads that table back
 * as Tables[0] and uses its ExportType to pick the project or line-item path. It also compares its
 * AppGuid with this assembly's GuidAttribute value. The last folders used are kept in the
 * "LastImportedFile" and "LastExportedFile" settings.
 */
using System;
using System.Text;
using System.Data;
using System.Threading;

using BL.Common;
using BL.CPQ;
using BL;

using System.Reflection;
using System.IO;
using System.IO.Compression;
using System.Xml;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

using System.Windows.Forms;
using Shared;
using System.Runtime.InteropServices;

namespace AL.CPQ.Forms
{
    public partial class MainForm : RadRibbonForm
    {
        #region Private Methods

        /// <summary>
        /// Assumes the active dock window hosts a Lineitems form; the cast throws
        /// InvalidCastException for any other content.
        /// </summary>
        private void rbtnPriceCalculate_Click(object sender, EventArgs e)
        {
            CommonAL.SetStatusText("Price Calculating...");
            Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            Lineitems lineItemForm = (Lineitems)((HostWindow)radDock1.ActiveWindow).Content;
            // calculate works even when rule evaluation is not done.
            if (lineItemForm.LineItemBL.IsDrawingRuleEvaluated == false)
            {
                // Only runs when drawing rules have not been evaluated yet, so pricing can still
                // be calculated before a full rule evaluation.
                lineItemForm.clearDrawingAttributes();

                // The flag and the spec-out call are switched on before BuildPartList and switched
                // off in reverse order after it. The part list is therefore built in
                // drawing-evaluation mode, and the form returns to normal mode afterwards.
                lineItemForm.LineItemBL.DrawingRuleEvaluation = true;
                lineItemForm.SpecOutRuleEvaluationForDrawingPricing(true);

                lineItemForm.LineItemBL.BuildPartList();

                lineItemForm.SpecOutRuleEvaluationForDrawingPricing(false);
                lineItemForm.LineItemBL.DrawingRuleEvaluation = false;
            }
            // Pricing, costing and spare parts are rebound from the line item's current data, so
            // they reflect any part list built just above.
            lineItemForm.BindPricing(true);
            lineItemForm.BindCosting(true);
            lineItemForm.BindSparePart(true);
            lineItemForm.rpvpCostingImage(false);
        }

        /// <summary>
        /// This function is used to import .pxp and .exp file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnImport_Click_2(object sender, EventArgs e)
        {
            // The wait cursor is reset at the end of the method, after both import paths have
            // finished.
            Cursor.Current = Cursors.WaitCursor;
            DataSet ds = new DataSet();
            OpenFileDialog fileDialog = new OpenFileDialog();
            // Takes the application GUID from the assembly's GuidAttribute. Index [0] throws if
            // the attribute is absent. Both import paths compare this value with the file's
            // AppGuid.
            var assembly = typeof(Program).Assembly;
            var attribute = (GuidAttribute)assembly.GetCustomAttributes(typeof(GuidAttribute), true)[0];
            var id = attribute.Value;
            fileDialog.DefaultExt = "*.exp;*.pxp";
            fileDialog.Filter = "AlneRen Exported Files|*.exp;*.pxp";
            fileDialog.Title = "Import From";

            // Opens the dialog in the folder of the last successful import, when one has been
            // stored.
            if (CommonShared.GetSetting("LastImportedFile") != String.Empty)
            {
                fileDialog.InitialDirectory = CommonShared.GetSetting("LastImportedFile");
            }

            // The dialog result is not checked. A cancelled dialog leaves FileName empty, which
            // the next test treats as "nothing to import".
            fileDialog.ShowDialog();
            if (fileDialog.FileName != String.Empty)
            {
                // read the export file - decompress it
                using (FileStream orginalFile = new FileStream(fileDialog.FileName, FileMode.Open))
                {
                    using (GZipStream decompressionStream = new GZipStream(orginalFile,
                            CompressionMode.Decompress))
                    {
                        string str = string.Empty;
                        StreamReader reader = new StreamReader(decompressionStream);
                        str = reader.ReadToEnd();
                        // The text is re-encoded as UTF-8, as export writes it, before parsing.
                        byte[] bytesArr = System.Text.Encoding.UTF8.GetBytes(str);
                        MemoryStream ms = new MemoryStream(bytesArr);
                        // DTD processing is prohibited and no resolver is set, so the reader
                        // refuses document type declarations and does not fetch external resources
                        // while parsing.
                        XmlReaderSettings readerSettings = new XmlReaderSettings();
                        readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                        readerSettings.XmlResolver = null;
                        using (XmlReader xmlReader = XmlReader.Create(ms, readerSettings))
                        {
                            // ReadSchema uses the inline schema that export writes with
                            // XmlWriteMode.WriteSchema, which rebuilds the table names, columns
                            // and types before the rows are loaded.
                            ds.ReadXml(xmlReader, XmlReadMode.ReadSchema);
                        }
                        reader.Close();

                        // Sort table with lineitems by revision
                        if (ds.Tables[1].TableName == "LineItem" && ds.Tables[1] != null && ds.Tables[1].Rows.Count > 0)
                        {
                            // The sort applies only to the table's DefaultView. Code below that
                            // indexes Rows directly still sees the rows in file order.
                            ds.Tables[1].DefaultView.Sort = "RevNo DESC";
                        }
                    }
                }

                // ExportInfo's single row decides the path. Line_Item files go to the exchange
                // dialog; Project files are imported row by row here. Any other value does
                // nothing.
                if (Convert.ToInt32(ds.Tables[0].Rows[0]["ExportType"]) == Convert.ToInt32(CommonShared.ExportType.Line_Item))
                {
                    // Line items can only be placed into an existing project, so nothing happens,
                    // and no message is shown, while the project grid is empty.
                    if (CommonAL.ProjectManager.radGridProjects.RowCount > 0)
                    {
                        // Equals(object, object) compares two strings by value, so the file's
                        // AppGuid must match this application's GUID exactly.
                        if (Equals(ds.Tables[0].Rows[0]["AppGuid"], id))
                        {
                            CommonAL.SetStatusText("Managing Exchange Data...");
                            // ExchangeData receives the full dataset and performs the line-item
                            // import from its own dialog.
                            ExchangeData exchange = new ExchangeData(ds);
                            exchange.ShowDialog();
                            CommonShared.SetSetting("LastImportedFile", Path.GetDirectoryName(fileDialog.FileName));
                            // Do not show message if user close the window
                            if (CommonAL.MainForm.radLabelStatus.Text != "Window Closed")
                            {
                                CommonAL.SetStatusText("Ready");
                                RadMessageBox.Show("Line Item (s) imported successfully.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            }
                            radDDLListBind();
                        }
                        else
                        {
                            RadMessageBox.Show("Invalid File is selected. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        }
                    }
                }
                else if (Convert.ToInt32(ds.Tables[0].Rows[0]["ExportType"]) == Convert.ToInt32(CommonShared.ExportType.Project))
                {
                    DataTable dtProject = new DataTable();
                    if (Equals(ds.Tables[0].Rows[0]["AppGuid"], id))
                    {
                        // A single ProjectBL instance is reused for every project row. Its
                        // projectid and pGuid left from the last Import are then used for the line
                        // items below.
                        ProjectBL projectBL = new ProjectBL(CommonShared.FormMode.Insert,
                        Convert.ToInt32(CommonShared.LoginUserId),
                        0, 0, "");

                        dtProject = ds.Tables[1];
                        //Import project
                        for (int intCounter = 0, count = ds.Tables[1].Rows.Count; intCounter < count; intCounter++)
                        {
                            // Each row is copied into an empty clone of the project table, so
                            // projectBL.Import always sees a one-row table with the full schema.
                            dtProject = ds.Tables[1].Clone();

                            // Revision 0 is imported as a new project; any other revision is
                            // imported as a copy. For example, rows with ProjectRevNo 0, 1 and 2
                            // give one new import followed by two copy imports.
                            if (Convert.ToInt32(ds.Tables[1].Rows[intCounter]["ProjectRevNo"]) == 0)
                            {
                                projectBL.IsForCopyProject = false;
                            }
                            else
                            {
                                projectBL.IsForCopyProject = true;
                            }

                            dtProject.ImportRow(ds.Tables[1].Rows[intCounter]);
                            projectBL.dtImport = dtProject;
                            projectBL.userid = CommonShared.LoginUserId;
                            // itemcount is taken from the project grid's row count before each
                            // import. That count changes only when BindGrid runs in the line-item
                            // loop below.
                            projectBL.itemcount = CommonAL.ProjectManager.radGridProjects.RowCount;
                            projectBL.Import();
                        }
                        //Import Line items
                        // For Import Project
                        LineItemBL lineitemBL = new LineItemBL(CommonShared.FormMode.Insert, 0,
                        Convert.ToInt32(CommonShared.LoginUserId), 0, 0, 0, "", "");

                        lineitemBL.projectId = projectBL.projectid;
                        lineitemBL.userId = CommonShared.LoginUserId;
                        lineitemBL.projectGUIDImp = projectBL.pGuid;
                        lineitemBL.IsForCopyLineitem = true;
                        lineitemBL.ProjectBL.IsForCopyProject = false;
                        lineitemBL.displayRevNo = 0;

                        // Table 2 drives the loop. Each of its rows names one line item through
                        // the key ProjectID, RevNo, LineItemID and ProjectRevNo.
                        for (int intCounter = 0, count = ds.Tables[2].Rows.Count; intCounter < count; intCounter++)
                        {
                            int projId = Convert.ToInt32(ds.Tables[2].Rows[intCounter]["ProjectID"]);
                            int revNo = Convert.ToInt32(ds.Tables[2].Rows[intCounter]["RevNo"]);
                            int lineitemId = Convert.ToInt32(ds.Tables[2].Rows[intCounter]["LineItemID"]);
                            int projRevisionNo = Convert.ToInt32(ds.Tables[2].Rows[intCounter]["ProjectRevNo"]);
                            //Only matching rows of each table are imported.
                            DataSet myds = new DataSet();

                            // Builds a per-line-item dataset holding a clone of each table, filled
                            // only with the rows that carry this key.
                            for (int intCounter1 = 0, count1 = ds.Tables.Count; intCounter1 < count1; intCounter1++)
                            {
                                DataTable myTable = ds.Tables[intCounter1].Clone();

                                // Table 0 receives its single ExportInfo row. The extra increment
                                // then skips table 1, so myds holds no copy of it and the later
                                // tables sit one index lower. For example, tables 0, 1, 2 and 3 in
                                // the file become tables 0, 1 and 2 in myds.
                                if (intCounter1 == 0)
                                {
                                    //Export Info
                                    myTable.ImportRow(ds.Tables[intCounter1].Rows[0]);
                                    intCounter1++;
                                }
                                else
                                {
                                    for (int intCounter2 = 0, count2 = ds.Tables[intCounter1].Rows.Count; intCounter2 < count2; ++intCounter2)
                                    {
                                        // Every table from index 2 onward must have all four key
                                        // columns with numeric values. A missing column or a
                                        // DBNull value throws from the row indexer or from
                                        // Convert.ToInt32.
                                        if (Convert.ToInt32(ds.Tables[intCounter1].Rows[intCounter2]["ProjectID"]) == projId &&
                                             Convert.ToInt32(ds.Tables[intCounter1].Rows[intCounter2]["RevNo"]) == revNo &&
                                             Convert.ToInt32(ds.Tables[intCounter1].Rows[intCounter2]["LineItemID"]) == lineitemId &&
                                             Convert.ToInt32(ds.Tables[intCounter1].Rows[intCounter2]["ProjectRevNo"]) == projRevisionNo)
                                        {
                                            myTable.ImportRow(ds.Tables[intCounter1].Rows[intCounter2]);
                                        }
                                    }
                                }

                                myds.Tables.Add(myTable);
                            }
                            lineitemBL.dsImport = myds;
                            // prevNo carries the source project revision so the line item is
                            // imported against that revision of the project.
                            lineitemBL.prevNo = projRevisionNo;

                            lineitemBL.Import();
                            // The project grid is rebound after every line item, so each import
                            // shows up before the next one runs.
                            CommonAL.ProjectManager.BindGrid();
                            CommonShared.SetSetting("LastImportedFile", Path.GetDirectoryName(fileDialog.FileName));
                            CommonAL.SetStatusText("Ready");
                        }
                        // After the import, the first project row is made current and selected, so
                        // the line-item grid has a project to follow.
                        if (CommonAL.ProjectManager.radGridProjects.RowCount > 0)
                        {
                            CommonAL.ProjectManager.radGridProjects.CurrentRow =
                            CommonAL.ProjectManager.radGridProjects.Rows[0];
                            if (CommonAL.ProjectManager.radGridProjects.CurrentRow != null)
                            {
                                CommonAL.ProjectManager.radGridProjects.CurrentRow.IsSelected = true;
                            }
                        }

                        RadMessageBox.Show("Project imported successfully. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                    else
                    {
                        RadMessageBox.Show("Invalid File is selected. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                }
            }
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// This function is used to export the .pxp and .exp file after that export the LI and projects
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnExport_Click_1(object sender, EventArgs e)
        {
            // Export only runs from the project manager. The grid that has focus decides whether a
            // project or checked line items are exported.
            if (((HostWindow)radDock1.ActiveWindow).Content is ProjectManager)
            {
                ProjectManager pManager = (ProjectManager)((HostWindow)radDock1.ActiveWindow).Content;

                RadGridView radActiveGrid = pManager.ActiveGrid;
                if (radActiveGrid.RowCount > 0)
                {
                    if (pManager.ActiveGrid.Name == "radGridProjects")
                    {
                        #region Export Projects
                        // A project is exported only when its line-item grid has rows; otherwise
                        // the handler ends without a message.
                        if (CommonAL.ProjectManager.radGridLineitems.RowCount > 0)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            var saveFile = new SaveFileDialog();
                            DataTable dtProject = new DataTable();
                            DataSet dsProject = new DataSet();
                            string filePath = string.Empty;
                            saveFile.DefaultExt = "*.exp;*.pxp";
                            saveFile.Filter = "Exported Projects(*.pxp)|*.pxp";
                            saveFile.Title = "Export As";

                            if (CommonShared.GetSetting("LastExportedFile") != String.Empty)
                            {
                                saveFile.InitialDirectory = CommonShared.GetSetting("LastExportedFile");
                            }

                            if (saveFile.ShowDialog() == DialogResult.OK)
                            {
                                // Export the current project
                                dtProject = CommonBL.GetSelectedProject(Convert.ToString(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectGUID"].Value),
                                Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["UserID"].Value));

                                for (int intCounter1 = 0, count1 = dtProject.Rows.Count; intCounter1 < count1; intCounter1++)
                                {
                                    ProjectBL projectBL = new ProjectBL(CommonShared.FormMode.Insert,
                                    Convert.ToInt32(dtProject.Rows[intCounter1]["UserID"]), Convert.ToInt32(dtProject.Rows[intCounter1]["ProjectID"]),
                                    Convert.ToInt32(dtProject.Rows[intCounter1]["ProjectRevNo"]),
                                    Convert.ToString(dtProject.Rows[intCounter1]["ProjectGUID"]));
                                    projectBL.Export(ref dsProject);
                                }

                                /*
                                 Loop to export all LIs in LI grid.
                                 */
                                for (int intCounter = 0, count = CommonAL.ProjectManager.radGridLineitems.RowCount; intCounter < count; intCounter++)
                                {
                                    dtProject = CommonBL.GetSelectedLineitemForCopy(
                                    Convert.ToString(CommonAL.ProjectManager.radGridLineitems.Rows[intCounter].Cells["ProjectGUID"].Value),
                                    Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[intCounter].Cells["UserID"].Value),
                                    Convert.ToString(CommonAL.ProjectManager.radGridLineitems.Rows[intCounter].Cells["LineItemGUID"].Value));

                                    for (int intCounter1 = 0; intCounter1 < dtProject.Rows.Count; intCounter1++)
                                    {
                                        LineItemBL lineitemBL = new LineItemBL(CommonShared.FormMode.Insert,
                                        Convert.ToInt32(dtProject.Rows[intCounter1]["ProjectID"]), Convert.ToInt32(dtProject.Rows[intCounter1]["UserID"]),
                                        Convert.ToInt32(dtProject.Rows[intCounter1]["LineItemID"]),
                                        Convert.ToInt32(dtProject.Rows[intCounter1]["RevNo"]),
                                        Convert.ToInt32(dtProject.Rows[intCounter1]["ProjectRevNo"]),Convert.ToString(dtProject.Rows[intCounter1]["ProjectGUID"]),
                                        Convert.ToString(dtProject.Rows[intCounter1]["LineItemGUID"]));
                                        lineitemBL.Export(ref dsProject);

                                    }
                                }


                                // This header is the table import reads as Tables[0]. Its AppGuid
                                // and ExportType columns are the ones checked on import.
                                DataTable dtInfo = new DataTable("ExportInfo");
                                DataSet ds = new DataSet();
                                dtInfo.Columns.Add("AppGuid", typeof(string));
                                dtInfo.Columns.Add("AppVersion", typeof(string));
                                dtInfo.Columns.Add("DBVersion", typeof(int));
                                dtInfo.Columns.Add("IsTestVersion", typeof(bool));
                                dtInfo.Columns.Add("ExportType", typeof(int));
                                var assembly = typeof(Program).Assembly;
                                var attribute = (GuidAttribute)assembly.GetCustomAttributes(typeof(GuidAttribute), true)[0];
                                // The version values come from the first LineItem row, so at least
                                // one line item must have been exported, or the row lookup throws.
                                dtInfo.Rows.Add(attribute.Value, dsProject.Tables["LineItem"].Rows[0]["CreatedAppVersion"], dsProject.Tables["LineItem"].Rows[0]["CreatedDBVersion"], CommonShared.IsTestVersion, CommonShared.ExportType.Project);
                                // ExportInfo is merged first so it becomes table 0. The exported
                                // tables follow in the order the Export calls created them.
                                ds.Merge(dtInfo);
                                ds.Merge(dsProject);

                                filePath = saveFile.FileName;

                                // Compress the XML string to "compressed" file
                                using (StringWriter sw = new StringWriter())
                                {
                                    // WriteSchema embeds the schema so import can restore the
                                    // tables with ReadSchema.
                                    ds.WriteXml(sw, XmlWriteMode.WriteSchema);
                                    string xmlString = sw.ToString();

                                    // File.Create overwrites an existing file. The StreamWriter's
                                    // default UTF-8 encoding matches the UTF-8 re-encoding done on
                                    // import.
                                    using (GZipStream compressionStream = new GZipStream(File.Create(filePath),
                                    CompressionMode.Compress))
                                    {
                                        using (StreamWriter str = new StreamWriter(compressionStream))
                                        {
                                            str.Write(xmlString);
                                        }

                                    }
                                }
                                CommonAL.SetStatusText("Record(s) export successfully");
                                CommonShared.SetSetting("LastExportedFile", Path.GetDirectoryName(filePath));
                                RadMessageBox.Show("Project exported successfully. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                Cursor.Current = System.Windows.Forms.Cursors.Default;
                            }
                            // Returning here stops the handler whether the dialog was accepted or
                            // cancelled.
                            return;
                        }
                        #endregion
                    }
                    else if (pManager.ActiveGrid.Name == "radGridLineitems")
                    {
                        #region  Export Lineitems

                        Cursor.Current = Cursors.WaitCursor;

                        // The outer loop only looks for the first checked row (column 0 holds the
                        // check value). At that row it shows one save dialog, and the inner loop
                        // exports every checked row. The return then ends both loops, so one file
                        // holds all checked line items.
                        for (int intCounter = 0; intCounter < CommonAL.ProjectManager.radGridLineitems.RowCount; intCounter++)
                        {
                            if (Convert.ToBoolean(CommonAL.ProjectManager.radGridLineitems.Rows[intCounter].Cells[0].Value))
                            {
                                DataTable dtProject = new DataTable();
                                DataSet dsProject = new DataSet();
                                string filePath = string.Empty;

                                var saveFile = new SaveFileDialog();
                                saveFile.DefaultExt = ".exp;*.pxp";
                                saveFile.Filter = "Exported Line Items(*.exp)|*.exp";
                                saveFile.Title = "Export As";
                                if (CommonShared.GetSetting("LastExportedFile") != String.Empty)
                                {
                                    saveFile.InitialDirectory = CommonShared.GetSetting("LastExportedFile");
                                }
                                if (saveFile.ShowDialog() == DialogResult.OK)
                                {
                                    if (CommonAL.ProjectManager.radGridLineitems.RowCount > 0)
                                    {
                                        for (int intCounter1 = 0; intCounter1 < CommonAL.ProjectManager.radGridLineitems.RowCount; intCounter1++)
                                        {
                                            if (Convert.ToBoolean(CommonAL.ProjectManager.radGridLineitems.Rows[intCounter1].Cells[0].Value))
                                            {
                                                string projectGUID = Convert.ToString(CommonAL.ProjectManager.radGridLineitems.Rows[intCounter1].Cells["ProjectGUID"].Value);
                                                int userId = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[intCounter1].Cells["UserID"].Value);
                                                string lineitemGUID = Convert.ToString(CommonAL.ProjectManager.radGridLineitems.Rows[intCounter1].Cells["LineItemGUID"].Value);

                                                // Resolves the grid row to its stored rows. The key
                                                // values are then re-read from each stored row
                                                // rather than from the grid.
                                                dtProject = CommonBL.GetSelectedLineitemForCopy(projectGUID, userId, lineitemGUID);

                                                for (int intCounter2 = 0; intCounter2 < dtProject.Rows.Count; intCounter2++)
                                                {
                                                    int projectId = Convert.ToInt32(dtProject.Rows[intCounter2]["ProjectID"]);
                                                    int lineitemId = Convert.ToInt32(dtProject.Rows[intCounter2]["LineItemID"]);
                                                    int projRevisionNo = Convert.ToInt32(dtProject.Rows[intCounter2]["ProjectRevNo"]);

                                                    projectGUID = Convert.ToString(dtProject.Rows[intCounter2]["ProjectGUID"]);
                                                    userId = Convert.ToInt32(dtProject.Rows[intCounter2]["UserID"]);
                                                    lineitemGUID = Convert.ToString(dtProject.Rows[intCounter2]["LineItemGUID"]);

                                                    LineItemBL projectBL = new LineItemBL(CommonShared.FormMode.Insert,
                                                    Convert.ToInt32(projectId), Convert.ToInt32(userId),
                                                    Convert.ToInt32(lineitemId), Convert.ToInt32(dtProject.Rows[intCounter2]["RevNo"])
                                                    , projRevisionNo, projectGUID, lineitemGUID);
                                                    projectBL.Export(ref dsProject);
                                                }
                                            }
                                        }
                                    }

                                    // dtProject holds the result of the last lookup made in the
                                    // loop above, so the file is written only when that lookup
                                    // returned rows.
                                    if (dtProject.Rows.Count > 0)
                                    {
                                        DataTable dtInfo = new DataTable("ExportInfo");
                                        DataSet ds = new DataSet();
                                        dtInfo.Columns.Add("AppGuid", typeof(string));
                                        dtInfo.Columns.Add("AppVersion", typeof(string));
                                        dtInfo.Columns.Add("DBVersion", typeof(int));
                                        dtInfo.Columns.Add("IsTestVersion", typeof(bool));
                                        dtInfo.Columns.Add("ExportType", typeof(int));
                                        var assembly = typeof(Program).Assembly;
                                        var attribute = (GuidAttribute)assembly.GetCustomAttributes(typeof(GuidAttribute), true)[0];
                                        // Here the version values come from the first row of
                                        // dsProject's first table, and ExportType is Line_Item,
                                        // which sends import to the exchange dialog.
                                        dtInfo.Rows.Add(attribute.Value, dsProject.Tables[0].Rows[0]["CreatedAppVersion"],
                                        dsProject.Tables[0].Rows[0]["CreatedDBVersion"], CommonShared.IsTestVersion,
                                        CommonShared.ExportType.Line_Item);
                                        ds.Merge(dtInfo);
                                        ds.Merge(dsProject);

                                        filePath = saveFile.FileName;

                                        // Compress the XML string to "compressed" file
                                        using (StringWriter sw = new StringWriter())
                                        {
                                            ds.WriteXml(sw, XmlWriteMode.WriteSchema);
                                            string xmlString = sw.ToString();

                                            using (GZipStream compressionStream = new GZipStream(File.Create(filePath),
                                            CompressionMode.Compress))
                                            {
                                                using (StreamWriter str = new StreamWriter(compressionStream))
                                                {
                                                    str.Write(xmlString);
                                                }

                                            }
                                        }
                                        CommonAL.SetStatusText("Record(s) Export Successfully");
                                    }

                                    // The setting and the success message follow any accepted
                                    // dialog, including the case where no file was written above.
                                    CommonShared.SetSetting("LastExportedFile", Path.GetDirectoryName(filePath));
                                    RadMessageBox.Show("Line Items exported successfully. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                                }
                                return;
                            }
                        }

                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Multithread processing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnImport_Click(object sender, EventArgs e)
        {
            // Three worker threads are prepared. Each gets its own LineItemBL with fixed
            // constructor values and its own opened SqlConnection, so no connection is shared
            // between threads.
            Int32 cnt = 3;
            Thread[] t = new Thread[cnt];
            for (int i = 0; i < cnt; ++i)
            {
                var threadLineItem = new LineItemBL(CommonShared.FormMode.Insert, 1, 1, 1, 0, 0, "", "");
                threadLineItem.SqlConnection = new System.Data.SqlClient.SqlConnection(CommonShared.ConnectionString);
                threadLineItem.SqlConnection.Open();
                // Open() is synchronous, so the state is normally already Open and the polling
                // loop exits at once.
                while (threadLineItem.SqlConnection.State != ConnectionState.Open)
                    System.Threading.Thread.Sleep(100);
                // threadLineItem is declared inside the loop body, so each lambda captures a
                // different instance.
                t[i] = new Thread(() => Worker(threadLineItem));
                t[i].Priority = ThreadPriority.Lowest;
            }

            // Every thread is created and configured before any is started. The threads are
            // foreground threads by default and the handler does not wait for them.
            for (Int32 i = 0; i < cnt; ++i)
            {
                t[i].Start();
            }
        }

        /// <summary>
        /// This function is used to save the modified data in grid view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radbtnCompSave_Click(object sender, EventArgs e)
        {
            // The new-revision flag is cleared before saving so that every Save call below sees it
            // as false.
            CommonAL.MainForm.SaveAsNewRevision = false;
            // The active MDI child and the dock's active content are saved independently, so both
            // can be saved in one click.
            if (this.ActiveMdiChild != null)
            {
                ((AL.Common.MDIChild)this.ActiveMdiChild).Save();
            }
            if (((HostWindow)radDock1.ActiveWindow).Content is ModifyProject)
            {
                ModifyProject modifyProjectform = (ModifyProject)((HostWindow)radDock1.ActiveWindow).Content;
                modifyProjectform.Save();
            }
            else if (((HostWindow)radDock1.ActiveWindow).Content is Lineitems)
            {
                Lineitems lineItemForm = (Lineitems)((HostWindow)radDock1.ActiveWindow).Content;
                lineItemForm.Save();
            }
            // The project manager grid and the dock are refreshed after saving, so the saved data
            // shows up there.
            CommonAL.ProjectManager.Refreshgrid();
            CommonAL.SetStatusText("Record(s) Saved");
            RefreshRadDock();
        }

        /// <summary>
        /// This function is used to Re-Building the Cv Chart data based on selection adder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void radBtnTrimCv_Click(object sender, EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            // Like price calculation, this requires a Lineitems form in the active dock window.
            Lineitems lineItemForm = (Lineitems)((HostWindow)radDock1.ActiveWindow).Content;

            // The form field idx_rgvSpecSet is reset to 0 and then set to the current spec row's
            // index, if a row is current.
            idx_rgvSpecSet = 0;
            if (lineItemForm.rgvSpecSet.CurrentRow != null)
            {
                idx_rgvSpecSet = lineItemForm.rgvSpecSet.CurrentRow.Index;
            }

            CommonAL.SetStatusText("Loading Trim Cv Data....");

            // -1 means the line item has no trim component; in that case the Cv selection screen
            // and component page refresh are skipped.
            if (lineItemForm.LineItemBL.GetComponentIdOfCompType((Int32)CommonShared.ProductType.PRODUCTTYPE_TRIM) != -1)
            {
                lineItemForm.ShowCvSelectionScreen();
                lineItemForm.UpdateComponentPageView(false, true);
            }

            // The current spec is read after the component view update. The grid is then scanned
            // for the first row with the same AttribId, and that row is made current and scrolled
            // into view. This matches the spec by attribute instead of by row position.
            if (lineItemForm.rgvSpecSet.DataSource != null && lineItemForm.rgvSpecSet.CurrentRow != null)
            {
                BL.Common.Spec CurrSpec = (BL.Common.Spec)lineItemForm.rgvSpecSet.CurrentRow.DataBoundItem;
                if (CurrSpec != null)
                {
                    for (int i = 0; i < lineItemForm.rgvSpecSet.Rows.Count; i++)
                    {
                        BL.Common.Spec dataspec = (BL.Common.Spec)lineItemForm.rgvSpecSet.Rows[i].DataBoundItem;
                        if (dataspec.AttribId == CurrSpec.AttribId)
                        {
                            lineItemForm.rgvSpecSet.CurrentRow = lineItemForm.rgvSpecSet.Rows[i];
                            lineItemForm.SetGridCurrentRowEnsureVisible();
                            break;
                        }
                    }
                }
            }

            // The master template is refreshed last, after the current row has been restored, and
            // then the cursor and status are reset.
            lineItemForm.rgvSpecSet.MasterTemplate.Refresh();
            Cursor.Current = System.Windows.Forms.Cursors.Default;
            CommonAL.SetStatusText("Ready");
        }

        #endregion Private Methods
    }
}
