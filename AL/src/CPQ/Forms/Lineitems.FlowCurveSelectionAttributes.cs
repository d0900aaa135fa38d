/*
 * Fills the flow-curve attribute grid on the line-item form and derives two single-row curve
 * tables from Cv data. Flowcurve_BindSelectionAttributes reads the product's PM and SM attribute
 * lists and the values held in LineItemBL.SpecSet. It binds them to rgvFlowCurveSelectionAttribs
 * and sets which cells can be edited. GetCvStrokeData and GetStrokeCvData each clone the schema of
 * a Cv table and fill one row of ten values. All three methods read the shared LineItemBL state,
 * so SpecSet and ServiceConditions must be populated before they run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

using Telerik.WinControls.UI;
using Telerik.WinControls;

using AL.Common;

using BL;
using BL.CPQ;
using Shared;
using SPLPDFMerger;
using BL.Common;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System.Xml.Serialization;
using Attributes = Shared.CommonShared.Attributes;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        #region [Function]

        #region [Flowcurve]
        /// <summary>
        /// Returns true only when the product has no PM attributes, after hiding the grid and the
        /// custom-trim group. When PM attributes exist but SpecSet is empty, it returns false and
        /// leaves the grid as it was.
        /// </summary>
        private bool Flowcurve_BindSelectionAttributes()//Selection attribs based product
        {
            bool blnNoAttributes = false;

            DataTable dtSelectionAttributes = new DataTable();
            // Attr holds the display name, Value the shown value, and AttrID the numeric attribute
            // id. AttrID later drives the per-row edit rules and is then hidden.
            dtSelectionAttributes.Columns.AddRange(new DataColumn[] { new DataColumn("Attr"), new DataColumn("Value"), new DataColumn("AttrID", typeof(int)) });

            // The PM and SM lookups below depend on ProductID. So when a valve model and spec
            // values exist but no product is set yet, the product is assigned from the valve model
            // first.
            if (LineItemBL.ServiceConditions.valveModelID > 0 && LineItemBL.SpecSet.Count > 0 && LineItemBL.ServiceConditions.ProductID <= 0)
            {
                LineItemBL.AssignProductID(LineItemBL.ServiceConditions.valveModelID);                
            }

            DataTable dtAttributesPM = CommonBL.GetAttributesPM(LineItemBL.ServiceConditions.ProductID);
            DataTable dtAttributesSM = CommonBL.GetAttributesSM(LineItemBL.ServiceConditions.ProductID);
            if (dtAttributesPM != null && dtAttributesPM.Rows.Count > 0)
            {
                if (LineItemBL.SpecSet.Count > 0)
                {
                    for (int i = 0; i < dtAttributesPM.Rows.Count; i++)
                    {
                        // The AttributeID from the database is cast to the Attributes enum to
                        // index SpecSet. A null entry means the spec holds no value for it, and
                        // that attribute gets no row.
                        if (LineItemBL.SpecSet[(Attributes)Convert.ToInt32(dtAttributesPM.Rows[i]["AttributeID"])] != null)
                        {
                            // With custom trim the Value column shows the free-text ValueStr.
                            // Otherwise it shows the text CommonShared.GetString returns for
                            // ValueId.
                            if (CommonShared.IsCustomTrim)
                            {
                                dtSelectionAttributes.Rows.Add(CommonShared.GetString(Convert.ToInt32(dtAttributesPM.Rows[i]["AttributeID"])), LineItemBL.SpecSet[(Attributes)Convert.ToInt32(dtAttributesPM.Rows[i]["AttributeID"])].ValueStr, Convert.ToInt32(dtAttributesPM.Rows[i]["AttributeID"]));
                            }
                            else
                            {
                                dtSelectionAttributes.Rows.Add(CommonShared.GetString(Convert.ToInt32(dtAttributesPM.Rows[i]["AttributeID"])), CommonShared.GetString(LineItemBL.SpecSet[(Attributes)Convert.ToInt32(dtAttributesPM.Rows[i]["AttributeID"])].ValueId), Convert.ToInt32(dtAttributesPM.Rows[i]["AttributeID"]));
                            }
                        }
                    }

                    if (dtAttributesSM != null && dtAttributesSM.Rows.Count > 0)
                    {
                        DataTable dtSecSort = null;
                        // Builds a comma list of the PM attribute ids for the filter below. For
                        // example, ids 3 and 7 give ",3,7", and TrimStart reduces that to "3,7".
                        string strAttrID = "";
                        for (int i = 0; i < dtAttributesPM.Rows.Count; i++)
                        {
                            strAttrID = strAttrID + "," + dtAttributesPM.Rows[i]["AttributeID"].ToString();
                        }

                        strAttrID = strAttrID.TrimStart(',');

                        // Keeps only the SM attributes that the PM pass has not already added.
                        DataRow[] ScreeningRes = dtAttributesSM.Select("AttributeID NOT IN (" + strAttrID + ")");

                        // CopyToDataTable throws on an empty sequence, hence the Any check. When
                        // every SM attribute is also a PM attribute, the full SM copy is used
                        // instead, and the repeated rows this produces are collapsed by Distinct
                        // further down.
                        if (ScreeningRes.Any())
                        {
                            dtSecSort = ScreeningRes.CopyToDataTable();
                        }
                        else
                        {
                            dtSecSort = dtAttributesSM.Copy();
                        }

                        for (int i = 0; i < dtSecSort.Rows.Count; i++)
                        {
                            if (LineItemBL.SpecSet[(Attributes)Convert.ToInt32(dtSecSort.Rows[i]["AttributeID"])] != null)
                            {
                                if (CommonShared.IsCustomTrim)
                                {
                                    dtSelectionAttributes.Rows.Add(CommonShared.GetString(Convert.ToInt32(dtSecSort.Rows[i]["AttributeID"])), LineItemBL.SpecSet[(Attributes)Convert.ToInt32(dtSecSort.Rows[i]["AttributeID"])].ValueStr, Convert.ToInt32(dtSecSort.Rows[i]["AttributeID"]));
                                }
                                else
                                {
                                    dtSelectionAttributes.Rows.Add(CommonShared.GetString(Convert.ToInt32(dtSecSort.Rows[i]["AttributeID"])), CommonShared.GetString(LineItemBL.SpecSet[(Attributes)Convert.ToInt32(dtSecSort.Rows[i]["AttributeID"])].ValueId), Convert.ToInt32(dtSecSort.Rows[i]["AttributeID"]));
                                }
                            }
                        }
                    }

                    // Body drilling and actuator size are added from SpecSet whether or not they
                    // appear in the PM or SM lists. Their ids come from the spec entry's AttribId.
                    if (LineItemBL.SpecSet[Attributes.BODY_DRILLING] != null)
                    {
                        if (CommonShared.IsCustomTrim)
                        {
                            dtSelectionAttributes.Rows.Add(CommonShared.GetString(LineItemBL.SpecSet[Attributes.BODY_DRILLING].AttribId), LineItemBL.SpecSet[Attributes.BODY_DRILLING].ValueStr, LineItemBL.SpecSet[(Attributes)Attributes.BODY_DRILLING].AttribId);
                        }
                        else
                        {
                            dtSelectionAttributes.Rows.Add(CommonShared.GetString(LineItemBL.SpecSet[Attributes.BODY_DRILLING].AttribId), CommonShared.GetString(LineItemBL.SpecSet[Attributes.BODY_DRILLING].ValueId), LineItemBL.SpecSet[(Attributes)Attributes.BODY_DRILLING].AttribId);
                        }
                    }

                    if (LineItemBL.SpecSet[Attributes.ACTUATOR_SIZE] != null)
                    {
                        if (CommonShared.IsCustomTrim)
                        {
                            dtSelectionAttributes.Rows.Add(CommonShared.GetString(LineItemBL.SpecSet[Attributes.ACTUATOR_SIZE].AttribId), LineItemBL.SpecSet[Attributes.ACTUATOR_SIZE].ValueStr, LineItemBL.SpecSet[(Attributes)Attributes.ACTUATOR_SIZE].AttribId);
                        }
                        else
                        {
                            dtSelectionAttributes.Rows.Add(CommonShared.GetString(LineItemBL.SpecSet[Attributes.ACTUATOR_SIZE].AttribId), CommonShared.GetString(LineItemBL.SpecSet[Attributes.ACTUATOR_SIZE].ValueId), LineItemBL.SpecSet[(Attributes)Attributes.ACTUATOR_SIZE].AttribId);
                        }
                    }

                    // The data source is cleared first, so an empty result leaves the grid without
                    // rows.
                    rgvFlowCurveSelectionAttribs.DataSource = null;

                    if (dtSelectionAttributes.Rows.Count > 0)
                    {
                        // Projecting to an anonymous type makes Distinct compare Attr, Value and
                        // AttrID by value. An attribute added twice, for example body drilling
                        // found in the lists and again explicitly, then shows once.
                        var items = dtSelectionAttributes.AsEnumerable().Select(row => new
                        {
                            Attr = row.Field<string>("Attr"),
                            Value = row.Field<string>("Value"),
                            AttrID = row.Field<int>("AttrID")
                        }).Distinct().ToList();

                        rgvFlowCurveSelectionAttribs.DataSource = items;
                    }

                    rgvFlowCurveSelectionAttribs.Visible = true;
                    radgrpCustomTrim.Visible = true;
                    btnFlowCurveAccept.Visible = false;

                    rgvFlowCurveSelectionAttribs.TableElement.BorderColor = Color.White;
                    rgvFlowCurveSelectionAttribs.TableElement.BorderColor2 = Color.White;
                    rgvFlowCurveSelectionAttribs.TableElement.BorderColor3 = Color.White;
                    rgvFlowCurveSelectionAttribs.TableElement.BorderColor4 = Color.White;

                    rgvFlowCurveSelectionAttribs.TableElement.BorderColor = Color.White;

                    if (CommonShared.IsCustomTrim)
                    {
                        // The grid is editable only when valve style, limit switch voltage or
                        // actuator size is Others. && binds tighter than ||, so the
                        // unparenthesised actuator pair is evaluated as one condition.
                        if ((LineItemBL.SpecSet[Attributes.VALVE_STYLE] != null && LineItemBL.SpecSet[Attributes.VALVE_STYLE].ValueId == (int)ValueDesc.Others) ||
                            (LineItemBL.SpecSet[Attributes.LIMIT_SWITCH_VOLTAGE] != null && LineItemBL.SpecSet[Attributes.LIMIT_SWITCH_VOLTAGE].ValueId == (int)ValueDesc.Others) || LineItemBL.SpecSet[Attributes.ACTUATOR_SIZE] != null && LineItemBL.SpecSet[Attributes.ACTUATOR_SIZE].ValueId == (int)ValueDesc.Others)
                        {
                            rgvFlowCurveSelectionAttribs.ReadOnly = false;
                        }
                        else
                        {
                            rgvFlowCurveSelectionAttribs.ReadOnly = true;
                        }

                        // Each row exists only because its SpecSet entry was non-null when it was
                        // added, so the SpecSet lookups in these branches read entries known to
                        // exist. The Value cell is opened for valve style, bonnet style or
                        // actuator size set to Others. Rows in the final else are forced
                        // read-only.
                        foreach (GridViewRowInfo item in rgvFlowCurveSelectionAttribs.Rows)
                        {
                            item.Height = 25;
                            if (Convert.ToInt32(item.Cells["AttrID"].Value) == (int)Attributes.VALVE_STYLE)
                            {
                                if (LineItemBL.SpecSet[Attributes.VALVE_STYLE].ValueId == (int)ValueDesc.Others)
                                {
                                    item.Cells["Value"].ReadOnly = false;
                                }
                            }
                            else if (Convert.ToInt32(item.Cells["AttrID"].Value) == (int)Attributes.BONNET_STYLE)
                            {
                                if (LineItemBL.SpecSet[Attributes.BONNET_STYLE].ValueId == (int)ValueDesc.Others)
                                {
                                    item.Cells["Value"].ReadOnly = false;
                                }
                            }
                            else if (Convert.ToInt32(item.Cells["AttrID"].Value) == (int)Attributes.ACTUATOR_SIZE)//Actuator size/Type
                            {
                                if (LineItemBL.SpecSet[Attributes.ACTUATOR_SIZE].ValueId == (int)ValueDesc.Others)
                                {
                                    item.Cells["Value"].ReadOnly = false;
                                }
                            }
                            else if (Convert.ToInt32(item.Cells["AttrID"].Value) == (int)Attributes.BODY_DRILLING)
                            {
                                if (LineItemBL.SpecSet[Attributes.BODY_DRILLING].ValueId == (int)ValueDesc.Others &&
                                    (LineItemBL.SpecSet[Attributes.VALVE_STYLE] == null || LineItemBL.SpecSet[Attributes.VALVE_STYLE].ValueId != (int)ValueDesc.Others) &&
                                    (LineItemBL.SpecSet[Attributes.BONNET_STYLE] == null || LineItemBL.SpecSet[Attributes.BONNET_STYLE].ValueId != (int)ValueDesc.Others) &&
                                    LineItemBL.SpecSet[Attributes.ACTUATOR_SIZE] != null && LineItemBL.SpecSet[Attributes.ACTUATOR_SIZE].ValueId == (int)ValueDesc.Others)
                                {
                                }
                            }
                            else
                            {
                                item.Cells["Value"].ReadOnly = true;
                            }
                        }
                    }
                    else
                    {
                        // Without custom trim, values are display-only.
                        rgvFlowCurveSelectionAttribs.ReadOnly = true;

                        foreach (GridViewRowInfo item in rgvFlowCurveSelectionAttribs.Rows)
                        {
                            item.Height = 25;
                        }
                    }

                    rgvFlowCurveSelectionAttribs.Width = 300;

                    if (dtSelectionAttributes.Rows.Count > 0)
                    {
                        // The height is the first row's height times the row count, minus one. For
                        // example, four rows of 25 give 99.
                        rgvFlowCurveSelectionAttribs.Height = rgvFlowCurveSelectionAttribs.Rows[0].Height * rgvFlowCurveSelectionAttribs.RowCount - 1;
                    }

                    // The Attr and Value columns are 150 wide each, which fills the 300 grid
                    // width. The AttrID column at index 2 gets zero width.
                    foreach (GridViewDataColumn item in rgvFlowCurveSelectionAttribs.Columns)
                    {
                        if (item.Index == 0)
                        {
                            item.Width = 150;
                        }
                        else
                        {
                            item.Width = 150;
                        }

                        if (item.Index == 2)
                        {
                            item.Width = 0;
                            item.AllowHide = true;
                        }
                    }

                    // AttrID is hidden only if the column exists. The column is absent when no
                    // items were bound.
                    if (rgvFlowCurveSelectionAttribs.ColumnCount > 2)
                        rgvFlowCurveSelectionAttribs.Columns[2].IsVisible = false;
                }

            }
            else
            {
                rgvFlowCurveSelectionAttribs.DataSource = null;
                rgvFlowCurveSelectionAttribs.Visible = false;
                radgrpCustomTrim.Visible = false;
                blnNoAttributes = true;
            }

            return blnNoAttributes;
        }
        #endregion [Flowcurve]

        #region get stroke table
        /// <summary>
        /// Get CV at differenc stroke
        /// </summary>
        /// <param name="dtCvData"></param>
        /// <returns></returns>
        private DataTable GetCvStrokeData(DataTable dtCvData)
        {
            // A null or empty input yields null, not an empty table.
            if (dtCvData == null || dtCvData.Rows.Count <= 0)
                return null;

            // Clone copies columns only, so the result starts with no rows. The check below
            // therefore adds the single row that gets filled.
            DataTable dtCvStroke = dtCvData.Clone();

            // When SpecSet is empty, the empty clone is returned as it is.
            if (LineItemBL.SpecSet.Count > 0)
            {

                if (dtCvStroke.Rows.Count <= 0)
                {
                    dtCvStroke.Rows.Add(dtCvStroke.NewRow());
                }

                // Fills columns PO10 through PO100, one per iteration: i = 0 writes PO10 and i = 9
                // writes PO100. Only the first input row is read.
                for (int i = 0; i < 10; i++)
                {
                    double stroke = 0;

                    // Each value is a percentage of the Cv at PO100. For example, PO50 = 12 and
                    // PO100 = 48 give 25, and PO100 itself always yields 100 when it is non-zero.
                    if (dtCvData.Rows[0]["PO100"] != DBNull.Value && dtCvData.Rows[0]["PO" + ((i + 1) * 10)] != DBNull.Value)
                        stroke = Convert.ToDouble(dtCvData.Rows[0]["PO" + ((i + 1) * 10)]) / Convert.ToDouble(dtCvData.Rows[0]["PO100"]) * 100;

                    // A PO100 of zero makes the division give NaN or Infinity, and these are
                    // stored as 0.
                    if (double.IsNaN(stroke) || double.IsInfinity(stroke))
                        stroke = 0;

                    dtCvStroke.Rows[0]["PO" + ((i + 1) * 10)] = Math.Round(stroke, 2);
                }
            }

            return dtCvStroke;
        }

        /// <summary>
        /// Replicate the excel data
        /// </summary>
        /// <param name="dtCvData"></param>
        /// <returns></returns>
        private DataTable GetStrokeCvData(DataTable dtCvData)
        {
            // A null or empty input yields null.
            if (dtCvData == null || dtCvData.Rows.Count <= 0)
                return null;

            DataTable dtStrokeCv = dtCvData.Clone();

            // When SpecSet is empty, the returned table has the input's columns minus "% open" and
            // no rows.
            if (LineItemBL.SpecSet.Count > 0)
            {
                if (dtStrokeCv.Rows.Count <= 0)
                {
                    dtStrokeCv.Rows.Add(dtStrokeCv.NewRow());
                }

                // Columns are addressed by ordinal 1 to 10 and the values are read from the second
                // input row, index 1. The input therefore needs at least two rows and eleven
                // columns here.
                for (int i = 0; i < 10; i++)
                {
                    double flow = 0;

                    // Each entry is treated as a percent of rated Cv. For example, 40 with ratedCV
                    // 150 gives 40 * 150 / 100 = 60. The guard also skips every column whenever
                    // the column named "9" is null in that row.
                    if (dtCvData.Rows[1]["9"] != DBNull.Value && dtCvData.Rows[1][i + 1] != DBNull.Value)
                        flow = Convert.ToDouble(dtCvData.Rows[1][i + 1]) * LineItemBL.ServiceConditions.ratedCV / 100;

                    if (double.IsNaN(flow) || double.IsInfinity(flow))
                        flow = 0;

                    // The flow is passed through CommonBL.SetCommonFormat and parsed back to a
                    // double. The stored number therefore carries whatever rounding that format
                    // applies.
                    dtStrokeCv.Rows[0][i + 1] = Convert.ToDouble(CommonBL.SetCommonFormat(flow));
                }
            }

            // The "% open" column must exist in the input schema, because
            // DataColumnCollection.Remove throws ArgumentException for a missing name.
            dtStrokeCv.Columns.Remove("% open");

            return dtStrokeCv;
        }
        #endregion

        #endregion [Function]
    }
}
