/*
 * Starts the client by forcing TLS 1.2 for outgoing connections, enabling visual styles, and
 * running either the login form for test builds or the splash screen otherwise. If an unhandled
 * exception escapes the message loop, a logged-in user is marked inactive and their locks are
 * released before the error is shown with its stack trace. SaveAndClose saves and closes open
 * line-item document windows when it is given a timeout message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using AL.CPQ.Forms;
using BL.CPQ;
using Shared;

namespace AL
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // This is set before any form runs, so web service calls made from the forms negotiate
            // TLS 1.2.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                if (CommonShared.IsTestVersion)
                {
                    Application.Run(new AL.CPQ.Forms.Login());
                }
                else
                {
                    Application.Run(new AL.CPQ.Forms.SplashScreen());
                }
            }
            catch (Exception ex)
            {
                // A nonzero LoginUserId means a user had logged in, so their active flag, record
                // locks and project locks are cleared and do not stay held after the crash.
                if (CommonShared.LoginUserId != 0)
                {
                    CommonBL.SetActiveUser(CommonShared.LoginUserId, false);
                    CommonBL.ReleaseLocks(CommonShared.LoginUserId);
                    CommonBL.ReleaseProjectLock(CommonShared.LoginUserId);
                }
                string DisplayMessage = "An application error occurred. Please contact the adminstrator with the following information:\n\n";
                DisplayMessage += ex.Message + "\n\nStack Trace:\n" + ex.StackTrace;
                MessageBox.Show(DisplayMessage, CommonShared.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }

        /// <summary>
        /// Acts only when msg contains the case-sensitive text timeout and a form named MainForm is
        /// open. Each document window hosting Lineitems has its data saved before the window is
        /// closed.
        /// </summary>
        static void SaveAndClose(string msg)
        {
            if (msg.Contains("timeout"))
            {
                System.Windows.Forms.Form form = Application.OpenForms["MainForm"];
                if (form != null)
                {
                    RadDock radDock = (RadDock)form.Controls["radDock1"];
                    foreach (HostWindow window in radDock.DockWindows.DocumentWindows)
                    {
                        if (window.Content is Lineitems)
                        {
                            (((AL.CPQ.Forms.Lineitems)window.Content).LineItemBL).Save();
                            ((AL.CPQ.Forms.Lineitems)window.Content).Close();
                        }
                    }
                }
            }
        }
    }
}
