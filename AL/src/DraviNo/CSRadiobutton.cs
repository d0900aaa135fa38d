using System;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace AL.DraviNo
{
    /// <summary>
    /// Radio button whose caption is looked up from the string table by StringCode.
    /// </summary>
    public class CsRadiobutton : System.Windows.Forms.RadioButton
    {
        private int stringCode;

       
        private System.ComponentModel.IContainer components = null;
        private string text;

        public CsRadiobutton()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// Setting the code only stores it. The caption changes the next time Text is read, for
        /// example on repaint.
        /// </summary>
        public int StringCode
        {
            get
            {
                return stringCode;
            }
            set
            {
                stringCode = value;
            }
        }

        /// <summary>
        /// The getter always reads from the lookup, so a value assigned to Text does not change the
        /// caption.
        /// </summary>
        public override string Text
        {
            get
            {
                try
                {
                    return Shared.CommonShared.GetString(stringCode);

                }
                catch (Exception)
                {

                    // If the lookup throws, the code itself is shown so the missing entry can be
                    // found.
                    return "stringCode :" + stringCode;
                }

            }
            set
            {
                text = value;
            }


        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
