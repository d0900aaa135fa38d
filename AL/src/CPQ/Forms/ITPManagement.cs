using System;
using System.Data;
using System.Windows.Forms;
using BL.CPQ;
using Shared;
using Telerik.WinControls;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// The inspection and test plans of a project: lists them and creates, opens and deletes
    /// them (CreateITP names a new plan, CreateITPMain edits its details).
    /// </summary>
    public partial class ITPManagement : AL.Common.ModalForm
    {
        #region " Variables "

        private ProjectInfo ProjectInfo;
        private DataTable dtITP;

        #endregion

        #region " Constructor "

        public ITPManagement(ProjectInfo pProjectInfo)
        {
            InitializeComponent();
            ProjectInfo = pProjectInfo;
        }

        #endregion

        #region " Events "

        private void ITPManagement_Load(object sender, EventArgs e)
        {
            this.Text = CommonShared.Translate("ITP Management");
            // The lines of a new plan are made from the ITP link table, loaded once.
            if (CommonShared.dtITPLinkDetails == null)
            {
                CommonBL.GetITPLinkDetails();
            }
            BindITPList();
        }

        /// <summary>
        /// Names a new plan of the project (CreateITP), which opens it for its details.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            using (CreateITP frmCreateITP = new CreateITP(ProjectInfo, Convert.ToInt32(CommonShared.ITPFor.Project)))
            {
                frmCreateITP.ShowDialog();
            }
            BindITPList();
        }

        /// <summary>
        /// Opens the selected plan for its details.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            ITPManagementBL objITPManagementBL = GetSelectedITP(CommonShared.FormMode.Modify);
            if (objITPManagementBL == null)
            {
                return;
            }
            using (CreateITPMain frmCreateITPMain = new CreateITPMain(objITPManagementBL))
            {
                frmCreateITPMain.ShowDialog();
            }
            BindITPList();
        }

        /// <summary>
        /// Deletes the selected plan with its details, after the user agrees.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            ITPManagementBL objITPManagementBL = GetSelectedITP(CommonShared.FormMode.Modify);
            if (objITPManagementBL == null)
            {
                return;
            }
            if (RadMessageBox.Show(this, CommonShared.Translate("Do you want to delete the selected ITP?"), CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.Yes)
            {
                objITPManagementBL.Delete();
                BindITPList();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region " Methods "

        /// <summary>
        /// Lists the latest revision of each plan of the project.
        /// </summary>
        public void BindITPList()
        {
            dtITP = new DataTable();
            dtITP.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.ITP_ID), typeof(int));
            dtITP.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo), typeof(int));
            dtITP.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.ITP_Name), typeof(string));
            dtITP.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.ITP_Description), typeof(string));
            dtITP.Columns.Add(Convert.ToString(CommonShared.tblITP_HDR.ITP_GUID), typeof(string));

            ITP_Parameter objITPParam = NewParameter(CommonShared.FormMode.List);
            ITPManagementBL objITPManagementBL = new ITPManagementBL(objITPParam);
            for (int i = 0; i < objITPManagementBL.RowCount; i++)
            {
                objITPManagementBL.CurrentRow = i;
                dtITP.Rows.Add(Convert.ToInt32(objITPManagementBL[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)]),
                    Convert.ToInt32(objITPManagementBL[Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)]),
                    Convert.ToString(objITPManagementBL[Convert.ToString(CommonShared.tblITP_HDR.ITP_Name)]),
                    Convert.ToString(objITPManagementBL[Convert.ToString(CommonShared.tblITP_HDR.ITP_Description)]),
                    Convert.ToString(objITPManagementBL[Convert.ToString(CommonShared.tblITP_HDR.ITP_GUID)]));
            }
            rgvITPList.DataSource = dtITP;
        }

        /// <summary>
        /// The plans listed, one row each.
        /// </summary>
        public DataTable ITPList
        {
            get { return dtITP; }
        }

        /// <summary>
        /// The plan of the selected row, loaded in the given mode; null (with a message) when no
        /// row is selected.
        /// </summary>
        private ITPManagementBL GetSelectedITP(CommonShared.FormMode pFormMode)
        {
            if (rgvITPList.CurrentRow == null || rgvITPList.CurrentRow.Index < 0 || rgvITPList.CurrentRow.Index >= dtITP.Rows.Count)
            {
                RadMessageBox.Show(this, CommonShared.Translate("Please select an ITP."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return null;
            }
            DataRow dr = dtITP.Rows[rgvITPList.CurrentRow.Index];
            ITP_Parameter objITPParam = NewParameter(pFormMode);
            objITPParam.ITP_ID = Convert.ToInt32(dr[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)]);
            objITPParam.ITP_RevisionNo = Convert.ToInt32(dr[Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)]);
            objITPParam.ITP_GUID = Convert.ToString(dr[Convert.ToString(CommonShared.tblITP_HDR.ITP_GUID)]);
            objITPParam.Modified_By = CommonShared.LoginUserId;
            return new ITPManagementBL(objITPParam);
        }

        private ITP_Parameter NewParameter(CommonShared.FormMode pFormMode)
        {
            ITP_Parameter objITPParam = new ITP_Parameter();
            objITPParam.FormMode = pFormMode;
            objITPParam.Project_ID = ProjectInfo.Project_ID;
            objITPParam.Project_RevisionNo = ProjectInfo.Project_RevisionNo;
            objITPParam.Project_GUID = ProjectInfo.Project_GUID;
            objITPParam.ITP_For_ID = Convert.ToInt32(CommonShared.ITPFor.Project);
            objITPParam.Created_By = CommonShared.LoginUserId;
            objITPParam.UserID = CommonShared.LoginUserId;
            return objITPParam;
        }

        #endregion
    }
}
