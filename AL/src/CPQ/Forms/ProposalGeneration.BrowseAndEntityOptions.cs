/*
 * Provides the proposal form's helpers for attaching files and filling its terms dropdowns. Browse
 * buttons append chosen paths to multi-line text boxes, one path per line, and tick a matching
 * node under radTreeCommercial. GetNotExistFile and addBrowseFiletoList later split that text back
 * into listbrowseFile to find missing or unreadable files. Each entity button stores an entity id
 * and the current selection in form fields, opens ProposalEntityMaster modally, then calls
 * LoadEntityOption, which rebinds every dropdown through FillDropDownList from CommonBL data.
 * Other helpers turn a Word file into a cover-page PDF through Word automation, test PDFs with
 * PdfSharp, look up Word's path and version, and find the default printer.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Telerik.WinControls.UI;

using Shared;
using BL.CPQ;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Security;
using PdfSharp.Drawing.Layout;

#endregion

namespace AL.CPQ.Forms
{
    public partial class ProposalGeneration : Telerik.WinControls.UI.RadForm
    {
        #region Variables
        
        /// <summary>
        /// Holds the Word document created in WordConvertToPdf from Documents.Add until the finally
        /// block there closes it, releases it and sets it to null.
        /// </summary>
        private Microsoft.Office.Interop.Word.Document wordDocument{ get; set; }

        private string langIdValue;
               
        public int[] Pagenumber
        {
            get { return pagenumber; }
            set { pagenumber = value; }
        }
        
        /// <summary>
        /// Reads and writes the technical bulletins text box directly, so the value is that box's
        /// newline-separated path list and has no backing field of its own.
        /// </summary>
        public string userSelectedFilePath
        {
            get { return txttechnicalbulletins.Text; }
            set { txttechnicalbulletins.Text = value; }
        }  

        public int Model
        {
            get { return _Model; }
            set { _Model = value; }
        }

        public int InfoCount
        {
            get { return infocount; }
            set { infocount = value; }
        }

        /// <summary>
        /// The int[] properties hand out and accept the arrays themselves, so a caller that changes
        /// an element changes the form's array.
        /// </summary>
        public int[] CustomerId
        {
            get { return customerId; }
            set { customerId = value; }
        }

        public int[] ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        public int[] ModelId
        {
            get { return modelId; }
            set { modelId = value; }
        }

        public int[] ItemNum
        {
            get { return itemNum; }
            set { itemNum = value; }
        }

        public int[] RevisionNo
        {
            get { return revisionNo; }
            set { revisionNo = value; }
        }

        public int[] SiteId
        {
            get { return siteId; }
            set { siteId = value; }
        }

        public int[] Standred
        {
            get { return standred; }
            set { standred = value; }
        }

        public int[] QUANT_ID
        {
            get { return _QUANT_ID; }
            set { _QUANT_ID = value; }
        }

        public string Custname
        {
            get { return custname; }
            set { custname = value; }
        }

        public string Projname
        {
            get { return projname; }
            set { projname = value; }
        }

        public string Lang_ID
        {
            get { return langIdValue; }
            set { langIdValue = value; }
        }

        #endregion Variables

        #region User Defined Functions
        /// <summary>
        /// Starts a new Word instance, creates a document from FileNamePath used as a template, and
        /// exports it as PDF to TempProposal\CoverPage.pdf under globalStartupPath; every call
        /// targets that same output path.
        /// </summary>
        private void WordConvertToPdf(string FileNamePath)
        {
            
                Microsoft.Office.Interop.Word.Application appWord = new Microsoft.Office.Interop.Word.Application();
                try
                {
                    string ExportfilePath = "";
                    ExportfilePath = globalStartupPath + "\\TempProposal\\CoverPage.pdf";
                    string ExportfullFilePath = ExportfilePath;

                    object templatePath = FileNamePath;
                    // Documents.Add uses the file as a template and creates a new unsaved document
                    // from it, so the source file itself is not opened for editing.
                    wordDocument = appWord.Documents.Add(ref templatePath);

                    // Writes the whole document as a single PDF at ExportfullFilePath.
                    wordDocument.ExportAsFixedFormat(ExportfullFilePath, Microsoft.Office.Interop.Word.WdExportFormat.wdExportFormatPDF);

                    FileNamePath = null;
                }
                catch (Exception ex)
                {
                    Telerik.WinControls.RadMessageBox.SetThemeName("Office2007Silver");
                }
                finally
                {
                    // Cleanup runs only when a document exists: it is closed without saving, its
                    // runtime callable wrapper is fully released, and then Word is quit and
                    // released too.
                    if (wordDocument != null)
                    {
                        wordDocument.Close(Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges);

                        if (System.Runtime.InteropServices.Marshal.IsComObject(wordDocument)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(wordDocument);

                        wordDocument = null;

                        // Word is quit only inside this block, after its document has been closed
                        // and released.
                        if (appWord != null)
                            appWord.Quit(Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges);
                        if (System.Runtime.InteropServices.Marshal.IsComObject(appWord)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(appWord);

                        appWord = null;
                    }
                    // Two collect-and-wait passes let the finalizers of any remaining COM wrappers
                    // run, so no managed reference keeps the Word process alive.
                    GC.Collect();

                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            
        }

        /// <summary>
        /// Decodes a Base64 string into a GDI+ Image; text that is not valid Base64 throws
        /// FormatException from Convert.FromBase64String.
        /// </summary>
        private Image Base64ToImage(string base64String)
        {
            // Convert Base64 String to byte[]
            byte[] imageBytes = Convert.FromBase64String(base64String);
            MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);

            // Convert byte[] to Image
            ms.Write(imageBytes, 0, imageBytes.Length);
            // The stream is not disposed because Image.FromStream needs its stream to stay open
            // for as long as the returned Image is used; true turns on embedded color management.
            Image image = Image.FromStream(ms, true);
            return image;
        }
                
        /// <summary>
        /// Check whther file selected is exist othewise add to the not found list.
        /// </summary>
        /// <param name="txtName"></param>
        private void GetNotExistFile(ref RadTextBox txtName)
        {
            try
            {
                // An empty box adds nothing. Otherwise each non-blank line is treated as a path. A
                // missing file goes to listNotExistFile, and an existing .pdf that PdfSharp cannot
                // open goes to listInvalidPDFFile. Neither list is cleared here, so checking
                // several boxes in a row collects the results of all of them.
                if (!string.IsNullOrEmpty(txtName.Text))
                {
                    string FilePath = Convert.ToString(txtName.Text);
                    listbrowseFile = new List<string>();
                    // Replaces the shared listbrowseFile with this box's paths, split on
                    // Environment.NewLine with blank entries dropped.
                    listbrowseFile = new List<string>(FilePath.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
                    for (int i = 0; i < listbrowseFile.Count; i++)
                    {
                        if (!System.IO.File.Exists(listbrowseFile[i].ToString()))
                        {
                            listNotExistFile.Add(listbrowseFile[i].ToString());
                        }
                        // The extension is upper-cased, so .pdf, .PDF and .Pdf all match.
                        string FileExtension = System.IO.Path.GetExtension(listbrowseFile[i]).ToUpper();

                        // The PDF test runs only for files that exist, so a missing PDF is listed
                        // in listNotExistFile alone and never in both lists.
                        if (FileExtension == ".PDF" && System.IO.File.Exists(listbrowseFile[i].ToString()))
                        {
                            //Check whether pdf file is supported to merge according to its version.
                            bool isFileSupport = CheckPdfFileIsSupport(listbrowseFile[i].ToString());
                            if (!isFileSupport)
                            {
                                listInvalidPDFFile.Add(listbrowseFile[i].ToString());
                            }
                        }
                    }
                }
               
            }
            catch (Exception ex)
            {
                Telerik.WinControls.RadMessageBox.SetThemeName("Office2007Silver");
              
                
            }
        }

        /// <summary>
        /// //Check whether pdf file is supported to merge according to its version.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool CheckPdfFileIsSupport(string fileName)
        {
            // Import mode is the PdfSharp mode that allows pages to be copied into another
            // document, so opening succeeds only for files that can be merged. Any exception, for
            // example from a damaged or password-protected file, returns false.
            try
            {
                PdfDocument inputDocument = PdfReader.Open(fileName, PdfDocumentOpenMode.Import);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        ///     Kills the PDFCreator.
        /// </summary>
        /// 

        private void KillPDFCreator()
        {
            // Every running process named PDFCreator is killed, whoever started it; an exception
            // from one Kill ends the loop, so processes later in the array keep running.
            try
            {
                // Get all PDFCreator processes
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("PDFCreator");

                // Kill those processes
                foreach (System.Diagnostics.Process p in processes)
                {
                    p.Kill();
                }
            }
            catch (Exception err)
            {
            }
        }

        /// <summary>
        /// Retrieve Microsoft component path 
        /// </summary>
        /// <param name="_component"></param>
        /// <returns></returns>
        private string GetComponentPath(OfficeComponent _component)
        {
            // Reads the App Paths entry for the executable, first under the current user and then
            // under the local machine; the entry's default value holds the executable's full path.
            // Returns an empty string when neither hive yields one.
            string path = string.Empty;

            string componentExe = string.Empty;
            // Only Word is mapped; any other component leaves componentExe empty, so the lookup
            // opens the App Paths key itself.
            switch (_component)
            {
                case OfficeComponent.Word:
                    componentExe = "winword.exe";
                    break;
            }
            RegistryKey myKey = Registry.CurrentUser;

            try
            {
                //Get path of the component from App Paths key where it is registered during component installation.
                //See also section "App Paths" in http://msdn.microsoft.com/en-us/library/windows/desktop/ee872121.aspx

                myKey = myKey.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\" + componentExe, false);
                if (myKey != null)
                {
                    // GetValue(string.Empty) reads the key's default value; when that value is
                    // absent, GetValue returns null, ToString throws, and the catch leaves path
                    // empty.
                    path = myKey.GetValue(string.Empty).ToString();
                }
            }
            catch
            {
                //Ignore exception
            }

            myKey = Registry.LocalMachine;

            // The machine hive is consulted only when the user hive produced no path.
            if (string.IsNullOrEmpty(path))
            {
                try
                {
                    //Get path of the component from App Paths key where it is registered during component installation.
                    //See also section "App Paths" in http://msdn.microsoft.com/en-us/library/windows/desktop/ee872121.aspx
                    myKey = myKey.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\" + componentExe, false);
                    if (myKey != null)
                    {
                        path = myKey.GetValue(string.Empty).ToString();
                    }
                }
                catch
                {
                    //Ignore exception
                }
            }

            if (myKey != null)
            {
                myKey.Close();
            }

            return path;
        }

        /// <summary>
        /// Get Major version of commponent installed from file path
        /// </summary>
        /// <param name="_path"></param>
        /// <returns></returns>
        private int GetMajorVersion(string _path)
        {
            // Returns the major part of the file's version resource, for example 15 for a file
            // versioned 15.0.4420.1017. Returns 0 when the file does not exist, has no version
            // resource, or cannot be read.
            int majorVersion = 0;
            if (File.Exists(_path))
            {
                try
                {
                    FileVersionInfo fInfo = FileVersionInfo.GetVersionInfo(_path);
                    majorVersion = fInfo.FileMajorPart;
                }
                catch { //Ignore exception 
                }
            }
            return majorVersion;
        }

        /// <summary>
        /// Get the default printer in the system
        /// </summary>
        /// <returns></returns>
        private string GetDefaultPrinter()
        {
            // Walks the installed printers twice. The first pass resets PDFPrinter and records in
            // MicrosoftXPSPrinter the printer whose name equals CommonShared.DefaultPrinter. The
            // second pass returns the first printer Windows reports as its default, or an empty
            // string when none does.
            string strColl;

            ArrayList arrList = new ArrayList();
            PDFPrinter = string.Empty;
            MicrosoftXPSPrinter = string.Empty;
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                strColl = PrinterSettings.InstalledPrinters[i];

                // The comparison is exact and case-sensitive; if no installed name matches,
                // MicrosoftXPSPrinter stays empty.
                if (strColl == CommonShared.DefaultPrinter)
                {

                    MicrosoftXPSPrinter = strColl;
                }

                arrList.Add(strColl);
            }

            PrinterSettings objSetting = new PrinterSettings();

            foreach (string Printers in arrList)
            {
                // Setting PrinterName on one reused PrinterSettings lets IsDefaultPrinter be
                // checked for each name in turn.
                objSetting.PrinterName = Printers;

                if (objSetting.IsDefaultPrinter)
                {
                    return Printers;
                }
            }
            return string.Empty;
        }

        #region Browse
        /// <summary>
        /// Valid if file browse by user is valid else removed form add to the list.
        /// </summary>
        /// <param name="txtName"></param>
        private void addBrowseFiletoList(ref RadTextBox txtName)
        {
            // Rebuilds listbrowseFile from the box's newline-separated paths and keeps only files
            // that exist; the text box itself is left unchanged.
            try
            {
                listbrowseFile = new List<string>();

                string FilePath = Convert.ToString(txtName.Text);
                listbrowseFile = new List<string>(FilePath.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
                for (int i = 0; i < listbrowseFile.Count; i++)
                {

                    if (!System.IO.File.Exists(listbrowseFile[i].ToString()))
                    {
                        // RemoveAt shifts the next path into slot i, so i is stepped back to test
                        // that path next. For [missing.doc, a.pdf], missing.doc is removed, i
                        // becomes -1, and the loop's increment returns it to 0 to test a.pdf.
                        listbrowseFile.RemoveAt(i);
                        i--;
                        continue;
                    }

                }
                
            }
            catch (Exception ex)
            {
                Telerik.WinControls.RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Load dropdown options from Database.
        /// </summary>
        private void LoadEntityOption()
        {
            // Each call binds one dropdown to the options of one proposal entity id. The button
            // handlers below set the same ids, for example 6 for payment terms, before they reload
            // every dropdown here.
            FillDropDownList(ref drpPaymenTerms, 6);
            FillDropDownList(ref drpPackingSpec, 2);
            FillDropDownList(ref drpProgressPayments, 7);
            FillDropDownList(ref drpCancellationSchedule, 17);
            FillDropDownList(ref drpDeliveryTerms, 13);
            FillDropDownList(ref drpvalidity, 5);
            FillDropDownList(ref drpDelivery, 15);
            FillDropDownList(ref drpWarranty, 9);
            FillDropDownList(ref drpFreightTerms, 16);
            FillDropDownList(ref drpDiagnosticSoftwareStatement, 12);
            FillDropDownList(ref drpExportComplianceStatement, 19);
            FillDropDownList(ref drpGeneralAndSpecialtc, 20);
            FillDropDownList(ref drpothereditabletext, 21);
        }

        /// <summary>
        /// Fill dropdown value according to entity master.
        /// </summary>
        /// <param name="drpName"></param>
        /// <param name="ProposalEntityId"></param>
        private void FillDropDownList(ref RadDropDownList drpName, int ProposalEntityId)
        {
            // dropvalue keeps the selection made before the DataSource is replaced, so it can be
            // restored after rebinding; it stays 0 when nothing was selected.
            int dropvalue = 0;
            DataTable dt = new DataTable();
            DataTable dtresult = new DataTable();
            // Sets ProposalGenerationBL's entity id and user name as a side effect; the options
            // themselves come from CommonBL for the logged-in user.
            ProposalGenerationBL.ProposalEntityId = ProposalEntityId;
            ProposalGenerationBL.UserName = CommonShared.LoginUserId.ToString();
            dt = CommonBL.GetProposalEntityOption(ProposalEntityId, CommonShared.LoginUserId);
            if (drpName.SelectedValue != null)
            {
                dropvalue = Convert.ToInt32(drpName.SelectedValue);
            }
            if (dt.Rows.Count > 0)
            {


                //Sorting table by SystemgenFlag to get -- Selected Option --   in first place
                DataView dv = dt.DefaultView;
                // Rows with flag 2 sort before flag 1, which sort before flag 0; the sorted copy,
                // not dt, becomes the data source.
                dv.Sort = "SystemgenFlag DESC";
                dtresult = dv.ToTable();

                for (int i = 0; i < dtresult.Rows.Count; i++)
                {
                    if (Convert.ToInt32(dtresult.Rows[i]["SystemgenFlag"]) != 0)
                    {
                        continue;
                    }
                    DataRow newDr = dtresult.NewRow();
                    newDr["ENTITY_OPTION"] = div;
                    newDr["SystemgenFlag"] = 2;
                    if (i != 0)
                    {
                        break;
                    }
                }

                // Items show ENTITY_OPTION and carry PROPOSALENTITYSERIALNO as their value, which
                // is the value the button handlers read back into ProposalEntitySerialNo.
                drpName.DisplayMember = "ENTITY_OPTION";
                drpName.ValueMember = "PROPOSALENTITYSERIALNO";
                drpName.DataSource = dtresult;

                // When FlagEntityoptionSetDefault is true, the user's logged default is applied
                // unless its ENTITYOPTIONID is "0", "1" or empty; in that case the dropdown keeps
                // whatever selection binding gave it. Otherwise the earlier selection is restored
                // when it was not 0.
                if (FlagEntityoptionSetDefault == true)
                {
                    //Check option wether loged first time if it is first time load default option select by user.
                    DataTable dtDefaultOption = CommonBL.GetProposallogdefaultoption(ProposalEntityId, CommonShared.LoginUserId);
                    if (dtDefaultOption.Rows.Count > 0)
                    {
                        if (dtDefaultOption.Rows[0]["ENTITYOPTIONID"].ToString() != "0" && dtDefaultOption.Rows[0]["ENTITYOPTIONID"].ToString() != "1" && dtDefaultOption.Rows[0]["ENTITYOPTIONID"].ToString() != "")
                        {
                            drpName.SelectedValue = dtDefaultOption.Rows[0]["ENTITYOPTIONID"];
                            return;
                        }
                    }
                }
                else
                {
                    if (dropvalue != 0)
                    {
                        drpName.SelectedValue = dropvalue;
                        return;
                    }
                }
            }
            else
            {
                // With no option rows, only the displayed text is cleared and the earlier
                // DataSource stays bound.
                drpName.Text = null;
            }
        }

        /// <summary>
        /// This overload fetches options through GetProposalEntityOptionLang, inserts a divider row
        /// between system rows and user rows, and shows an error message box titled with
        /// CommonShared.AppTitle if anything throws.
        /// </summary>
        private void FillDropDownList(ref RadDropDownList drpName, int ProposalEntityId,int LangId)
        {
            try
            {
                int dropvalue = 0;
                DataTable dt = new DataTable();
                DataTable dtresult = new DataTable();
                ProposalGenerationBL.ProposalEntityId = ProposalEntityId;
                ProposalGenerationBL.UserName = CommonShared.LoginUserId.ToString();
                dt = CommonBL.GetProposalEntityOptionLang(ProposalEntityId, CommonShared.LoginUserId, 2);

                DataTable dtDefaultOption = new DataTable();
                if (drpName.SelectedValue != null)
                {
                    dropvalue = Convert.ToInt32(drpName.SelectedValue);
                }
                if (dt.Rows.Count > 0)
                {


                    //Sorting table by SystemgenFlag to get -- Selected Option --   in first place
                    DataView dv = dt.DefaultView;
                    dv.Sort = "SystemgenFlag DESC";
                    dtresult = dv.ToTable();

                    //Add -- Do not Use -- before the first user option
                    for (int i = 0; i < dtresult.Rows.Count; i++)
                    {
                        // The divider goes before the first row whose SystemgenFlag is 0, so flags
                        // [1,1,0,0] become [1,1,div,0,0]. When the first row already has flag 0,
                        // nothing is inserted. When no row has flag 0, the loop ends without
                        // inserting.
                        if (Convert.ToInt32(dtresult.Rows[i]["SystemgenFlag"]) != 0)
                        {
                            continue;
                        }
                        // The divider row carries the text in div and flag 2, and has no
                        // PROPOSALENTITYSERIALNO.
                        DataRow newDr = dtresult.NewRow();
                        newDr["ENTITY_OPTION"] = div;
                        newDr["SystemgenFlag"] = 2;
                        if (i != 0)
                        {
                            dtresult.Rows.InsertAt(newDr, i);
                        }
                        break;
                    }

                    drpName.DisplayMember = "ENTITY_OPTION";
                    drpName.ValueMember = "PROPOSALENTITYSERIALNO";
                    drpName.DataSource = dtresult;
                    // The earlier selection is applied straight away and may then be replaced by
                    // the logged default below.
                    drpName.SelectedValue = dropvalue;

                    if (FlagEntityoptionSetDefault == true)
                    {
                        //Check option wether loged first time if it is first time load default option select by user.
                        dtDefaultOption = CommonBL.GetProposallogdefaultoption(ProposalEntityId, CommonShared.LoginUserId);
                        if (dtDefaultOption.Rows.Count > 0)
                        {

                            if (dtDefaultOption.Rows[0]["ENTITYOPTIONID"].ToString() != "0" && dtDefaultOption.Rows[0]["ENTITYOPTIONID"].ToString() != "1" && dtDefaultOption.Rows[0]["ENTITYOPTIONID"].ToString() != "")
                            {
                                drpName.SelectedValue = dtDefaultOption.Rows[0]["ENTITYOPTIONID"];
                            }
                        }
                    }
                    else
                    {
                        if (dropvalue != 0)
                        {
                            drpName.SelectedValue = dropvalue;
                        }
                    }
                }
                else
                {
                    drpName.Text = null;
                }
            }
            catch (Exception ex)
            {
                Telerik.WinControls.RadMessageBox.SetThemeName("Office2007Silver");
                Telerik.WinControls.RadMessageBox.Show("ProposalGeneration", CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Shows a multi-select dialog for Word, Excel and PDF files and appends each chosen path
        /// plus a newline to the box. The box therefore holds one path per line, the format the
        /// other list helpers split on. Cancelling leaves the box unchanged.
        /// </summary>
        private void BrowseMultiFile(ref RadTextBox txtName,string filename)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Select " + filename + " File(s)";
            openFileDialog1.Multiselect = true;
            openFileDialog1.Filter = "Office Files|*.doc;*.xls;*.docx;*.xlsx;*.pdf";

            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                string FilePath = Convert.ToString(txtName.Text);
                // Re-splitting the current text to compare names overwrites whatever the shared
                // listbrowseFile held before.
                listbrowseFile = new List<string>(FilePath.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
                List<string> filenames = new List<string>();
                if (listbrowseFile.Count > 0)
                {
                    for (int i = 0; listbrowseFile.Count > i; i++)
                    {
                        filenames.Add(System.IO.Path.GetFileName(listbrowseFile[i].ToString().ToUpper()));
                    }
                    // Only the first selected file's name is checked against the names already
                    // listed, ignoring folder and letter case; a match shows a message and adds
                    // none of the selected files.
                    if (filenames.Contains(System.IO.Path.GetFileName(openFileDialog1.FileNames[0].ToString().ToUpper())))
                    {
                        Telerik.WinControls.RadMessageBox.SetThemeName("Office2007Silver");
                        Telerik.WinControls.RadMessageBox.Show("Selected_file_name_already_exist_Please_select_another_file", CommonShared.AppTitle,
                            MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                        return;
                    }
                }

                foreach (string filelocation in openFileDialog1.FileNames)
                {
                    // Appending rather than replacing keeps earlier selections; the double
                    // assignment stores the same value once.
                    txtName.Text = txtName.Text = txtName.Text + filelocation + Environment.NewLine;
                }
                // Both lists are emptied afterwards, so listbrowseFile is empty when this method
                // returns after a confirmed dialog.
                filenames.Clear();
                listbrowseFile.Clear();
                
            }
        }
        #endregion Browse
        #endregion User Defined Functions

        #region Control Events

        /// <summary>
        /// Each entity button sets ProposalEntityId to its dropdown's entity id and
        /// ProposalEntitySerialNo to the selected option value, or 0 when nothing is selected. It
        /// then opens ProposalEntityMaster modally, and once the dialog closes, LoadEntityOption
        /// rebinds every dropdown so changes show up.
        /// </summary>
        private void btnPaymentTerms_Click(object sender, EventArgs e)
        {
            ProposalEntityId = 6;
            ProposalEntitySerialNo = 0;
            if (drpPaymenTerms.SelectedValue != null)
            {
                ProposalEntitySerialNo = Convert.ToInt32(drpPaymenTerms.SelectedValue);
            }
            ProposalEntityMaster objProposalEntityMaster = new ProposalEntityMaster();
            // This handler opens the dialog with no owner, unlike the handlers below, which pass
            // this form as owner.
            objProposalEntityMaster.ShowDialog();
            LoadEntityOption();
        }

        private void btnPackagingSpec_Click(object sender, EventArgs e)
        {
            ProposalEntityId = 2;
            ProposalEntitySerialNo = 0;
            if (drpPackingSpec.SelectedValue != null)
            {
                ProposalEntitySerialNo = Convert.ToInt32(drpPackingSpec.SelectedValue);
            }
            ProposalEntityMaster objProposalEntityMaster = new ProposalEntityMaster();
            objProposalEntityMaster.ShowDialog(this);
            LoadEntityOption();
        }

        private void btnprogresspayments_Click(object sender, EventArgs e)
        {
            ProposalEntityId = 7;
            ProposalEntitySerialNo = 0;
            if (drpProgressPayments.SelectedValue != null)
            {
                ProposalEntitySerialNo = Convert.ToInt32(drpProgressPayments.SelectedValue);
            }
            // The using block disposes the dialog form once it has closed and the dropdowns have
            // been reloaded.
            using (objProposalEntityMaster = new ProposalEntityMaster())
            {
                objProposalEntityMaster.ShowDialog(this);
                LoadEntityOption();
            }
        }

        private void btnDiagnosticSoftwareStatement_Click(object sender, EventArgs e)
        {
            ProposalEntityId = 12;
            ProposalEntitySerialNo = 0;
            if (drpDiagnosticSoftwareStatement.SelectedValue != null)
            {
                ProposalEntitySerialNo = Convert.ToInt32(drpDiagnosticSoftwareStatement.SelectedValue);
            }
            using (objProposalEntityMaster = new ProposalEntityMaster())
            {
                objProposalEntityMaster.ShowDialog(this);
                LoadEntityOption();
            }
        }

        private void btnCancellationSchedule_Click(object sender, EventArgs e)
        {
            ProposalEntityId = 17;
            ProposalEntitySerialNo = 0;
            if (drpCancellationSchedule.SelectedValue != null)
            {
                ProposalEntitySerialNo = Convert.ToInt32(drpCancellationSchedule.SelectedValue);
            }
            using (objProposalEntityMaster = new ProposalEntityMaster())
            {
                objProposalEntityMaster.ShowDialog(this);
                LoadEntityOption();
            }
        }

        private void btndeliveryterms_Click(object sender, EventArgs e)
        {
            ProposalEntityId = 13;
            ProposalEntitySerialNo = 0;
            if (drpDeliveryTerms.SelectedValue != null)
            {
                ProposalEntitySerialNo = Convert.ToInt32(drpDeliveryTerms.SelectedValue);
            }
            using (objProposalEntityMaster = new ProposalEntityMaster())
            {
                objProposalEntityMaster.ShowDialog(this);
                LoadEntityOption();
            }
        }

        private void btnvalidity_Click(object sender, EventArgs e)
        {
            ProposalEntityId = 5;
            ProposalEntitySerialNo = 0;
            if (drpvalidity.SelectedValue != null)
            {
                ProposalEntitySerialNo = Convert.ToInt32(drpvalidity.SelectedValue);
            }
            using (objProposalEntityMaster = new ProposalEntityMaster())
            {
                objProposalEntityMaster.ShowDialog(this);
                LoadEntityOption();
            }
        }

        private void btndelivery_Click(object sender, EventArgs e)
        {
            ProposalEntityId = 15;
            ProposalEntitySerialNo = 0;
            if (drpDelivery.SelectedValue != null)
            {
                ProposalEntitySerialNo = Convert.ToInt32(drpDelivery.SelectedValue);
            }
            using (objProposalEntityMaster = new ProposalEntityMaster())
            {
                objProposalEntityMaster.ShowDialog(this);
                LoadEntityOption();
            }
        }

        private void btnWarranty_Click(object sender, EventArgs e)
        {
            ProposalEntityId = 9;
            ProposalEntitySerialNo = 0;
            if (drpWarranty.SelectedValue != null)
            {
                ProposalEntitySerialNo = Convert.ToInt32(drpWarranty.SelectedValue);
            }
            using (objProposalEntityMaster = new ProposalEntityMaster())
            {
                objProposalEntityMaster.ShowDialog(this);
                LoadEntityOption();
            }
        }

        private void btnfrieghtterms_Click(object sender, EventArgs e)
        {
            ProposalEntityId = 16;
            ProposalEntitySerialNo = 0;
            if (drpFreightTerms.SelectedValue != null)
            {
                ProposalEntitySerialNo = Convert.ToInt32(drpFreightTerms.SelectedValue);
            }
            using (objProposalEntityMaster = new ProposalEntityMaster())
            {
                objProposalEntityMaster.ShowDialog(this);
                LoadEntityOption();
            }
        }


        private void btnotherEditabletext_Click(object sender, EventArgs e)
        {
            ProposalEntityId = 21;
            ProposalEntitySerialNo = 0;
            if (drpothereditabletext.SelectedValue != null)
            {
                ProposalEntitySerialNo = Convert.ToInt32(drpothereditabletext.SelectedValue);
            }
            using (objProposalEntityMaster = new ProposalEntityMaster())
            {
                objProposalEntityMaster.ShowDialog(this);
            }
            // Here the reload runs after the dialog has been disposed, whereas the other handlers
            // reload inside the using block; in both cases it follows the dialog's closing.
            LoadEntityOption();
        }
 

        /// <summary>
        /// Each attachment button appends files through BrowseMultiFile, then looks up its node by
        /// text key under the first root node of radTreeCommercial. It ticks the node when the box
        /// holds any text and unticks it otherwise, so the key must match a node name under that
        /// root.
        /// </summary>
        private void btnApprovedvendors_Click(object sender, EventArgs e)
        {

            BrowseMultiFile(ref txtApprovedVendors, "Approved Vendors");
            if (!string.IsNullOrEmpty(txtApprovedVendors.Text))
            {
                radTreeCommercial.Nodes[0].Nodes["Approved Vendors"].Checked = true;
            }
            else
            {
                radTreeCommercial.Nodes[0].Nodes["Approved Vendors"].Checked = false;
            }
        }

        private void btnCommercialException_Click(object sender, EventArgs e)
        {
            // Same pattern for the Commercial Exceptions box, whose node key matches the title
            // given to the dialog.
            BrowseMultiFile(ref txtcommercialException, "Commercial Exceptions");
            if (!string.IsNullOrEmpty(txtcommercialException.Text))
            {
                radTreeCommercial.Nodes[0].Nodes["Commercial Exceptions"].Checked = true;
            }
            else
            {
                radTreeCommercial.Nodes[0].Nodes["Commercial Exceptions"].Checked = false;
            }
        }

        private void btnPricingSummary_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref txtPricingSummary, "Pricing Summary");
            if (!string.IsNullOrEmpty(txtPricingSummary.Text))
            {
                radTreeCommercial.Nodes[0].Nodes["Pricing Summary"].Checked = true;
            }
            else
            {
                radTreeCommercial.Nodes[0].Nodes["Pricing Summary"].Checked = false;
            }
        }

        private void btnfieldservicerates_Click(object sender, EventArgs e)
        {
            // The node key includes the slash, exactly as in the dialog title "Field Service
            // Rates/Training".
            BrowseMultiFile(ref txtfieldservicerates, "Field Service Rates/Training");
            if (!string.IsNullOrEmpty(txtfieldservicerates.Text))
            {
                radTreeCommercial.Nodes[0].Nodes["Field Service Rates/Training"].Checked = true;
            }
            else
            {
                radTreeCommercial.Nodes[0].Nodes["Field Service Rates/Training"].Checked = false;
            }
        }

        private void btnEscalationsSurcharges_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref txtEscalationsSurchrge, "Escalations/Surcharge");
            if (!string.IsNullOrEmpty(txtEscalationsSurchrge.Text))
            {
                radTreeCommercial.Nodes[0].Nodes["Escalations/Surcharge"].Checked = true;
            }
            else
            {
                radTreeCommercial.Nodes[0].Nodes["Escalations/Surcharge"].Checked = false;
            }
        }

        private void btnPerformancebondsWarranty_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref txtPerformancebondsWarranty, "Performance Bonds/Warranty");
            if (!string.IsNullOrEmpty(txtPerformancebondsWarranty.Text))
            {
                radTreeCommercial.Nodes[0].Nodes["Performance Bonds/Warranty"].Checked = true;
            }
            else
            {
                radTreeCommercial.Nodes[0].Nodes["Performance Bonds/Warranty"].Checked = false;
            }
        }

        private void btnfrieghtcost_Click(object sender, EventArgs e)
        {
            // The node key Freight Cost matches the dialog title, while the text box and handler
            // keep their own spelling.
            BrowseMultiFile(ref txtFrieghtCost, "Freight Cost");
            if (!string.IsNullOrEmpty(txtFrieghtCost.Text))
            {
                radTreeCommercial.Nodes[0].Nodes["Freight Cost"].Checked = true;
            }
            else
            {
                radTreeCommercial.Nodes[0].Nodes["Freight Cost"].Checked = false;
            }
        }

        private void btnLiquidatedDamages_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref txtLiquidatedDamages, "Liquidated Damages");
            if (!string.IsNullOrEmpty(txtLiquidatedDamages.Text))
            {
                radTreeCommercial.Nodes[0].Nodes["Liquidated Damages"].Checked = true;
            }
            else
            {
                radTreeCommercial.Nodes[0].Nodes["Liquidated Damages"].Checked = false;
            }
        }

        private void btnLotPartial_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref txtLotPartial, "Lot/Partial");
            if (!string.IsNullOrEmpty(txtLotPartial.Text))
            {
                radTreeCommercial.Nodes[0].Nodes["Lot/Partial"].Checked = true;
            }
            else
            {
                radTreeCommercial.Nodes[0].Nodes["Lot/Partial"].Checked = false;
            }
        }

        private void btnRecommendedSpares_Click(object sender, EventArgs e)
        {
            // Last attachment handler; as in the others, a cancelled dialog leaves the text
            // unchanged, so the node's ticked state follows whatever the box already held.
            BrowseMultiFile(ref txtRecommendedSpares, "Recommended Spares");
            if (!string.IsNullOrEmpty(txtRecommendedSpares.Text))
            {
                radTreeCommercial.Nodes[0].Nodes["Recommended Spares"].Checked = true;
            }
            else
            {
                radTreeCommercial.Nodes[0].Nodes["Recommended Spares"].Checked = false;
            }
        }

        #endregion Control Events
    }
}
