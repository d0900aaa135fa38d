/*
 * Shared static helpers for the WinForms client: they walk control trees to translate visible text
 * through CommonShared.Translate, update the main form's status bar, format and compare
 * application versions, and build authenticated web service proxies for server calls. The static
 * form fields hold references that the helpers rely on, and SetStatusText needs MainForm assigned
 * first. Each server helper gets its proxy from GetWebServiceInstance. The status out-parameters
 * of those calls land in two shared static fields that every call overwrites.
 */
using System;
using System.Windows.Forms;
using Shared;
using System.Linq;
using Telerik.WinControls.UI;
using System.Globalization;
using System.Configuration;
using System.Data;
using System.Text;
using Telerik.WinControls;
using AlneRenWebService = AL.AlneRenWebService;

namespace AL.CPQ
{
    public static class CommonAL
    {
        /// <summary>
        /// Shared references to open forms. SetStatusText dereferences MainForm, so it must be
        /// assigned before any status text is set.
        /// </summary>
        public static CPQ.Forms.MainForm MainForm;
        public static CPQ.Forms.ProjectManager ProjectManager;
        public static CPQ.Forms.SelectionDetails SelectionDetails;
        public static CPQ.Forms.CVSelection CVSelection;
        public static CPQ.Forms.CustomFluid CustomFluid;
        public static CPQ.Forms.ClearanceCv ClearanceCv;
        public static CPQ.Forms.Component Component;

        /// <summary>
        /// These receive the out status and message code from each web service call here. Every
        /// call overwrites them, and nothing in this class reads them.
        /// </summary>
        private static int iSuccess;
        private static int iErrorMsgcode;

        /// <summary>
        /// Walks a control collection depth-first, replacing display text with its translation.
        /// Input controls and docks are skipped whole and containers are recursed into, while
        /// ribbon, grid, tree and date picker controls get their own handling. Any exception is
        /// rethrown, which stops the walk at the failing control.
        /// </summary>
        public static void TranslateLabels(System.Windows.Forms.Control.ControlCollection ctrls)
        {
            foreach (Control ctrl in ctrls)
            {
                try
                {
                    // The listed controls keep their text and children untouched, so user-entered
                    // values and item lists are never passed through translation.
                    if (ctrl is RadDropDownList || ctrl is RadTextBox || ctrl is RadPropertyGrid ||
                        ctrl is Telerik.WinControls.UI.Docking.RadDock || ctrl is AL.Common.DraviNo.CsDropDown ||
                        ctrl is AL.Common.DraviNo.CsSpecOptionList || ctrl is AL.Common.DraviNo.CsUnitValueInput1)
                    {
                        if (ctrl is RadDropDownList || ctrl is AL.Common.DraviNo.CsDropDown)
                        {
                            ((Telerik.WinControls.RadControl)(ctrl)).AccessibilityRequested = false;
                        }
                        continue;
                    }
                    else if (ctrl is RadPanel)
                    {
                        // A panel's own text is left as is; only its children are translated.
                        TranslateLabels(ctrl.Controls);
                    }
                    else if (ctrl is RadRibbonBar)
                    {
                        // Ribbon text lives on tabs, groups and items rather than on child
                        // controls, so all three nested levels are translated explicitly.
                        foreach (RibbonTab rt in ((RadRibbonBar)ctrl).CommandTabs)
                        {
                            rt.Text = CommonShared.Translate(rt.Text);
                            foreach (RadRibbonBarGroup rbg in rt.Items)
                            {
                                rbg.Text = CommonShared.Translate(rbg.Text);
                                foreach (RadItem ri in rbg.Items)
                                {
                                    ri.Text = CommonShared.Translate(ri.Text);
                                }
                            }
                        }

                        continue;
                    }
                    else if (ctrl is RadGridView)
                    {

                        // Only column headers change; cell data stays as it is.
                        foreach (GridViewColumn gc in ((RadGridView)ctrl).Columns)
                        {
                            gc.HeaderText = CommonShared.Translate(gc.HeaderText);
                        }
                        continue;
                    }
                    else if (ctrl is RadTreeView)
                    {
                        // Trees on a top-level form named CVSelection are skipped. Otherwise only
                        // the first root node and all of its descendants are translated, and any
                        // further root nodes keep their text.
                        if (ctrl.TopLevelControl.Name != "CVSelection" && ((RadTreeView)ctrl).Nodes != null && ((RadTreeView)ctrl).Nodes.Count > 0)
                        {
                            ((RadTreeView)ctrl).Nodes.FirstOrDefault().Text = CommonShared.Translate(((RadTreeView)ctrl).Nodes.FirstOrDefault().Text);
                            foreach (RadTreeNode i in ((RadTreeView)ctrl).Nodes.FirstOrDefault().Nodes)
                            {
                                TranslateTreeNode(i);
                            }
                        }
                    }
                    else if (ctrl is RadDateTimePicker)
                    {
                        ctrl.Text = CommonShared.Translate(ctrl.Text);
                        // The picker shows dates in the current culture's short pattern, for
                        // example M/d/yyyy under en-US.
                        DateTimeFormatInfo date = CultureInfo.CurrentCulture.DateTimeFormat;
                        string ShortFormatDate = date.ShortDatePattern;
                        string ΤimeString = date.LongTimePattern;
                        ((RadDateTimePicker)ctrl).CustomFormat = ShortFormatDate;
                        TranslateLabels(ctrl.Controls);
                    }
                    else
                    {
                        // Any other control, such as a label or button, has its own text
                        // translated and its children walked.
                        ctrl.Text = CommonShared.Translate(ctrl.Text);
                        TranslateLabels(ctrl.Controls);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Translates a node first and then its whole subtree, recursing depth-first.
        /// </summary>
        private static void TranslateTreeNode(RadTreeNode pRadTreeNode)
        {
            pRadTreeNode.Text = CommonShared.Translate(pRadTreeNode.Text);
            foreach (RadTreeNode i in pRadTreeNode.Nodes)
            {
                TranslateTreeNode(i);
            }
        }

        /// <summary>
        /// Writes to MainForm's status label and forces a relayout and repaint, so the new text
        /// appears at once.
        /// </summary>
        public static void SetStatusText(string DisplayText)
        {
            MainForm.radLabelStatus.Text = DisplayText;
            MainForm.radLabelStatus.UpdateLayout();
            MainForm.radStatusStrip1.Refresh();
        }

        /// <summary>
        /// Looks up the display text for a string code and shows it in the status bar.
        /// </summary>
        public static void SetStatusText(int StringCode)
        {
            SetStatusText(CommonShared.GetString(StringCode));
        }

        public static string AppTheme = "VisualStudio2012Light";
        public static string AppTitle = "AlneRen-App Title";
        /// <summary>
        /// Last used ITP identifiers, which start as empty and zero.
        /// </summary>
        public static string LastUsed_ITP_GUID=string.Empty;
        public static int LastUsed_ITP_ID=0;
        public static int LastUsed_ITP_RevisionNo= 0;

        /// <summary>
        /// Selects whether a revision applies to a whole project or to a single line item.
        /// </summary>
        public enum RevisionFor
        {
            Project = 0,
            LineItem = 1
        };

        public static bool CheckTrimCvOK = false;

        public static string GetApplicationVersion()
        {
            string sOfficialAppVersion = string.Empty;
            if (Application.ProductVersion != null)
            {
                string[] sVersionArray = Application.ProductVersion.ToString().Split('.');
                if (sVersionArray != null && sVersionArray.Length > 0)
                {
                    sOfficialAppVersion = sVersionArray[0];
                    if (sVersionArray.Length > 2)
                    {
                        sOfficialAppVersion = sOfficialAppVersion + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + sVersionArray[1] + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + sVersionArray[2];
                    }
                    else if(sVersionArray.Length > 1)
                    {
                        sOfficialAppVersion = sOfficialAppVersion + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + sVersionArray[1];
                    }
                }
            }
            return sOfficialAppVersion;
        }

        /// <summary>
        /// Returns true only when the server build number is higher than the BuildVersion app
        /// setting, so equal or lower versions give false. For example, server 2.1.0 against local
        /// 2.0.5 returns true. A malformed version string or a missing setting throws.
        /// </summary>
        public static bool checkApplicationVersion(string BuildNo)
        {
            bool isNewUpdate = false;

            Version serverBuildNoversion = new Version(BuildNo);
            string AppBuildVersion = ConfigurationManager.AppSettings["BuildVersion"].ToString();
            Version AppBuildNoversion = new Version(AppBuildVersion);

            switch (serverBuildNoversion.CompareTo(AppBuildNoversion))
            {
                case 1:
                    isNewUpdate = true;
                    break;
                case -1:
                    isNewUpdate = false;
                    break;
            }

            return isNewUpdate;
        }

        /// <summary>
        /// Fetches compatibility data from the server. On any failure it shows a message box and
        /// returns null, so callers must handle a null table.
        /// </summary>
        public static DataTable GetCompatibilityCheckData()
        {
            DataTable dt = null;
            try
            {
                AlneRenWebService.CPQWebService c = GetWebServiceInstance();
                dt = c.GetCompatibilityCheckData(out iSuccess, out iErrorMsgcode);
                if (c != null)
                {
                    c = null;
                }
            }
            catch 
            {
                RadMessageBox.Show("Unable to Get Updates from Server.Click OK to Continue.");
            }

            return dt;
        }

        /// <summary>
        /// Reports whether the server answers. It returns true when the next-connect date call
        /// gives back a non-empty string, and false when that string is empty or the call throws.
        /// </summary>
        public static bool isDBaseConnected()
        {
            bool result = false;
            try
            {
                AlneRenWebService.CPQWebService c = GetWebServiceInstance();
                string strNextConnectDate = c.getNextConnectDate(out iSuccess, out iErrorMsgcode);
                if (strNextConnectDate != string.Empty)
                {
                    result = true;
                }
                else
                {
                   result = false;
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Creates a new proxy on each call, with an auth header filled from the webServiceUserName
        /// and webServicePassword app settings. A missing setting makes ToString throw
        /// NullReferenceException.
        /// </summary>
        public static AlneRenWebService.CPQWebService GetWebServiceInstance()
        {
            AlneRenWebService.CPQWebService cPQWebService = new AlneRenWebService.CPQWebService();
            AlneRenWebService.AuthHeader authHeader = new AlneRenWebService.AuthHeader();
            authHeader.UserName = ConfigurationManager.AppSettings["webServiceUserName"].ToString();
            authHeader.Password = ConfigurationManager.AppSettings["webServicePassword"].ToString();
            cPQWebService.AuthHeaderValue = authHeader;
            return cPQWebService;
        }
    }
}
