/*
 * Drop-down list that shows, for each bound item, the shared-string-table text looked up by the
 * item's numeric value. Once an item is selected it clears the control's AccessibilityRequested
 * flag. Data binding drives both: each bound item gets its text replaced, and binding also makes
 * sure the selection handler is attached.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Shared;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;

namespace AL.Common.DraviNo
{
    public class CsDropDown : RadDropDownList
    {
        private System.ComponentModel.IContainer components;

        protected override void OnItemDataBound(object sender, ListItemDataBoundEventArgs args)
        {
            // Removing before adding leaves one subscription even though this runs once per bound
            // item; adding alone would stack a handler for every item.
            this.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.CsDropDown_SelectedIndexChanged);
            this.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.CsDropDown_SelectedIndexChanged);
            // For a bound value of 12 the item shows GetString(12); a null value converts to 0,
            // and a non-numeric string makes Convert.ToInt32 throw.
            args.NewItem.Text = CommonShared.GetString(Convert.ToInt32(args.NewItem.Value));
            base.OnItemDataBound(sender, args);
        }

        private void CsDropDown_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so the flag is cleared only for a real
            // selection.
            if (((RadDropDownList)sender).SelectedIndex != -1)
            {
                ((RadControl)(RadDropDownList)(sender)).AccessibilityRequested = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // CsDropDown
            // 
            this.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.CsDropDown_SelectedIndexChanged);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
