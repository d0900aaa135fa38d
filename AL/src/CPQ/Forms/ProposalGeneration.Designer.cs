namespace AL.CPQ.Forms
{
    public partial class ProposalGeneration : Telerik.WinControls.UI.RadForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.RadTreeNode radTreeNode1 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode2 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode3 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode4 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RelationBinding relationBinding1 = new Telerik.WinControls.UI.RelationBinding();
            Telerik.WinControls.UI.RadTreeNode radTreeNode5 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode6 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode7 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode8 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode9 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode10 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode11 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode12 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode13 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode14 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode15 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode16 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode17 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode18 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode19 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode20 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode21 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode22 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode23 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode24 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode25 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode26 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode27 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode28 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode29 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode30 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode31 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode32 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode33 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode34 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode35 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode36 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode37 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode38 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode39 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode40 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode41 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode42 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode43 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode44 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode45 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode46 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode47 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode48 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode49 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode50 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode51 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode52 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode53 = new Telerik.WinControls.UI.RadTreeNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProposalGeneration));
            this.grpQuote = new Telerik.WinControls.UI.RadGroupBox();
            this.drpSelectLanguage = new Telerik.WinControls.UI.RadDropDownList();
            this.lblSelectLanguage = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btncancel = new Telerik.WinControls.UI.RadButton();
            this.btnhelp = new Telerik.WinControls.UI.RadButton();
            this.btnGenerateQuote = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.btnAdavancprint = new Telerik.WinControls.UI.RadButton();
            this.btnSetasdefault = new Telerik.WinControls.UI.RadButton();
            this.btnpreferences = new Telerik.WinControls.UI.RadButton();
            this.label1 = new System.Windows.Forms.Label();
            this.radpnlQuality = new Telerik.WinControls.UI.RadPanel();
            this.RtreeviewQuality = new Telerik.WinControls.UI.RadTreeView();
            this.btnCertifications = new Telerik.WinControls.UI.RadButton();
            this.btnProcedure = new Telerik.WinControls.UI.RadButton();
            this.btnPaint = new Telerik.WinControls.UI.RadButton();
            this.txtProcedureQuality = new Telerik.WinControls.UI.RadTextBox();
            this.txtPaint = new Telerik.WinControls.UI.RadTextBox();
            this.txtCertifications = new Telerik.WinControls.UI.RadTextBox();
            this.btnattacheddocumentsdetails = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radPnlCommercial = new Telerik.WinControls.UI.RadPanel();
            this.radTreeCommercial = new Telerik.WinControls.UI.RadTreeView();
            this.drpExportComplianceStatement = new Telerik.WinControls.UI.RadDropDownList();
            this.drpGeneralAndSpecialtc = new Telerik.WinControls.UI.RadDropDownList();
            this.drpothereditabletext = new Telerik.WinControls.UI.RadDropDownList();
            this.drpFreightTerms = new Telerik.WinControls.UI.RadDropDownList();
            this.drpWarranty = new Telerik.WinControls.UI.RadDropDownList();
            this.drpDelivery = new Telerik.WinControls.UI.RadDropDownList();
            this.drpvalidity = new Telerik.WinControls.UI.RadDropDownList();
            this.drpDeliveryTerms = new Telerik.WinControls.UI.RadDropDownList();
            this.drpCancellationSchedule = new Telerik.WinControls.UI.RadDropDownList();
            this.drpDiagnosticSoftwareStatement = new Telerik.WinControls.UI.RadDropDownList();
            this.drpProgressPayments = new Telerik.WinControls.UI.RadDropDownList();
            this.drpPackingSpec = new Telerik.WinControls.UI.RadDropDownList();
            this.drpPaymenTerms = new Telerik.WinControls.UI.RadDropDownList();
            this.chkTagwiseComments = new Telerik.WinControls.UI.RadCheckBox();
            this.chkOutsideSalesContacts = new Telerik.WinControls.UI.RadCheckBox();
            this.btnApprovedvendors = new Telerik.WinControls.UI.RadButton();
            this.txtApprovedVendors = new Telerik.WinControls.UI.RadTextBox();
            this.btnRecommendedSpares = new Telerik.WinControls.UI.RadButton();
            this.btnLotPartial = new Telerik.WinControls.UI.RadButton();
            this.btnfrieghtcost = new Telerik.WinControls.UI.RadButton();
            this.btnGoverningdocuments = new Telerik.WinControls.UI.RadButton();
            this.btnPricingSummary = new Telerik.WinControls.UI.RadButton();
            this.btnlistofexceptions = new Telerik.WinControls.UI.RadButton();
            this.btnredlines = new Telerik.WinControls.UI.RadButton();
            this.btnPerformancebondsWarranty = new Telerik.WinControls.UI.RadButton();
            this.btnLiquidatedDamages = new Telerik.WinControls.UI.RadButton();
            this.btnEscalationsSurcharges = new Telerik.WinControls.UI.RadButton();
            this.btnfieldservicerates = new Telerik.WinControls.UI.RadButton();
            this.btnCommercialException = new Telerik.WinControls.UI.RadButton();
            this.txtCurrency = new Telerik.WinControls.UI.RadTextBox();
            this.txtRecommendedSpares = new Telerik.WinControls.UI.RadTextBox();
            this.txtLotPartial = new Telerik.WinControls.UI.RadTextBox();
            this.txtGoverningdocuments = new Telerik.WinControls.UI.RadTextBox();
            this.txtfieldservicerates = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.txtcommercialException = new Telerik.WinControls.UI.RadTextBox();
            this.txtListofExceptions = new Telerik.WinControls.UI.RadTextBox();
            this.txtPricingSummary = new Telerik.WinControls.UI.RadTextBox();
            this.txtLiquidatedDamages = new Telerik.WinControls.UI.RadTextBox();
            this.txtEscalationsSurchrge = new Telerik.WinControls.UI.RadTextBox();
            this.txtPerformancebondsWarranty = new Telerik.WinControls.UI.RadTextBox();
            this.txtRedlines = new Telerik.WinControls.UI.RadTextBox();
            this.txtFrieghtCost = new Telerik.WinControls.UI.RadTextBox();
            this.btnTagWiseComment = new Telerik.WinControls.UI.RadButton();
            this.btnotherEditabletext = new Telerik.WinControls.UI.RadButton();
            this.btndeliveryterms = new Telerik.WinControls.UI.RadButton();
            this.btnCancellationSchedule = new Telerik.WinControls.UI.RadButton();
            this.btnDiagnosticSoftwareStatement = new Telerik.WinControls.UI.RadButton();
            this.btnfrieghtterms = new Telerik.WinControls.UI.RadButton();
            this.btnvalidity = new Telerik.WinControls.UI.RadButton();
            this.btnWarranty = new Telerik.WinControls.UI.RadButton();
            this.btndelivery = new Telerik.WinControls.UI.RadButton();
            this.btnprogresspayments = new Telerik.WinControls.UI.RadButton();
            this.btnPackagingSpec = new Telerik.WinControls.UI.RadButton();
            this.btnPaymentTerms = new Telerik.WinControls.UI.RadButton();
            this.radPnlSupportingdocs = new Telerik.WinControls.UI.RadPanel();
            this.RtreeviewSupportingDocs = new Telerik.WinControls.UI.RadTreeView();
            this.btnOtherSupportingDocs = new Telerik.WinControls.UI.RadButton();
            this.txtOtherSupportingdocs = new Telerik.WinControls.UI.RadTextBox();
            this.btnCustomerforms = new Telerik.WinControls.UI.RadButton();
            this.btnorgchart = new Telerik.WinControls.UI.RadButton();
            this.btnReferenceList = new Telerik.WinControls.UI.RadButton();
            this.btnFactoryshutdownSchedule = new Telerik.WinControls.UI.RadButton();
            this.btnExperienceList = new Telerik.WinControls.UI.RadButton();
            this.btnshoploading = new Telerik.WinControls.UI.RadButton();
            this.btnfactoryproductcertifications = new Telerik.WinControls.UI.RadButton();
            this.btntechnicalbulletins = new Telerik.WinControls.UI.RadButton();
            this.txtExperiencelist = new Telerik.WinControls.UI.RadTextBox();
            this.txttechnicalbulletins = new Telerik.WinControls.UI.RadTextBox();
            this.txtShoploading = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox5 = new Telerik.WinControls.UI.RadTextBox();
            this.txtReferencelist = new Telerik.WinControls.UI.RadTextBox();
            this.txtCustomerforms = new Telerik.WinControls.UI.RadTextBox();
            this.txtFactoryshutdownSchedule = new Telerik.WinControls.UI.RadTextBox();
            this.txtfactoryandproductcertifications = new Telerik.WinControls.UI.RadTextBox();
            this.txtorgchart = new Telerik.WinControls.UI.RadTextBox();
            this.radPnltechnical = new Telerik.WinControls.UI.RadPanel();
            this.Rtreeviewtechnical = new Telerik.WinControls.UI.RadTreeView();
            this.btnotherattchment = new Telerik.WinControls.UI.RadButton();
            this.txtotherattchment = new Telerik.WinControls.UI.RadTextBox();
            this.btnProcedres = new Telerik.WinControls.UI.RadButton();
            this.btnExceptionsClarifications = new Telerik.WinControls.UI.RadButton();
            this.btnReferencesCustomerSpecs = new Telerik.WinControls.UI.RadButton();
            this.btnFinalDocs = new Telerik.WinControls.UI.RadButton();
            this.txtFinalDocs = new Telerik.WinControls.UI.RadTextBox();
            this.txtReferencesCustomerSpecs = new Telerik.WinControls.UI.RadTextBox();
            this.txtExceptionsClarifications = new Telerik.WinControls.UI.RadTextBox();
            this.txtProcedures = new Telerik.WinControls.UI.RadTextBox();
            this.chkorderhandlingcomment = new Telerik.WinControls.UI.RadCheckBox();
            this.btnorderhandlingcomments = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpQuote)).BeginInit();
            this.grpQuote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drpSelectLanguage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelectLanguage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btncancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnhelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGenerateQuote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdavancprint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetasdefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnpreferences)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radpnlQuality)).BeginInit();
            this.radpnlQuality.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RtreeviewQuality)).BeginInit();
            this.RtreeviewQuality.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCertifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcedure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPaint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProcedureQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCertifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnattacheddocumentsdetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPnlCommercial)).BeginInit();
            this.radPnlCommercial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeCommercial)).BeginInit();
            this.radTreeCommercial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drpExportComplianceStatement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpGeneralAndSpecialtc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpothereditabletext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpFreightTerms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpWarranty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpDelivery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpvalidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpDeliveryTerms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpCancellationSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpDiagnosticSoftwareStatement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpProgressPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpPackingSpec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpPaymenTerms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTagwiseComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOutsideSalesContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApprovedvendors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApprovedVendors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecommendedSpares)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLotPartial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnfrieghtcost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGoverningdocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPricingSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnlistofexceptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnredlines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPerformancebondsWarranty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLiquidatedDamages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEscalationsSurcharges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnfieldservicerates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCommercialException)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecommendedSpares)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLotPartial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoverningdocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfieldservicerates)).BeginInit();
            this.txtfieldservicerates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtcommercialException)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtListofExceptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPricingSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLiquidatedDamages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEscalationsSurchrge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPerformancebondsWarranty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRedlines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFrieghtCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTagWiseComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnotherEditabletext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btndeliveryterms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancellationSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDiagnosticSoftwareStatement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnfrieghtterms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnvalidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWarranty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btndelivery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnprogresspayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPackagingSpec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPaymentTerms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPnlSupportingdocs)).BeginInit();
            this.radPnlSupportingdocs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RtreeviewSupportingDocs)).BeginInit();
            this.RtreeviewSupportingDocs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnOtherSupportingDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOtherSupportingdocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCustomerforms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnorgchart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReferenceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFactoryshutdownSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExperienceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnshoploading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnfactoryproductcertifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btntechnicalbulletins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExperiencelist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttechnicalbulletins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShoploading)).BeginInit();
            this.txtShoploading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferencelist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerforms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFactoryshutdownSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfactoryandproductcertifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtorgchart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPnltechnical)).BeginInit();
            this.radPnltechnical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Rtreeviewtechnical)).BeginInit();
            this.Rtreeviewtechnical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnotherattchment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtotherattchment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcedres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExceptionsClarifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReferencesCustomerSpecs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFinalDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinalDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferencesCustomerSpecs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExceptionsClarifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProcedures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkorderhandlingcomment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnorderhandlingcomments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // grpQuote
            // 
            this.grpQuote.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpQuote.Controls.Add(this.drpSelectLanguage);
            this.grpQuote.Controls.Add(this.lblSelectLanguage);
            this.grpQuote.Controls.Add(this.radGroupBox1);
            this.grpQuote.Controls.Add(this.radGroupBox2);
            this.grpQuote.Controls.Add(this.label1);
            this.grpQuote.Controls.Add(this.radpnlQuality);
            this.grpQuote.Controls.Add(this.btnattacheddocumentsdetails);
            this.grpQuote.Controls.Add(this.radLabel1);
            this.grpQuote.Controls.Add(this.radPnlCommercial);
            this.grpQuote.Controls.Add(this.radPnlSupportingdocs);
            this.grpQuote.Controls.Add(this.radPnltechnical);
            this.grpQuote.Controls.Add(this.chkorderhandlingcomment);
            this.grpQuote.Controls.Add(this.btnorderhandlingcomments);
            this.grpQuote.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpQuote.HeaderText = "";
            this.grpQuote.Location = new System.Drawing.Point(17, -3);
            this.grpQuote.Name = "grpQuote";
            this.grpQuote.Size = new System.Drawing.Size(1239, 692);
            this.grpQuote.TabIndex = 2;
            this.grpQuote.ThemeName = "Office2010Silver";
            // 
            // drpSelectLanguage
            // 
            this.drpSelectLanguage.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drpSelectLanguage.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drpSelectLanguage.Location = new System.Drawing.Point(739, 630);
            this.drpSelectLanguage.Name = "drpSelectLanguage";
            this.drpSelectLanguage.Size = new System.Drawing.Size(122, 19);
            this.drpSelectLanguage.TabIndex = 99;
            this.drpSelectLanguage.ThemeName = "Office2010Silver";
            this.drpSelectLanguage.Visible = false;
            // 
            // lblSelectLanguage
            // 
            this.lblSelectLanguage.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectLanguage.Location = new System.Drawing.Point(620, 629);
            this.lblSelectLanguage.Name = "lblSelectLanguage";
            this.lblSelectLanguage.Size = new System.Drawing.Size(100, 17);
            this.lblSelectLanguage.TabIndex = 165;
            this.lblSelectLanguage.Text = "Select Language";
            this.lblSelectLanguage.ThemeName = "Office2010Silver";
            this.lblSelectLanguage.Visible = false;
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.reportViewer1);
            this.radGroupBox1.Controls.Add(this.btncancel);
            this.radGroupBox1.Controls.Add(this.btnhelp);
            this.radGroupBox1.Controls.Add(this.btnGenerateQuote);
            this.radGroupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radGroupBox1.HeaderText = "Proposal";
            this.radGroupBox1.Location = new System.Drawing.Point(622, 574);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(604, 64);
            this.radGroupBox1.TabIndex = 95;
            this.radGroupBox1.Text = "Proposal";
            this.radGroupBox1.ThemeName = "Office2010Silver";
            // 
            // reportViewer1
            // 
            this.reportViewer1.DocumentMapWidth = 8;
            this.reportViewer1.Location = new System.Drawing.Point(540, 8);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ServerReport.BearerToken = null;
            this.reportViewer1.Size = new System.Drawing.Size(10, 32);
            this.reportViewer1.TabIndex = 1;
            this.reportViewer1.Visible = false;
            // 
            // btncancel
            // 
            this.btncancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btncancel.Location = new System.Drawing.Point(328, 24);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(99, 25);
            this.btncancel.TabIndex = 97;
            this.btncancel.Text = "Cancel";
            this.btncancel.ThemeName = "Office2010Silver";
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // btnhelp
            // 
            this.btnhelp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnhelp.Location = new System.Drawing.Point(501, 23);
            this.btnhelp.Name = "btnhelp";
            this.btnhelp.Size = new System.Drawing.Size(90, 25);
            this.btnhelp.TabIndex = 98;
            this.btnhelp.Text = "Help";
            this.btnhelp.ThemeName = "Office2010Silver";
            this.btnhelp.Visible = false;
            // 
            // btnGenerateQuote
            // 
            this.btnGenerateQuote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerateQuote.Location = new System.Drawing.Point(178, 23);
            this.btnGenerateQuote.Name = "btnGenerateQuote";
            this.btnGenerateQuote.Size = new System.Drawing.Size(143, 25);
            this.btnGenerateQuote.TabIndex = 96;
            this.btnGenerateQuote.Text = "Generate Proposal";
            this.btnGenerateQuote.ThemeName = "Office2010Silver";
            this.btnGenerateQuote.Click += new System.EventHandler(this.btnGenerateQuote_Click);
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.btnAdavancprint);
            this.radGroupBox2.Controls.Add(this.btnSetasdefault);
            this.radGroupBox2.Controls.Add(this.btnpreferences);
            this.radGroupBox2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radGroupBox2.HeaderText = "";
            this.radGroupBox2.Location = new System.Drawing.Point(866, 628);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(361, 56);
            this.radGroupBox2.TabIndex = 100;
            this.radGroupBox2.ThemeName = "Office2010Silver";
            this.radGroupBox2.Visible = false;
            // 
            // btnAdavancprint
            // 
            this.btnAdavancprint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdavancprint.Location = new System.Drawing.Point(7, 16);
            this.btnAdavancprint.Name = "btnAdavancprint";
            this.btnAdavancprint.Size = new System.Drawing.Size(110, 25);
            this.btnAdavancprint.TabIndex = 101;
            this.btnAdavancprint.Text = "Advance Print";
            this.btnAdavancprint.ThemeName = "Office2010Silver";
            // 
            // btnSetasdefault
            // 
            this.btnSetasdefault.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetasdefault.Location = new System.Drawing.Point(241, 16);
            this.btnSetasdefault.Name = "btnSetasdefault";
            this.btnSetasdefault.Size = new System.Drawing.Size(111, 25);
            this.btnSetasdefault.TabIndex = 103;
            this.btnSetasdefault.Text = "Set as Default";
            this.btnSetasdefault.ThemeName = "Office2010Silver";
            // 
            // btnpreferences
            // 
            this.btnpreferences.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnpreferences.Location = new System.Drawing.Point(124, 16);
            this.btnpreferences.Name = "btnpreferences";
            this.btnpreferences.Size = new System.Drawing.Size(110, 25);
            this.btnpreferences.TabIndex = 102;
            this.btnpreferences.Text = "Preferences";
            this.btnpreferences.ThemeName = "Office2010Silver";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(578, 602);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 14);
            this.label1.TabIndex = 164;
            // 
            // radpnlQuality
            // 
            this.radpnlQuality.Controls.Add(this.RtreeviewQuality);
            this.radpnlQuality.Location = new System.Drawing.Point(619, 423);
            this.radpnlQuality.Name = "radpnlQuality";
            this.radpnlQuality.Size = new System.Drawing.Size(607, 109);
            this.radpnlQuality.TabIndex = 85;
            this.radpnlQuality.TabStop = false;
            this.radpnlQuality.ThemeName = "Office2010Silver";
            // 
            // RtreeviewQuality
            // 
            this.RtreeviewQuality.BackColor = System.Drawing.Color.White;
            this.RtreeviewQuality.CheckBoxes = true;
            this.RtreeviewQuality.Controls.Add(this.btnCertifications);
            this.RtreeviewQuality.Controls.Add(this.btnProcedure);
            this.RtreeviewQuality.Controls.Add(this.btnPaint);
            this.RtreeviewQuality.Controls.Add(this.txtProcedureQuality);
            this.RtreeviewQuality.Controls.Add(this.txtPaint);
            this.RtreeviewQuality.Controls.Add(this.txtCertifications);
            this.RtreeviewQuality.Cursor = System.Windows.Forms.Cursors.Default;
            this.RtreeviewQuality.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RtreeviewQuality.ForeColor = System.Drawing.Color.Transparent;
            this.RtreeviewQuality.LineColor = System.Drawing.Color.Black;
            this.RtreeviewQuality.LineStyle = Telerik.WinControls.UI.TreeLineStyle.DashDot;
            this.RtreeviewQuality.Location = new System.Drawing.Point(0, 0);
            this.RtreeviewQuality.Name = "RtreeviewQuality";
            radTreeNode1.BackColor = System.Drawing.Color.White;
            radTreeNode1.BackColor2 = System.Drawing.Color.White;
            radTreeNode1.BorderColor = System.Drawing.Color.Black;
            radTreeNode1.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode1.Expanded = true;
            radTreeNode1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            radTreeNode1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(14)))), ((int)(((byte)(14)))));
            radTreeNode1.Name = "Quality";
            radTreeNode2.BackColor = System.Drawing.Color.White;
            radTreeNode2.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode2.Expanded = true;
            radTreeNode2.Name = "Paint";
            radTreeNode2.Text = "Paint";
            radTreeNode3.BackColor = System.Drawing.Color.White;
            radTreeNode3.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode3.Name = "Procedures";
            radTreeNode3.Text = "Procedures";
            radTreeNode4.BackColor = System.Drawing.Color.White;
            radTreeNode4.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode4.Name = "Certifications";
            radTreeNode4.Text = "Certifications";
            radTreeNode1.Nodes.AddRange(new Telerik.WinControls.UI.RadTreeNode[] {
            radTreeNode2,
            radTreeNode3,
            radTreeNode4});
            radTreeNode1.Text = "Quality";
            this.RtreeviewQuality.Nodes.AddRange(new Telerik.WinControls.UI.RadTreeNode[] {
            radTreeNode1});
            this.RtreeviewQuality.RelationBindings.AddRange(new Telerik.WinControls.UI.RelationBinding[] {
            relationBinding1});
            this.RtreeviewQuality.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RtreeviewQuality.ShowExpandCollapse = false;
            this.RtreeviewQuality.ShowRootLines = false;
            this.RtreeviewQuality.Size = new System.Drawing.Size(606, 112);
            this.RtreeviewQuality.SpacingBetweenNodes = 2;
            this.RtreeviewQuality.TabIndex = 85;
            this.RtreeviewQuality.Text = "radTreeView1";
            this.RtreeviewQuality.ThemeName = "EvalFormTheme";
            this.RtreeviewQuality.TriStateMode = true;
            // 
            // btnCertifications
            // 
            this.btnCertifications.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCertifications.Location = new System.Drawing.Point(566, 67);
            this.btnCertifications.Name = "btnCertifications";
            this.btnCertifications.Size = new System.Drawing.Size(26, 19);
            this.btnCertifications.TabIndex = 91;
            this.btnCertifications.Text = ".....";
            this.btnCertifications.ThemeName = "Office2010Silver";
            this.btnCertifications.Click += new System.EventHandler(this.btnCertifications_Click);
            // 
            // btnProcedure
            // 
            this.btnProcedure.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnProcedure.Location = new System.Drawing.Point(566, 45);
            this.btnProcedure.Name = "btnProcedure";
            this.btnProcedure.Size = new System.Drawing.Size(26, 19);
            this.btnProcedure.TabIndex = 89;
            this.btnProcedure.Text = ".....";
            this.btnProcedure.ThemeName = "Office2010Silver";
            this.btnProcedure.Click += new System.EventHandler(this.btnProcedure_Click);
            // 
            // btnPaint
            // 
            this.btnPaint.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPaint.Location = new System.Drawing.Point(566, 23);
            this.btnPaint.Name = "btnPaint";
            this.btnPaint.Size = new System.Drawing.Size(26, 19);
            this.btnPaint.TabIndex = 87;
            this.btnPaint.Text = ".....";
            this.btnPaint.ThemeName = "Office2010Silver";
            this.btnPaint.Click += new System.EventHandler(this.btnPaint_Click);
            // 
            // txtProcedureQuality
            // 
            this.txtProcedureQuality.AutoSize = false;
            this.txtProcedureQuality.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProcedureQuality.Location = new System.Drawing.Point(263, 43);
            this.txtProcedureQuality.Multiline = true;
            this.txtProcedureQuality.Name = "txtProcedureQuality";
            this.txtProcedureQuality.ReadOnly = true;
            this.txtProcedureQuality.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtProcedureQuality.Size = new System.Drawing.Size(291, 21);
            this.txtProcedureQuality.TabIndex = 88;
            this.txtProcedureQuality.ThemeName = "Office2010Silver";
            // 
            // txtPaint
            // 
            this.txtPaint.AutoSize = false;
            this.txtPaint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPaint.Location = new System.Drawing.Point(263, 21);
            this.txtPaint.Multiline = true;
            this.txtPaint.Name = "txtPaint";
            this.txtPaint.ReadOnly = true;
            this.txtPaint.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPaint.Size = new System.Drawing.Size(291, 21);
            this.txtPaint.TabIndex = 86;
            this.txtPaint.ThemeName = "Office2010Silver";
            // 
            // txtCertifications
            // 
            this.txtCertifications.AutoSize = false;
            this.txtCertifications.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCertifications.Location = new System.Drawing.Point(263, 65);
            this.txtCertifications.Multiline = true;
            this.txtCertifications.Name = "txtCertifications";
            this.txtCertifications.ReadOnly = true;
            this.txtCertifications.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCertifications.Size = new System.Drawing.Size(291, 21);
            this.txtCertifications.TabIndex = 90;
            this.txtCertifications.ThemeName = "Office2010Silver";
            // 
            // btnattacheddocumentsdetails
            // 
            this.btnattacheddocumentsdetails.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnattacheddocumentsdetails.Location = new System.Drawing.Point(1181, 537);
            this.btnattacheddocumentsdetails.Name = "btnattacheddocumentsdetails";
            this.btnattacheddocumentsdetails.Size = new System.Drawing.Size(29, 19);
            this.btnattacheddocumentsdetails.TabIndex = 94;
            this.btnattacheddocumentsdetails.ThemeName = "Office2010Silver";
            this.btnattacheddocumentsdetails.Visible = false;
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel1.Location = new System.Drawing.Point(969, 539);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(167, 17);
            this.radLabel1.TabIndex = 1;
            this.radLabel1.Text = "Attached Documents Details";
            this.radLabel1.Visible = false;
            // 
            // radPnlCommercial
            // 
            this.radPnlCommercial.Controls.Add(this.radTreeCommercial);
            this.radPnlCommercial.Location = new System.Drawing.Point(6, 7);
            this.radPnlCommercial.Name = "radPnlCommercial";
            this.radPnlCommercial.Size = new System.Drawing.Size(607, 683);
            this.radPnlCommercial.TabIndex = 0;
            this.radPnlCommercial.ThemeName = "Office2010Silver";
            // 
            // radTreeCommercial
            // 
            this.radTreeCommercial.BackColor = System.Drawing.Color.Transparent;
            this.radTreeCommercial.CheckBoxes = true;
            this.radTreeCommercial.Controls.Add(this.drpExportComplianceStatement);
            this.radTreeCommercial.Controls.Add(this.drpGeneralAndSpecialtc);
            this.radTreeCommercial.Controls.Add(this.drpothereditabletext);
            this.radTreeCommercial.Controls.Add(this.drpFreightTerms);
            this.radTreeCommercial.Controls.Add(this.drpWarranty);
            this.radTreeCommercial.Controls.Add(this.drpDelivery);
            this.radTreeCommercial.Controls.Add(this.drpvalidity);
            this.radTreeCommercial.Controls.Add(this.drpDeliveryTerms);
            this.radTreeCommercial.Controls.Add(this.drpCancellationSchedule);
            this.radTreeCommercial.Controls.Add(this.drpDiagnosticSoftwareStatement);
            this.radTreeCommercial.Controls.Add(this.drpProgressPayments);
            this.radTreeCommercial.Controls.Add(this.drpPackingSpec);
            this.radTreeCommercial.Controls.Add(this.drpPaymenTerms);
            this.radTreeCommercial.Controls.Add(this.chkTagwiseComments);
            this.radTreeCommercial.Controls.Add(this.chkOutsideSalesContacts);
            this.radTreeCommercial.Controls.Add(this.btnApprovedvendors);
            this.radTreeCommercial.Controls.Add(this.txtApprovedVendors);
            this.radTreeCommercial.Controls.Add(this.btnRecommendedSpares);
            this.radTreeCommercial.Controls.Add(this.btnLotPartial);
            this.radTreeCommercial.Controls.Add(this.btnfrieghtcost);
            this.radTreeCommercial.Controls.Add(this.btnGoverningdocuments);
            this.radTreeCommercial.Controls.Add(this.btnPricingSummary);
            this.radTreeCommercial.Controls.Add(this.btnlistofexceptions);
            this.radTreeCommercial.Controls.Add(this.btnredlines);
            this.radTreeCommercial.Controls.Add(this.btnPerformancebondsWarranty);
            this.radTreeCommercial.Controls.Add(this.btnLiquidatedDamages);
            this.radTreeCommercial.Controls.Add(this.btnEscalationsSurcharges);
            this.radTreeCommercial.Controls.Add(this.btnfieldservicerates);
            this.radTreeCommercial.Controls.Add(this.btnCommercialException);
            this.radTreeCommercial.Controls.Add(this.txtCurrency);
            this.radTreeCommercial.Controls.Add(this.txtRecommendedSpares);
            this.radTreeCommercial.Controls.Add(this.txtLotPartial);
            this.radTreeCommercial.Controls.Add(this.txtGoverningdocuments);
            this.radTreeCommercial.Controls.Add(this.txtfieldservicerates);
            this.radTreeCommercial.Controls.Add(this.txtcommercialException);
            this.radTreeCommercial.Controls.Add(this.txtListofExceptions);
            this.radTreeCommercial.Controls.Add(this.txtPricingSummary);
            this.radTreeCommercial.Controls.Add(this.txtLiquidatedDamages);
            this.radTreeCommercial.Controls.Add(this.txtEscalationsSurchrge);
            this.radTreeCommercial.Controls.Add(this.txtPerformancebondsWarranty);
            this.radTreeCommercial.Controls.Add(this.txtRedlines);
            this.radTreeCommercial.Controls.Add(this.txtFrieghtCost);
            this.radTreeCommercial.Controls.Add(this.btnTagWiseComment);
            this.radTreeCommercial.Controls.Add(this.btnotherEditabletext);
            this.radTreeCommercial.Controls.Add(this.btndeliveryterms);
            this.radTreeCommercial.Controls.Add(this.btnCancellationSchedule);
            this.radTreeCommercial.Controls.Add(this.btnDiagnosticSoftwareStatement);
            this.radTreeCommercial.Controls.Add(this.btnfrieghtterms);
            this.radTreeCommercial.Controls.Add(this.btnvalidity);
            this.radTreeCommercial.Controls.Add(this.btnWarranty);
            this.radTreeCommercial.Controls.Add(this.btndelivery);
            this.radTreeCommercial.Controls.Add(this.btnprogresspayments);
            this.radTreeCommercial.Controls.Add(this.btnPackagingSpec);
            this.radTreeCommercial.Controls.Add(this.btnPaymentTerms);
            this.radTreeCommercial.Cursor = System.Windows.Forms.Cursors.Default;
            this.radTreeCommercial.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTreeCommercial.ForeColor = System.Drawing.Color.Black;
            this.radTreeCommercial.LineColor = System.Drawing.Color.White;
            this.radTreeCommercial.Location = new System.Drawing.Point(3, 3);
            this.radTreeCommercial.Name = "radTreeCommercial";
            radTreeNode5.BackColor = System.Drawing.Color.White;
            radTreeNode5.BackColor2 = System.Drawing.Color.White;
            radTreeNode5.BorderColor = System.Drawing.Color.Black;
            radTreeNode5.CheckState = Telerik.WinControls.Enumerations.ToggleState.Indeterminate;
            radTreeNode5.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode5.Expanded = true;
            radTreeNode5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            radTreeNode5.ForeColor = System.Drawing.SystemColors.ControlText;
            radTreeNode5.ItemHeight = 5;
            radTreeNode5.Name = "Commercial";
            radTreeNode6.BackColor = System.Drawing.Color.White;
            radTreeNode6.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode6.Name = "Payment Terms";
            radTreeNode6.Text = "Payment Terms ";
            radTreeNode7.BackColor = System.Drawing.Color.White;
            radTreeNode7.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode7.Name = "Packaging Spec";
            radTreeNode7.Text = "Packaging Spec";
            radTreeNode8.BackColor = System.Drawing.Color.White;
            radTreeNode8.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode8.Name = "Progress Payments";
            radTreeNode8.Text = "Progress Payments ";
            radTreeNode9.BackColor = System.Drawing.Color.White;
            radTreeNode9.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode9.Name = "Diagnostic Software Statement";
            radTreeNode9.Text = "Diagnostic Software Statement";
            radTreeNode10.BackColor = System.Drawing.Color.White;
            radTreeNode10.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode10.Name = "Cancellation Schedule";
            radTreeNode10.Text = "Cancellation Schedule";
            radTreeNode11.BackColor = System.Drawing.Color.White;
            radTreeNode11.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode11.Name = "Delivery Terms";
            radTreeNode11.Text = "Delivery Terms";
            radTreeNode12.BackColor = System.Drawing.Color.White;
            radTreeNode12.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode12.Name = "Validity";
            radTreeNode12.Text = "Validity";
            radTreeNode13.BackColor = System.Drawing.Color.White;
            radTreeNode13.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode13.Name = "Delivery";
            radTreeNode13.Text = "Delivery";
            radTreeNode14.BackColor = System.Drawing.Color.White;
            radTreeNode14.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode14.Name = "Warranty";
            radTreeNode14.Text = "Warranty ";
            radTreeNode15.BackColor = System.Drawing.Color.White;
            radTreeNode15.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode15.Name = "Freight Terms";
            radTreeNode15.Text = "Freight Terms";
            radTreeNode16.BackColor = System.Drawing.Color.White;
            radTreeNode16.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode16.Name = "Other(For EditableText)";
            radTreeNode16.Text = "Other(For EditableText)";
            radTreeNode17.BackColor = System.Drawing.Color.White;
            radTreeNode17.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode17.Name = "Export Compliance Statement";
            radTreeNode17.Text = "Export Compliance Statement";
            radTreeNode18.BackColor = System.Drawing.Color.White;
            radTreeNode18.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode18.Expanded = true;
            radTreeNode18.Name = "Tortaza General & Special T&C";
            radTreeNode18.Text = "Tortaza General & Special T&C";
            radTreeNode19.BackColor = System.Drawing.Color.White;
            radTreeNode19.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode19.Expanded = true;
            radTreeNode19.Name = "Inside Sales Contacts";
            radTreeNode19.Text = "Inside Sales Contacts";
            radTreeNode20.BackColor = System.Drawing.Color.White;
            radTreeNode20.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode20.Expanded = true;
            radTreeNode20.Name = "Currency";
            radTreeNode20.Text = "Currency";
            radTreeNode21.BackColor = System.Drawing.Color.White;
            radTreeNode21.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode21.Name = "Approved Vendors";
            radTreeNode21.Text = "Approved Vendors";
            radTreeNode22.BackColor = System.Drawing.Color.White;
            radTreeNode22.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode22.Name = "Commercial Exceptions";
            radTreeNode22.Text = "Commercial Exceptions";
            radTreeNode23.BackColor = System.Drawing.Color.White;
            radTreeNode23.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode23.Name = "Pricing Summary";
            radTreeNode23.Text = "Pricing Summary";
            radTreeNode24.BackColor = System.Drawing.Color.White;
            radTreeNode24.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode24.Name = "Field Service Rates/Training";
            radTreeNode24.Text = "Field Service Rates/Training";
            radTreeNode25.BackColor = System.Drawing.Color.White;
            radTreeNode25.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode25.Name = "Escalations/Surcharge";
            radTreeNode25.Text = "Escalations/Surcharge";
            radTreeNode26.BackColor = System.Drawing.Color.White;
            radTreeNode26.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode26.Name = "Performance Bonds/Warranty";
            radTreeNode26.Text = "Performance Bonds/Warranty";
            radTreeNode27.BackColor = System.Drawing.Color.White;
            radTreeNode27.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode27.Name = "Freight Cost";
            radTreeNode27.Text = "Freight Cost";
            radTreeNode28.BackColor = System.Drawing.Color.White;
            radTreeNode28.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode28.Name = "Liquidated Damages";
            radTreeNode28.Text = "Liquidated Damages";
            radTreeNode29.BackColor = System.Drawing.Color.White;
            radTreeNode29.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode29.Name = "Lot/Partial";
            radTreeNode29.Text = "Lot/Partial";
            radTreeNode30.BackColor = System.Drawing.Color.White;
            radTreeNode30.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode30.Name = "Recommended Spares";
            radTreeNode30.Text = "Recommended Spares";
            radTreeNode31.BackColor = System.Drawing.Color.White;
            radTreeNode31.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode31.Name = "Governing Document";
            radTreeNode31.Text = "Governing Document";
            radTreeNode32.BackColor = System.Drawing.Color.White;
            radTreeNode32.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode32.Name = "List of Exceptions";
            radTreeNode32.Text = "List of Exceptions";
            radTreeNode33.BackColor = System.Drawing.Color.White;
            radTreeNode33.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode33.Name = "Customer Redlined T&C";
            radTreeNode33.Text = "Customer Redlined T&C";
            radTreeNode5.Nodes.AddRange(new Telerik.WinControls.UI.RadTreeNode[] {
            radTreeNode6,
            radTreeNode7,
            radTreeNode8,
            radTreeNode9,
            radTreeNode10,
            radTreeNode11,
            radTreeNode12,
            radTreeNode13,
            radTreeNode14,
            radTreeNode15,
            radTreeNode16,
            radTreeNode17,
            radTreeNode18,
            radTreeNode19,
            radTreeNode20,
            radTreeNode21,
            radTreeNode22,
            radTreeNode23,
            radTreeNode24,
            radTreeNode25,
            radTreeNode26,
            radTreeNode27,
            radTreeNode28,
            radTreeNode29,
            radTreeNode30,
            radTreeNode31,
            radTreeNode32,
            radTreeNode33});
            radTreeNode5.Text = "Commercial";
            this.radTreeCommercial.Nodes.AddRange(new Telerik.WinControls.UI.RadTreeNode[] {
            radTreeNode5});
            this.radTreeCommercial.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radTreeCommercial.ShowExpandCollapse = false;
            this.radTreeCommercial.ShowRootLines = false;
            this.radTreeCommercial.Size = new System.Drawing.Size(605, 688);
            this.radTreeCommercial.SpacingBetweenNodes = 2;
            this.radTreeCommercial.TabIndex = 1;
            this.radTreeCommercial.Text = "radTreeView3";
            this.radTreeCommercial.ThemeName = "EvalFormTheme";
            this.radTreeCommercial.TriStateMode = true;
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.radTreeCommercial.GetChildAt(0))).ShowExpandCollapse = false;
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.radTreeCommercial.GetChildAt(0))).ItemHeight = 20;
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.radTreeCommercial.GetChildAt(0))).ShowLines = false;
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.radTreeCommercial.GetChildAt(0))).ShowRootLines = false;
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.radTreeCommercial.GetChildAt(0))).LineColor = System.Drawing.Color.White;
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.radTreeCommercial.GetChildAt(0))).LineStyle = Telerik.WinControls.UI.TreeLineStyle.Dot;
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.radTreeCommercial.GetChildAt(0))).TreeIndent = 20;
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.radTreeCommercial.GetChildAt(0))).FullRowSelect = true;
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.radTreeCommercial.GetChildAt(0))).NodeSpacing = 2;
            ((Telerik.WinControls.RadElement)(this.radTreeCommercial.GetChildAt(0))).Alignment = System.Drawing.ContentAlignment.TopCenter;
            ((Telerik.WinControls.RadElement)(this.radTreeCommercial.GetChildAt(0))).FitToSizeMode = Telerik.WinControls.RadFitToSizeMode.FitToParentPadding;
            // 
            // drpExportComplianceStatement
            // 
            this.drpExportComplianceStatement.AutoSize = false;
            this.drpExportComplianceStatement.DefaultItemsCountInDropDown = 15;
            this.drpExportComplianceStatement.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drpExportComplianceStatement.Location = new System.Drawing.Point(264, 263);
            this.drpExportComplianceStatement.Name = "drpExportComplianceStatement";
            this.drpExportComplianceStatement.Size = new System.Drawing.Size(292, 21);
            this.drpExportComplianceStatement.TabIndex = 24;
            this.drpExportComplianceStatement.ThemeName = "Office2010Silver";
            // 
            // drpGeneralAndSpecialtc
            // 
            this.drpGeneralAndSpecialtc.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drpGeneralAndSpecialtc.Location = new System.Drawing.Point(583, 263);
            this.drpGeneralAndSpecialtc.Name = "drpGeneralAndSpecialtc";
            this.drpGeneralAndSpecialtc.Size = new System.Drawing.Size(10, 20);
            this.drpGeneralAndSpecialtc.TabIndex = 204;
            this.drpGeneralAndSpecialtc.Text = "radDropDownList7";
            this.drpGeneralAndSpecialtc.ThemeName = "Office2007Silver";
            this.drpGeneralAndSpecialtc.Visible = false;
            // 
            // drpothereditabletext
            // 
            this.drpothereditabletext.AutoSize = false;
            this.drpothereditabletext.DefaultItemsCountInDropDown = 15;
            this.drpothereditabletext.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drpothereditabletext.Location = new System.Drawing.Point(264, 241);
            this.drpothereditabletext.Name = "drpothereditabletext";
            this.drpothereditabletext.Size = new System.Drawing.Size(291, 21);
            this.drpothereditabletext.TabIndex = 22;
            this.drpothereditabletext.ThemeName = "Office2010Silver";
            // 
            // drpFreightTerms
            // 
            this.drpFreightTerms.AutoSize = false;
            this.drpFreightTerms.DefaultItemsCountInDropDown = 15;
            this.drpFreightTerms.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drpFreightTerms.Location = new System.Drawing.Point(264, 219);
            this.drpFreightTerms.Name = "drpFreightTerms";
            this.drpFreightTerms.Size = new System.Drawing.Size(291, 21);
            this.drpFreightTerms.TabIndex = 20;
            this.drpFreightTerms.Text = "radDropDownList9";
            this.drpFreightTerms.ThemeName = "Office2010Silver";
            // 
            // drpWarranty
            // 
            this.drpWarranty.AutoSize = false;
            this.drpWarranty.DefaultItemsCountInDropDown = 15;
            this.drpWarranty.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drpWarranty.Location = new System.Drawing.Point(264, 197);
            this.drpWarranty.Name = "drpWarranty";
            this.drpWarranty.Size = new System.Drawing.Size(291, 21);
            this.drpWarranty.TabIndex = 18;
            this.drpWarranty.Text = "radDropDownList9";
            this.drpWarranty.ThemeName = "Office2010Silver";
            // 
            // drpDelivery
            // 
            this.drpDelivery.AutoSize = false;
            this.drpDelivery.DefaultItemsCountInDropDown = 15;
            this.drpDelivery.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drpDelivery.Location = new System.Drawing.Point(264, 175);
            this.drpDelivery.Name = "drpDelivery";
            this.drpDelivery.Size = new System.Drawing.Size(291, 21);
            this.drpDelivery.TabIndex = 16;
            this.drpDelivery.Text = "radDropDownList8";
            this.drpDelivery.ThemeName = "Office2010Silver";
            // 
            // drpvalidity
            // 
            this.drpvalidity.AutoSize = false;
            this.drpvalidity.DefaultItemsCountInDropDown = 15;
            this.drpvalidity.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drpvalidity.Location = new System.Drawing.Point(264, 153);
            this.drpvalidity.Name = "drpvalidity";
            this.drpvalidity.Size = new System.Drawing.Size(291, 21);
            this.drpvalidity.TabIndex = 14;
            this.drpvalidity.Text = "radDropDownList7";
            this.drpvalidity.ThemeName = "Office2010Silver";
            // 
            // drpDeliveryTerms
            // 
            this.drpDeliveryTerms.AutoSize = false;
            this.drpDeliveryTerms.DefaultItemsCountInDropDown = 15;
            this.drpDeliveryTerms.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drpDeliveryTerms.Location = new System.Drawing.Point(264, 131);
            this.drpDeliveryTerms.Name = "drpDeliveryTerms";
            this.drpDeliveryTerms.Size = new System.Drawing.Size(291, 21);
            this.drpDeliveryTerms.TabIndex = 12;
            this.drpDeliveryTerms.Text = "radDropDownList6";
            this.drpDeliveryTerms.ThemeName = "Office2010Silver";
            // 
            // drpCancellationSchedule
            // 
            this.drpCancellationSchedule.AutoSize = false;
            this.drpCancellationSchedule.DefaultItemsCountInDropDown = 15;
            this.drpCancellationSchedule.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drpCancellationSchedule.Location = new System.Drawing.Point(264, 109);
            this.drpCancellationSchedule.Name = "drpCancellationSchedule";
            this.drpCancellationSchedule.Size = new System.Drawing.Size(291, 21);
            this.drpCancellationSchedule.TabIndex = 10;
            this.drpCancellationSchedule.Text = "radDropDownList5";
            this.drpCancellationSchedule.ThemeName = "Office2010Silver";
            // 
            // drpDiagnosticSoftwareStatement
            // 
            this.drpDiagnosticSoftwareStatement.AutoSize = false;
            this.drpDiagnosticSoftwareStatement.DefaultItemsCountInDropDown = 15;
            this.drpDiagnosticSoftwareStatement.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drpDiagnosticSoftwareStatement.Location = new System.Drawing.Point(264, 87);
            this.drpDiagnosticSoftwareStatement.Name = "drpDiagnosticSoftwareStatement";
            this.drpDiagnosticSoftwareStatement.Size = new System.Drawing.Size(291, 21);
            this.drpDiagnosticSoftwareStatement.TabIndex = 8;
            this.drpDiagnosticSoftwareStatement.Text = "radDropDownList4";
            this.drpDiagnosticSoftwareStatement.ThemeName = "Office2010Silver";
            // 
            // drpProgressPayments
            // 
            this.drpProgressPayments.AutoSize = false;
            this.drpProgressPayments.DefaultItemsCountInDropDown = 15;
            this.drpProgressPayments.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drpProgressPayments.Location = new System.Drawing.Point(264, 65);
            this.drpProgressPayments.Name = "drpProgressPayments";
            this.drpProgressPayments.Size = new System.Drawing.Size(291, 21);
            this.drpProgressPayments.TabIndex = 6;
            this.drpProgressPayments.Text = "radDropDownList3";
            this.drpProgressPayments.ThemeName = "Office2010Silver";
            // 
            // drpPackingSpec
            // 
            this.drpPackingSpec.AutoSize = false;
            this.drpPackingSpec.DefaultItemsCountInDropDown = 15;
            this.drpPackingSpec.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drpPackingSpec.Location = new System.Drawing.Point(264, 43);
            this.drpPackingSpec.Name = "drpPackingSpec";
            this.drpPackingSpec.Size = new System.Drawing.Size(291, 21);
            this.drpPackingSpec.TabIndex = 4;
            this.drpPackingSpec.Text = "radDropDownList2";
            this.drpPackingSpec.ThemeName = "Office2010Silver";
            // 
            // drpPaymenTerms
            // 
            this.drpPaymenTerms.AutoSize = false;
            this.drpPaymenTerms.DefaultItemsCountInDropDown = 15;
            this.drpPaymenTerms.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drpPaymenTerms.Location = new System.Drawing.Point(264, 21);
            this.drpPaymenTerms.Name = "drpPaymenTerms";
            this.drpPaymenTerms.Size = new System.Drawing.Size(291, 21);
            this.drpPaymenTerms.TabIndex = 2;
            this.drpPaymenTerms.Text = "radDropDownList1";
            this.drpPaymenTerms.ThemeName = "Office2010Silver";
            // 
            // chkTagwiseComments
            // 
            this.chkTagwiseComments.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTagwiseComments.Location = new System.Drawing.Point(263, 287);
            this.chkTagwiseComments.Name = "chkTagwiseComments";
            this.chkTagwiseComments.Size = new System.Drawing.Size(131, 17);
            this.chkTagwiseComments.TabIndex = 25;
            this.chkTagwiseComments.Text = "Tagwise Comments";
            this.chkTagwiseComments.ThemeName = "VisualStudio2012Light";
            // 
            // chkOutsideSalesContacts
            // 
            this.chkOutsideSalesContacts.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOutsideSalesContacts.Location = new System.Drawing.Point(263, 309);
            this.chkOutsideSalesContacts.Name = "chkOutsideSalesContacts";
            this.chkOutsideSalesContacts.Size = new System.Drawing.Size(151, 17);
            this.chkOutsideSalesContacts.TabIndex = 27;
            this.chkOutsideSalesContacts.Text = "Outside Sales Contacts";
            this.chkOutsideSalesContacts.ThemeName = "VisualStudio2012Light";
            // 
            // btnApprovedvendors
            // 
            this.btnApprovedvendors.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnApprovedvendors.Location = new System.Drawing.Point(567, 355);
            this.btnApprovedvendors.Name = "btnApprovedvendors";
            this.btnApprovedvendors.Size = new System.Drawing.Size(26, 18);
            this.btnApprovedvendors.TabIndex = 30;
            this.btnApprovedvendors.Text = ".....";
            this.btnApprovedvendors.ThemeName = "Office2010Silver";
            this.btnApprovedvendors.Click += new System.EventHandler(this.btnApprovedvendors_Click);
            // 
            // txtApprovedVendors
            // 
            this.txtApprovedVendors.AutoSize = false;
            this.txtApprovedVendors.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtApprovedVendors.Location = new System.Drawing.Point(263, 351);
            this.txtApprovedVendors.Multiline = true;
            this.txtApprovedVendors.Name = "txtApprovedVendors";
            this.txtApprovedVendors.ReadOnly = true;
            this.txtApprovedVendors.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtApprovedVendors.Size = new System.Drawing.Size(292, 21);
            this.txtApprovedVendors.TabIndex = 29;
            this.txtApprovedVendors.ThemeName = "Office2010Silver";
            // 
            // btnRecommendedSpares
            // 
            this.btnRecommendedSpares.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRecommendedSpares.Location = new System.Drawing.Point(567, 553);
            this.btnRecommendedSpares.Name = "btnRecommendedSpares";
            this.btnRecommendedSpares.Size = new System.Drawing.Size(26, 18);
            this.btnRecommendedSpares.TabIndex = 48;
            this.btnRecommendedSpares.Text = ".....";
            this.btnRecommendedSpares.ThemeName = "Office2010Silver";
            this.btnRecommendedSpares.Click += new System.EventHandler(this.btnRecommendedSpares_Click);
            // 
            // btnLotPartial
            // 
            this.btnLotPartial.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLotPartial.Location = new System.Drawing.Point(567, 531);
            this.btnLotPartial.Name = "btnLotPartial";
            this.btnLotPartial.Size = new System.Drawing.Size(26, 18);
            this.btnLotPartial.TabIndex = 46;
            this.btnLotPartial.Text = ".....";
            this.btnLotPartial.ThemeName = "Office2010Silver";
            this.btnLotPartial.Click += new System.EventHandler(this.btnLotPartial_Click);
            // 
            // btnfrieghtcost
            // 
            this.btnfrieghtcost.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnfrieghtcost.Location = new System.Drawing.Point(567, 485);
            this.btnfrieghtcost.Name = "btnfrieghtcost";
            this.btnfrieghtcost.Size = new System.Drawing.Size(26, 18);
            this.btnfrieghtcost.TabIndex = 42;
            this.btnfrieghtcost.Text = ".....";
            this.btnfrieghtcost.ThemeName = "Office2010Silver";
            this.btnfrieghtcost.Click += new System.EventHandler(this.btnfrieghtcost_Click);
            // 
            // btnGoverningdocuments
            // 
            this.btnGoverningdocuments.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGoverningdocuments.Location = new System.Drawing.Point(567, 575);
            this.btnGoverningdocuments.Name = "btnGoverningdocuments";
            this.btnGoverningdocuments.Size = new System.Drawing.Size(26, 18);
            this.btnGoverningdocuments.TabIndex = 50;
            this.btnGoverningdocuments.Text = ".....";
            this.btnGoverningdocuments.ThemeName = "Office2010Silver";
            this.btnGoverningdocuments.Click += new System.EventHandler(this.btnGoverningdocuments_Click);
            // 
            // btnPricingSummary
            // 
            this.btnPricingSummary.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPricingSummary.Location = new System.Drawing.Point(567, 398);
            this.btnPricingSummary.Name = "btnPricingSummary";
            this.btnPricingSummary.Size = new System.Drawing.Size(26, 18);
            this.btnPricingSummary.TabIndex = 34;
            this.btnPricingSummary.Text = ".....";
            this.btnPricingSummary.ThemeName = "Office2010Silver";
            this.btnPricingSummary.Click += new System.EventHandler(this.btnPricingSummary_Click);
            // 
            // btnlistofexceptions
            // 
            this.btnlistofexceptions.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnlistofexceptions.Location = new System.Drawing.Point(567, 596);
            this.btnlistofexceptions.Name = "btnlistofexceptions";
            this.btnlistofexceptions.Size = new System.Drawing.Size(26, 18);
            this.btnlistofexceptions.TabIndex = 52;
            this.btnlistofexceptions.Text = ".....";
            this.btnlistofexceptions.ThemeName = "Office2010Silver";
            this.btnlistofexceptions.Click += new System.EventHandler(this.btnlistofexceptions_Click);
            // 
            // btnredlines
            // 
            this.btnredlines.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnredlines.Location = new System.Drawing.Point(567, 618);
            this.btnredlines.Name = "btnredlines";
            this.btnredlines.Size = new System.Drawing.Size(26, 18);
            this.btnredlines.TabIndex = 54;
            this.btnredlines.Text = ".....";
            this.btnredlines.ThemeName = "Office2010Silver";
            this.btnredlines.Click += new System.EventHandler(this.btnredlines_Click);
            // 
            // btnPerformancebondsWarranty
            // 
            this.btnPerformancebondsWarranty.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPerformancebondsWarranty.Location = new System.Drawing.Point(567, 463);
            this.btnPerformancebondsWarranty.Name = "btnPerformancebondsWarranty";
            this.btnPerformancebondsWarranty.Size = new System.Drawing.Size(26, 18);
            this.btnPerformancebondsWarranty.TabIndex = 40;
            this.btnPerformancebondsWarranty.Text = ".....";
            this.btnPerformancebondsWarranty.ThemeName = "Office2010Silver";
            this.btnPerformancebondsWarranty.Click += new System.EventHandler(this.btnPerformancebondsWarranty_Click);
            // 
            // btnLiquidatedDamages
            // 
            this.btnLiquidatedDamages.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLiquidatedDamages.Location = new System.Drawing.Point(567, 508);
            this.btnLiquidatedDamages.Name = "btnLiquidatedDamages";
            this.btnLiquidatedDamages.Size = new System.Drawing.Size(26, 18);
            this.btnLiquidatedDamages.TabIndex = 44;
            this.btnLiquidatedDamages.Text = ".....";
            this.btnLiquidatedDamages.ThemeName = "Office2010Silver";
            this.btnLiquidatedDamages.Click += new System.EventHandler(this.btnLiquidatedDamages_Click);
            // 
            // btnEscalationsSurcharges
            // 
            this.btnEscalationsSurcharges.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEscalationsSurcharges.Location = new System.Drawing.Point(567, 441);
            this.btnEscalationsSurcharges.Name = "btnEscalationsSurcharges";
            this.btnEscalationsSurcharges.Size = new System.Drawing.Size(26, 18);
            this.btnEscalationsSurcharges.TabIndex = 38;
            this.btnEscalationsSurcharges.Text = ".....";
            this.btnEscalationsSurcharges.ThemeName = "Office2010Silver";
            this.btnEscalationsSurcharges.Click += new System.EventHandler(this.btnEscalationsSurcharges_Click);
            // 
            // btnfieldservicerates
            // 
            this.btnfieldservicerates.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnfieldservicerates.Location = new System.Drawing.Point(567, 419);
            this.btnfieldservicerates.Name = "btnfieldservicerates";
            this.btnfieldservicerates.Size = new System.Drawing.Size(26, 18);
            this.btnfieldservicerates.TabIndex = 36;
            this.btnfieldservicerates.Text = ".....";
            this.btnfieldservicerates.ThemeName = "Office2010Silver";
            this.btnfieldservicerates.Click += new System.EventHandler(this.btnfieldservicerates_Click);
            // 
            // btnCommercialException
            // 
            this.btnCommercialException.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCommercialException.Location = new System.Drawing.Point(567, 376);
            this.btnCommercialException.Name = "btnCommercialException";
            this.btnCommercialException.Size = new System.Drawing.Size(26, 18);
            this.btnCommercialException.TabIndex = 32;
            this.btnCommercialException.Text = ".....";
            this.btnCommercialException.ThemeName = "Office2010Silver";
            this.btnCommercialException.Click += new System.EventHandler(this.btnCommercialException_Click);
            // 
            // txtCurrency
            // 
            this.txtCurrency.AutoSize = false;
            this.txtCurrency.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrency.Location = new System.Drawing.Point(263, 329);
            this.txtCurrency.Multiline = true;
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.ReadOnly = true;
            this.txtCurrency.Size = new System.Drawing.Size(292, 21);
            this.txtCurrency.TabIndex = 28;
            this.txtCurrency.ThemeName = "Office2010Silver";
            // 
            // txtRecommendedSpares
            // 
            this.txtRecommendedSpares.AutoSize = false;
            this.txtRecommendedSpares.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRecommendedSpares.Location = new System.Drawing.Point(263, 549);
            this.txtRecommendedSpares.Multiline = true;
            this.txtRecommendedSpares.Name = "txtRecommendedSpares";
            this.txtRecommendedSpares.ReadOnly = true;
            this.txtRecommendedSpares.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtRecommendedSpares.Size = new System.Drawing.Size(292, 21);
            this.txtRecommendedSpares.TabIndex = 47;
            this.txtRecommendedSpares.ThemeName = "Office2010Silver";
            // 
            // txtLotPartial
            // 
            this.txtLotPartial.AutoSize = false;
            this.txtLotPartial.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLotPartial.Location = new System.Drawing.Point(263, 527);
            this.txtLotPartial.Multiline = true;
            this.txtLotPartial.Name = "txtLotPartial";
            this.txtLotPartial.ReadOnly = true;
            this.txtLotPartial.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLotPartial.Size = new System.Drawing.Size(292, 21);
            this.txtLotPartial.TabIndex = 45;
            this.txtLotPartial.ThemeName = "Office2010Silver";
            // 
            // txtGoverningdocuments
            // 
            this.txtGoverningdocuments.AutoSize = false;
            this.txtGoverningdocuments.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGoverningdocuments.Location = new System.Drawing.Point(263, 571);
            this.txtGoverningdocuments.Multiline = true;
            this.txtGoverningdocuments.Name = "txtGoverningdocuments";
            this.txtGoverningdocuments.ReadOnly = true;
            this.txtGoverningdocuments.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtGoverningdocuments.Size = new System.Drawing.Size(292, 21);
            this.txtGoverningdocuments.TabIndex = 49;
            this.txtGoverningdocuments.ThemeName = "Office2010Silver";
            // 
            // txtfieldservicerates
            // 
            this.txtfieldservicerates.AutoSize = false;
            this.txtfieldservicerates.Controls.Add(this.radTextBox1);
            this.txtfieldservicerates.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtfieldservicerates.Location = new System.Drawing.Point(263, 417);
            this.txtfieldservicerates.Multiline = true;
            this.txtfieldservicerates.Name = "txtfieldservicerates";
            this.txtfieldservicerates.ReadOnly = true;
            this.txtfieldservicerates.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtfieldservicerates.Size = new System.Drawing.Size(292, 21);
            this.txtfieldservicerates.TabIndex = 35;
            this.txtfieldservicerates.ThemeName = "Office2010Silver";
            // 
            // radTextBox1
            // 
            this.radTextBox1.AutoSize = false;
            this.radTextBox1.Location = new System.Drawing.Point(1, 21);
            this.radTextBox1.Multiline = true;
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.Size = new System.Drawing.Size(273, 21);
            this.radTextBox1.TabIndex = 15;
            this.radTextBox1.ThemeName = "VisualStudio2012Light";
            // 
            // txtcommercialException
            // 
            this.txtcommercialException.AutoSize = false;
            this.txtcommercialException.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcommercialException.Location = new System.Drawing.Point(263, 373);
            this.txtcommercialException.Multiline = true;
            this.txtcommercialException.Name = "txtcommercialException";
            this.txtcommercialException.ReadOnly = true;
            this.txtcommercialException.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtcommercialException.Size = new System.Drawing.Size(292, 21);
            this.txtcommercialException.TabIndex = 31;
            this.txtcommercialException.ThemeName = "Office2010Silver";
            // 
            // txtListofExceptions
            // 
            this.txtListofExceptions.AutoSize = false;
            this.txtListofExceptions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtListofExceptions.Location = new System.Drawing.Point(263, 593);
            this.txtListofExceptions.Multiline = true;
            this.txtListofExceptions.Name = "txtListofExceptions";
            this.txtListofExceptions.ReadOnly = true;
            this.txtListofExceptions.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtListofExceptions.Size = new System.Drawing.Size(292, 21);
            this.txtListofExceptions.TabIndex = 51;
            this.txtListofExceptions.ThemeName = "Office2010Silver";
            // 
            // txtPricingSummary
            // 
            this.txtPricingSummary.AutoSize = false;
            this.txtPricingSummary.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPricingSummary.Location = new System.Drawing.Point(263, 395);
            this.txtPricingSummary.Multiline = true;
            this.txtPricingSummary.Name = "txtPricingSummary";
            this.txtPricingSummary.ReadOnly = true;
            this.txtPricingSummary.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPricingSummary.Size = new System.Drawing.Size(292, 21);
            this.txtPricingSummary.TabIndex = 33;
            this.txtPricingSummary.ThemeName = "Office2010Silver";
            // 
            // txtLiquidatedDamages
            // 
            this.txtLiquidatedDamages.AutoSize = false;
            this.txtLiquidatedDamages.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLiquidatedDamages.Location = new System.Drawing.Point(263, 505);
            this.txtLiquidatedDamages.Multiline = true;
            this.txtLiquidatedDamages.Name = "txtLiquidatedDamages";
            this.txtLiquidatedDamages.ReadOnly = true;
            this.txtLiquidatedDamages.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLiquidatedDamages.Size = new System.Drawing.Size(292, 21);
            this.txtLiquidatedDamages.TabIndex = 43;
            this.txtLiquidatedDamages.ThemeName = "Office2010Silver";
            // 
            // txtEscalationsSurchrge
            // 
            this.txtEscalationsSurchrge.AutoSize = false;
            this.txtEscalationsSurchrge.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEscalationsSurchrge.Location = new System.Drawing.Point(263, 439);
            this.txtEscalationsSurchrge.Multiline = true;
            this.txtEscalationsSurchrge.Name = "txtEscalationsSurchrge";
            this.txtEscalationsSurchrge.ReadOnly = true;
            this.txtEscalationsSurchrge.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtEscalationsSurchrge.Size = new System.Drawing.Size(292, 21);
            this.txtEscalationsSurchrge.TabIndex = 37;
            this.txtEscalationsSurchrge.ThemeName = "Office2010Silver";
            // 
            // txtPerformancebondsWarranty
            // 
            this.txtPerformancebondsWarranty.AutoSize = false;
            this.txtPerformancebondsWarranty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPerformancebondsWarranty.Location = new System.Drawing.Point(263, 461);
            this.txtPerformancebondsWarranty.Multiline = true;
            this.txtPerformancebondsWarranty.Name = "txtPerformancebondsWarranty";
            this.txtPerformancebondsWarranty.ReadOnly = true;
            this.txtPerformancebondsWarranty.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPerformancebondsWarranty.Size = new System.Drawing.Size(292, 21);
            this.txtPerformancebondsWarranty.TabIndex = 39;
            this.txtPerformancebondsWarranty.ThemeName = "Office2010Silver";
            // 
            // txtRedlines
            // 
            this.txtRedlines.AutoSize = false;
            this.txtRedlines.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRedlines.Location = new System.Drawing.Point(263, 615);
            this.txtRedlines.Multiline = true;
            this.txtRedlines.Name = "txtRedlines";
            this.txtRedlines.ReadOnly = true;
            this.txtRedlines.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtRedlines.Size = new System.Drawing.Size(292, 21);
            this.txtRedlines.TabIndex = 53;
            this.txtRedlines.ThemeName = "Office2010Silver";
            // 
            // txtFrieghtCost
            // 
            this.txtFrieghtCost.AutoSize = false;
            this.txtFrieghtCost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFrieghtCost.Location = new System.Drawing.Point(263, 483);
            this.txtFrieghtCost.Multiline = true;
            this.txtFrieghtCost.Name = "txtFrieghtCost";
            this.txtFrieghtCost.ReadOnly = true;
            this.txtFrieghtCost.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtFrieghtCost.Size = new System.Drawing.Size(292, 21);
            this.txtFrieghtCost.TabIndex = 41;
            this.txtFrieghtCost.ThemeName = "Office2010Silver";
            // 
            // btnTagWiseComment
            // 
            this.btnTagWiseComment.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTagWiseComment.Location = new System.Drawing.Point(570, 286);
            this.btnTagWiseComment.Name = "btnTagWiseComment";
            this.btnTagWiseComment.Size = new System.Drawing.Size(26, 19);
            this.btnTagWiseComment.TabIndex = 26;
            this.btnTagWiseComment.ThemeName = "Office2010Silver";
            this.btnTagWiseComment.Click += new System.EventHandler(this.btnTagWiseComment_Click);
            // 
            // btnotherEditabletext
            // 
            this.btnotherEditabletext.Image = global::AL.Properties.Resources.edit_16_X_16;
            this.btnotherEditabletext.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnotherEditabletext.Location = new System.Drawing.Point(568, 243);
            this.btnotherEditabletext.Name = "btnotherEditabletext";
            this.btnotherEditabletext.Size = new System.Drawing.Size(26, 18);
            this.btnotherEditabletext.TabIndex = 23;
            this.btnotherEditabletext.ThemeName = "Office2010Silver";
            this.btnotherEditabletext.Click += new System.EventHandler(this.btnotherEditabletext_Click);
            // 
            // btndeliveryterms
            // 
            this.btndeliveryterms.Image = global::AL.Properties.Resources.edit_16_X_16;
            this.btndeliveryterms.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btndeliveryterms.Location = new System.Drawing.Point(568, 133);
            this.btndeliveryterms.Name = "btndeliveryterms";
            this.btndeliveryterms.Size = new System.Drawing.Size(26, 18);
            this.btndeliveryterms.TabIndex = 13;
            this.btndeliveryterms.ThemeName = "Office2010Silver";
            this.btndeliveryterms.Click += new System.EventHandler(this.btndeliveryterms_Click);
            // 
            // btnCancellationSchedule
            // 
            this.btnCancellationSchedule.Image = global::AL.Properties.Resources.edit_16_X_16;
            this.btnCancellationSchedule.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancellationSchedule.Location = new System.Drawing.Point(568, 112);
            this.btnCancellationSchedule.Name = "btnCancellationSchedule";
            this.btnCancellationSchedule.Size = new System.Drawing.Size(26, 18);
            this.btnCancellationSchedule.TabIndex = 11;
            this.btnCancellationSchedule.ThemeName = "Office2010Silver";
            this.btnCancellationSchedule.Click += new System.EventHandler(this.btnCancellationSchedule_Click);
            // 
            // btnDiagnosticSoftwareStatement
            // 
            this.btnDiagnosticSoftwareStatement.Image = global::AL.Properties.Resources.edit_16_X_16;
            this.btnDiagnosticSoftwareStatement.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDiagnosticSoftwareStatement.Location = new System.Drawing.Point(568, 88);
            this.btnDiagnosticSoftwareStatement.Name = "btnDiagnosticSoftwareStatement";
            this.btnDiagnosticSoftwareStatement.Size = new System.Drawing.Size(26, 19);
            this.btnDiagnosticSoftwareStatement.TabIndex = 9;
            this.btnDiagnosticSoftwareStatement.ThemeName = "Office2010Silver";
            this.btnDiagnosticSoftwareStatement.Click += new System.EventHandler(this.btnDiagnosticSoftwareStatement_Click);
            // 
            // btnfrieghtterms
            // 
            this.btnfrieghtterms.Image = global::AL.Properties.Resources.edit_16_X_16;
            this.btnfrieghtterms.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnfrieghtterms.Location = new System.Drawing.Point(568, 221);
            this.btnfrieghtterms.Name = "btnfrieghtterms";
            this.btnfrieghtterms.Size = new System.Drawing.Size(26, 18);
            this.btnfrieghtterms.TabIndex = 21;
            this.btnfrieghtterms.ThemeName = "Office2010Silver";
            this.btnfrieghtterms.Click += new System.EventHandler(this.btnfrieghtterms_Click);
            // 
            // btnvalidity
            // 
            this.btnvalidity.Image = global::AL.Properties.Resources.edit_16_X_16;
            this.btnvalidity.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnvalidity.Location = new System.Drawing.Point(568, 154);
            this.btnvalidity.Name = "btnvalidity";
            this.btnvalidity.Size = new System.Drawing.Size(26, 18);
            this.btnvalidity.TabIndex = 15;
            this.btnvalidity.ThemeName = "Office2010Silver";
            this.btnvalidity.Click += new System.EventHandler(this.btnvalidity_Click);
            // 
            // btnWarranty
            // 
            this.btnWarranty.Image = global::AL.Properties.Resources.edit_16_X_16;
            this.btnWarranty.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnWarranty.Location = new System.Drawing.Point(568, 199);
            this.btnWarranty.Name = "btnWarranty";
            this.btnWarranty.Size = new System.Drawing.Size(26, 18);
            this.btnWarranty.TabIndex = 19;
            this.btnWarranty.ThemeName = "Office2010Silver";
            this.btnWarranty.Click += new System.EventHandler(this.btnWarranty_Click);
            // 
            // btndelivery
            // 
            this.btndelivery.Image = global::AL.Properties.Resources.edit_16_X_16;
            this.btndelivery.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btndelivery.Location = new System.Drawing.Point(568, 177);
            this.btndelivery.Name = "btndelivery";
            this.btndelivery.Size = new System.Drawing.Size(26, 18);
            this.btndelivery.TabIndex = 17;
            this.btndelivery.ThemeName = "Office2010Silver";
            this.btndelivery.Click += new System.EventHandler(this.btndelivery_Click);
            // 
            // btnprogresspayments
            // 
            this.btnprogresspayments.Image = global::AL.Properties.Resources.edit_16_X_16;
            this.btnprogresspayments.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnprogresspayments.Location = new System.Drawing.Point(568, 66);
            this.btnprogresspayments.Name = "btnprogresspayments";
            this.btnprogresspayments.Size = new System.Drawing.Size(26, 18);
            this.btnprogresspayments.TabIndex = 7;
            this.btnprogresspayments.ThemeName = "Office2010Silver";
            this.btnprogresspayments.Click += new System.EventHandler(this.btnprogresspayments_Click);
            // 
            // btnPackagingSpec
            // 
            this.btnPackagingSpec.Image = global::AL.Properties.Resources.edit_16_X_16;
            this.btnPackagingSpec.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPackagingSpec.Location = new System.Drawing.Point(568, 45);
            this.btnPackagingSpec.Name = "btnPackagingSpec";
            this.btnPackagingSpec.Size = new System.Drawing.Size(26, 18);
            this.btnPackagingSpec.TabIndex = 5;
            this.btnPackagingSpec.ThemeName = "Office2010Silver";
            this.btnPackagingSpec.Click += new System.EventHandler(this.btnPackagingSpec_Click);
            // 
            // btnPaymentTerms
            // 
            this.btnPaymentTerms.Image = global::AL.Properties.Resources.edit_16_X_16;
            this.btnPaymentTerms.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPaymentTerms.Location = new System.Drawing.Point(568, 23);
            this.btnPaymentTerms.Name = "btnPaymentTerms";
            this.btnPaymentTerms.Size = new System.Drawing.Size(27, 18);
            this.btnPaymentTerms.TabIndex = 3;
            this.btnPaymentTerms.ThemeName = "Office2010Silver";
            this.btnPaymentTerms.Click += new System.EventHandler(this.btnPaymentTerms_Click);
            // 
            // radPnlSupportingdocs
            // 
            this.radPnlSupportingdocs.Controls.Add(this.RtreeviewSupportingDocs);
            this.radPnlSupportingdocs.Location = new System.Drawing.Point(617, 7);
            this.radPnlSupportingdocs.Name = "radPnlSupportingdocs";
            this.radPnlSupportingdocs.Size = new System.Drawing.Size(607, 220);
            this.radPnlSupportingdocs.TabIndex = 55;
            this.radPnlSupportingdocs.TabStop = false;
            this.radPnlSupportingdocs.ThemeName = "Office2010Silver";
            // 
            // RtreeviewSupportingDocs
            // 
            this.RtreeviewSupportingDocs.BackColor = System.Drawing.Color.White;
            this.RtreeviewSupportingDocs.CheckBoxes = true;
            this.RtreeviewSupportingDocs.Controls.Add(this.btnOtherSupportingDocs);
            this.RtreeviewSupportingDocs.Controls.Add(this.txtOtherSupportingdocs);
            this.RtreeviewSupportingDocs.Controls.Add(this.btnCustomerforms);
            this.RtreeviewSupportingDocs.Controls.Add(this.btnorgchart);
            this.RtreeviewSupportingDocs.Controls.Add(this.btnReferenceList);
            this.RtreeviewSupportingDocs.Controls.Add(this.btnFactoryshutdownSchedule);
            this.RtreeviewSupportingDocs.Controls.Add(this.btnExperienceList);
            this.RtreeviewSupportingDocs.Controls.Add(this.btnshoploading);
            this.RtreeviewSupportingDocs.Controls.Add(this.btnfactoryproductcertifications);
            this.RtreeviewSupportingDocs.Controls.Add(this.btntechnicalbulletins);
            this.RtreeviewSupportingDocs.Controls.Add(this.txtExperiencelist);
            this.RtreeviewSupportingDocs.Controls.Add(this.txttechnicalbulletins);
            this.RtreeviewSupportingDocs.Controls.Add(this.txtShoploading);
            this.RtreeviewSupportingDocs.Controls.Add(this.txtReferencelist);
            this.RtreeviewSupportingDocs.Controls.Add(this.txtCustomerforms);
            this.RtreeviewSupportingDocs.Controls.Add(this.txtFactoryshutdownSchedule);
            this.RtreeviewSupportingDocs.Controls.Add(this.txtfactoryandproductcertifications);
            this.RtreeviewSupportingDocs.Controls.Add(this.txtorgchart);
            this.RtreeviewSupportingDocs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RtreeviewSupportingDocs.ForeColor = System.Drawing.Color.Black;
            this.RtreeviewSupportingDocs.LineColor = System.Drawing.Color.White;
            this.RtreeviewSupportingDocs.Location = new System.Drawing.Point(1, 0);
            this.RtreeviewSupportingDocs.Name = "RtreeviewSupportingDocs";
            radTreeNode34.BackColor = System.Drawing.Color.White;
            radTreeNode34.BackColor2 = System.Drawing.Color.White;
            radTreeNode34.BorderColor = System.Drawing.Color.Black;
            radTreeNode34.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode34.Expanded = true;
            radTreeNode34.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            radTreeNode34.Name = "Supporting Docs";
            radTreeNode35.BackColor = System.Drawing.Color.White;
            radTreeNode35.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode35.Name = "Org Chart";
            radTreeNode35.Text = "Org Chart";
            radTreeNode36.BackColor = System.Drawing.Color.White;
            radTreeNode36.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode36.Name = "Factory and Product Certifications";
            radTreeNode36.Text = "Factory and Product Certifications";
            radTreeNode37.BackColor = System.Drawing.Color.White;
            radTreeNode37.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode37.Name = "Shop Loading";
            radTreeNode37.Text = "Shop Loading";
            radTreeNode38.BackColor = System.Drawing.Color.White;
            radTreeNode38.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode38.Expanded = true;
            radTreeNode38.Name = "Experience List";
            radTreeNode38.Text = "Experience List";
            radTreeNode39.BackColor = System.Drawing.Color.White;
            radTreeNode39.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode39.Name = "Factory Shutdown Schedule";
            radTreeNode39.Text = "Factory Shutdown Schedule";
            radTreeNode40.BackColor = System.Drawing.Color.White;
            radTreeNode40.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode40.Name = "Reference List";
            radTreeNode40.Text = "Reference List";
            radTreeNode41.BackColor = System.Drawing.Color.White;
            radTreeNode41.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode41.Expanded = true;
            radTreeNode41.Name = "Customer Forms";
            radTreeNode41.Text = "Customer Forms";
            radTreeNode42.BackColor = System.Drawing.Color.White;
            radTreeNode42.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode42.Name = "Other(For Attachment)";
            radTreeNode42.Text = "Other(For Attachment)";
            radTreeNode43.BackColor = System.Drawing.Color.White;
            radTreeNode43.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode43.ItemHeight = 8;
            radTreeNode43.Name = "Technical Bulletins";
            radTreeNode43.Text = "Technical Bulletins";
            radTreeNode34.Nodes.AddRange(new Telerik.WinControls.UI.RadTreeNode[] {
            radTreeNode35,
            radTreeNode36,
            radTreeNode37,
            radTreeNode38,
            radTreeNode39,
            radTreeNode40,
            radTreeNode41,
            radTreeNode42,
            radTreeNode43});
            radTreeNode34.Text = "Supporting Docs";
            this.RtreeviewSupportingDocs.Nodes.AddRange(new Telerik.WinControls.UI.RadTreeNode[] {
            radTreeNode34});
            this.RtreeviewSupportingDocs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RtreeviewSupportingDocs.ShowExpandCollapse = false;
            this.RtreeviewSupportingDocs.ShowRootLines = false;
            this.RtreeviewSupportingDocs.Size = new System.Drawing.Size(605, 220);
            this.RtreeviewSupportingDocs.SpacingBetweenNodes = 2;
            this.RtreeviewSupportingDocs.TabIndex = 55;
            this.RtreeviewSupportingDocs.Text = "radTreeView4";
            this.RtreeviewSupportingDocs.ThemeName = "EvalFormTheme";
            this.RtreeviewSupportingDocs.TriStateMode = true;
            // 
            // btnOtherSupportingDocs
            // 
            this.btnOtherSupportingDocs.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOtherSupportingDocs.Location = new System.Drawing.Point(566, 177);
            this.btnOtherSupportingDocs.Name = "btnOtherSupportingDocs";
            this.btnOtherSupportingDocs.Size = new System.Drawing.Size(26, 19);
            this.btnOtherSupportingDocs.TabIndex = 71;
            this.btnOtherSupportingDocs.Text = ".....";
            this.btnOtherSupportingDocs.ThemeName = "Office2010Silver";
            this.btnOtherSupportingDocs.Click += new System.EventHandler(this.btnOtherSupportingDocs_Click);
            // 
            // txtOtherSupportingdocs
            // 
            this.txtOtherSupportingdocs.AutoSize = false;
            this.txtOtherSupportingdocs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOtherSupportingdocs.Location = new System.Drawing.Point(264, 175);
            this.txtOtherSupportingdocs.Multiline = true;
            this.txtOtherSupportingdocs.Name = "txtOtherSupportingdocs";
            this.txtOtherSupportingdocs.ReadOnly = true;
            this.txtOtherSupportingdocs.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOtherSupportingdocs.Size = new System.Drawing.Size(291, 21);
            this.txtOtherSupportingdocs.TabIndex = 70;
            this.txtOtherSupportingdocs.ThemeName = "Office2010Silver";
            // 
            // btnCustomerforms
            // 
            this.btnCustomerforms.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCustomerforms.Location = new System.Drawing.Point(566, 155);
            this.btnCustomerforms.Name = "btnCustomerforms";
            this.btnCustomerforms.Size = new System.Drawing.Size(26, 19);
            this.btnCustomerforms.TabIndex = 69;
            this.btnCustomerforms.Text = ".....";
            this.btnCustomerforms.ThemeName = "Office2010Silver";
            this.btnCustomerforms.Click += new System.EventHandler(this.btnCustomerforms_Click);
            // 
            // btnorgchart
            // 
            this.btnorgchart.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnorgchart.Location = new System.Drawing.Point(566, 23);
            this.btnorgchart.Name = "btnorgchart";
            this.btnorgchart.Size = new System.Drawing.Size(26, 19);
            this.btnorgchart.TabIndex = 57;
            this.btnorgchart.Text = ".....";
            this.btnorgchart.ThemeName = "Office2010Silver";
            this.btnorgchart.Click += new System.EventHandler(this.btnorgchart_Click);
            // 
            // btnReferenceList
            // 
            this.btnReferenceList.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReferenceList.Location = new System.Drawing.Point(566, 133);
            this.btnReferenceList.Name = "btnReferenceList";
            this.btnReferenceList.Size = new System.Drawing.Size(26, 19);
            this.btnReferenceList.TabIndex = 67;
            this.btnReferenceList.Text = ".....";
            this.btnReferenceList.ThemeName = "Office2010Silver";
            this.btnReferenceList.Click += new System.EventHandler(this.btnReferenceList_Click);
            // 
            // btnFactoryshutdownSchedule
            // 
            this.btnFactoryshutdownSchedule.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFactoryshutdownSchedule.Location = new System.Drawing.Point(566, 111);
            this.btnFactoryshutdownSchedule.Name = "btnFactoryshutdownSchedule";
            this.btnFactoryshutdownSchedule.Size = new System.Drawing.Size(26, 19);
            this.btnFactoryshutdownSchedule.TabIndex = 65;
            this.btnFactoryshutdownSchedule.Text = ".....";
            this.btnFactoryshutdownSchedule.ThemeName = "Office2010Silver";
            this.btnFactoryshutdownSchedule.Click += new System.EventHandler(this.btnFactoryshutdownSchedule_Click);
            // 
            // btnExperienceList
            // 
            this.btnExperienceList.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExperienceList.Location = new System.Drawing.Point(566, 90);
            this.btnExperienceList.Name = "btnExperienceList";
            this.btnExperienceList.Size = new System.Drawing.Size(26, 19);
            this.btnExperienceList.TabIndex = 63;
            this.btnExperienceList.Text = ".....";
            this.btnExperienceList.ThemeName = "Office2010Silver";
            this.btnExperienceList.Click += new System.EventHandler(this.btnExperienceList_Click);
            // 
            // btnshoploading
            // 
            this.btnshoploading.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnshoploading.Location = new System.Drawing.Point(566, 67);
            this.btnshoploading.Name = "btnshoploading";
            this.btnshoploading.Size = new System.Drawing.Size(26, 19);
            this.btnshoploading.TabIndex = 61;
            this.btnshoploading.Text = ".....";
            this.btnshoploading.ThemeName = "Office2010Silver";
            this.btnshoploading.Click += new System.EventHandler(this.btnshoploading_Click);
            // 
            // btnfactoryproductcertifications
            // 
            this.btnfactoryproductcertifications.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnfactoryproductcertifications.Location = new System.Drawing.Point(566, 45);
            this.btnfactoryproductcertifications.Name = "btnfactoryproductcertifications";
            this.btnfactoryproductcertifications.Size = new System.Drawing.Size(26, 19);
            this.btnfactoryproductcertifications.TabIndex = 59;
            this.btnfactoryproductcertifications.Text = ".....";
            this.btnfactoryproductcertifications.ThemeName = "Office2010Silver";
            this.btnfactoryproductcertifications.Click += new System.EventHandler(this.btnfactoryproductcertifications_Click);
            // 
            // btntechnicalbulletins
            // 
            this.btntechnicalbulletins.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btntechnicalbulletins.Location = new System.Drawing.Point(566, 200);
            this.btntechnicalbulletins.Name = "btntechnicalbulletins";
            this.btntechnicalbulletins.Size = new System.Drawing.Size(26, 19);
            this.btntechnicalbulletins.TabIndex = 73;
            this.btntechnicalbulletins.Text = ".....";
            this.btntechnicalbulletins.ThemeName = "Office2010Silver";
            this.btntechnicalbulletins.Click += new System.EventHandler(this.btntechnicalbulletins_Click);
            // 
            // txtExperiencelist
            // 
            this.txtExperiencelist.AutoSize = false;
            this.txtExperiencelist.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExperiencelist.Location = new System.Drawing.Point(264, 87);
            this.txtExperiencelist.Multiline = true;
            this.txtExperiencelist.Name = "txtExperiencelist";
            this.txtExperiencelist.ReadOnly = true;
            this.txtExperiencelist.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtExperiencelist.Size = new System.Drawing.Size(291, 21);
            this.txtExperiencelist.TabIndex = 62;
            this.txtExperiencelist.ThemeName = "Office2010Silver";
            // 
            // txttechnicalbulletins
            // 
            this.txttechnicalbulletins.AutoSize = false;
            this.txttechnicalbulletins.EnableTheming = false;
            this.txttechnicalbulletins.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txttechnicalbulletins.Location = new System.Drawing.Point(264, 197);
            this.txttechnicalbulletins.Multiline = true;
            this.txttechnicalbulletins.Name = "txttechnicalbulletins";
            this.txttechnicalbulletins.ReadOnly = true;
            this.txttechnicalbulletins.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txttechnicalbulletins.Size = new System.Drawing.Size(291, 22);
            this.txttechnicalbulletins.TabIndex = 72;
            this.txttechnicalbulletins.ThemeName = "Office2010Silver";
            // 
            // txtShoploading
            // 
            this.txtShoploading.AutoSize = false;
            this.txtShoploading.Controls.Add(this.radTextBox5);
            this.txtShoploading.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShoploading.Location = new System.Drawing.Point(264, 65);
            this.txtShoploading.Multiline = true;
            this.txtShoploading.Name = "txtShoploading";
            this.txtShoploading.ReadOnly = true;
            this.txtShoploading.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtShoploading.Size = new System.Drawing.Size(291, 21);
            this.txtShoploading.TabIndex = 60;
            this.txtShoploading.ThemeName = "Office2010Silver";
            // 
            // radTextBox5
            // 
            this.radTextBox5.AutoSize = false;
            this.radTextBox5.Location = new System.Drawing.Point(1, 25);
            this.radTextBox5.Multiline = true;
            this.radTextBox5.Name = "radTextBox5";
            this.radTextBox5.Size = new System.Drawing.Size(273, 21);
            this.radTextBox5.TabIndex = 48;
            this.radTextBox5.ThemeName = "VisualStudio2012Light";
            // 
            // txtReferencelist
            // 
            this.txtReferencelist.AutoSize = false;
            this.txtReferencelist.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReferencelist.Location = new System.Drawing.Point(264, 131);
            this.txtReferencelist.Multiline = true;
            this.txtReferencelist.Name = "txtReferencelist";
            this.txtReferencelist.ReadOnly = true;
            this.txtReferencelist.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtReferencelist.Size = new System.Drawing.Size(291, 21);
            this.txtReferencelist.TabIndex = 66;
            this.txtReferencelist.ThemeName = "Office2010Silver";
            // 
            // txtCustomerforms
            // 
            this.txtCustomerforms.AutoSize = false;
            this.txtCustomerforms.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomerforms.Location = new System.Drawing.Point(264, 153);
            this.txtCustomerforms.Multiline = true;
            this.txtCustomerforms.Name = "txtCustomerforms";
            this.txtCustomerforms.ReadOnly = true;
            this.txtCustomerforms.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCustomerforms.Size = new System.Drawing.Size(291, 21);
            this.txtCustomerforms.TabIndex = 68;
            this.txtCustomerforms.ThemeName = "Office2010Silver";
            // 
            // txtFactoryshutdownSchedule
            // 
            this.txtFactoryshutdownSchedule.AutoSize = false;
            this.txtFactoryshutdownSchedule.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFactoryshutdownSchedule.Location = new System.Drawing.Point(264, 109);
            this.txtFactoryshutdownSchedule.Multiline = true;
            this.txtFactoryshutdownSchedule.Name = "txtFactoryshutdownSchedule";
            this.txtFactoryshutdownSchedule.ReadOnly = true;
            this.txtFactoryshutdownSchedule.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtFactoryshutdownSchedule.Size = new System.Drawing.Size(291, 21);
            this.txtFactoryshutdownSchedule.TabIndex = 64;
            this.txtFactoryshutdownSchedule.ThemeName = "Office2010Silver";
            // 
            // txtfactoryandproductcertifications
            // 
            this.txtfactoryandproductcertifications.AutoSize = false;
            this.txtfactoryandproductcertifications.EnableTheming = false;
            this.txtfactoryandproductcertifications.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtfactoryandproductcertifications.Location = new System.Drawing.Point(264, 43);
            this.txtfactoryandproductcertifications.Multiline = true;
            this.txtfactoryandproductcertifications.Name = "txtfactoryandproductcertifications";
            this.txtfactoryandproductcertifications.ReadOnly = true;
            this.txtfactoryandproductcertifications.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtfactoryandproductcertifications.Size = new System.Drawing.Size(291, 21);
            this.txtfactoryandproductcertifications.TabIndex = 58;
            this.txtfactoryandproductcertifications.ThemeName = "Office2010Silver";
            // 
            // txtorgchart
            // 
            this.txtorgchart.AutoSize = false;
            this.txtorgchart.EnableTheming = false;
            this.txtorgchart.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtorgchart.Location = new System.Drawing.Point(264, 21);
            this.txtorgchart.Multiline = true;
            this.txtorgchart.Name = "txtorgchart";
            this.txtorgchart.ReadOnly = true;
            this.txtorgchart.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtorgchart.Size = new System.Drawing.Size(291, 21);
            this.txtorgchart.TabIndex = 56;
            this.txtorgchart.ThemeName = "Office2010Silver";
            ((Telerik.WinControls.RadElement)(this.txtorgchart.GetChildAt(0).GetChildAt(0))).StretchVertically = true;
            ((Telerik.WinControls.VisualElement)(this.txtorgchart.GetChildAt(0).GetChildAt(0))).Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // radPnltechnical
            // 
            this.radPnltechnical.Controls.Add(this.Rtreeviewtechnical);
            this.radPnltechnical.Location = new System.Drawing.Point(618, 227);
            this.radPnltechnical.Name = "radPnltechnical";
            this.radPnltechnical.Size = new System.Drawing.Size(607, 306);
            this.radPnltechnical.TabIndex = 74;
            this.radPnltechnical.TabStop = false;
            this.radPnltechnical.ThemeName = "Office2010Silver";
            // 
            // Rtreeviewtechnical
            // 
            this.Rtreeviewtechnical.BackColor = System.Drawing.Color.White;
            this.Rtreeviewtechnical.CheckBoxes = true;
            this.Rtreeviewtechnical.Controls.Add(this.btnotherattchment);
            this.Rtreeviewtechnical.Controls.Add(this.txtotherattchment);
            this.Rtreeviewtechnical.Controls.Add(this.btnProcedres);
            this.Rtreeviewtechnical.Controls.Add(this.btnExceptionsClarifications);
            this.Rtreeviewtechnical.Controls.Add(this.btnReferencesCustomerSpecs);
            this.Rtreeviewtechnical.Controls.Add(this.btnFinalDocs);
            this.Rtreeviewtechnical.Controls.Add(this.txtFinalDocs);
            this.Rtreeviewtechnical.Controls.Add(this.txtReferencesCustomerSpecs);
            this.Rtreeviewtechnical.Controls.Add(this.txtExceptionsClarifications);
            this.Rtreeviewtechnical.Controls.Add(this.txtProcedures);
            this.Rtreeviewtechnical.Cursor = System.Windows.Forms.Cursors.Default;
            this.Rtreeviewtechnical.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Rtreeviewtechnical.ForeColor = System.Drawing.Color.Black;
            this.Rtreeviewtechnical.LineColor = System.Drawing.Color.White;
            this.Rtreeviewtechnical.LineStyle = Telerik.WinControls.UI.TreeLineStyle.DashDot;
            this.Rtreeviewtechnical.Location = new System.Drawing.Point(1, 0);
            this.Rtreeviewtechnical.Name = "Rtreeviewtechnical";
            radTreeNode44.BackColor = System.Drawing.Color.White;
            radTreeNode44.BackColor2 = System.Drawing.Color.White;
            radTreeNode44.BorderColor = System.Drawing.Color.Black;
            radTreeNode44.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode44.Expanded = true;
            radTreeNode44.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            radTreeNode44.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
            radTreeNode44.Name = "Technical";
            radTreeNode45.BackColor = System.Drawing.Color.White;
            radTreeNode45.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode45.Name = "Procedures";
            radTreeNode45.Text = "Procedures";
            radTreeNode46.BackColor = System.Drawing.Color.White;
            radTreeNode46.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode46.Name = "Exceptions & Clarifications";
            radTreeNode46.Text = "Exceptions & Clarifications";
            radTreeNode47.BackColor = System.Drawing.Color.White;
            radTreeNode47.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode47.Name = "Reference to Customer Specs";
            radTreeNode47.Text = "Reference to Customer Specs";
            radTreeNode48.BackColor = System.Drawing.Color.White;
            radTreeNode48.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode48.Name = "Final Docs ";
            radTreeNode48.Text = "Final Docs ";
            radTreeNode49.BackColor = System.Drawing.Color.White;
            radTreeNode49.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode49.Expanded = true;
            radTreeNode49.Name = "Other(For Attachment)";
            radTreeNode49.Text = "Other(For Attachment)";
            radTreeNode50.BackColor = System.Drawing.Color.White;
            radTreeNode50.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode50.Name = "Valve Spec Sheet";
            radTreeNode50.Text = "Valve Spec Sheet";
            radTreeNode51.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode51.Name = "CalculationSheet";
            radTreeNode51.Text = "CalculationSheet";
            radTreeNode52.BackColor = System.Drawing.Color.White;
            radTreeNode52.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode52.Name = "Drawings";
            radTreeNode52.Text = "Drawings";
            radTreeNode53.BackColor = System.Drawing.Color.White;
            radTreeNode53.CheckType = Telerik.WinControls.UI.CheckType.CheckBox;
            radTreeNode53.Name = "Valve Detailed Sizing Calcs";
            radTreeNode53.Text = "Valve Detailed Sizing Calcs";
            radTreeNode44.Nodes.AddRange(new Telerik.WinControls.UI.RadTreeNode[] {
            radTreeNode45,
            radTreeNode46,
            radTreeNode47,
            radTreeNode48,
            radTreeNode49,
            radTreeNode50,
            radTreeNode51,
            radTreeNode52,
            radTreeNode53});
            radTreeNode44.Text = "Technical";
            this.Rtreeviewtechnical.Nodes.AddRange(new Telerik.WinControls.UI.RadTreeNode[] {
            radTreeNode44});
            this.Rtreeviewtechnical.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Rtreeviewtechnical.ShowExpandCollapse = false;
            this.Rtreeviewtechnical.ShowRootLines = false;
            this.Rtreeviewtechnical.Size = new System.Drawing.Size(605, 200);
            this.Rtreeviewtechnical.SpacingBetweenNodes = 2;
            this.Rtreeviewtechnical.TabIndex = 74;
            this.Rtreeviewtechnical.Text = "radTreeView2";
            this.Rtreeviewtechnical.ThemeName = "EvalFormTheme";
            this.Rtreeviewtechnical.TriStateMode = true;
            // 
            // btnotherattchment
            // 
            this.btnotherattchment.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnotherattchment.Location = new System.Drawing.Point(566, 111);
            this.btnotherattchment.Name = "btnotherattchment";
            this.btnotherattchment.Size = new System.Drawing.Size(26, 19);
            this.btnotherattchment.TabIndex = 84;
            this.btnotherattchment.Text = ".....";
            this.btnotherattchment.ThemeName = "Office2010Silver";
            this.btnotherattchment.Click += new System.EventHandler(this.btnotherattchment_Click);
            // 
            // txtotherattchment
            // 
            this.txtotherattchment.AutoSize = false;
            this.txtotherattchment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtotherattchment.Location = new System.Drawing.Point(263, 109);
            this.txtotherattchment.Multiline = true;
            this.txtotherattchment.Name = "txtotherattchment";
            this.txtotherattchment.ReadOnly = true;
            this.txtotherattchment.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtotherattchment.Size = new System.Drawing.Size(291, 21);
            this.txtotherattchment.TabIndex = 83;
            this.txtotherattchment.ThemeName = "Office2010Silver";
            // 
            // btnProcedres
            // 
            this.btnProcedres.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnProcedres.Location = new System.Drawing.Point(565, 23);
            this.btnProcedres.Name = "btnProcedres";
            this.btnProcedres.Size = new System.Drawing.Size(26, 19);
            this.btnProcedres.TabIndex = 76;
            this.btnProcedres.Text = ".....";
            this.btnProcedres.ThemeName = "Office2010Silver";
            this.btnProcedres.Click += new System.EventHandler(this.btnProcedres_Click);
            // 
            // btnExceptionsClarifications
            // 
            this.btnExceptionsClarifications.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExceptionsClarifications.Location = new System.Drawing.Point(566, 45);
            this.btnExceptionsClarifications.Name = "btnExceptionsClarifications";
            this.btnExceptionsClarifications.Size = new System.Drawing.Size(26, 19);
            this.btnExceptionsClarifications.TabIndex = 78;
            this.btnExceptionsClarifications.Text = ".....";
            this.btnExceptionsClarifications.ThemeName = "Office2010Silver";
            this.btnExceptionsClarifications.Click += new System.EventHandler(this.btnExceptionsClarifications_Click);
            // 
            // btnReferencesCustomerSpecs
            // 
            this.btnReferencesCustomerSpecs.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReferencesCustomerSpecs.Location = new System.Drawing.Point(566, 67);
            this.btnReferencesCustomerSpecs.Name = "btnReferencesCustomerSpecs";
            this.btnReferencesCustomerSpecs.Size = new System.Drawing.Size(26, 19);
            this.btnReferencesCustomerSpecs.TabIndex = 80;
            this.btnReferencesCustomerSpecs.Text = ".....";
            this.btnReferencesCustomerSpecs.ThemeName = "Office2010Silver";
            this.btnReferencesCustomerSpecs.Click += new System.EventHandler(this.btnReferencesCustomerSpecs_Click);
            // 
            // btnFinalDocs
            // 
            this.btnFinalDocs.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFinalDocs.Location = new System.Drawing.Point(566, 89);
            this.btnFinalDocs.Name = "btnFinalDocs";
            this.btnFinalDocs.Size = new System.Drawing.Size(26, 19);
            this.btnFinalDocs.TabIndex = 82;
            this.btnFinalDocs.Text = ".....";
            this.btnFinalDocs.ThemeName = "Office2010Silver";
            this.btnFinalDocs.Click += new System.EventHandler(this.btnFinalDocs_Click);
            // 
            // txtFinalDocs
            // 
            this.txtFinalDocs.AutoSize = false;
            this.txtFinalDocs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFinalDocs.Location = new System.Drawing.Point(263, 87);
            this.txtFinalDocs.Multiline = true;
            this.txtFinalDocs.Name = "txtFinalDocs";
            this.txtFinalDocs.ReadOnly = true;
            this.txtFinalDocs.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtFinalDocs.Size = new System.Drawing.Size(291, 21);
            this.txtFinalDocs.TabIndex = 81;
            this.txtFinalDocs.ThemeName = "Office2010Silver";
            // 
            // txtReferencesCustomerSpecs
            // 
            this.txtReferencesCustomerSpecs.AutoSize = false;
            this.txtReferencesCustomerSpecs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReferencesCustomerSpecs.Location = new System.Drawing.Point(263, 65);
            this.txtReferencesCustomerSpecs.Multiline = true;
            this.txtReferencesCustomerSpecs.Name = "txtReferencesCustomerSpecs";
            this.txtReferencesCustomerSpecs.ReadOnly = true;
            this.txtReferencesCustomerSpecs.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtReferencesCustomerSpecs.Size = new System.Drawing.Size(291, 21);
            this.txtReferencesCustomerSpecs.TabIndex = 79;
            this.txtReferencesCustomerSpecs.ThemeName = "Office2010Silver";
            // 
            // txtExceptionsClarifications
            // 
            this.txtExceptionsClarifications.AutoSize = false;
            this.txtExceptionsClarifications.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExceptionsClarifications.Location = new System.Drawing.Point(263, 43);
            this.txtExceptionsClarifications.Multiline = true;
            this.txtExceptionsClarifications.Name = "txtExceptionsClarifications";
            this.txtExceptionsClarifications.ReadOnly = true;
            this.txtExceptionsClarifications.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtExceptionsClarifications.Size = new System.Drawing.Size(291, 21);
            this.txtExceptionsClarifications.TabIndex = 77;
            this.txtExceptionsClarifications.ThemeName = "Office2010Silver";
            // 
            // txtProcedures
            // 
            this.txtProcedures.AutoSize = false;
            this.txtProcedures.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProcedures.Location = new System.Drawing.Point(263, 21);
            this.txtProcedures.Multiline = true;
            this.txtProcedures.Name = "txtProcedures";
            this.txtProcedures.ReadOnly = true;
            this.txtProcedures.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtProcedures.Size = new System.Drawing.Size(291, 21);
            this.txtProcedures.TabIndex = 75;
            this.txtProcedures.ThemeName = "Office2010Silver";
            // 
            // chkorderhandlingcomment
            // 
            this.chkorderhandlingcomment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkorderhandlingcomment.Location = new System.Drawing.Point(639, 538);
            this.chkorderhandlingcomment.Name = "chkorderhandlingcomment";
            this.chkorderhandlingcomment.Size = new System.Drawing.Size(172, 17);
            this.chkorderhandlingcomment.TabIndex = 92;
            this.chkorderhandlingcomment.Text = "Order Handling Comments";
            this.chkorderhandlingcomment.ThemeName = "VisualStudio2012Light";
            this.chkorderhandlingcomment.Visible = false;
            // 
            // btnorderhandlingcomments
            // 
            this.btnorderhandlingcomments.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnorderhandlingcomments.Location = new System.Drawing.Point(857, 536);
            this.btnorderhandlingcomments.Name = "btnorderhandlingcomments";
            this.btnorderhandlingcomments.Size = new System.Drawing.Size(26, 19);
            this.btnorderhandlingcomments.TabIndex = 93;
            this.btnorderhandlingcomments.ThemeName = "Office2010Silver";
            this.btnorderhandlingcomments.Visible = false;
            // 
            // ProposalGeneration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1272, 687);
            this.Controls.Add(this.grpQuote);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProposalGeneration";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "ProposalGeneration";
            this.ThemeName = "TelerikMetroBlue";
            this.Load += new System.EventHandler(this.ProposalGeneration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpQuote)).EndInit();
            this.grpQuote.ResumeLayout(false);
            this.grpQuote.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drpSelectLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelectLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btncancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnhelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGenerateQuote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnAdavancprint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetasdefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnpreferences)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radpnlQuality)).EndInit();
            this.radpnlQuality.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RtreeviewQuality)).EndInit();
            this.RtreeviewQuality.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnCertifications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcedure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPaint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProcedureQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCertifications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnattacheddocumentsdetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPnlCommercial)).EndInit();
            this.radPnlCommercial.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTreeCommercial)).EndInit();
            this.radTreeCommercial.ResumeLayout(false);
            this.radTreeCommercial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drpExportComplianceStatement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpGeneralAndSpecialtc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpothereditabletext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpFreightTerms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpWarranty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpDelivery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpvalidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpDeliveryTerms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpCancellationSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpDiagnosticSoftwareStatement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpProgressPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpPackingSpec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpPaymenTerms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTagwiseComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOutsideSalesContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApprovedvendors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApprovedVendors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecommendedSpares)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLotPartial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnfrieghtcost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGoverningdocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPricingSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnlistofexceptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnredlines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPerformancebondsWarranty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLiquidatedDamages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEscalationsSurcharges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnfieldservicerates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCommercialException)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecommendedSpares)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLotPartial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoverningdocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfieldservicerates)).EndInit();
            this.txtfieldservicerates.ResumeLayout(false);
            this.txtfieldservicerates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtcommercialException)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtListofExceptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPricingSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLiquidatedDamages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEscalationsSurchrge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPerformancebondsWarranty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRedlines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFrieghtCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTagWiseComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnotherEditabletext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btndeliveryterms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancellationSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDiagnosticSoftwareStatement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnfrieghtterms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnvalidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWarranty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btndelivery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnprogresspayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPackagingSpec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPaymentTerms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPnlSupportingdocs)).EndInit();
            this.radPnlSupportingdocs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RtreeviewSupportingDocs)).EndInit();
            this.RtreeviewSupportingDocs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnOtherSupportingDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOtherSupportingdocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCustomerforms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnorgchart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReferenceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFactoryshutdownSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExperienceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnshoploading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnfactoryproductcertifications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btntechnicalbulletins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExperiencelist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttechnicalbulletins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShoploading)).EndInit();
            this.txtShoploading.ResumeLayout(false);
            this.txtShoploading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferencelist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerforms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFactoryshutdownSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfactoryandproductcertifications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtorgchart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPnltechnical)).EndInit();
            this.radPnltechnical.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Rtreeviewtechnical)).EndInit();
            this.Rtreeviewtechnical.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnotherattchment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtotherattchment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcedres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExceptionsClarifications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReferencesCustomerSpecs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFinalDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinalDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferencesCustomerSpecs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExceptionsClarifications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProcedures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkorderhandlingcomment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnorderhandlingcomments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
