using Shared;
using System.Windows.Forms;

using System.Data.SqlClient;
using BL;

using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using RuleEngine;

using DL;

using AL.Common;

namespace AL.CPQ.Forms
{
    public partial class LineItemRevision : ModalForm
    {
    }
}
