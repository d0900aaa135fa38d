using Excel = Microsoft.Office.Interop.Excel;
using BL.Common;
using BL.CPQ;
using Shared;
using DL;
using DL.CPQ;
using System.Windows.Forms;

namespace BL.CPQ
{
    public partial class LineItemBL : BaseBL, ILineItemBL
    {
    }
}
