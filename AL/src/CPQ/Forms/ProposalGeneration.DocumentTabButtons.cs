/*
 * Handles the browse buttons on the Quality, Commercial, Supporting Documents and Technical tabs
 * of the proposal form, plus its Tag Wise Comment, Cancel and dispose paths. Each browse handler
 * passes one text box by reference to BrowseMultiFile along with a category label, then reads that
 * box back. It checks or unchecks the matching child node under the first root of that tab's tree
 * view. The box's text after the call is therefore the only input to the check state. The tag-wise
 * comment button opens a modal dialog built from the shared pLineItemBL.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Shared;
using DL;
using DL.CPQ;
using BL;
using BL.CPQ;

using Telerik.WinControls;
using Telerik.WinControls.UI;


namespace AL.CPQ.Forms
{
    public partial class ProposalGeneration : Telerik.WinControls.UI.RadForm
    {
        #region "Quality Tab Events"

        /// <summary>
        /// Paint attachments on the Quality tab: a non-empty txtPaint after browsing checks the
        /// "Paint" node, an empty one unchecks it.
        /// </summary>
        private void btnPaint_Click(object sender, EventArgs e)
        {
            // The text box goes by ref so BrowseMultiFile can work on the form's own field, and
            // the check below reads the result.
            BrowseMultiFile(ref this.txtPaint, "Paint");
            
            // The check state comes from whatever text the box holds after the call, not from the
            // result of the browse. An emptied box always clears the node, even if it was checked
            // before.
            if (string.IsNullOrEmpty(txtPaint.Text))
            {
                RtreeviewQuality.Nodes[0].Nodes["Paint"].Checked = false;
            }
            else
            {
                RtreeviewQuality.Nodes[0].Nodes["Paint"].Checked = true;
            }
        }
            
     /// <summary>
     /// Quality-tab procedures. It shares the "Technical Procedures" label with btnProcedres_Click
     /// but fills txtProcedureQuality and drives the "Procedures" node in RtreeviewQuality, not the
     /// technical tree.
     /// </summary>
     private void btnProcedure_Click(object sender, EventArgs e)
        {
            // Nodes[0] is the tree's first root. Each child lookup in this file is by name, so the
            // key string must match the node's name exactly.
            BrowseMultiFile(ref this.txtProcedureQuality, "Technical Procedures");
            if (string.IsNullOrEmpty(txtProcedureQuality.Text))
            {
                RtreeviewQuality.Nodes[0].Nodes["Procedures"].Checked = false; 
            }
            else
            {
                RtreeviewQuality.Nodes[0].Nodes["Procedures"].Checked = true;
            }
        }
            
     /// <summary>
     /// Certifications on the Quality tab follow the same rule: the text of txtCertifications
     /// decides whether the "Certifications" node is checked.
     /// </summary>
     private void btnCertifications_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref this.txtCertifications, "Certifications");
            if (string.IsNullOrEmpty(txtCertifications.Text))
            {
                RtreeviewQuality.Nodes[0].Nodes["Certifications"].Checked = false; 
            }
            else
            {
                RtreeviewQuality.Nodes[0].Nodes["Certifications"].Checked = true;
            }
        }

        #endregion

        #region "Commercial Tab Events"

        /// <summary>
        /// Commercial-tab handlers work on radTreeCommercial instead of the quality tree. Here the
        /// browse label and the node key are the same string, "Governing Document".
        /// </summary>
        private void btnGoverningdocuments_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref this.txtGoverningdocuments, "Governing Document");
            if (string.IsNullOrEmpty(txtGoverningdocuments.Text))
            {
                radTreeCommercial.Nodes[0].Nodes["Governing Document"].Checked = false;             
            }
            else
            {
                radTreeCommercial.Nodes[0].Nodes["Governing Document"].Checked = true;
            }
        }
        /// <summary>
        /// Sets the "List of Exceptions" node in the commercial tree from the contents of
        /// txtListofExceptions.
        /// </summary>
        private void btnlistofexceptions_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref this.txtListofExceptions, "List of Exceptions");
            if (string.IsNullOrEmpty(txtListofExceptions.Text))
            {
                radTreeCommercial.Nodes[0].Nodes["List of Exceptions"].Checked = false;
            }
            else
            {
                radTreeCommercial.Nodes[0].Nodes["List of Exceptions"].Checked = true;
            }
        }
        /// <summary>
        /// The label and node key "Customer Redlined T&amp;C" contain an ampersand, which is kept
        /// literally in both places.
        /// </summary>
        private void btnredlines_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref this.txtRedlines, "Customer Redlined T&C");
            if (string.IsNullOrEmpty(txtRedlines.Text))
            {
                radTreeCommercial.Nodes[0].Nodes["Customer Redlined T&C"].Checked = false;
            }
            else
            {
                radTreeCommercial.Nodes[0].Nodes["Customer Redlined T&C"].Checked = true;
            }
        }

        #endregion

        #region "Supporting Documents Tab Events"

        /// <summary>
        /// Supporting-documents handlers drive RtreeviewSupportingDocs.
        /// </summary>
        private void btnorgchart_Click(object sender, EventArgs e)
        {
            // The browse label is "Org Charts" while the node key is "Org Chart", so the two
            // strings are separate and only the second must match the tree.
            BrowseMultiFile(ref this.txtorgchart, "Org Charts");
            if (string.IsNullOrEmpty(txtorgchart.Text))
            {
                RtreeviewSupportingDocs.Nodes[0].Nodes["Org Chart"].Checked = false;
            }
            else
            {
                RtreeviewSupportingDocs.Nodes[0].Nodes["Org Chart"].Checked = true;
            }
        }

        /// <summary>
        /// Checks "Factory and Product Certifications" when txtfactoryandproductcertifications
        /// holds text after browsing, and unchecks it otherwise.
        /// </summary>
        private void btnfactoryproductcertifications_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref this.txtfactoryandproductcertifications, "Factory and Product Certifications");
            if (string.IsNullOrEmpty(txtfactoryandproductcertifications.Text))
            {
                RtreeviewSupportingDocs.Nodes[0].Nodes["Factory and Product Certifications"].Checked = false;
            }
            else
            {
                RtreeviewSupportingDocs.Nodes[0].Nodes["Factory and Product Certifications"].Checked = true;
            }
        }

        /// <summary>
        /// Shop loading attachments: txtShoploading's text sets the "Shop Loading" node.
        /// </summary>
        private void btnshoploading_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref this.txtShoploading, "Shop Loading");
            if (string.IsNullOrEmpty(txtShoploading.Text))
            {
                RtreeviewSupportingDocs.Nodes[0].Nodes["Shop Loading"].Checked = false;
            }
            else
            {
                RtreeviewSupportingDocs.Nodes[0].Nodes["Shop Loading"].Checked = true;
            }
        }

        /// <summary>
        /// Experience list attachments: txtExperiencelist's text sets the "Experience List" node.
        /// </summary>
        private void btnExperienceList_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref this.txtExperiencelist, "Experience List");
            if (string.IsNullOrEmpty(txtExperiencelist.Text))
            {
                RtreeviewSupportingDocs.Nodes[0].Nodes["Experience List"].Checked = false;
            }
            else
            {
                RtreeviewSupportingDocs.Nodes[0].Nodes["Experience List"].Checked = true;
            }
        }

        /// <summary>
        /// Factory shutdown schedule: txtFactoryshutdownSchedule's text sets the "Factory Shutdown
        /// Schedule" node.
        /// </summary>
        private void btnFactoryshutdownSchedule_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref this.txtFactoryshutdownSchedule, "Factory Shutdown Schedule");
            if (string.IsNullOrEmpty(txtFactoryshutdownSchedule.Text))
            {
                RtreeviewSupportingDocs.Nodes[0].Nodes["Factory Shutdown Schedule"].Checked = false; 
            }
            else
            {
                RtreeviewSupportingDocs.Nodes[0].Nodes["Factory Shutdown Schedule"].Checked = true;
            }
        }

        /// <summary>
        /// Reference list: txtReferencelist's text sets the "Reference List" node.
        /// </summary>
        private void btnReferenceList_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref this.txtReferencelist, "Reference List");
            if (string.IsNullOrEmpty(txtReferencelist.Text))
            {
                RtreeviewSupportingDocs.Nodes[0].Nodes["Reference List"].Checked = false; 
            }
            else
            {
                RtreeviewSupportingDocs.Nodes[0].Nodes["Reference List"].Checked = true;
            }
        }
        
        /// <summary>
        /// Customer forms: txtCustomerforms's text sets the "Customer Forms" node.
        /// </summary>
        private void btnCustomerforms_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref this.txtCustomerforms, "Customer Forms");
            if (string.IsNullOrEmpty(txtCustomerforms.Text))
            {
                RtreeviewSupportingDocs.Nodes[0].Nodes["Customer Forms"].Checked = false; 
            }
            else
            {
                RtreeviewSupportingDocs.Nodes[0].Nodes["Customer Forms"].Checked = true;
            }
        }


        /// <summary>
        /// The supporting-docs catch-all uses the node key "Other(For Attachment)". That same key
        /// exists in the technical tree, and the two are kept apart only because each handler looks
        /// it up in a different tree view.
        /// </summary>
        private void btnOtherSupportingDocs_Click(object sender, EventArgs e)
        {
            // The browse label says "Supporting Docs" so it differs from the technical tab's
            // "Other(For Technical Attachment)" label, even though the node keys are the same.
            BrowseMultiFile(ref this.txtOtherSupportingdocs, "Other(For Supporting Docs Attachment)");
            if (string.IsNullOrEmpty(txtOtherSupportingdocs.Text))
            {
                RtreeviewSupportingDocs.Nodes[0].Nodes["Other(For Attachment)"].Checked = false; 
            }
            else
            {
                RtreeviewSupportingDocs.Nodes[0].Nodes["Other(For Attachment)"].Checked = true;
            }
        }

        /// <summary>
        /// Technical bulletins belong to the supporting-documents tree here, not the technical
        /// tree.
        /// </summary>
        private void btntechnicalbulletins_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref this.txttechnicalbulletins, "Technical Bulletins");
            if (string.IsNullOrEmpty(txttechnicalbulletins.Text))
            {
                RtreeviewSupportingDocs.Nodes[0].Nodes["Technical Bulletins"].Checked = false; 
            }
            else
            {
                RtreeviewSupportingDocs.Nodes[0].Nodes["Technical Bulletins"].Checked = true;
            }
        }
        #endregion

        #region "Technical Tab Events"

        /// <summary>
        /// Technical-tab handlers drive Rtreeviewtechnical. This one reuses the "Technical
        /// Procedures" label and the "Procedures" key but writes to txtProcedures, a separate box
        /// from the Quality tab's.
        /// </summary>
        private void btnProcedres_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref this.txtProcedures, "Technical Procedures");
            if (string.IsNullOrEmpty(txtProcedures.Text))
            {
                Rtreeviewtechnical.Nodes[0].Nodes["Procedures"].Checked = false;
            }
            else
            {
                Rtreeviewtechnical.Nodes[0].Nodes["Procedures"].Checked = true;
            }
        }
      

		
	    /// <summary>
	    /// The browse label spells out "and" while the node key uses "&amp;", so only "Exceptions
	    /// &amp; Clarifications" must match the tree.
	    /// </summary>
	    private void btnExceptionsClarifications_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref this.txtExceptionsClarifications, "Exceptions and Clarifications");
            if (string.IsNullOrEmpty(txtExceptionsClarifications.Text))
            {
                Rtreeviewtechnical.Nodes[0].Nodes["Exceptions & Clarifications"].Checked = false;
            }
            else
            {
                Rtreeviewtechnical.Nodes[0].Nodes["Exceptions & Clarifications"].Checked = true;
            }
        }

        /// <summary>
        /// Sets the "Reference to Customer Specs" node from txtReferencesCustomerSpecs after
        /// browsing.
        /// </summary>
        private void btnReferencesCustomerSpecs_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref this.txtReferencesCustomerSpecs, "Reference to Customer Specs");
            if (string.IsNullOrEmpty(txtReferencesCustomerSpecs.Text))
            {
                Rtreeviewtechnical.Nodes[0].Nodes["Reference to Customer Specs"].Checked = false;
            }
            else
            {
                Rtreeviewtechnical.Nodes[0].Nodes["Reference to Customer Specs"].Checked = true;
            }
        }

        /// <summary>
        /// Final docs on the technical tab.
        /// </summary>
        private void btnFinalDocs_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref this.txtFinalDocs, "Final Docs");
            if (string.IsNullOrEmpty(txtFinalDocs.Text))
            {
                // The node key "Final Docs " ends with a space, and the by-name lookup needs that
                // exact string, trailing space included.
                Rtreeviewtechnical.Nodes[0].Nodes["Final Docs "].Checked = false;
            }
            else
            {
                Rtreeviewtechnical.Nodes[0].Nodes["Final Docs "].Checked = true;
            }
        }

        /// <summary>
        /// The technical catch-all: txtotherattchment sets the technical tree's "Other(For
        /// Attachment)" node, separate from the supporting-docs node of the same name.
        /// </summary>
        private void btnotherattchment_Click(object sender, EventArgs e)
        {
            BrowseMultiFile(ref this.txtotherattchment, "Other(For Technical Attachment)");
            if (string.IsNullOrEmpty(txtotherattchment.Text))
            {
                Rtreeviewtechnical.Nodes[0].Nodes["Other(For Attachment)"].Checked = false;
            }
            else
            {
                Rtreeviewtechnical.Nodes[0].Nodes["Other(For Attachment)"].Checked = true;
            }
        }
        #endregion


        /// <summary>
        /// Opens the tag-wise comment editor for the current line items as a modal window and
        /// returns when it closes.
        /// </summary>
        private void btnTagWiseComment_Click(object sender, EventArgs e)
        {
            // The busy cursor and status text are set before the dialog is built, so they show
            // while the constructor runs.
            Cursor.Current = Cursors.AppStarting;
            CommonAL.SetStatusText("Proposal Tagwise Comments...");
            // The using block disposes the dialog as soon as ShowDialog returns, since a modal
            // form is not disposed by closing it.
            using (ProposalTagWiseComment vProposalTagWiseComment = new ProposalTagWiseComment(pLineItemBL))
            {
                vProposalTagWiseComment.ShowDialog();
            }
            // Restores the normal cursor once the dialog has closed and been disposed.
            Cursor.Current = Cursors.Default;
        }
    

        /// <summary>
        /// Closes the form without saving anything itself; any cleanup happens through the form's
        /// closing and Dispose paths.
        /// </summary>
        private void btncancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }




        #region Dispose method
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not from a finalizer, and only
            // if it was ever created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs in both cases, so the form's own handles are released either way.
            base.Dispose(disposing);
        }
        #endregion
    }
}
