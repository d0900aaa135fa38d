/*
 * Base form for MDI child windows. The constructor parents each instance to CommonAL.MainForm, and
 * the virtual Save, SaveAs, Print, closefrm, Copy, Import and Export hooks do nothing unless a
 * subclass overrides them. Keyboard handlers route shortcuts to those hooks and report edits to
 * the main form.
 */
using System;
using System.Windows.Forms;
using BL.Common;
using AL.CPQ;
using DL.CPQ;
using Shared;

namespace AL.Common
{
    public partial class MDIChild : Telerik.WinControls.UI.RadForm
    {
        public BaseBL BaseBL;
        public Shared.CommonShared.MenuOptions MenuOptions;

        public MDIChild()
        {
            InitializeComponent();
            this.MdiParent = CommonAL.MainForm;
        }

        public virtual void checkInstanceAlreadyExist()
        {

        }
        public virtual void Save()
        {

        }

        public virtual void SaveAs()
        {

        }

        public virtual void Print()
        {

        }

        public virtual void closefrm()
        {

        }

        public virtual void Copy()
        {

        }

        public virtual void Import()
        {

        }

        public virtual void Export()
        {

        }

        /// <summary>
        /// Closes every other MDI child of the parent and leaves this one open. Each child is cast
        /// to MDIChild, so a child of another form type makes the cast throw.
        /// </summary>
        public void radButton1_Click(object sender, EventArgs e)
        {
            MDIChild child;
            foreach (Form f in this.MdiParent.MdiChildren)
            {
                child = ((MDIChild)f);
                if (!(child.Equals(this)))
                {
                    child.Close();
                }
            }

        }

        /// <summary>
        /// Ctrl+S calls Save, Ctrl+P calls Print and Escape calls closefrm. KeyPreview is set, so
        /// these run before child controls see the key.
        /// </summary>
        private void MDIChild_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.S))
            {
                Save();
            }

            if (e.Control && (e.KeyCode == Keys.P))
            {
                Print();
            }

            if ((e.KeyCode == Keys.Escape))
            {
                closefrm();
            }
        }

        /// <summary>
        /// Releasing Tab or Enter clears the main form's IsValueChange flag, and releasing any
        /// other key sets it.
        /// </summary>
        private void MDIChild_KeyUp(object sender, KeyEventArgs e)
        {
            if (CommonAL.MainForm != null)
            {
                if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
                {
                    CommonAL.MainForm.IsValueChange = false;
                }
                else
                {
                    CommonAL.MainForm.IsValueChange = true;
                }
            }
        }

        private void MDIChild_Load(object sender, EventArgs e)
        {
            CommonAL.TranslateLabels(this.Controls); // Language Translation

        }
    }
}
