/*
 * Holds names and shared values for the proposal generation form. Three public static fields keep
 * values that every instance of the form in the process sees and can overwrite. A private nested
 * class holds fixed section titles as string constants, for exact-text use elsewhere in the class.
 * A private enum has a single Word member. The file has no methods, so it sets no call order.
 */
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using SMethod = System.Reflection.MethodBase;
using SException = System.Exception;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;

using PdfSharp.Pdf;

using System.Data.SqlClient;
using System.Threading.Tasks;

using Task = System.Threading.Tasks.Task;
using Microsoft.Reporting.WinForms;
using SPLPDFMerger;


namespace AL.CPQ.Forms
{
    public partial class ProposalGeneration : RadForm
    {

        /// <summary>
        /// Static, so it is shared by every open ProposalGeneration form and keeps its value after
        /// a form closes; it starts false until code sets it.
        /// </summary>
        public static bool FlagProposalCompositquote = false; // for tracking composite quote
        /// <summary>
        /// Starts at zero until assigned; like the flag above, the value stays for the life of the
        /// process rather than per form.
        /// </summary>
        public static int ProposalEntityId = 0;
        public static int ProposalEntitySerialNo = 0;
        /// <summary>
        /// Private to ProposalGeneration, so only this class can read these titles. Being const
        /// strings, their values are compiled into each use, and any match against them must use
        /// the exact text, including spaces, slashes, parentheses and ampersands.
        /// </summary>
        private class BookMarkIndex
        {
            public const string CommercialExceptions = "Commercial Exceptions";
            public const string PricingSummary = "Pricing Summary";
            public const string FieldServiceRatesTraining = "Field Service Rates/Training";
            public const string EscalationsSurcharge = "Escalations/Surcharge";
            public const string PerformanceBondsWarranty = "Performance Bonds/Warranty";
            public const string FreightCost = "Freight Cost";
            public const string LiquidatedDamages = "Liquidated Damages";
            public const string LotPartial = "Lot/Partial";
            public const string CountryofOrigin = "Country of Origin";
            public const string Currency = "Currency";
            public const string ExportComplianceStatement = "Export Compliance Statement";
            public const string RecommendedSpares = "Recommended Spares";
            public const string CompositeQuote = "Composite Quote";

            /// <summary>
            /// The constants from here down have no separating blank line, so this block runs
            /// unbroken to the end of the class.
            /// </summary>
            public const string OtherEditable = "Other Editable";
            public const string OrgCharts = "Org Charts";
            public const string FactoryandProductCertifications = "Factory and Product Certifications";
            public const string ShopLoading = "Shop Loading";
            public const string ExperienceList = "Experience List";
            public const string FactoryShutdownSchedule = "Factory Shutdown Schedule";
            public const string ReferenceList = "Reference List";
            public const string CustomerForms = "Customer Forms";
            public const string TechnicalBulletins = "Technical Bulletins";
            /// <summary>
            /// The identifier and value differ: Procedures holds "Technical Procedures", so
            /// searching by the member name will not find the text.
            /// </summary>
            public const string Procedures = "Technical Procedures";
            public const string ExceptionsandClarifications = "Exceptions and Clarifications";
            public const string ReferencetoCustomerSpecs = "Reference to Customer Specs";
            public const string FinalDocs = "Final Docs";
            public const string ValveSpecSheet = "Valve Spec Sheet";
            public const string Drawings = "Drawings";
            /// <summary>
            /// The value ends in "Calcs" while the identifier ends in "Calc"; use the value when
            /// matching text.
            /// </summary>
            public const string ValveDetailedSizingCalc = "Valve Detailed Sizing Calcs";
            public const string Tagwisecomments = "Tagwise comments";
            public const string Paint = "Paint";
            public const string ITP = "ITP(Witness/Hold/Review Points)";
            public const string Certifications = "Certifications";
            public const string OtherForAttachment = "Other(For Technical Attachment)";
            public const string GoverningDocument = "Governing Document";
            public const string ListofExceptions = "List of Exceptions";
            /// <summary>
            /// Redline holds "Customer Redlined T&amp;C", a longer title than the member name
            /// suggests.
            /// </summary>
            public const string Redline = "Customer Redlined T&C";
            public const string QualityProcedures = "Quality Procedures";
            public const string OrderHandlingComments = "Order Handling Comments";
            public const string PaymentTerms = "Payment Terms";
            public const string PackagingSpec = "Packaging Spec";
            public const string ProgressPayments = "Progress Payments";
            public const string DiagnosticSoftwareStatement = "Diagnostic Software Statement";
            public const string CancellationSchedule = "Cancellation Schedule";
            public const string DeliveryTerms = "Delivery Terms";
            public const string Validity = "Validity";
            public const string ApprovedVendors = "Approved Vendors";
            public const string Delivery = "Delivery";
            public const string Warranty = "Warranty";
            public const string FreightTerms = "Freight Terms";
            public const string GeneralSpecialTC = "Tortaza General & Special T&C";
            public const string OtherForEditableText = "Other(For EditableText)";
            public const string InsideSalesContacts = "Inside Sales Contacts";
            public const string OutsideSalesContacts = "Outside Sales Contacts";
            public const string OtherForSupportingDocs = "Other(For Supporting Docs Attachment)";
            /// <summary>
            /// Spelled CovePage in code but the value is "Cover Page", so the text match is
            /// unaffected by the spelling.
            /// </summary>
            public const string CovePage = "Cover Page";
            public const string Lineitem = "Line Item";
            public const string VSIGeneral = "VSIGeneral";
        }
        /// <summary>
        /// Private to this class, with no explicit values, so its members number from zero.
        /// </summary>
        private enum OfficeComponent
        {
            /// <summary>
            /// The only member, so its underlying value is 0, which is also the default of an
            /// uninitialized OfficeComponent.
            /// </summary>
            Word,
        }
    }
}
