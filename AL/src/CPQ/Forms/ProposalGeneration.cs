/*
 * Generates a merged proposal PDF from the sections a user ticks across four tree views and three
 * checkboxes on a Telerik form. One click handler does the work in stages. It checks the installed
 * Word version and that something is selected, switches the default printer and runs validation.
 * It then reports entries in the missing-file and invalid-PDF lists, resets a hidden temp folder
 * and saves or raises the proposal revision through CommonBL. Next it walks a per-user or default
 * section sequence and, inside each section, a node sequence. Each attachment box is passed with
 * its tick state to LoadBrowsePathtoArray, and a bookmark label is appended to listbookMark only
 * when that call returns true. After PdfMerger runs, form-level state such as listbookMark,
 * inputDocument and sFiles is reset and temp folders are deleted.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DL.CPQ;
using Shared;
using Application = System.Windows.Forms.Application;
using CheckBox = System.Windows.Forms.CheckBox;
using FileDialog = System.Windows.Forms.FileDialog;
using Form = System.Windows.Forms.Form;
using FontStyle = System.Drawing.FontStyle;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using TextBox = System.Windows.Forms.TextBox;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using BL.CPQ;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using SPLPDFMerger;
using DataSet = System.Data.DataSet;

namespace AL.CPQ.Forms
{
    public partial class ProposalGeneration : Telerik.WinControls.UI.RadForm
    {
        #region Events

        /// <summary>
        /// Builds the proposal PDF. The steps run in this order: Office check, section-selection
        /// check, printer switch, field validation, missing-file notice, temp folder reset,
        /// proposal revision, bookmark collection in the user's section order, merge, then cleanup.
        /// Every early return before the try block leaves the default printer and cursor unchanged.
        /// </summary>
        private void btnGenerateQuote_Click(object sender, EventArgs e)
        {
            #region DefaultVariables

            // Starts true and is cleared by the first line item node that adds a "Line Item"
            // bookmark in section 5. It is local, so it is true again on every click and each run
            // can add that bookmark once.
            bool found = true;
            // Holds the result of the most recent LoadBrowsePathtoArray call. Every attachment
            // case overwrites it before testing it, so no value carries over from one node to the
            // next.
            bool flag = false;
            // The name returned here is not kept. The printer name used for restoring is read
            // again inside the block below, after the selection checks have passed.
            GetDefaultPrinter();

          

            // The value returned for the Word component is handed to GetMajorVersion below. On any
            // platform other than Win32NT the version test is skipped and generation goes on.
            string officeStatus = GetComponentPath(OfficeComponent.Word);

            // Major version 14 is Office 2010, so anything older stops here before any printer,
            // folder or revision change is made. Only Windows registers Word's path to check.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && GetMajorVersion(officeStatus) < 14)
            {
                // Setting the theme before each Show keeps the message box styled like the rest of
                // the application. The same pair of calls comes before every message box in this
                // handler.
                RadMessageBox.SetThemeName(CommonShared.AppTheme);
                RadMessageBox.Show("Proposal cannot be generated, Microsoft Office 2010 or higher is required.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                // Returning here leaves no temp folder, revision row or printer change behind,
                // because none of those steps has started yet.
                return;
            }
          
            #endregion
            // A proposal needs at least one ticked node in any of the four trees or one of the
            // three extra checkboxes. The loops below stop scanning as soon as one is found.
            bool iSDataIsChecked = false;
            // Each of the three checkboxes counts as data on its own. When ticked, any one of them
            // is enough to produce the cover page further down, even if every tree node is
            // unticked.
            if (chkTagwiseComments.Checked == true || chkOutsideSalesContacts.Checked == true || chkorderhandlingcomment.Checked == true)
            {
                iSDataIsChecked = true;
            }
            // Only the direct children of each tree's first root node are scanned. Each tree must
            // therefore have a root at index 0, and ticks on deeper levels are not seen by this
            // check.
            foreach (var current in radTreeCommercial.Nodes[0].Nodes)
            {
                if (current.Checked == true)
                {
                    iSDataIsChecked = true;
                    // Breaking on the first ticked child means the remaining children of this tree
                    // are never read.
                    break;
                }
            }
            // Each later tree is scanned only while nothing has been found yet. The first ticked
            // node anywhere ends the search.
            if (iSDataIsChecked == false)
            {
                foreach (var current in RtreeviewSupportingDocs.Nodes[0].Nodes)
                {
                    if (current.Checked == true)
                    {
                        iSDataIsChecked = true;
                        break;
                    }
                }
            }
            if (iSDataIsChecked == false)
            {
                foreach (var current in Rtreeviewtechnical.Nodes[0].Nodes)
                {
                    if (current.Checked == true)
                    {
                        iSDataIsChecked = true;
                        break;
                    }
                }
            }
            if (iSDataIsChecked == false)
            {
                // The quality tree is scanned last. The line item nodes used in section 5 belong
                // to the technical tree, so the scan above already covers them.
                foreach (var current in RtreeviewQuality.Nodes[0].Nodes)
                {
                    if (current.Checked == true)
                    {
                        iSDataIsChecked = true;
                        break;
                    }
                }
            }
            // With nothing selected the handler returns before the printer is switched, so no
            // restore is needed.
            if (iSDataIsChecked == false)
            {
                RadMessageBox.SetThemeName(CommonShared.AppTheme);
                RadMessageBox.Show("No Data for Proposal Generation.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                // This return comes before the try, so the finally block does not run. The cursor
                // and button are left as they were.
                return;
            }
            
            {

                // The current default is captured before it is switched, so it can be restored
                // after the merge at the end of the try block.
                string currentPrinter = GetDefaultPrinter();
                // The second read replaces the first with the result of the same call, so
                // currentPrinter holds the default printer as it stands just before the switch.
                currentPrinter = GetDefaultPrinter();
                // When MicrosoftXPSPrinter is non-empty, the configured default printer is made
                // active for the run. Otherwise the existing default is simply reapplied.
                if (MicrosoftXPSPrinter != string.Empty)
                    SetDefaultPrinter(CommonShared.DefaultPrinter);
                else
                    SetDefaultPrinter(currentPrinter);

                // The catch below handles an error from any step inside this block, from
                // validation through temp-folder cleanup. Errors raised before this point are not
                // caught here.
                try
                {
                  
                    // A result of 0 aborts inside the try, so the finally block still resets the
                    // cursor and re-enables the button.
                    int validateInti = validation();
                    // Any value other than 0 lets generation continue. The printer is restored by
                    // hand here because this return skips the normal-path restore near the end of
                    // the try.
                    if (validateInti == 0)
                    {
                        // The same non-empty test guards all three restores in this handler, so an
                        // empty captured name is never passed to SetDefaultPrinter as a restore.
                        if (currentPrinter != string.Empty)
                            SetDefaultPrinter(currentPrinter);
                        return;
                    }

                    #region NotExistFileValidation

                    // Each call checks one browse box's path and records unreachable files in
                    // listNotExistFile. Those files are then left out of the merge.
                    GetNotExistFile(ref txtApprovedVendors);
                    // These calls run unconditionally. Unlike the later LoadBrowsePathtoArray
                    // calls, they are not given the tick state of the matching tree node.
                    GetNotExistFile(ref txtcommercialException);
                    GetNotExistFile(ref txtPricingSummary);
                    GetNotExistFile(ref txtfieldservicerates);
                    GetNotExistFile(ref txtEscalationsSurchrge);
                    GetNotExistFile(ref txtPerformancebondsWarranty);
                    GetNotExistFile(ref txtFrieghtCost);
                    GetNotExistFile(ref txtLiquidatedDamages);
                    GetNotExistFile(ref txtLotPartial);
                    GetNotExistFile(ref txtRecommendedSpares);
                    GetNotExistFile(ref txtGoverningdocuments);
                    GetNotExistFile(ref txtListofExceptions);
                    GetNotExistFile(ref txtRedlines);
                    GetNotExistFile(ref txtorgchart);
                    GetNotExistFile(ref txtfactoryandproductcertifications);
                    GetNotExistFile(ref txtShoploading);
                    GetNotExistFile(ref txtExperiencelist);
                    GetNotExistFile(ref txtFactoryshutdownSchedule);
                    GetNotExistFile(ref txtReferencelist);
                    GetNotExistFile(ref txtCustomerforms);
                    GetNotExistFile(ref txtOtherSupportingdocs);
                    GetNotExistFile(ref txttechnicalbulletins);
                    GetNotExistFile(ref txtProcedures);
                    GetNotExistFile(ref txtExceptionsClarifications);
                    GetNotExistFile(ref txtReferencesCustomerSpecs);
                    GetNotExistFile(ref txtFinalDocs);
                    GetNotExistFile(ref txtotherattchment);
                    // The last three calls cover the quality section's boxes. This list runs in a
                    // fixed order and does not follow the per-user section sequence used to build
                    // the merge.
                    GetNotExistFile(ref txtPaint);
                    GetNotExistFile(ref txtProcedureQuality);
                    GetNotExistFile(ref txtCertifications);
                    
                    // The first entry gets a header line prepended, so the text reads as the
                    // header followed by one file per line.
                    if (listNotExistFile.Count > 0)
                    {
                        // Starting from null is harmless because string concatenation treats null
                        // as empty. With two entries A and B, the text becomes the header line,
                        // then A, then B, each followed by a newline.
                        string notExistFileString = null;
                        for (int i = 0; listNotExistFile.Count > i; i++)
                        {
                            if (i == 0)
                            {
                                notExistFileString = notExistFileString + "Following files are not included in the proposal" +
                                                     Environment.NewLine;
                            }

                            notExistFileString = notExistFileString + listNotExistFile[i] + Environment.NewLine;
                        }

                        RadMessageBox.SetThemeName(CommonShared.AppTheme);
                        // The notice is only informational. Generation carries on once the user
                        // dismisses it.
                        RadMessageBox.Show(notExistFileString, CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        // The list is cleared so that missing files from this run are not reported
                        // again on the next click.
                        listNotExistFile.Clear();
                    }

                    // One fixed notice is shown whenever this list holds any entries, whatever
                    // their number.
                    if (listInvalidPDFFile.Count > 0)
                    {
                        string notExistFileString = string.Empty;
                        for (int i = 0; listInvalidPDFFile.Count > i; i++)
                        {
                            notExistFileString = notExistFileString + listInvalidPDFFile[i] + Environment.NewLine;
                        }

                        RadMessageBox.SetThemeName(CommonShared.AppTheme);
                        RadMessageBox.Show("Performance!Nxt application presently  does not supports PDF files created using the Acrobat 6 and above." +
                                           "The file will not be merged with the Proposal Document.",
                            CommonShared.AppTitle,
                            MessageBoxButtons.OK,
                            RadMessageIcon.Info);
                    }
                    // Cleared whether or not a notice was shown, so each run starts with an empty
                    // invalid-PDF list.
                    listInvalidPDFFile.Clear();

                    #endregion

      
                    // The wait cursor is set only after validation and both notices, so those
                    // prompts appear while the normal cursor is showing.
                    Cursor.Current = Cursors.WaitCursor;

                    // The bookmark list is rebuilt on every run. Its order is the order in which
                    // sections appear in the merged PDF.
                    listbookMark = new ArrayList();

                    // The name is made only of timestamp digits down to milliseconds plus ".pdf",
                    // so repeated clicks get distinct file names.
                    ProposalFileName = DateTime.Now.ToString("yyyyMMddhhmmssfff").Replace("/","") + ".pdf";

                    string strTempPath = "";
                    // Every folder path in this handler is built by joining this base path and a
                    // folder name with a backslash.
                    string par = globalStartupPath;
                    strTempPath = par + "\\PdfTemp";

                    // PdfTemp is emptied at the start of every run. If the delete throws, for
                    // example because a file is still open, the error is swallowed and the
                    // existing folder is reused.
                    try
                    {
                        // The recursive delete removes the previous run's merged PDF along with
                        // everything else in the folder.
                        if (Directory.Exists(strTempPath))
                        {
                            Directory.Delete(strTempPath, true);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    // This check also covers the case where the delete above failed. The folder is
                    // created only when it is really absent.
                    if (!Directory.Exists(strTempPath))
                    {
                        // CreateDirectory returns the DirectoryInfo used to set the attributes,
                        // and the Directory flag is kept alongside Hidden.
                        var di = Directory.CreateDirectory(strTempPath);
                        // The folder is marked hidden only when it is newly created here. A reused
                        // folder keeps whatever attributes it already had.
                        di.Attributes = FileAttributes.Hidden | FileAttributes.Directory;	//for hidding folder
                    }

                    // ProposalPdfPath is a form field. It is set here, from the hidden folder and
                    // the timestamp name, before PdfMerger runs.
                    ProposalPdfPath = strTempPath + "\\" + ProposalFileName;

                    // These defaults reach SaveProposalRevision when the lookups below find no
                    // rows. They are the revision text "0", project revision 0 and an empty
                    // project GUID.
                    string proRevNo = "0";
                    int projectRevNo = 0;
                    string projectGuid = string.Empty;

                    // Only the first project row is read. With no rows, projectGuid stays empty
                    // and projectRevNo stays 0 for the revision save below.
                    DataTable dtProjectMaster = BL.CPQ.CommonBL.GetProjectData(projectGUID, 0, UserID);

                    // Row 0 supplies both values. A DBNull ProjectRevNo makes Convert.ToInt32
                    // throw, and the outer catch then shows that error.
                    if (dtProjectMaster.Rows.Count > 0)
                    {
                            // Convert.ToString turns a DBNull GUID into an empty string instead of
                            // throwing.
                            projectGuid = Convert.ToString(dtProjectMaster.Rows[0]["ProjectGUID"]);
                            projectRevNo = Convert.ToInt32(dtProjectMaster.Rows[0]["ProjectRevNo"]);
                        
                    }



                    // An existing revision row means the user is asked whether to raise it. No row
                    // means a first revision of "0" is saved.
                    DataTable dtProposalRev = BL.CPQ.CommonBL.GetProposalRevision(projectGUID, UserID);
                    // The lookup uses the form's projectGUID field. The saves below pass
                    // projectGuid, which was read from the project row above.
                    if (dtProposalRev.Rows.Count > 0 )
                    {
                        // The answer is stored in the form's own DialogResult property, which is
                        // then compared with Yes.
                        DialogResult = RadMessageBox.Show("Do you want to increase the Proposal Revision. ",
                           CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);

                        // Only a Yes saves anything. Answering No keeps the stored revision
                        // untouched.
                        if (DialogResult.Equals(System.Windows.Forms.DialogResult.Yes))
                        {
                            // Only row 0 is read. A DBNull revision becomes an empty string
                            // through Convert.ToString and so takes the "0" path below.
                            proRevNo = Convert.ToString(dtProposalRev.Rows[0]["ProposalRevNo"]);

                            // The stored number plus one is saved, so "3" becomes "4". An empty
                            // stored value saves "0" instead. A non-numeric value throws and lands
                            // in the outer catch.
                            int key = 0;
                            if (proRevNo != string.Empty)
                            {
                                key = Convert.ToInt32(proRevNo);
                                key++;
                            }

                            // projectID is a form field. The project revision and GUID come from
                            // the project row read above, or keep their defaults when that lookup
                            // found nothing.
                            BL.CPQ.CommonBL.SaveProposalRevision(Convert.ToString(key),
                                projectID, projectRevNo, projectGuid, UserID);
                        }

                        

                    }
                    else
                    {
                        // A project with no revision row gets its first row saved without the user
                        // being asked.
                        BL.CPQ.CommonBL.SaveProposalRevision(proRevNo, projectID, projectRevNo, projectGuid, UserID);
                    }


                    // Any of these commercial text nodes or checkboxes produces the Word-based
                    // cover page. It is added first, so it always leads the bookmark list when
                    // present.
                    if (radTreeCommercial.Nodes[0].Nodes["Packaging Spec"].Checked
                        || radTreeCommercial.Nodes[0].Nodes["Validity"].Checked
                        || radTreeCommercial.Nodes[0].Nodes["Payment Terms"].Checked
                        || radTreeCommercial.Nodes[0].Nodes["Progress Payments"].Checked
                        || radTreeCommercial.Nodes[0].Nodes["Delivery Terms"].Checked
                        || radTreeCommercial.Nodes[0].Nodes["Diagnostic Software Statement"].Checked
                        || radTreeCommercial.Nodes[0].Nodes["Cancellation Schedule"].Checked
                        || radTreeCommercial.Nodes[0].Nodes["Delivery Terms"].Checked
                        || radTreeCommercial.Nodes[0].Nodes["Delivery"].Checked
                        || radTreeCommercial.Nodes[0].Nodes["Warranty"].Checked
                        || radTreeCommercial.Nodes[0].Nodes["Freight Terms"].Checked
                        || radTreeCommercial.Nodes[0].Nodes["Other(For EditableText)"].Checked
                        || radTreeCommercial.Nodes[0].Nodes["Currency"].Checked
                        || radTreeCommercial.Nodes[0].Nodes["Inside Sales Contacts"].Checked
                        || chkOutsideSalesContacts.Checked
                        || chkTagwiseComments.Checked
                        || radTreeCommercial.Nodes[0].Nodes["Export Compliance Statement"].Checked
                        ||chkorderhandlingcomment.Checked)
                    {
                        // CreateWordTemplate runs before any attachment is gathered. "Cover Page"
                        // is then the first entry in the freshly created bookmark list.
                        CreateWordTemplate();
                        listbookMark.Add("Cover Page");
                    }

                    // The general T&C section always follows the cover page and comes before every
                    // user-ordered section.
                    if (radTreeCommercial.Nodes[0].Nodes["Tortaza General & Special T&C"].Checked)
                    {
                        // This bookmark has no browse box or LoadBrowsePathtoArray call in this
                        // handler. It depends only on the node's tick.
                        listbookMark.Add("VSIGeneral");
                    }

                    // The empty table is replaced by the lookup result in the next statement.
                    DataTable dtEntityEquence = new DataTable();


                    // A per-user section order is used when one exists. Otherwise the default
                    // order applies. An entity id outside 1–5 is skipped.
                    dtEntityEquence = BL.CPQ.CommonBL.GetProposalEntitySequence(CommonShared.LoginUserId);

                    // A user with no saved order gets the whole default sequence. A partial user
                    // order is not combined with the default one.
                    if (dtEntityEquence.Rows.Count == 0)
                    {
                        dtEntityEquence = BL.CPQ.CommonBL.GetProposalEntitySequenceData();
                    }

                    // The order of the sequence rows decides the order of the sections, and
                    // therefore of the bookmarks, in the merged PDF.
                    if (dtEntityEquence.Rows.Count > 0)
                    {
                        // Rows are read by index in the order the lookup returned them. Each row,
                        // including its inner node sequence, is handled in full before the next
                        // row is read.
                        for (int i = 0; i < dtEntityEquence.Rows.Count; i++)
                        {
                            // A DBNull or non-numeric id makes Convert.ToInt32 throw, and the
                            // error lands in the outer catch.
                            int entity = Convert.ToInt32(dtEntityEquence.Rows[i]["ENTITYSEQUENCEID"]);
                            switch (entity)
                            {
                                // Entity 1 collects the commercial attachments. The cover page and
                                // general T&C bookmarks were added earlier, so this section's
                                // bookmarks always come after them.
                                case 1:
                                    #region Commercial

                                    DataTable dtCommercialequence = new DataTable();

                                    // The per-user node order within the commercial section falls
                                    // back to the default order when the user has none.
                                    dtCommercialequence = BL.CPQ.CommonBL.GetProposalEntityNodeSequence(CommonShared.LoginUserId, 1);



                                    if (dtCommercialequence.Rows.Count == 0)
                                    {
                                        // The fallback is decided per section, so a user can have
                                        // a custom node order for one section and the default
                                        // order for another.
                                        dtCommercialequence = BL.CPQ.CommonBL.GetProposalEntityNodeSequenceDataDefault(1);
                                    }



                                    if (dtCommercialequence.Rows.Count > 0)
                                    {
                                        for (int j = 0; j < dtCommercialequence.Rows.Count; j++)
                                        {
                                            // Nodeid is a form-level field that is overwritten for
                                            // each row. Only the value just read matters to the
                                            // switch.
                                            Nodeid = Convert.ToInt32(dtCommercialequence.Rows[j]["NodeId"]);
                                            // A node id with no case here adds nothing and raises
                                            // no error, because the switch has no default branch.
                                            switch (Nodeid)
                                            {
                                                // These node ids have no attachment. Their content
                                                // comes from the cover page condition above, so they
                                                // add no bookmark here.
                                                case 10:
                                                    break;
                                                case 11:
                                                    break;
                                                case 12:
                                                    break;
                                                case 21:
                                                    break;
                                                case 22:
                                                    break;
                                                case 23:
                                                    break;
                                                case 24:
                                                    break;
                                                case 9:
                                                    // LoadBrowsePathtoArray returning false means the
                                                    // node is unticked or its file was not taken. The
                                                    // bookmark is then skipped, so bookmarks stay
                                                    // aligned with the collected files.
                                                    flag = LoadBrowsePathtoArray(
                                                        ref txtApprovedVendors,
                                                        radTreeCommercial.Nodes[0].Nodes["Approved Vendors"].Checked);
                                                    if (flag == false)
                                                        break;

                                                    // The bookmark text is the same as the tree node key
                                                    // for this entry.
                                                    listbookMark.Add("Approved Vendors");
                                                    break;
                                                case 13:
                                                    // Commercial Exceptions follows the case 9 pattern.
                                                    // Its tick and the txtcommercialException box go in,
                                                    // and a bookmark named after the node comes out on a
                                                    // true result.
                                                    flag = LoadBrowsePathtoArray(
                                                        ref txtcommercialException,
                                                        radTreeCommercial.Nodes[0].Nodes["Commercial Exceptions"]
                                                            .Checked);
                                                    if (flag == false)
                                                        break;

                                                    listbookMark.Add("Commercial Exceptions");

                                                    break;
                                                case 14:
                                                    // Pricing Summary follows the same pattern, with the
                                                    // txtPricingSummary box and a bookmark matching its
                                                    // node key.
                                                    flag = LoadBrowsePathtoArray(ref txtPricingSummary,
                                                        radTreeCommercial.Nodes[0].Nodes["Pricing Summary"].Checked);
                                                    if (flag == false)
                                                        break;

                                                    listbookMark.Add("Pricing Summary");

                                                    break;
                                                case 15:
                                                    // The bookmark keeps the slash from the node key
                                                    // "Field Service Rates/Training".
                                                    flag = LoadBrowsePathtoArray(ref txtfieldservicerates,
                                                        radTreeCommercial.Nodes[0].Nodes["Field Service Rates/Training"]
                                                            .Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Field Service Rates/Training");
                                                    break;
                                                case 16:
                                                    // Escalations/Surcharge pairs the
                                                    // txtEscalationsSurchrge box with a bookmark that
                                                    // matches its node key.
                                                    flag = LoadBrowsePathtoArray(ref txtEscalationsSurchrge,
                                                        radTreeCommercial.Nodes[0].Nodes["Escalations/Surcharge"]
                                                            .Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Escalations/Surcharge");

                                                    break;
                                                case 17:
                                                    // Performance Bonds/Warranty pairs the
                                                    // txtPerformancebondsWarranty box with a bookmark
                                                    // that matches its node key.
                                                    flag = LoadBrowsePathtoArray(ref txtPerformancebondsWarranty,
                                                        radTreeCommercial.Nodes[0].Nodes["Performance Bonds/Warranty"]
                                                            .Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Performance Bonds/Warranty");

                                                    break;
                                                case 18:
                                                    // Freight Cost follows the case 9 pattern with the
                                                    // txtFrieghtCost box.
                                                    flag = LoadBrowsePathtoArray(ref txtFrieghtCost,
                                                        radTreeCommercial.Nodes[0].Nodes["Freight Cost"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Freight Cost");

                                                    break;
                                                case 19:
                                                    // Liquidated Damages pairs the txtLiquidatedDamages
                                                    // box with a bookmark that matches its node key.
                                                    flag = LoadBrowsePathtoArray(ref txtLiquidatedDamages,
                                                        radTreeCommercial.Nodes[0].Nodes["Liquidated Damages"]
                                                            .Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Liquidated Damages");

                                                    break;
                                                case 20:
                                                    // Lot/Partial pairs the txtLotPartial box with a
                                                    // bookmark that matches its node key.
                                                    flag = LoadBrowsePathtoArray(ref txtLotPartial,
                                                        radTreeCommercial.Nodes[0].Nodes["Lot/Partial"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Lot/Partial");

                                                    break;
                                                // Node ids in this switch are not numerically
                                                // ordered. The position of each section comes from
                                                // the sequence row, not from the case order.
                                                case 49:
                                                    // Governing Document is paired with
                                                    // txtGoverningdocuments, the same box checked for
                                                    // missing files earlier.
                                                    flag = LoadBrowsePathtoArray(ref txtGoverningdocuments,
                                                        radTreeCommercial.Nodes[0].Nodes["Governing Document"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Governing Document");

                                                    break;
                                                case 50:
                                                    // List of Exceptions is paired with
                                                    // txtListofExceptions, and its bookmark text matches
                                                    // the node key.
                                                    flag = LoadBrowsePathtoArray(ref txtListofExceptions,
                                                        radTreeCommercial.Nodes[0].Nodes["List of Exceptions"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("List of Exceptions");

                                                    break;
                                                case 51:
                                                    // The Customer Redlined T&C node is paired with the
                                                    // txtRedlines box, and its bookmark text matches the
                                                    // node key.
                                                    flag = LoadBrowsePathtoArray(ref txtRedlines,
                                                        radTreeCommercial.Nodes[0].Nodes["Customer Redlined T&C"]
                                                            .Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Customer Redlined T&C");

                                                    break;
                                                // Recommended Spares comes after the 49 to 51 cases
                                                // in the switch. Its place in the PDF is set only by
                                                // its sequence row.
                                                case 25:
                                                    flag = LoadBrowsePathtoArray(ref txtRecommendedSpares,
                                                        radTreeCommercial.Nodes[0].Nodes["Recommended Spares"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Recommended Spares");

                                                    break;
                                            }
                                        }
                                    }

                                    #endregion

                                    break;
                                // Entity 2 collects the supporting documents from
                                // RtreeviewSupportingDocs. Each node there is paired with its own
                                // browse box.
                                case 2:

                                    #region SupportingDocs

                                    DataTable dtSupportingDocsequence = new DataTable();

                                    // The supporting documents section uses the same per-user
                                    // order with a default fallback as the commercial section.
                                    dtSupportingDocsequence = BL.CPQ.CommonBL.GetProposalEntityNodeSequence(CommonShared.LoginUserId, 2);


                                    if (dtSupportingDocsequence.Rows.Count == 0)
                                    {
                                        dtSupportingDocsequence = BL.CPQ.CommonBL.GetProposalEntityNodeSequenceDataDefault(2);

                                    }



                                    if (dtSupportingDocsequence.Rows.Count > 0)
                                    {
                                        for (int j = 0; j < dtSupportingDocsequence.Rows.Count; j++)
                                        {
                                            // The same Nodeid field is reused here. Ids from this
                                            // section's sequence are matched only against this
                                            // section's cases, and an unmatched id is ignored.
                                            Nodeid = Convert.ToInt32(dtSupportingDocsequence.Rows[j]["NodeId"]);
                                            switch (Nodeid)
                                            {
                                                case 28:
                                                    flag = LoadBrowsePathtoArray(ref txtorgchart,
                                                        RtreeviewSupportingDocs.Nodes[0].Nodes["Org Chart"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    // The bookmark label can differ from the tree node
                                                    // key. Here the node is "Org Chart" and the bookmark
                                                    // is "Org Charts".
                                                    listbookMark.Add("Org Charts");

                                                    break;
                                                case 29:
                                                    // The node key is split across lines but is the
                                                    // single key "Factory and Product Certifications",
                                                    // which is also the bookmark text.
                                                    flag = LoadBrowsePathtoArray(ref txtfactoryandproductcertifications,
                                                        RtreeviewSupportingDocs.Nodes[0].Nodes[
                                                            "Factory and Product Certifications"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Factory and Product Certifications");

                                                    break;
                                                case 30:
                                                    // Shop Loading pairs the txtShoploading box with a
                                                    // bookmark that matches its node key.
                                                    flag = LoadBrowsePathtoArray(ref txtShoploading,
                                                        RtreeviewSupportingDocs.Nodes[0].Nodes["Shop Loading"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Shop Loading");

                                                    break;
                                                case 31:
                                                    // Experience List pairs the txtExperiencelist box
                                                    // with a bookmark that matches its node key.
                                                    flag = LoadBrowsePathtoArray(ref txtExperiencelist,
                                                        RtreeviewSupportingDocs.Nodes[0].Nodes["Experience List"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Experience List");

                                                    break;
                                                case 32:
                                                    // Factory Shutdown Schedule pairs the
                                                    // txtFactoryshutdownSchedule box with a bookmark
                                                    // that matches its node key.
                                                    flag = LoadBrowsePathtoArray(ref txtFactoryshutdownSchedule,
                                                        RtreeviewSupportingDocs.Nodes[0].Nodes[
                                                            "Factory Shutdown Schedule"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Factory Shutdown Schedule");

                                                    break;
                                                case 33:
                                                    // Reference List pairs the txtReferencelist box with
                                                    // a bookmark that matches its node key.
                                                    flag = LoadBrowsePathtoArray(ref txtReferencelist,
                                                        RtreeviewSupportingDocs.Nodes[0].Nodes["Reference List"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Reference List");

                                                    break;
                                                case 34:
                                                    // Customer Forms pairs the txtCustomerforms box with
                                                    // a bookmark that matches its node key.
                                                    flag = LoadBrowsePathtoArray(ref txtCustomerforms,
                                                        RtreeviewSupportingDocs.Nodes[0].Nodes["Customer Forms"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Customer Forms");

                                                    break;
                                                case 53:
                                                    // Both the supporting and technical trees have a
                                                    // node keyed "Other(For Attachment)". The bookmark
                                                    // labels keep them apart.
                                                    flag = LoadBrowsePathtoArray(ref txtOtherSupportingdocs,
                                                       RtreeviewSupportingDocs.Nodes[0].Nodes["Other(For Attachment)"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Other(For Supporting Docs Attachment)");
                                                    break;
                                                // Technical Bulletins is read from the supporting
                                                // documents tree, so its bookmark falls among that
                                                // section's entries.
                                                case 35:
                                                    flag = LoadBrowsePathtoArray(ref txttechnicalbulletins,
                                                        RtreeviewSupportingDocs.Nodes[0].Nodes["Technical Bulletins"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Technical Bulletins");

                                                    break;
                                            }
                                        }
                                    }

                                    #endregion

                                    break;
                                // Entity 3 reads Rtreeviewtechnical. The line item nodes of entity
                                // 5 live in this same tree but are handled in that entity, not
                                // here.
                                case 3:
                                    #region Technical

                                    DataTable dtTechnicalequence = new DataTable();

                                    // The technical section uses the same per-user order with a
                                    // default fallback.
                                    dtTechnicalequence = BL.CPQ.CommonBL.GetProposalEntityNodeSequence(CommonShared.LoginUserId, 3);


                                    if (dtTechnicalequence.Rows.Count == 0)
                                    {
                                        dtTechnicalequence = BL.CPQ.CommonBL.GetProposalEntityNodeSequenceDataDefault(3);

                                    }



                                    if (dtTechnicalequence.Rows.Count > 0)
                                    {
                                        for (int j = 0; j < dtTechnicalequence.Rows.Count; j++)
                                        {
                                            Nodeid = Convert.ToInt32(dtTechnicalequence.Rows[j]["NodeId"]);
                                            switch (Nodeid)
                                            {
                                                // The tree key is "Procedures", but the bookmark is
                                                // "Technical Procedures" so that it differs from the
                                                // quality section's entry.
                                                case 36:
                                                    flag = LoadBrowsePathtoArray(ref txtProcedures,
                                                        Rtreeviewtechnical.Nodes[0].Nodes["Procedures"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Technical Procedures");

                                                    break;
                                                // The node key uses an ampersand, while the bookmark
                                                // spells out "and".
                                                case 37:
                                                    flag = LoadBrowsePathtoArray(ref txtExceptionsClarifications,
                                                        Rtreeviewtechnical.Nodes[0].Nodes["Exceptions & Clarifications"]
                                                            .Checked);
                                                    if (flag == false)
                                                        break;

                                                    listbookMark.Add("Exceptions and Clarifications");
                                                    break;
                                                case 38:
                                                    // The node key is split across lines but is the
                                                    // single key "Reference to Customer Specs", which is
                                                    // also the bookmark text.
                                                    flag = LoadBrowsePathtoArray(ref txtReferencesCustomerSpecs,
                                                        Rtreeviewtechnical.Nodes[0].Nodes[
                                                            "Reference to Customer Specs"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Reference to Customer Specs");
                                                    break;
                                                case 39:
                                                    // The tree key "Final Docs " includes a trailing
                                                    // space and must match the node text exactly. The
                                                    // bookmark label has no space.
                                                    flag = LoadBrowsePathtoArray(ref txtFinalDocs,
                                                        Rtreeviewtechnical.Nodes[0].Nodes["Final Docs "].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Final Docs");

                                                    break;
                                                // Case 48 pairs the technical "Other(For
                                                // Attachment)" node with txtotherattchment. The
                                                // supporting tree's node with the same key uses
                                                // txtOtherSupportingdocs.
                                                case 48:
                                                    flag = LoadBrowsePathtoArray(ref txtotherattchment,
                                                        Rtreeviewtechnical.Nodes[0].Nodes["Other(For Attachment)"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Other(For Technical Attachment)");
                                                    break;
                                            }
                                        }
                                    }
                                    #endregion

                                    break;
                                // Entity 4 reads RtreeviewQuality. Its cases cover node ids 44, 46
                                // and 47, and any other id is ignored.
                                case 4:
                                    #region Quality

                                    DataTable dtQualityequence = new DataTable();

                                    // The quality section uses the same per-user order with a
                                    // default fallback.
                                    dtQualityequence = BL.CPQ.CommonBL.GetProposalEntityNodeSequence(CommonShared.LoginUserId, 4);


                                    if (dtQualityequence.Rows.Count == 0)
                                    {
                                        dtQualityequence = BL.CPQ.CommonBL.GetProposalEntityNodeSequenceDataDefault(4);

                                    }



                                    if (dtQualityequence.Rows.Count > 0)
                                    {
                                        for (int j = 0; j < dtQualityequence.Rows.Count; j++)
                                        {
                                            Nodeid = Convert.ToInt32(dtQualityequence.Rows[j]["NodeId"]);
                                            switch (Nodeid)
                                            {
                                                // Paint is paired with txtPaint and keeps its node
                                                // key as the bookmark.
                                                case 44:
                                                    flag = LoadBrowsePathtoArray(ref txtPaint,
                                                        RtreeviewQuality.Nodes[0].Nodes["Paint"].Checked);
                                                    if (flag == false)
                                                        break;

                                                    listbookMark.Add("Paint");
                                                    break;
                                                case 46:
                                                    // Certifications is paired with txtCertifications
                                                    // and keeps its node key as the bookmark.
                                                    flag = LoadBrowsePathtoArray(ref txtCertifications,
                                                        RtreeviewQuality.Nodes[0].Nodes["Certifications"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Certifications");
                                                    break;
                                                case 47:
                                                    // Both the quality and technical trees have a
                                                    // "Procedures" node, so the bookmark labels carry a
                                                    // section prefix.
                                                    flag = LoadBrowsePathtoArray(ref txtProcedureQuality,
                                                        RtreeviewQuality.Nodes[0].Nodes["Procedures"].Checked);
                                                    if (flag == false)
                                                        break;
                                                    listbookMark.Add("Quality Procedures");

                                                    break;
                                            }
                                        }
                                    }

                                    #endregion

                                    break;
                                // Entity 5 makes no LoadBrowsePathtoArray call and has no browse
                                // box. It reads ticks on technical tree nodes and adds at most one
                                // "Line Item" bookmark.
                                case 5:
                                    #region line item
                                    // The line item section uses the same per-user order with a
                                    // default fallback.
                                    DataTable dtLineItemequence = new DataTable();

                                    dtLineItemequence = BL.CPQ.CommonBL.GetProposalEntityNodeSequence(CommonShared.LoginUserId, 5);


                                    if (dtLineItemequence.Rows.Count == 0)
                                    {
                                        dtLineItemequence = BL.CPQ.CommonBL.GetProposalEntityNodeSequenceDataDefault(5);
                                    }

                                    if (dtLineItemequence.Rows.Count > 0)
                                    {
                                        for (int j = 0; j < dtLineItemequence.Rows.Count; j++)
                                        {
                                            Nodeid = Convert.ToInt32(dtLineItemequence.Rows[j]["NodeId"]);
                                            switch (Nodeid)
                                            {
                                                // The found flag allows only one "Line Item"
                                                // bookmark per run. Its position comes from the
                                                // first ticked line item node in the sequence, and
                                                // any later ticked ones add nothing.
                                                case 40:
                                                    // Case 40 tests "Valve Spec Sheet". Take the
                                                    // sequence 41 then 40 with both Drawings and Valve
                                                    // Spec Sheet ticked: case 41 adds the bookmark and
                                                    // clears found, so case 40 adds nothing.
                                                    if (
                                                        Rtreeviewtechnical.Nodes[0].Nodes["Valve Spec Sheet"].Checked ==
                                                        true && found == true)
                                                    {
                                                        listbookMark.Add("Line Item");
                                                        found = false;
                                                    }
                                                    break;
                                                case 42:
                                                    // Case 42 tests "Valve Detailed Sizing Calcs". Once
                                                    // an earlier line item case has cleared found, this
                                                    // case adds nothing even when ticked.
                                                    if (
                                                       Rtreeviewtechnical.Nodes[0].Nodes["Valve Detailed Sizing Calcs"].Checked ==
                                                       true && found == true)
                                                    {
                                                        listbookMark.Add("Line Item");
                                                        found = false;
                                                    }
                                                    break;
                                                case 41:
                                                    // Case 41 tests the "Drawings" node of the technical
                                                    // tree under the same single-bookmark rule.
                                                    if (Rtreeviewtechnical.Nodes[0].Nodes["Drawings"].Checked ==
                                                        true && found == true)
                                                    {
                                                        listbookMark.Add("Line Item");
                                                        found = false;
                                                    }
                                                    break;
                                                case 55:
                                                    // This case applies the same single-bookmark rule as
                                                    // the cases above, written as a nested check.
                                                    if (Rtreeviewtechnical.Nodes[0].Nodes["CalculationSheet"].Checked ==
                                                        true)
                                                    {
                                                        if (found == true)
                                                        {
                                                            listbookMark.Add("Line Item");
                                                            found = false;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                    }

                                    #endregion

                                    break;
                            }
                        }
                    }

                    #region ProposalDataPopulate

                    // The merge runs only when at least one bookmark was collected. sFiles is
                    // reset afterwards so the next run starts with no files.
                    if (listbookMark.Count > 0 && listbookMark != null)
                    {
                        // PdfMerger takes no arguments. The form fields set above, including
                        // listbookMark and ProposalPdfPath, are already in place when it runs.
                        PdfMerger();
                        sFiles = null;
                    }

                    // Two cases lead to the same notice: no bookmark was collected, or bookmarks
                    // exist but inputDocument is still null after the merge step.
                    if (listbookMark.Count <= 0)
                    {
                        RadMessageBox.SetThemeName(CommonShared.AppTheme);

                        RadMessageBox.Show("No Data for Proposal Generation.", CommonShared.AppTitle,
                                          MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                    else if (inputDocument == null)
                    {
                        RadMessageBox.SetThemeName(CommonShared.AppTheme);

                        RadMessageBox.Show("No Data for Proposal Generation.", CommonShared.AppTitle,
                                          MessageBoxButtons.OK, RadMessageIcon.Info);
                    }

                    // Shared merge state is reset so the next click starts empty.
                    inputDocument = null;
                    // The list object is kept and only emptied. The next run replaces it with a
                    // new ArrayList in any case.
                    listbookMark.Clear();

                    // Restores the default printer captured before the switch. This is skipped
                    // when an exception reaches the outer catch first.
                    if (currentPrinter != string.Empty)
                        SetDefaultPrinter(currentPrinter);


                    // Each cleanup delete has its own try, so a locked folder does not stop the
                    // remaining folders from being deleted or surface an error.
                    try
                    {
                        // TempProposal is removed after the merge. PdfTemp is not removed and
                        // stays until the next run empties it.
                        strTempPath = par + "\\TempProposal";
                        if (Directory.Exists(strTempPath))
                        {
                            Directory.Delete(strTempPath, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed delete only triggers a garbage collection. The folder stays in
                        // place until a later run.
                        GC.Collect(); ;

                    }
                    try
                    {
                        // TempPrintProposal and TempPrint share one try. If the first delete
                        // throws, TempPrint is not attempted in this run.
                        strTempPath = par + "\\TempPrintProposal";
                        if (Directory.Exists(strTempPath))
                        {
                            Directory.Delete(strTempPath, true);
                        }
                        strTempPath = par + "\\TempPrint";
                        if (Directory.Exists(strTempPath))
                        {
                            Directory.Delete(strTempPath, true);
                        }

                    }
                    catch (Exception ex)
                    {
                        GC.Collect(); ;

                    }


                    try
                    {
                        // TempPro is deleted the same way, and any failure is ignored.
                        string path = globalStartupPath + "\\TempPro";
                        // This path uses globalStartupPath directly, which is the same base held
                        // in par.
                        if (Directory.Exists(path))
                        {
                            Directory.Delete(path, true);
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                    #endregion
                }
                catch (Exception ex)
                {
                    // Any failure during generation ends here with a message, and the default
                    // printer is restored. The button is re-enabled so the user can retry.
                    if (currentPrinter != string.Empty)
                        SetDefaultPrinter(currentPrinter);
                    // The exception text is shown as it is, with no stack detail, and the handler
                    // then goes on to finally.
                    RadMessageBox.SetThemeName(CommonShared.AppTheme);
                    RadMessageBox.Show(ex.Message, CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                    btnGenerateQuote.Enabled = true;

                    // Pending window messages are processed so that the form repaints after the
                    // error dialog closes, before the finally block runs.
                    Application.DoEvents();
                }
                finally
                {

                    // The remark and data tables are disposed on every exit path, including
                    // validation returns and exceptions.
                    if (dtRemarks != null)
                    {
                        // dtRemarks and dtCvsData are form fields. They are disposed here but keep
                        // their references afterwards.
                        dtRemarks.Dispose();

                    }

                    if (dtCvsData != null)
                    {
                        dtCvsData.Dispose();

                    }

                    // The wait cursor set before the merge is always cleared, even when an
                    // exception occurred.
                    Cursor.Current = Cursors.Default;
                    // The button is re-enabled on every exit from the try, including the
                    // validation return and the error path.
                    btnGenerateQuote.Enabled = true;

                    // DoEvents lets the cursor change and the button state take effect while the
                    // handler is still running.
                    Application.DoEvents();
                }
            }
        }

        #endregion
    }
}
