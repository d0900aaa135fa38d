using System;
using System.Windows.Forms;

namespace AL.CPQ.Forms
{
    partial class Lineitems
    {
        private void rgvServiceConditions_TextMouseDown(object sender, MouseEventArgs e)
        {
            int colIndex = ((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex;
            int rowIndex = ((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).RowIndex;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                CheckRightMouseClick_rgvServiceConditions= true;
            else
                CheckRightMouseClick_rgvServiceConditions = false;
            //We need to ensure thr right click occurs on the textbox of a particular cell
            if (e.Button == System.Windows.Forms.MouseButtons.Right
                       && ((System.Windows.Forms.TextBox)(sender)).Text.Trim() != string.Empty
                       && (rgvServiceConditions.CurrentCell != null))
            {
                int colIndex1 = ((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex;
                int rowIndex1 = ((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).RowIndex;

                switch (((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).RowIndex)
                {
                    case (int)gridRowIndex.ChokeDrop:
                        {
                            break;
                        }

                    case (int)gridRowIndex.PV:
                        {
                            if (rgvServiceConditions.Rows[7].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value != null
                                        && !rgvServiceConditions.Rows[7].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value.Equals("...")
                                        && !rgvServiceConditions.Rows[7].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value.Equals(""))
                            {

                                LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].PV = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].PV_Calculated.value, LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].PV_Calculated.uomId);


                                rgvServiceConditions.Rows[7].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value =
                                    BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].PV.value);

                                ((System.Windows.Forms.TextBox)(sender)).Text = Convert.ToString(rgvServiceConditions.Rows[7].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value);

                                LineItemBL.IsCalculateRequired = true;
                                rgvServiceConditions_ClearOutPuts();
                            }
                            break;
                        }

                    case (int)gridRowIndex.PC:
                        {
                            if (rgvServiceConditions.Rows[13].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value != null
                                         && !rgvServiceConditions.Rows[13].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value.Equals("...")
                                          && !rgvServiceConditions.Rows[13].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].PC = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].PC_Calculated.value, LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].PC_Calculated.uomId);


                                rgvServiceConditions.Rows[13].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value =
                                    BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].PC.value);

                                ((System.Windows.Forms.TextBox)(sender)).Text = Convert.ToString(rgvServiceConditions.Rows[13].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value);

                                LineItemBL.IsCalculateRequired = true;
                                rgvServiceConditions_ClearOutPuts();

                            }
                            break;
                        }

                    case (int)gridRowIndex.Density:
                        {
                            if (rgvServiceConditions.Rows[8].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value != null
                                                   && !rgvServiceConditions.Rows[8].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value.Equals("...")
                                                    && !rgvServiceConditions.Rows[8].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value.Equals(""))
                            {

                                LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].InletDensity = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].InletDensity_Calculated.value, LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].InletDensity_Calculated.uomId);

                                if (LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].InletDensity.value != 0)
                                {
                                    rgvServiceConditions.Rows[8].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value =
                                        BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].InletDensity.value);
                                }
                                else
                                {
                                    rgvServiceConditions.Rows[8].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value = "";
                                }

                                ((System.Windows.Forms.TextBox)(sender)).Text = Convert.ToString(rgvServiceConditions.Rows[8].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value);

                                LineItemBL.IsCalculateRequired = true;
                                rgvServiceConditions_ClearOutPuts();

                                if (LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].InletDensity_CalcManual.value > 0)
                                {
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].InletDensity_CalcManual = new Shared.CommonShared.tUnitValue(0.0, LineItemBL.ServiceConditions[0].InletDensity.uomId);
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].InletDensity = LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].InletDensity_Calculated; ;
                                    rgvServiceConditions.Rows[8].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value = "";

                                }
                                
                                if (LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].MW_CalcManual > 0)
                                {
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].MW_CalcManual = 0.0;
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].MW = LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].MW_Calculated;
                                    rgvServiceConditions.Rows[9].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value = "";
                                }

                                if (LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Z_CalcManual > 0)
                                {
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Z_CalcManual = 0.0;
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Z = LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Z_Calculated;
                                    rgvServiceConditions.Rows[11].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value = "";
                                }
                                if (LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].FluidStateID_Cond == 8001
                                    && LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].OutletDensity_CalcManual.value > 0)
                                {
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].OutletDensity_CalcManual = new Shared.CommonShared.tUnitValue(0.0, LineItemBL.ServiceConditions[0].InletDensity.uomId);
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].OutletDensity = LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].OutletDensity_Calculated; ;
                                    rgvServiceConditions.Rows[16].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value = "";

                                }

                            }
                            break;
                        }

                    case (int)gridRowIndex.Viscosity:
                        {
                            if (rgvServiceConditions.Rows[10].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value != null
                                                  && !rgvServiceConditions.Rows[10].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value.Equals("...")
                                                   && !rgvServiceConditions.Rows[10].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Viscosity = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Viscosity_Calculated.value, LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Viscosity_Calculated.uomId);


                                rgvServiceConditions.Rows[10].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value =
                                    BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Viscosity.value);

                                ((System.Windows.Forms.TextBox)(sender)).Text = Convert.ToString(rgvServiceConditions.Rows[10].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value);

                                LineItemBL.IsCalculateRequired = true;
                                rgvServiceConditions_ClearOutPuts();
                            }
                            break;
                        }

                    case (int)gridRowIndex.MW:
                        {
                            if (rgvServiceConditions.Rows[9].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value != null
                                                   && !rgvServiceConditions.Rows[9].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value.Equals("...")
                                                   && !rgvServiceConditions.Rows[9].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].MW = LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].MW_Calculated;
                                if (LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].MW != 0)
                                {
                                    rgvServiceConditions.Rows[9].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value =
                                        BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].MW);
                                }
                                else
                                {
                                    rgvServiceConditions.Rows[9].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value = "";
                                }


                                ((System.Windows.Forms.TextBox)(sender)).Text = Convert.ToString(rgvServiceConditions.Rows[9].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value);
                                LineItemBL.IsCalculateRequired = true;
                                rgvServiceConditions_ClearOutPuts();

                                if (LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].MW_CalcManual > 0)
                                {
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].MW_CalcManual = 0.0;
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].MW = LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].MW_Calculated;
                                    rgvServiceConditions.Rows[9].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value = "";
                                }

                                if (LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].InletDensity_CalcManual.value > 0)
                                {
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].InletDensity_CalcManual = new Shared.CommonShared.tUnitValue(0.0, LineItemBL.ServiceConditions[0].InletDensity.uomId);
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].InletDensity = LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].InletDensity_Calculated; ;
                                    rgvServiceConditions.Rows[8].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value = "";

                                }
                                if (LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Z_CalcManual > 0)
                                {
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Z_CalcManual = 0.0;
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Z = LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Z_Calculated;
                                    rgvServiceConditions.Rows[11].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value = "";
                                }
                                if (LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].OutletDensity_CalcManual.value > 0)
                                {
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].OutletDensity_CalcManual = new Shared.CommonShared.tUnitValue(0.0, LineItemBL.ServiceConditions[0].InletDensity.uomId);
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].OutletDensity = LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].OutletDensity_Calculated; ;
                                    rgvServiceConditions.Rows[16].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value = "";

                                }

                            }
                            break;
                        }

                    case (int)gridRowIndex.Z:
                        {
                            if (rgvServiceConditions.Rows[11].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value != null
                                                  && !rgvServiceConditions.Rows[11].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value.Equals("...")
                                                  && !rgvServiceConditions.Rows[11].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Z = LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Z_Calculated;
                                if (LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Z != 0)
                                {
                                    rgvServiceConditions.Rows[11].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value =
                                        BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Z);
                                }
                                else
                                {
                                    rgvServiceConditions.Rows[11].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value = "";
                                }

                                ((System.Windows.Forms.TextBox)(sender)).Text = Convert.ToString(rgvServiceConditions.Rows[11].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value);
                                LineItemBL.IsCalculateRequired = true;
                                rgvServiceConditions_ClearOutPuts();

                                if (LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Z_CalcManual > 0)
                                {
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Z_CalcManual = 0.0;
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Z = LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].Z_Calculated;
                                    rgvServiceConditions.Rows[11].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value = "";
                                }

                                if (LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].InletDensity_CalcManual.value > 0)
                                {
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].InletDensity_CalcManual = new Shared.CommonShared.tUnitValue(0.0, LineItemBL.ServiceConditions[0].InletDensity.uomId);
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].InletDensity = LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].InletDensity_Calculated; ;
                                    rgvServiceConditions.Rows[8].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value = "";

                                }
                                if (LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].MW_CalcManual > 0)
                                {
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].MW_CalcManual = 0.0;
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].MW = LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].MW_Calculated;
                                    rgvServiceConditions.Rows[9].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value = "";
                                }
                                if (LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].OutletDensity_CalcManual.value > 0)
                                {
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].OutletDensity_CalcManual = new Shared.CommonShared.tUnitValue(0.0, LineItemBL.ServiceConditions[0].InletDensity.uomId);
                                    LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].OutletDensity = LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].OutletDensity_Calculated; ;
                                    rgvServiceConditions.Rows[16].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value = "";

                                }

                            }
                            break;
                        }

                    case (int)gridRowIndex.K:
                        {
                            if (rgvServiceConditions.Rows[12].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value != null
                                                  && !rgvServiceConditions.Rows[12].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value.Equals("...")
                                                  && !rgvServiceConditions.Rows[12].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].K = LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].K_Calculated;

                                rgvServiceConditions.Rows[12].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value =
                                    BL.CPQ.CommonBL.SetCommonFormat( LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].K );

                                ((System.Windows.Forms.TextBox)(sender)).Text = Convert.ToString(rgvServiceConditions.Rows[12].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value);

                                LineItemBL.IsCalculateRequired = true;
                                rgvServiceConditions_ClearOutPuts();
                            }
                            break;
                        }

                    case (int)gridRowIndex.OutletDensity:
                        {
                            if (rgvServiceConditions.Rows[16].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value != null
                                                  && !rgvServiceConditions.Rows[16].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value.Equals("...")
                                                  && !rgvServiceConditions.Rows[16].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].OutletDensity = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].OutletDensity_Calculated.value, LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].OutletDensity_Calculated.uomId);


                                rgvServiceConditions.Rows[16].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value =
                                    BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].OutletDensity.value);

                                ((System.Windows.Forms.TextBox)(sender)).Text = Convert.ToString(rgvServiceConditions.Rows[16].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value);

                                LineItemBL.IsCalculateRequired = true;
                                rgvServiceConditions_ClearOutPuts();

                            }
                            break;
                        }
                    case (int)gridRowIndex.T2:
                        {
                            if (rgvServiceConditions.Rows[15].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value != null
                                                  && !rgvServiceConditions.Rows[15].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value.Equals("...")
                                                  && !rgvServiceConditions.Rows[15].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].T2 = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].T2_Calculated.value, LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].T2_Calculated.uomId);
                                rgvServiceConditions.Rows[15].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value =
                                    BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex - 2].T2.value);

                                ((System.Windows.Forms.TextBox)(sender)).Text = Convert.ToString(rgvServiceConditions.Rows[15].Cells[((Telerik.WinControls.UI.GridCellElement)(this.rgvServiceConditions.CurrentCell)).ColumnIndex].Value);

                                LineItemBL.IsCalculateRequired = true;
                                rgvServiceConditions_ClearOutPuts();

                            }
                            break;
                        }
                }


            }
        }




    }
}
