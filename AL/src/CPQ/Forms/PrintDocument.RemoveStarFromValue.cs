namespace AL.CPQ.Forms
{
    #region"References"

    using System;
    using System.IO.Compression;
    using System.Windows.Forms;
    using BL;
    using AL;
    using AL.Common;
    using Telerik.WinControls;
    using Telerik.WinControls.Layouts;
    using Microsoft.Reporting.WinForms;
    using Telerik.WinControls.UI;
    using Telerik.WinControls.Enumerations;
    using System.Collections.Generic;
    using Shared;

    #endregion

    public partial class PrintDocument : ModalForm
    {
        private string RemoveStarFromInvalidValue(string str)
        {
            if (str != null)
            {
                if (str.Contains("*"))
                {
                    // Any star anywhere in the value triggers removal of its first three
                    // characters. A value containing a star but shorter than three characters
                    // makes Remove throw ArgumentOutOfRangeException.
                    str = str.Remove(0, 3);
                }
                return str;
            }
            else
            {
                // Null is passed back unchanged, so callers still need to handle null.
                return str;
            }
        }
    }
}
