/*
 * Handles mouse and menu events of the rgvServiceConditions grid in the Lineitems form, where each
 * column from index 2 on shows one entry of LineItemBL.ServiceConditions. Moving over a non-empty
 * cell in rows 17, 18 or 25 of those columns shows a tooltip built from the cell text and, for
 * some rows, from the matching service condition, such as a cavitation index for gas conditions;
 * other cells hide it. Right-clicking a column header rebuilds a context menu of six items, with
 * enabled states taken from rgvServiceConditions_MenuItems and stringArr and every item routed to
 * rgvServiceConditions_menuItemClick. Moving the current cell into a condition column starts
 * editing at once.
 */
#region "Imports"
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using Telerik.WinControls.Layouts;
using System.Linq;
using Telerik.WinControls.Primitives;
using System.Drawing.Printing;
using RuleEngine;
using Telerik.WinControls.UI.Docking;
using System.Data;
using System.Web;
using SPLPDFMerger;
#endregion
namespace AL.CPQ.Forms
{
    public partial class Lineitems : Common.MDIChild
    {
        #region EventHandlers
        ///<summary>
        ///This is the EventHandler for the rgvServiceConditions Cell Mouse Move event.
        ///This method is used to perform the operations on rgvServiceConditions Cell Mouse Move event.
        ///</summary>
        private void rgvServiceConditions_CellMouseMove(object sender, MouseEventArgs e)
        {
            // The sender is cast without a check, so this handler must be attached only to grid
            // cell elements; any other sender throws InvalidCastException.
            GridCellElement cell = (GridCellElement)sender;

            // Empty or null values hide the tooltip; Convert.ToString turns null into "", so the
            // first test already covers null.
            if (Convert.ToString(cell.Value) != "" && (cell.Value) != null)
            {

                // Columns 0 and 1 hold no service condition; from column 2 on, column index minus
                // 2 selects the entry in LineItemBL.ServiceConditions, so column 2 reads entry 0
                // and column 5 reads entry 3.
                if (cell.ColumnIndex >= 2)
                {
                    if (cell.RowIndex == 25)
                    {
                        tip.OwnerDraw = true;
                        // With chkTwoPhase checked, or when the condition's Warning contains
                        // localized string 7500, the raw cell text is shown; otherwise the tooltip
                        // is replaced by the condition's noise value and the collection-wide
                        // additionalAttn, each with its localized label.
                        if (chkTwoPhase.Checked)
                        {
                            // Every tooltip is placed relative to the grid, 20 pixels below the
                            // cursor.
                            tip.Show(Convert.ToString(cell.Value), this.rgvServiceConditions, e.X, e.Y + 20);
                        }
                        else if (LineItemBL.ServiceConditions[cell.ColumnIndex - 2].Warning.Contains(Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, 7500)))  //Valid Pressure Span
                        {
                            tip.Show(Convert.ToString(cell.Value), this.rgvServiceConditions, e.X, e.Y + 20);
                        }
                        else
                            tip.Show(Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, 15007) + " : " + Convert.ToString(LineItemBL.ServiceConditions[cell.ColumnIndex - 2].Noise.value) + "\n"
                            + Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, 4031) + " : " + LineItemBL.ServiceConditions.additionalAttn, this.rgvServiceConditions, e.X, e.Y + 20);
                    }
                    else if (cell.RowIndex == 18)
                    {
                        tip.OwnerDraw = true;
                        // A cell whose text equals localized string -4444 followed by "*" gets
                        // that text plus " - " and localized string 15006; any other value in this
                        // row is shown unchanged.
                        if (Convert.ToString(cell.Value) == Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, -4444) + "*")
                        {
                            tip.Show(Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, -4444) + "* - " + Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, 15006), this.rgvServiceConditions, e.X, e.Y + 20);
                        }
                        else
                            tip.Show(Convert.ToString(cell.Value), this.rgvServiceConditions, e.X, e.Y + 20);

                    }
                    else if (cell.RowIndex == 17)
                    {
                        // Row 17 does not set OwnerDraw, so the tooltip keeps whatever value the
                        // row 18 or row 25 branches last set.
                        if (LineItemBL.ServiceConditions[cell.ColumnIndex - 2].FluidStateID_Cond == 8001)  //Gas
                        {
                            // Only these four Status values lead to the cavitation check; other
                            // statuses and other fluid states show the plain cell text.
                            if (LineItemBL.ServiceConditions[cell.ColumnIndex - 2].Status == 5 || LineItemBL.ServiceConditions[cell.ColumnIndex - 2].Status == 7 || LineItemBL.ServiceConditions[cell.ColumnIndex - 2].Status == 8 || LineItemBL.ServiceConditions[cell.ColumnIndex - 2].Status == 9)
                            {
                                // The limit is 0.67 times FL squared; with FL 0.9 it is 0.67 ×
                                // 0.81 = 0.5427.
                                double choking = 0.67 * (LineItemBL.ServiceConditions[cell.ColumnIndex - 2].FL * LineItemBL.ServiceConditions[cell.ColumnIndex - 2].FL);
                                // P1, P2 and PV are each converted from their own unit to unit id
                                // 8, so the ratio below compares like units.
                                double P1 = UOMConversion.UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[cell.ColumnIndex - 2].P1.value, LineItemBL.ServiceConditions[cell.ColumnIndex - 2].P1.uomId, 8);
                                double P2 = UOMConversion.UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[cell.ColumnIndex - 2].P2.value, LineItemBL.ServiceConditions[cell.ColumnIndex - 2].P2.uomId, 8);
                                double PV = UOMConversion.UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[cell.ColumnIndex - 2].PV.value, LineItemBL.ServiceConditions[cell.ColumnIndex - 2].PV.uomId, 8);
                                // Pressure drop divided by the margin of P1 over vapour pressure:
                                // P1 10, P2 4, PV 1 gives 6 / 9 ≈ 0.667.
                                double cav_index = (P1 - P2) / (P1 - PV);
                                // The choking > 0 test skips the check when FL is zero; with the
                                // numbers above 0.667 > 0.5427, so the index and limit are
                                // appended.
                                if (cav_index > choking && choking > 0)
                                {
                                    string cellVal = Convert.ToString(cell.Value);
                                    // Both figures are rounded to three decimals, giving
                                    // "Cavitation Index : 0.667" and "Cavitation Limit : 0.543" on
                                    // their own lines.
                                    cellVal = cellVal + "\n (Cavitation Index : " + Math.Round(cav_index, 3).ToString() + "\n Cavitation Limit : " + Math.Round(choking, 3).ToString() + ")";
                                    tip.Show(cellVal, this.rgvServiceConditions, e.X, e.Y + 20);

                                }
                                else
                                    tip.Show(Convert.ToString(cell.Value), this.rgvServiceConditions, e.X, e.Y + 20);

                            }
                            else
                                tip.Show(Convert.ToString(cell.Value), this.rgvServiceConditions, e.X, e.Y + 20);
                        }
                        else
                            tip.Show(Convert.ToString(cell.Value), this.rgvServiceConditions, e.X, e.Y + 20);
                    }
                    else
                        tip.Hide(this.rgvServiceConditions);
                }
                else
                {
                    tip.Hide(this.rgvServiceConditions);
                }
            }
            else
                tip.Hide(this.rgvServiceConditions);
        }
        private void rgvServiceConditions_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // The menu is emptied on every opening, so right-clicking a data cell leaves an empty
            // menu and header menus never keep items from earlier openings.
            e.ContextMenu.Items.Clear();
            if (!(e.ContextMenuProvider is GridHeaderCellElement))
                return;
            // The header's column is kept in the form field columnindexforMenu, which outlives
            // this handler.
            columnindexforMenu = (e.ContextMenuProvider as GridHeaderCellElement).ColumnIndex;

            // Headers whose value equals localized string 4023 or 4022 get no items, leaving the
            // cleared menu empty.
            if (!((e.ContextMenuProvider as GridHeaderCellElement).Value).Equals(Shared.CommonShared.GetString(4023)) && !((e.ContextMenuProvider as GridHeaderCellElement).Value).Equals(Shared.CommonShared.GetString(4022)))
            {
                RadMenuItem menu1 = new RadMenuItem();
                menu1.Text = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, 15010);
                // Removing before adding leaves exactly one subscription; all six items share
                // rgvServiceConditions_menuItemClick.
                menu1.Click -= new EventHandler(rgvServiceConditions_menuItemClick);
                menu1.Click += new EventHandler(rgvServiceConditions_menuItemClick);
                // Each item is preceded by its own separator.
                e.ContextMenu.Items.Add(new RadMenuSeparatorItem());
                e.ContextMenu.Items.Add(menu1);
                // Items 1 and 4 are enabled by rgvServiceConditions_MenuItems for the clicked
                // column only.
                menu1.Enabled = rgvServiceConditions_MenuItems(columnindexforMenu);
            
                RadMenuItem menu2 = new RadMenuItem();
                menu2.Text = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, 15011);
                menu2.Click -= new EventHandler(rgvServiceConditions_menuItemClick);
                menu2.Click += new EventHandler(rgvServiceConditions_menuItemClick);
                e.ContextMenu.Items.Add(new RadMenuSeparatorItem());
                e.ContextMenu.Items.Add(menu2);
                // Items 2 and 3 are enabled only while stringArr holds at least one element.
                if (stringArr.Count > 0)
                {
                    menu2.Enabled = true;
                }
                else
                {
                    menu2.Enabled = false;
                }
                RadMenuItem menu3 = new RadMenuItem();
                menu3.Text = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, 15012);
                menu3.Click -= new EventHandler(rgvServiceConditions_menuItemClick);
                menu3.Click += new EventHandler(rgvServiceConditions_menuItemClick);
                e.ContextMenu.Items.Add(new RadMenuSeparatorItem());
                e.ContextMenu.Items.Add(menu3);
                if (stringArr.Count > 0)
                {
                    menu3.Enabled = true;
                }
                else
                {
                    menu3.Enabled = false;
                }
                RadMenuItem menu4 = new RadMenuItem();
                menu4.Text = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, 15013);
                menu4.Click -= new EventHandler(rgvServiceConditions_menuItemClick);
                menu4.Click += new EventHandler(rgvServiceConditions_menuItemClick);
                e.ContextMenu.Items.Add(new RadMenuSeparatorItem());
                e.ContextMenu.Items.Add(menu4);
                menu4.Enabled = rgvServiceConditions_MenuItems(columnindexforMenu);

                RadMenuItem menu5 = new RadMenuItem();
                menu5.Text = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, 15014);
                menu5.Click -= new EventHandler(rgvServiceConditions_menuItemClick);
                menu5.Click += new EventHandler(rgvServiceConditions_menuItemClick);
                e.ContextMenu.Items.Add(new RadMenuSeparatorItem());
                e.ContextMenu.Items.Add(menu5);
                // Item 5 is enabled when rgvServiceConditions_MenuItems returns true for at least
                // one column from 2 to MaxServiceConditions minus 1, whatever column was clicked.
                int ind = 0;
                for (int i = 2; i < Shared.CommonShared.MaxServiceConditions; i++)
                {
                    if (rgvServiceConditions_MenuItems(i))
                        ind++;
                }
                if (ind > 0)
                {
                    menu5.Enabled = true;
                }
                else
                {
                    menu5.Enabled = false;
                }
                RadMenuItem menu6 = new RadMenuItem();
                menu6.Text = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, 15021);
                menu6.Click -= new EventHandler(rgvServiceConditions_menuItemClick);
                menu6.Click += new EventHandler(rgvServiceConditions_menuItemClick);
                e.ContextMenu.Items.Add(new RadMenuSeparatorItem());
                // Item 6 keeps the default enabled state, so it is usable on every header that
                // gets a menu.
                e.ContextMenu.Items.Add(menu6);
            }
        }
        #endregion

        private void rgvServiceConditions_CurrentCellChanged(object sender, CurrentCellChangedEventArgs e)
        {
            // Enable editing mode on first click as opposed to on double-click
            if ((sender as RadGridView).CurrentColumn.Index > 1)
            {
                // SendKeys sends F2 as a keystroke to the active window, which the grid takes as
                // begin-edit for the new current cell; columns 0 and 1 never receive it.
                System.Windows.Forms.SendKeys.Send("{F2}");
            }
        }
    }
}
