/*
 * Holds the proposal form's state and sets it up before the form is used. The fields cover the
 * project and user context, report and template paths, the PdfSharp documents, page and outline
 * used while assembling PDFs, the Excel and Word interop handles, and the Telerik controls. The
 * LineItemBL constructor copies the project context that Load later relies on. On load, an empty
 * report download path is filled with a default folder and the dependent paths are rebuilt. Load
 * then loads entity options, binds manufacturing sites and shows the currency name for the stored
 * currency ID.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using BL.CPQ;
using PdfSharp.Pdf;
using System.Collections;
using BL.Common;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Shared;


namespace AL.CPQ.Forms
{
    public partial class ProposalGeneration : RadForm
    {

        List<BaseBL> BaseBLList = new List<BaseBL>();

        bool IsPMLineItem;
        private int projectID;
        private int UserID;
        private string WordHadingFont = "Arial";
        ArrayList listBrowseMultiFile = new ArrayList();
        List<string> ReportItems = new List<string>();
        List<string> listbrowseFile;
        private int WordHadingFontSize = 11;
        private int Nodeid = 0;
        #region Variable Declaration
        int[] pagenumber;
        string projectGUID = "";
        string SelectedFilePath = string.Empty;
        string SelectedFilePath_U = string.Empty;
        string MicrosoftXPSPrinter = string.Empty;
        /// <summary>
        /// P/Invoke entry point for the spooler's SetDefaultPrinter; the wrapper below is its only
        /// caller in this code and decides whether it is called at all.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Winspool.drv", EntryPoint = "SetDefaultPrinter")]
        private static extern bool SetDefaultPrinterWin(string printerName);
        /// <summary>
        /// Makes printerName the default printer; only Windows has the print spooler to ask.
        /// </summary>
        private static bool SetDefaultPrinter(string printerName)
        {
            // The short-circuit means that on any platform other than Win32NT this returns true
            // without calling the spooler. Callers therefore get true there even though no default
            // printer was changed. On Win32NT the spooler's own success flag is returned.
            return Environment.OSVersion.Platform != PlatformID.Win32NT || SetDefaultPrinterWin(printerName);
        }
        private int _Model = 0;
        private int manSite = 0;
        private int currency = 0;
        private string custname = "";
        private string projname = "";
        /// <summary>
        /// Static, so its value is shared by every instance of the form and outlives any one of
        /// them; Load sets it to true for all of them.
        /// </summary>
        public static bool FlagEntityoptionSetDefault = false;
        string Values = string.Empty;
        string temp = string.Empty;
        private int[] customerId;
        private int[] projectId;
        private int[] modelId;
        string ProposalFileName = string.Empty;
        /// <summary>
        /// This initializer runs during construction, before Load has filled in an empty download
        /// path. When the profile path is empty at that time, the value is just "\Flotite". Load
        /// recomputes this path once the fallback has been applied.
        /// </summary>
        string globalStartupPath = string.Concat(BL.CPQ.CommonBL.ActiveProfile.ReportDownloadPath, "\\Flotite");
        LineItemBL pLineItemBL;
        ListView listView1;
        /// <summary>
        /// Built from the download path in the same way as globalStartupPath, so it is likewise
        /// rebuilt in Load.
        /// </summary>
        string WordTempletPath = string.Concat(BL.CPQ.CommonBL.ActiveProfile.ReportDownloadPath, "\\FloTite\\TempProposal\\CoverPage.pdf");
        /// <summary>
        /// Anchored to the executable's folder rather than the profile download path, so Load does
        /// not recompute it.
        /// </summary>
        string GeneralTC = Application.StartupPath + "\\ProposalTemplate\\VSIGeneralSpecialTC.pdf";
        System.Data.DataTable dtRemarks;
        private string ProposalPdfPath = null;
        private ArrayList listPreferProposal = new ArrayList();
        ArrayList listbookMark;
        System.Data.DataTable dtCvsData;
        private int[] itemNum;
        private int[] revisionNo;
        private int[] siteId;
        private int[] standred;
        private int[] _QUANT_ID;
        private string PDFPrinter = string.Empty;
        /// <summary>
        /// The key is opened writable as soon as the form is constructed. OpenSubKey returns null
        /// when the PDFCreator key does not exist, so code using rk has to allow for null.
        /// </summary>
        private Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\PDFCreator\\Program", true);
        string strOldAutosaveDirectory = string.Empty;
        string stroldAutosaveStartStandardProgram = string.Empty;
        string stroldAutosave = string.Empty;
        string OldPrinter = string.Empty;
        List<string> listNotExistFile = new List<string>();
        List<string> listInvalidPDFFile = new List<string>();
        int infocount;
        PdfPage page;
        PdfOutline outline;
        PdfDocument outputDocument;
        private int count = 0;
        /// <summary>
        /// Registry path under which Windows registers per-application executable locations.
        /// </summary>
        const string RegKey = @"Software\Microsoft\Windows\CurrentVersion\App Paths";
        BL.CPQ.ProposalGenerationBL ProposalGenerationBL = new BL.CPQ.ProposalGenerationBL();
        ProposalEntityMaster objProposalEntityMaster;
        PdfDocument inputDocument;
        string[] sFiles;
        int noOfPages;
        string div = "----------------------------";
        ArrayList strNoOfPages = new ArrayList();
        bool bSizingCalculation;
        ArrayList ArListSpecSheet = new ArrayList();
        ArrayList ArListCalcSheet = new ArrayList();
        ArrayList ArListDrawings = new ArrayList();
        ArrayList ArListSizingCalcs = new ArrayList();
        int SameFileCount = 0;
        List<string> ListFilename = new List<string>();
        private Microsoft.Office.Interop.Excel.Workbook workBook;
        Microsoft.Office.Interop.Word.Application appWord;
        Microsoft.Office.Interop.Excel.Application application;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private RadGroupBox grpQuote;
        private RadDropDownList drpSelectLanguage;
        private RadLabel lblSelectLanguage;
        private RadGroupBox radGroupBox1;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private RadButton btncancel;
        private RadButton btnhelp;
        private RadButton btnGenerateQuote;
        private RadGroupBox radGroupBox2;
        private RadButton btnAdavancprint;
        private RadButton btnSetasdefault;
        private RadButton btnpreferences;
        private Label label1;
        private RadPanel radpnlQuality;
        private RadTreeView RtreeviewQuality;
        private RadButton btnCertifications;
        private RadButton btnProcedure;
        private RadButton btnPaint;
        private RadTextBox txtProcedureQuality;
        private RadTextBox txtPaint;
        private RadTextBox txtCertifications;
        private RadButton btnattacheddocumentsdetails;
        private RadLabel radLabel1;
        private RadPanel radPnlCommercial;
        private RadTreeView radTreeCommercial;
        private RadDropDownList drpExportComplianceStatement;
        private RadDropDownList drpGeneralAndSpecialtc;
        private RadDropDownList drpothereditabletext;
        private RadDropDownList drpFreightTerms;
        private RadDropDownList drpWarranty;
        private RadDropDownList drpDelivery;
        private RadDropDownList drpvalidity;
        private RadDropDownList drpDeliveryTerms;
        private RadDropDownList drpCancellationSchedule;
        private RadDropDownList drpDiagnosticSoftwareStatement;
        private RadDropDownList drpProgressPayments;
        private RadDropDownList drpPackingSpec;
        private RadDropDownList drpPaymenTerms;
        private RadCheckBox chkTagwiseComments;
        private RadCheckBox chkOutsideSalesContacts;
        private RadButton btnApprovedvendors;
        private RadTextBox txtApprovedVendors;
        private RadButton btnRecommendedSpares;
        private RadButton btnLotPartial;
        private RadButton btnfrieghtcost;
        private RadButton btnGoverningdocuments;
        private RadButton btnPricingSummary;
        private RadButton btnlistofexceptions;
        private RadButton btnredlines;
        private RadButton btnPerformancebondsWarranty;
        private RadButton btnLiquidatedDamages;
        private RadButton btnEscalationsSurcharges;
        private RadButton btnfieldservicerates;
        private RadButton btnCommercialException;
        private RadTextBox txtCurrency;
        private RadTextBox txtRecommendedSpares;
        private RadTextBox txtLotPartial;
        private RadTextBox txtGoverningdocuments;
        private RadTextBox txtfieldservicerates;
        private RadTextBox radTextBox1;
        private RadTextBox txtcommercialException;
        private RadTextBox txtListofExceptions;
        private RadTextBox txtPricingSummary;
        private RadTextBox txtLiquidatedDamages;
        private RadTextBox txtEscalationsSurchrge;
        private RadTextBox txtPerformancebondsWarranty;
        private RadTextBox txtRedlines;
        private RadTextBox txtFrieghtCost;
        private RadButton btnTagWiseComment;
        private RadButton btnotherEditabletext;
        private RadButton btndeliveryterms;
        private RadButton btnCancellationSchedule;
        private RadButton btnDiagnosticSoftwareStatement;
        private RadButton btnfrieghtterms;
        private RadButton btnvalidity;
        private RadButton btnWarranty;
        private RadButton btndelivery;
        private RadButton btnprogresspayments;
        private RadButton btnPackagingSpec;
        private RadButton btnPaymentTerms;
        private RadPanel radPnlSupportingdocs;
        private RadTreeView RtreeviewSupportingDocs;
        private RadButton btnOtherSupportingDocs;
        private RadTextBox txtOtherSupportingdocs;
        private RadButton btnCustomerforms;
        private RadButton btnorgchart;
        private RadButton btnReferenceList;
        private RadButton btnFactoryshutdownSchedule;
        private RadButton btnExperienceList;
        private RadButton btnshoploading;
        private RadButton btnfactoryproductcertifications;
        private RadButton btntechnicalbulletins;
        private RadTextBox txtExperiencelist;
        private RadTextBox txttechnicalbulletins;
        private RadTextBox txtShoploading;
        private RadTextBox radTextBox5;
        private RadTextBox txtReferencelist;
        private RadTextBox txtCustomerforms;
        private RadTextBox txtFactoryshutdownSchedule;
        private RadTextBox txtfactoryandproductcertifications;
        private RadTextBox txtorgchart;
        private RadPanel radPnltechnical;
        private RadTreeView Rtreeviewtechnical;
        private RadButton btnotherattchment;
        private RadTextBox txtotherattchment;
        private RadButton btnProcedres;
        private RadButton btnExceptionsClarifications;
        private RadButton btnReferencesCustomerSpecs;
        private RadButton btnFinalDocs;
        private RadTextBox txtFinalDocs;
        private RadTextBox txtReferencesCustomerSpecs;
        private RadTextBox txtExceptionsClarifications;
        private RadTextBox txtProcedures;
        private RadCheckBox chkorderhandlingcomment;
        private RadButton btnorderhandlingcomments;
        #endregion

        /// <summary>
        /// With this constructor, manSite, currency, projectID and UserID stay 0 and pLineItemBL
        /// stays null. Load then looks up currency ID 0.
        /// </summary>
        public ProposalGeneration()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The IDs are copied into fields, but the LineItemBL reference is also kept in
        /// pLineItemBL. Later reads through pLineItemBL therefore see the object's current values,
        /// not the values copied here.
        /// </summary>
        public ProposalGeneration(LineItemBL LineItemBL)
        {
            InitializeComponent();
            manSite = LineItemBL.LocationID;
            currency = LineItemBL.CurrencyID;
            projectID = LineItemBL.ProjectID;
            UserID = LineItemBL.UserID;
            projectGUID = LineItemBL.ProjectGUID;
            pLineItemBL = LineItemBL;
        }
        private void ProposalGeneration_Load(object sender, EventArgs e)
        {
            // Both empty and null are treated as "not set". Either case gets a default folder, so
            // the concatenations below never start from a missing path.
            if (BL.CPQ.CommonBL.ActiveProfile.ReportDownloadPath == string.Empty || BL.CPQ.CommonBL.ActiveProfile.ReportDownloadPath == null)
            {
                // The default is written back to the shared ActiveProfile, not kept as a local
                // value. Other code reading ReportDownloadPath afterwards sees this folder too.
                BL.CPQ.CommonBL.ActiveProfile.ReportDownloadPath = CommonShared.GetKnownFolderPath();
            }
            // Must come after the fallback above. Otherwise the path keeps whatever value the
            // field initializer built before the default folder was applied.
            globalStartupPath = BL.CPQ.CommonBL.ActiveProfile.ReportDownloadPath + "\\Flotite";
            WordTempletPath = BL.CPQ.CommonBL.ActiveProfile.ReportDownloadPath + "\\FloTite\\TempProposal\\CoverPage.pdf";
            // Set before LoadEntityOption runs, so the flag is already true during that call.
            FlagEntityoptionSetDefault = true;
            LoadEntityOption();
            BL.CPQ.CommonBL.BindManufacturingSite();
            System.Data.DataTable dtb = BL.CPQ.CommonBL.GetCurrecyDetails();
            // The query keeps rows whose ID equals the stored currency and takes their Currency
            // column as text. For example, with currency 2 and exactly one row with ID 2, that
            // row's currency name fills the box. If no row matches, SingleOrDefault yields null.
            // If more than one row matches, it throws InvalidOperationException.
            txtCurrency.Text = (from Site in dtb.AsEnumerable() where Site.Field<int>("ID") == Convert.ToInt32(currency) select Convert.ToString(Site["Currency"])).SingleOrDefault();
        }
    }
}
