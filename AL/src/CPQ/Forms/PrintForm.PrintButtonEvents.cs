using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BL.Common;
using Shared;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace AL.CPQ.Forms
{
    public partial class PrintForm : AL.Common.ModalForm
    {
        #region " Variables "

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadGroupBox groupBox1;
        public Telerik.WinControls.UI.RadListView radLVPrintReport;
        private AL.DraviNo.CsButton csbtnCancel;
        private AL.DraviNo.CsButton csbtnPrint;

        private List<BaseBL> PrintList;
        private bool IsFromLineItem;
        private string SelectedFilePath = string.Empty;
        private bool ReplaceAll;
        private bool Cancel;
        private bool SelectAll;
        /// <summary>
        /// True while documents are being made; the form is not closed meanwhile.
        /// </summary>
        private bool IsPrinting;

        /// <summary>
        /// Items of this list and the items of the print document that make the same document:
        /// Spec Sheet PDF/Excel, Calculation Sheet and Flow Curve Excel/PDF, Tag Description
        /// Excel/PDF, Drawing PDF/DWG. The print document makes no detail, design, cavitation or
        /// noise page, so the disabled items 1 to 4 and the hidden Drawing item 5 have none.
        /// </summary>
        private static readonly int[,] ReportItemMap = { { 6, 1 }, { 0, 2 }, { 10, 3 }, { 11, 4 }, { 12, 4 }, { 7, 7 }, { 8, 8 }, { 13, 13 }, { 14, 14 } };

        #endregion

        #region " Constructor "

        public PrintForm(List<BaseBL> printList, bool isFromLineItem = false)
        {
            InitializeComponent();
            PrintList = printList ?? new List<BaseBL>();
            IsFromLineItem = isFromLineItem;
        }

        #endregion

        #region " Events "

        /// <summary>
        /// Makes the checked documents for the line items through the print document job and
        /// tells the user where they are.
        /// </summary>
        private void csbtnPrint_Click(object sender, EventArgs e)
        {
            bool anyChecked = false;
            foreach (ListViewDataItem item in radLVPrintReport.Items)
            {
                anyChecked |= item.CheckState == ToggleState.On && item.Text != "Select All";
            }
            if (!anyChecked)
            {
                RadMessageBox.Show(this, "Select atleast one document.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }

            IsPrinting = true;
            csbtnPrint.Enabled = false;
            try
            {
                using (PrintDocument printDocument = new PrintDocument(PrintList, IsFromLineItem))
                {
                    for (int i = 0; i < ReportItemMap.GetLength(0); i++)
                    {
                        if (radLVPrintReport.Items[ReportItemMap[i, 0]].CheckState == ToggleState.On)
                        {
                            printDocument.RequestedItems.Add(ReportItemMap[i, 1]);
                        }
                    }
                    printDocument.PrintDoc();
                    SelectedFilePath = printDocument.OutputFolder;
                }
                RadMessageBox.Show(this, CommonShared.Translate("Documents are stored at") + " " + SelectedFilePath, CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            finally
            {
                IsPrinting = false;
                csbtnPrint.Enabled = true;
            }
        }

        private void csbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void PrintForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = IsPrinting;
        }

        #endregion
    }
}
