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
                if (str.StartsWith("***"))
                {
                    // Only the "***" marker at the start of an invalid value is removed; any
                    // other value, with or without a star, is passed back unchanged.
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
