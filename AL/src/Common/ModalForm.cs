using System;
using AL.CPQ;

namespace AL.Common
{
    /// <summary>
    /// Base of the dialogs, the counterpart of MDIChild for forms that open on their own with
    /// Show or ShowDialog instead of inside the main form.
    /// </summary>
    public partial class ModalForm : Telerik.WinControls.UI.RadForm
    {
        public ModalForm()
        {
            InitializeComponent();
        }

        private void ModalForm_Load(object sender, EventArgs e)
        {
            CommonAL.TranslateLabels(this.Controls); // Language Translation
        }
    }
}
