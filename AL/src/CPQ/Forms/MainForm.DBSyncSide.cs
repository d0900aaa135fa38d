/*
 * Declares, nested in MainForm, an enumeration with three explicitly numbered values: Client,
 * Server and Both.
 */
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;
using Telerik.WinControls.UI;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Net.Mail;
using System.Runtime.InteropServices.ComTypes;
using System.Web.Services;
using System.Windows;
using System.Windows.Forms;
using UOMConversion;
using System.Dynamic;
using Microsoft.Reporting.WinForms;
using System.CodeDom.Compiler;


namespace AL.CPQ.Forms
{
    public partial class MainForm : RadRibbonForm
    {
        /// <summary>
        /// Starts at 1, so a default-initialized DBSyncSide field holds 0, which matches no named
        /// member.
        /// </summary>
        public enum DBSyncSide
        {
            Client = 1,
            Server = 2,
            /// <summary>
            /// Equals Client | Server numerically (1 | 2 = 3), although the enum carries no Flags
            /// attribute.
            /// </summary>
            Both = 3
        }
    }
}
