using AL.CPQ.Forms.Properties;
using Shared;
using System.Windows.Forms;

using System.Data.SqlClient;
using BL;
using BL.Constants;
using BL.ITO;
using BL.TO;

using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Charting;
using RuleEngine;
using Telerik.WinControls.UI.Export;

using DL;

using DAL.Model;
using AL.Common;

namespace AL.CPQ.Forms
{
    public partial class LineItemRevision : ModalForm
    {
    }
}
