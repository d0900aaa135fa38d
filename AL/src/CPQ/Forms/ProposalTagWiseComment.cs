using System;
using System.Data;
using System.Windows.Forms;
using BL.CPQ;
using Shared;
using Telerik.WinControls;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Comments per tag that the proposal prints under "Tagwise comments": one row a tag of the
    /// project, kept in Proposal_Tag_Wise_Comment.
    /// </summary>
    public partial class ProposalTagWiseComment : AL.Common.ModalForm
    {
        #region " Variables "

        private LineItemBL LineItemBL;
        private int ProjectID;
        private DataTable dtTagComment;

        #endregion

        #region " Constructor "

        public ProposalTagWiseComment(LineItemBL lineItemBL)
        {
            InitializeComponent();
            LineItemBL = lineItemBL;
            ProjectID = lineItemBL == null ? 0 : lineItemBL.ProjectID;
        }

        #endregion

        #region " Events "

        /// <summary>
        /// Lists the saved comments, then the line item's tag when it has none yet.
        /// </summary>
        private void ProposalTagWiseComment_Load(object sender, EventArgs e)
        {
            dtTagComment = new DataTable();
            dtTagComment.Columns.Add("Tag No.");
            dtTagComment.Columns.Add("Comment");
            DataTable dtSaved = CommonBL.GetproposalTagWiseComment(ProjectID, 0);
            foreach (DataRow dr in dtSaved.Rows)
            {
                dtTagComment.Rows.Add(Convert.ToString(dr["Tag No."]), Convert.ToString(dr["Comment"]));
            }
            if (LineItemBL != null)
            {
                // The tag as the Project Manager and the proposal's line item section show it; the
                // line item's tag descriptions are numbered texts of its units, not tags.
                string tagNo = Convert.ToString(LineItemBL.Tag);
                if (dtTagComment.Select("[Tag No.] = '" + tagNo.Replace("'", "''") + "'").Length == 0)
                {
                    dtTagComment.Rows.Add(tagNo, string.Empty);
                }
            }
            rgvTagWiseComment.DataSource = dtTagComment;
        }

        /// <summary>
        /// Replaces the project's comments by the rows that have a tag and a comment.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveComments();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region " Methods "

        /// <summary>
        /// Writes the rows of the grid; returns how many comments were saved.
        /// </summary>
        public int SaveComments()
        {
            int saved = 0;
            CommonBL.DeleteTagWiseComment(ProjectID, 0);
            foreach (DataRow dr in dtTagComment.Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                string tagNo = Convert.ToString(dr["Tag No."]).Trim();
                string comment = Convert.ToString(dr["Comment"]).Trim();
                if (tagNo != string.Empty && comment != string.Empty)
                {
                    CommonBL.SaveProposalTagWiseComment(ProjectID, 0, tagNo, comment);
                    saved++;
                }
            }
            return saved;
        }

        #endregion
    }
}
