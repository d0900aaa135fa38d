/*
 * Builds the drawing, image and report-label data for a line item. GetDrawingData runs in two
 * stages: it first finds the first reference number whose attribute/value rows all match SpecSet,
 * then the first line number under that reference that matches. The result goes into FigureNum,
 * FlowDirectionForArrow, dtDimensionFigdata and the DrawingRNF and DimDataRNF flags.
 * GetDrawingData1 fills dtDrawing with one row for each layer whose attribute rows all match
 * SpecSet. DetailInformationOperation builds a one-row table of localized captions with
 * LoadDetailInformationHeader and then appends DetailInfoCondition's columns to it through
 * MergeDataTables. The image helpers overlay image files and convert between Image and JPEG bytes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DL.CPQ;
using Shared;

namespace BL.CPQ
{
    /// <summary>
    /// Contains the code that is used to handle the LineIteam Object Standard 
    /// </summary>
    public partial class LineItemBL : Common.BaseBL, ILineItemBL
    {
        #region Methods
        /// <summary>
        /// Gets the specification print strings table
        /// </summary>
        public DataTable GetSpecAlternatePrintStrings()
        {
            // Returns the dtSpec field reference itself, so any change a caller makes to the table
            // also changes the shared field.
            return dtSpec;
        }
        /// <summary>
        /// Merge two Data Table in one table
        /// </summary>
        /// <param name="table1">DataTable 1</param>
        /// <param name="table2">DataTable 2</param>
        public static DataTable MergeDataTables(DataTable table1, DataTable table2)
        {
            // Starts as an empty table so that every exit path has a table to return.
            DataTable newTable = new DataTable();
            try
            {
                // A null or row-less table2 returns the same table1 instance, not a copy; table1
                // itself is not checked for null.
                if (table2 == null)
                {
                    return table1;
                }
                if (table2.Rows.Count == 0)
                {
                    return table1;
                }
                // Copy duplicates table1's schema and rows, so adding table2's columns below
                // leaves table1 unchanged.
                newTable = table1.Copy();
                foreach (DataColumn column in table2.Columns)
                {
                    // Column names in the two tables must differ, because adding a name that
                    // already exists throws. The new columns are added by name only, so they do
                    // not keep table2's column types.
                    newTable.Columns.Add(column.ColumnName);
                }
                // Rows are paired by index: row i of table2 fills row i of the copy. The result
                // keeps table1's row count. Example: a 1-row header merged with a 3-row table2
                // gives 1 row that holds table2's first row; any extra rows in table1 keep DBNull
                // in the new columns.
                for (int i = 0; i < newTable.Rows.Count; i++)
                {
                    if (i < table2.Rows.Count)
                    {
                        foreach (DataColumn column in table2.Columns)
                        {
                            var columnName = column.ColumnName;
                            newTable.Rows[i][columnName] = table2.Rows[i][columnName];
                        }
                    }
                }
                return newTable;
            }
            catch (Exception)
            {
            }
            finally
            {
                newTable.Dispose();
            }
            return newTable;
        }
        /// <summary>
        /// Gets the drawing layers that match the specification
        /// </summary>
        public void GetDrawingData1()
        {
            DataTable dtDrawingLayerType = new DataTable();
            DataTable dtDrawingLayerGrp = new DataTable();

            // This first lookup for the control valve component supplies only the schema. Clone
            // copies the columns without rows, so dtDrawing starts empty but can take imported
            // layer rows.
            dtDrawingLayerType = CommonBL.GetDrawingLayer(GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.CONTROL_VALVE)));
            dtDrawing = dtDrawingLayerType.Clone();

            // dtDrawing collects rows across every product in dtProductMaster and is not reset
            // between products.
            foreach (DataRow drProdMaster in CommonShared.dtProductMaster.Rows)
            {
                // Both lookups are keyed by the product's ID. A product with no layer groups is
                // skipped.
                dtDrawingLayerGrp = CommonBL.GetDrawingLayerGroup(Convert.ToInt32(drProdMaster["ID"]));
                dtDrawingLayerType = CommonBL.GetDrawingLayer(Convert.ToInt32(drProdMaster["ID"]));
                int intTotRow = 0;
                if (dtDrawingLayerGrp != null && dtDrawingLayerGrp.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtDrawingLayerGrp.Rows)
                    {
                        // The match counter restarts for each layer group, so counts never carry
                        // over from one layer to the next.
                        intTotRow = 0;
                        DataRow[] foundRows;
                        // The LayerID value is placed in the filter text without quotes, so it
                        // must be numeric.
                        foundRows = dtDrawingLayerType.Select("LayerID = " + dr["LayerID"]);
                        foreach (DataRow found in foundRows)
                        {
                            // A layer row matches only when SpecSet has an entry for its attribute
                            // and both the entry's AttribId and ValueId equal the row's. The first
                            // row that fails ends the check for this layer.
                            if (SpecSet[(CommonShared.Attributes)Convert.ToInt32(found["AttributeID"])] == null ||
                                SpecSet[(CommonShared.Attributes)Convert.ToInt32(found["AttributeID"])].AttribId != Convert.ToInt32(found["AttributeID"]) ||
                                SpecSet[(CommonShared.Attributes)Convert.ToInt32(found["AttributeID"])].ValueId != Convert.ToInt32(found["ValueID"]))
                            {
                                break;
                            }
                            // intTotRow counts the rows that matched in a row. Only when the count
                            // equals foundRows.Length is the last row imported, which gives one
                            // row per fully matched layer. Example: with 3 rows all matching, the
                            // third row is imported; if the second fails, nothing is imported. A
                            // layer with no rows imports nothing.
                            intTotRow++;
                            if (foundRows.Length == intTotRow)
                            {
                                dtDrawing.ImportRow(found);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Finds the drawing figure and dimension data that match the specification
        /// </summary>
        public void GetDrawingData()
        {
            DataTable dtMaster = new DataTable();
            // Cleared first so that a search that finds no match leaves null instead of an earlier
            // result.
            dtDimensionFigdata = null;

            int intCVPID = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.CONTROL_VALVE));
            // Three lookups feed the search: the reference numbers for the control valve
            // component, the attribute/value rows for each drawing master and reference, and the
            // detail attribute rows for each line.
            DataTable dtDistRNF = CommonBL.GetDistRefNUM(intCVPID);
            DataTable dtDimFigdata = CommonBL.GetDim_FigAttValue(intCVPID);
            DataTable dtDistSpec = CommonBL.GetDrawingDTL_AttValue();

            DataTable dtLineNum = null;
            bool IsDistFound = true;
            bool IsRefFound = true;
            bool IsLineFound = true;
            bool IsLineSpecFound = true;
            // A value of zero in intDistRef or intLineNum means no match was found at that stage.
            int intDistRef = 0;
            int intLineNum = 0;
            try
            {
                if (dtDistRNF != null && dtDistRNF.Rows.Count > 0)
                {
                    // References are tried in table order, and the first one accepted ends the
                    // loop.
                    foreach (DataRow drDistRNF in dtDistRNF.Rows)
                    {
                        IsDistFound = true;
                        IsRefFound = true;
                        int intTot = 0;
                        DataRow[] foundRows;
                        // DrawingMasterID and ReferenceNum are placed in the filter text without
                        // quotes, so both must be numeric.
                        foundRows = dtDimFigdata.Select("DrawingMasterID = " + drDistRNF["DrawingMasterID"] + " and ReferenceNum = " + drDistRNF["ReferenceNum"]);
                        foreach (DataRow found in foundRows)
                        {
                            // FigureNum is overwritten from each row before that row is checked.
                            // After a full match it holds the drawing file name of the reference's
                            // last row.
                            FigureNum = Convert.ToString(found["DrawingFileName"]);
                            intTot = Convert.ToInt32(found["ReferenceNum"]);
                            // A missing SpecSet entry rejects the reference and clears FigureNum.
                            // The value mismatch handled next rejects it too, but does not clear
                            // FigureNum.
                            if (SpecSet[(CommonShared.Attributes)Convert.ToInt32(found["AttributeID"])] == null)
                            {
                                IsDistFound = false;
                                IsRefFound = false;
                                FigureNum = string.Empty;
                                break;
                            }
                            if (SpecSet[(CommonShared.Attributes)Convert.ToInt32(found["AttributeID"])].AttribId != Convert.ToInt32(found["AttributeID"]) || SpecSet[(CommonShared.Attributes)Convert.ToInt32(found["AttributeID"])].ValueId != Convert.ToInt32(found["ValueID"]))
                            {
                                IsRefFound = false;
                                IsDistFound = false;
                                break;
                            }
                            // For attribute id 63034, the value id sets FlowDirectionForArrow to 1
                            // for FlowOver and 2 for FlowUnder; any other value leaves it
                            // unchanged. The value is set as soon as this row is reached, even if
                            // a later row of the same reference then fails.
                            if (63034 == SpecSet[(CommonShared.Attributes)Convert.ToInt32(found["AttributeID"])].AttribId)
                            {
                                if (SpecSet[(CommonShared.Attributes)Convert.ToInt32(found["AttributeID"])].ValueId == (int)Shared.CommonShared.FlowDirection.FlowOver)
                                {
                                    FlowDirectionForArrow = 1;
                                }
                                else if (SpecSet[(CommonShared.Attributes)Convert.ToInt32(found["AttributeID"])].ValueId == (int)Shared.CommonShared.FlowDirection.FlowUnder)
                                {
                                    FlowDirectionForArrow = 2;
                                }
                            }
                            IsDistFound = true;
                        }
                        // A reference is accepted only when neither flag was cleared. If a
                        // reference has no attribute rows, both flags stay true and intTot stays
                        // 0, so the loop ends with intDistRef still 0.
                        if (IsDistFound)
                        {
                            if (IsRefFound)
                            {
                                // intTot holds the ReferenceNum of the last row checked, which
                                // equals the reference under test because the rows were selected
                                // by that value.
                                intDistRef = intTot;
                                break;
                            }
                        }
                    }
                }
                // The line search runs only after a reference has been accepted.
                if (intDistRef != 0)
                {
                    // The accepted file name is saved here because a rejected line clears
                    // FigureNum, and it is restored once a line matches.
                    string strFigureNum = FigureNum;
                    dtLineNum = CommonBL.GetDistLineNUM(intDistRef);

                    if (dtLineNum != null && dtLineNum.Rows.Count > 0)
                    {
                        foreach (DataRow drLineNum in dtLineNum.Rows)
                        {
                            IsLineFound = true;
                            IsLineSpecFound = true;
                            DataRow[] foundRows;
                            // Only detail rows for this line number under the accepted reference
                            // are checked.
                            foundRows = dtDistSpec.Select("LineNum = " + drLineNum["LineNum"] + " AND ReferenceNum = " + intDistRef);
                            foreach (DataRow found in foundRows)
                            {
                                // A missing attribute rejects the line and clears FigureNum; it is
                                // set again if a later line matches.
                                if (SpecSet[(CommonShared.Attributes)Convert.ToInt32(found["AttributeID"])] == null)
                                {
                                    IsLineFound = false;
                                    IsLineSpecFound = false;
                                    FigureNum = string.Empty;
                                    break;
                                }
                                if (SpecSet[(CommonShared.Attributes)Convert.ToInt32(found["AttributeID"])].AttribId != Convert.ToInt32(found["AttributeID"]) || SpecSet[(CommonShared.Attributes)Convert.ToInt32(found["AttributeID"])].ValueId != Convert.ToInt32(found["ValueID"]))
                                {
                                    // A value mismatch rejects this line but leaves FigureNum as
                                    // it was, unlike the missing-attribute case above.
                                    IsLineSpecFound = false;
                                    break;
                                }
                            }
                            // The first line whose rows all match wins. A line with no detail rows
                            // keeps both flags true and so matches at once.
                            if (IsLineFound)
                            {
                                if (IsLineSpecFound)
                                {
                                    intLineNum = Convert.ToInt32(drLineNum["LineNum"]);
                                    FigureNum = strFigureNum;
                                    break;
                                }
                            }
                        }
                    }
                }
                // Dimension data is loaded only when both stages found a match.
                if (intLineNum != 0 && intDistRef != 0)
                {
                    dtDimensionFigdata = CommonBL.GetDim_FigAttdata(intDistRef, intLineNum);

                    // DimDataRNF is true only when a match exists but the dimension query returns
                    // null or no rows.
                    if (dtDimensionFigdata != null && dtDimensionFigdata.Rows.Count > 0)
                    {
                        DimDataRNF = false;
                    }
                    else
                    {
                        DimDataRNF = true;
                    }
                    // DrawingRNF is true only when a match exists but the restored file name is
                    // empty or null.
                    if (FigureNum == string.Empty || FigureNum == null)
                    {
                        DrawingRNF = true;
                    }
                    else
                    {
                        DrawingRNF = false;
                    }
                }
                else
                {
                    // When no reference or line matched, both flags are false. So these flags
                    // report missing data only for a successful match, not a failed search.
                    DrawingRNF = false;
                    DimDataRNF = false;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                dtMaster.Dispose();
                // The other two tables are disposed without a null check, so those data-layer
                // calls must return a table.
                if (dtDistRNF != null)
                {
                    dtDistRNF.Dispose();
                }
                dtDimFigdata.Dispose();
                dtDistSpec.Dispose();
                if (dtLineNum != null)
                {
                    dtLineNum.Dispose();
                }
            }

        }
        /// <summary>
        /// Merged the One Image oveerlapping on Other image
        /// </summary>
        /// <param name="baseImage">Base image</param>
        /// <param name="overlapImage">Image to be overlap</param>
        public Image MergeImage(string baseImage, string overlapImage)
        {
            // Image.FromFile keeps the file locked until the returned image is disposed.
            Image image1 = Image.FromFile(baseImage);

            // The overlay is drawn onto the base image at the top-left corner, so overlay pixels
            // without alpha replace base pixels. Graphics.FromImage throws for base images with an
            // indexed pixel format.
            Graphics g = Graphics.FromImage(image1);
            Bitmap image2 = new Bitmap(overlapImage);
            g.DrawImage(image2, new Point(0, 0));

            // The returned image is the base image loaded from disk, now changed by the drawing.
            return image1;
        }
        /// <summary>
        /// Merged the One Image oveerlapping on Other image
        /// </summary>
        /// <param name="baseImage">Base image</param>
        /// <param name="overlapImage">Image to be overlap</param>
        public Image MergeImage(Image baseImage, string overlapImage)
        {
            // The caller's image is drawn on directly and returned, so the argument itself is
            // changed. If the overlay path does not exist, the image is returned untouched; this
            // lets callers stack optional layers without checking first.
            Image image1 = baseImage;
            if (File.Exists(overlapImage))
            {
                Graphics g = Graphics.FromImage(image1);
                Bitmap image2 = new Bitmap(overlapImage);
                g.DrawImage(image2, new Point(0, 0));
            }
            return image1;
        }
        /// <summary>
        /// Converting Image to a JPEG byte[]
        /// </summary>
        /// <param name="imageIn">imageIn</param>
        public byte[] ImageToByteArray(Image imageIn)
        {
            MemoryStream ms = new MemoryStream();
            // JPEG encoding is lossy and has no alpha channel, so transparency and fine detail are
            // lost in the bytes.
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            return ms.ToArray();
        }
        /// <summary>
        /// converting byte[] into image
        /// </summary>
        public Image byteArrayToImage(byte[] byteArrayIn)
        {
            // Image.FromStream needs the stream to stay open for the image's lifetime, so the
            // stream is left open here. Bytes that are not a valid image cause an
            // ArgumentException.
            MemoryStream ms = new MemoryStream(byteArrayIn);
            Image returnImage = Image.FromStream(ms);
            return returnImage;
        }
        /// <summary>
        /// Returns a single row of report captions with the condition columns from
        /// DetailInfoCondition joined on by column.
        /// </summary>
        private DataTable DetailInformationOperation()
        {
            DataTable dtReportDataLabel = new DataTable();
            DataTable dtReportDataLabel1 = new DataTable();
            try
            {
                dtReportDataLabel1 = LoadDetailInformationHeader();
                dtReportDataLabel = dtReportDataLabel1.Copy();
                // MergeDataTables pairs rows by index, and the header has one row, so only the
                // first row of the condition table is used. A null or empty condition table leaves
                // the header copy unchanged.
                dtReportDataLabel = MergeDataTables(dtReportDataLabel, DetailInfoCondition());
                return dtReportDataLabel;
            }
            catch (Exception)
            {
            }
            finally
            {
                dtReportDataLabel.Dispose();
                dtReportDataLabel1.Dispose();
            }
            return dtReportDataLabel;
        }
        /// <summary>
        /// Turns label rows keyed by LineItemNum into a one-row table with one named caption column
        /// for each slot, from 1 to 62.
        /// </summary>
        private DataTable LoadDetailInformationHeader()
        {
            DataTable dtReportDataLabel = new DataTable();
            DataTable dtReportData = new DataTable();
            try
            {
                #region
                SetFluidStateID();
                // Each label row carries a LineItemNum slot key and a Label that holds a
                // string-table id.
                dtReportDataLabel = RefDataDL.GetDetailInformationLabels();
                // There are 62 string columns, one for each slot number handled in the switch
                // below. The column names are what report consumers read, so renaming a column
                // breaks the lookup by name.
                dtReportData.Columns.Add("lblCustomer");
                dtReportData.Columns.Add("lblPO");
                dtReportData.Columns.Add("lblQuote");
                dtReportData.Columns.Add("lblRevBy");
                dtReportData.Columns.Add("lblApplication");
                dtReportData.Columns.Add("lblProject");
                dtReportData.Columns.Add("lblProjNum");
                dtReportData.Columns.Add("lblQuoteID");
                dtReportData.Columns.Add("lblAlternate");
                dtReportData.Columns.Add("lblValveTag");
                dtReportData.Columns.Add("lblPage");
                dtReportData.Columns.Add("lblPID");
                dtReportData.Columns.Add("lblLine");
                dtReportData.Columns.Add("lblDateVer");
                dtReportData.Columns.Add("lblDetailInfo");
                dtReportData.Columns.Add("lblPreparedBy");
                dtReportData.Columns.Add("lblProcessData");
                dtReportData.Columns.Add("lblTemp");
                dtReportData.Columns.Add("lblP1");
                dtReportData.Columns.Add("lblP2");
                dtReportData.Columns.Add("lblLiqFlow");
                dtReportData.Columns.Add("lblGasFlow");
                dtReportData.Columns.Add("lblViscosity");
                dtReportData.Columns.Add("lblVaporPress");
                dtReportData.Columns.Add("lblPressDrop");
                dtReportData.Columns.Add("lblVelocity");
                dtReportData.Columns.Add("lblNoise");
                dtReportData.Columns.Add("lblRequiredCV");
                dtReportData.Columns.Add("lblStroke");
                dtReportData.Columns.Add("lblWarning");
                dtReportData.Columns.Add("lblDetailMiscInfo");
                dtReportData.Columns.Add("lblFP");
                dtReportData.Columns.Add("lblFL");
                dtReportData.Columns.Add("lblFR");
                dtReportData.Columns.Add("lblDensity");
                dtReportData.Columns.Add("lblK");
                dtReportData.Columns.Add("lblXt");
                dtReportData.Columns.Add("lblZ");
                dtReportData.Columns.Add("lblFD");
                dtReportData.Columns.Add("lblMWT");
                dtReportData.Columns.Add("lblDetailCavitationInfo");
                dtReportData.Columns.Add("lblChokeDrop");
                dtReportData.Columns.Add("lblFluid");
                dtReportData.Columns.Add("lblState");
                dtReportData.Columns.Add("lblFluidList");
                dtReportData.Columns.Add("lblCriticalPress");
                dtReportData.Columns.Add("lblCriticalTemp");
                dtReportData.Columns.Add("lblMolWeight");
                dtReportData.Columns.Add("lblSpecHeatRatio");
                dtReportData.Columns.Add("lblRefTemp");
                dtReportData.Columns.Add("lblMinTemp");
                dtReportData.Columns.Add("lblMaxTemp");
                dtReportData.Columns.Add("lblFlowDirection");
                dtReportData.Columns.Add("lblTrimChar");
                dtReportData.Columns.Add("lblTrimType");
                dtReportData.Columns.Add("lblProcessSigma");
                dtReportData.Columns.Add("lblSigmaMR");
                dtReportData.Columns.Add("lblPSE");
                dtReportData.Columns.Add("lblSSE");
                dtReportData.Columns.Add("lblSigmaV");
                dtReportData.Columns.Add("lblSigmaP");
                dtReportData.Columns.Add("lblStatus");
                // One row collects every caption. A column with no matching label row, or whose
                // slot is skipped because of a flag, stays DBNull.
                DataRow drReportData = dtReportData.NewRow();
                foreach (DataRow dr in dtReportDataLabel.Rows)
                {
                    // The slot number arrives as text. A decimal comma is changed to a dot so that
                    // a value formatted as "1,000" still matches case "1.000". Any other format,
                    // such as "1" without decimals, matches no case and is ignored.
                    string lineItemNo = Convert.ToString(dr["LineItemNum"]);
                    if (lineItemNo.Contains(","))
                    {
                        lineItemNo = lineItemNo.Replace(",", ".");
                    }
                    switch (lineItemNo)
                    {
                        case "1.000":
                            // Label holds a numeric id that CommonShared.GetString turns into the
                            // caption text.
                            drReportData["lblCustomer"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "2.000":
                            drReportData["lblPO"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "3.000":
                            drReportData["lblQuote"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "4.000":
                            drReportData["lblRevBy"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "5.000":
                            drReportData["lblApplication"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "6.000":
                            drReportData["lblProject"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "7.000":
                            drReportData["lblProjNum"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "8.000":
                            drReportData["lblQuoteID"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "9.000":
                            drReportData["lblAlternate"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "10.000":
                            drReportData["lblValveTag"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "11.000":
                            drReportData["lblPage"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "12.000":
                            drReportData["lblPID"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "13.000":
                            drReportData["lblLine"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "14.000":
                            drReportData["lblDateVer"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "15.000":
                            drReportData["lblDetailInfo"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "16.000":
                            drReportData["lblPreparedBy"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "17.000":
                            drReportData["lblProcessData"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "18.000":
                            drReportData["lblTemp"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "19.000":
                            drReportData["lblP1"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "20.000":
                            drReportData["lblP2"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "21.000":
                            drReportData["lblLiqFlow"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "22.000":
                            drReportData["lblGasFlow"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "23.000":
                            drReportData["lblViscosity"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "24.000":
                            drReportData["lblVaporPress"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "25.000":
                            drReportData["lblPressDrop"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "26.000":
                            drReportData["lblVelocity"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "27.000":
                            drReportData["lblNoise"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "28.000":
                            drReportData["lblRequiredCV"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "29.000":
                            // When the line item has any components, slot 29 shows the
                            // PLACEHOLDER_OUTPUTZERO string instead of its own label.
                            drReportData["lblStroke"] =
                                Components.Count > 0 ? Shared.CommonShared.GetString((int)CommonShared.StringList.PLACEHOLDER_OUTPUTZERO) : Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "30.000":
                            drReportData["lblWarning"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "31.000":
                            // Slots 31 to 40 get an empty string instead of a caption when
                            // IsDetailMiscellaneousInfor is false; slot 41 does the same with
                            // IsCavitationDetails.
                            drReportData["lblDetailMiscInfo"] = (IsDetailMiscellaneousInfor ? Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"])) : string.Empty);
                            break;
                        case "32.000":
                            drReportData["lblFP"] = (IsDetailMiscellaneousInfor ? Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"])) : string.Empty);
                            break;
                        case "33.000":
                            drReportData["lblFL"] = (IsDetailMiscellaneousInfor ? Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"])) : string.Empty);
                            break;
                        case "34.000":
                            drReportData["lblFR"] = (IsDetailMiscellaneousInfor ? Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"])) : string.Empty);
                            break;
                        case "35.000":
                            drReportData["lblDensity"] = (IsDetailMiscellaneousInfor ? Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"])) : string.Empty);
                            break;
                        case "36.000":
                            drReportData["lblK"] = (IsDetailMiscellaneousInfor ? Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"])) : string.Empty);
                            break;
                        case "37.000":
                            drReportData["lblXt"] = (IsDetailMiscellaneousInfor ? Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"])) : string.Empty);
                            break;
                        case "38.000":
                            drReportData["lblZ"] = (IsDetailMiscellaneousInfor ? Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"])) : string.Empty);
                            break;
                        case "39.000":
                            drReportData["lblFD"] = (IsDetailMiscellaneousInfor ? Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"])) : string.Empty);
                            break;
                        case "40.000":
                            drReportData["lblMWT"] = (IsDetailMiscellaneousInfor ? Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"])) : string.Empty);
                            break;
                        case "41.000":
                            drReportData["lblDetailCavitationInfo"] = (IsCavitationDetails ? Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"])) : string.Empty);
                            break;
                        case "42.000":
                            // Slot 42 is filled whatever the cavitation flag, unlike slots 41 and
                            // 56 to 62.
                            drReportData["lblChokeDrop"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "43.000":
                            drReportData["lblFluid"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "44.000":
                            drReportData["lblState"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "45.000":
                            drReportData["lblFluidList"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "46.000":
                            drReportData["lblCriticalPress"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "47.000":
                            drReportData["lblCriticalTemp"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "48.000":
                            drReportData["lblMolWeight"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "49.000":
                            drReportData["lblSpecHeatRatio"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "50.000":
                            drReportData["lblRefTemp"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "51.000":
                            drReportData["lblMinTemp"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "52.000":
                            drReportData["lblMaxTemp"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "53.000":
                            // If the control valve component's ParentProductID is 802, the
                            // FLOW_DIRECTION attribute id is used as the string-table id instead
                            // of the row's label. Without components, or with any other parent,
                            // the row's label is used.
                            if (Components.Count > 0)
                            {
                                int compId = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.CONTROL_VALVE));
                                if (Components[compId] != null &&
                                    Components[compId].ParentProductID == 802)
                                {
                                    drReportData["lblFlowDirection"] = Shared.CommonShared.GetString(Convert.ToInt32(CommonShared.Attributes.FLOW_DIRECTION));
                                }
                                else
                                {
                                    drReportData["lblFlowDirection"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                                }
                            }
                            else
                            {
                                drReportData["lblFlowDirection"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            }
                            break;
                        case "54.000":
                            drReportData["lblTrimChar"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "55.000":
                            // Slot 55 follows the same rule as slot 53, using the BODY_PASS
                            // attribute id when the parent product is 802.
                            if (Components.Count > 0)
                            {
                                int compId = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.CONTROL_VALVE));
                                if (Components[compId] != null && Components[compId].ParentProductID == 802)
                                {
                                    drReportData["lblTrimType"] = Shared.CommonShared.GetString(Convert.ToInt32(CommonShared.Attributes.BODY_PASS));
                                }
                                else
                                {
                                    drReportData["lblTrimType"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                                }
                            }
                            else
                            {
                                drReportData["lblTrimType"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            }
                            break;
                        case "56.000":
                            // Slots 56 to 62 are written only when IsCavitationDetails is true;
                            // otherwise they stay DBNull instead of the empty string used for
                            // slots 31 to 41.
                            if (IsCavitationDetails)
                            {
                                drReportData["lblProcessSigma"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            }
                            break;
                        case "57.000":
                            if (IsCavitationDetails)
                            {
                                drReportData["lblSigmaMR"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            }
                            break;
                        case "58.000":
                            if (IsCavitationDetails)
                            {
                                drReportData["lblPSE"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            }
                            break;
                        case "59.000":
                            if (IsCavitationDetails)
                            {
                                drReportData["lblSSE"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            }
                            break;
                        case "60.000":
                            if (IsCavitationDetails)
                            {
                                drReportData["lblSigmaV"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            }
                            break;
                        case "61.000":
                            if (IsCavitationDetails)
                            {
                                drReportData["lblSigmaP"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            }
                            break;
                        case "62.000":
                            if (IsCavitationDetails)
                            {
                                drReportData["lblStatus"] = Shared.CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            }
                            break;
                        // Unknown slot numbers are ignored. If two rows share a slot, the later
                        // row overwrites the earlier caption.
                        default:
                            break;
                    }
                }
                // The row is added once after all labels are placed, so a successful call always
                // returns exactly one row.
                dtReportData.Rows.Add(drReportData);
                return dtReportData;
                #endregion
            }
            catch (Exception)
            {
            }
            finally
            {
                dtReportDataLabel.Dispose();
                dtReportData.Dispose();
            }
            return dtReportData;
        }
        #endregion
    }
}
