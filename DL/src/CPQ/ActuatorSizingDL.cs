/*
 * Describes the ActuatorSizing table to BaseDL as a typed column list and builds the row filter
 * for one line item revision. The constructor runs EstablishView first, which names the table,
 * stores the form mode and appends every column, and then chooses the WHERE text from the mode.
 * New gets a condition that matches no row. Edit and Duplicate match on the project and line item
 * GUIDs plus both revision numbers. The other views in this namespace use the same pattern against
 * their own tables.
 */
using System;
using DL.Common;
using Shared;
using static Shared.CommonShared;

namespace DL.CPQ
{
    /// <summary>
    /// Maps one ActuatorSizing row of saved sizing inputs and results per line item revision; only
    /// ProjectID, RevNo, LineItemID and the two GUIDs are flagged with the key columns.
    /// </summary>
    public class ActuatorSizingDL : BaseDL
    {
        /// <summary>
        /// Called once from the constructor before any filter is set, so the table name and columns
        /// are in place whatever mode follows; columns are appended in the order written here.
        /// </summary>
        public override void EstablishView(CommonShared.FormMode formMode)
        {
            PrimaryTable = "ActuatorSizing";
            this.formMode = formMode;

            // The third Field argument is true for the first three integer columns and, further
            // down, the two GUID strings; every column in this view passes false as the fourth
            // argument.
            fields.Add(new Field("ProjectID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("RevNo", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("LineItemID", CommonShared.FieldType.Integer, true, false));
            // ProjectRevNo is not flagged as a key, yet the Edit and Duplicate filter matches on
            // it, so rows are picked by a column outside the flagged set.
            fields.Add(new Field("UserID", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ProjectRevNo", CommonShared.FieldType.Integer, false, false));
            // The filter matches on these two GUID columns; ProjectID and LineItemID are flagged
            // as well but never appear in the WHERE text.
            fields.Add(new Field("LineItemGUID", CommonShared.FieldType.String, true, false));
            fields.Add(new Field("ProjectGUID", CommonShared.FieldType.String, true, false));
            // From here to the end, apart from the two Boolean columns, every sizing column is
            // declared Integer whatever quantity its name suggests.
            fields.Add(new Field("ValveModel", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ActuatorType", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ActuatorModel", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Spring", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("SupplyPressureMin", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("SupplyPressureMax", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("AvailableAirSupply", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("SeatArea", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("CageArea", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("StemArea", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Smin", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Smax", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Stiff_Ratio", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ActCF", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("SafetyFactor", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ShutOffPress", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("StemStress", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("FlowForce", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("SeatingForce", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("PackingForce", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ClosingForce", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("OpeningForce", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("AvailOpeningForce", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("AvailClosingForce", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("NeededOpeningForce", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("NeededClosingForce", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("AvailableSuppUnit", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ActMinMaxUnit", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("StemDia", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ShutOffPressUnit", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("SetPressure", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("SetPressureUnit", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("SensingArea", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("P_all", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ThrustBalance", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("SemiOffSet", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("PercentSemiOffSet", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Load_1", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("Load_2", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("P1", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("DeltaP", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("MinControlRange", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("MaxControlRange", CommonShared.FieldType.Integer, false, false));
            // These two are the only Boolean columns in the view; the only string columns are the
            // two GUIDs.
            fields.Add(new Field("IsSuppPressOveridden", CommonShared.FieldType.Boolean, false, false));
            fields.Add(new Field("IsShutOffOveridden", CommonShared.FieldType.Boolean, false, false));
            fields.Add(new Field("totalTorque", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("FrequencyFactorID", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ApplicationFactorID", CommonShared.FieldType.Integer, false, false));
            // Four groups of three columns follow, prefixed BTO, ETO, BTC and ETC, each with
            // ValveTorque, ActuatorTorque and AvailableSF in the same order.
            fields.Add(new Field("BTOValveTorque", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("BTOActuatorTorque", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("BTOAvailableSF", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ETOValveTorque", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ETOActuatorTorque", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ETOAvailableSF", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("BTCValveTorque", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("BTCActuatorTorque", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("BTCAvailableSF", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ETCValveTorque", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ETCActuatorTorque", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ETCAvailableSF", CommonShared.FieldType.Integer, false, false));
        }

        /// <summary>
        /// Every argument after the mode has a default of an empty string or zero, so New needs
        /// only the mode; in Edit or Duplicate those defaults produce a filter on empty GUIDs and
        /// revision 0.
        /// </summary>
        public ActuatorSizingDL(CommonShared.FormMode formMode,
                       string ProjectGUID = "",
                       int UserID = 0,
                       string LineItemGUID = "",
                       int RevNo = 0,
                       int PRevNo = 0)
        {
            EstablishView(formMode);
            // New sets a condition that is false for every row, so a query returns no rows but
            // keeps the column layout for a blank record; the return skips the Edit branch.
            if (formMode == CommonShared.FormMode.New)
            {
                WhereClause = "1<>1";
                return;
            }
            // A mode other than New, Edit or Duplicate leaves WhereClause untouched by this
            // constructor.
            if (formMode == CommonShared.FormMode.Edit || formMode == CommonShared.FormMode.Duplicate)
            {
                // A null GUID becomes an empty string, and each single quote is doubled so the
                // value stays inside its SQL literal; both revision numbers are appended as plain
                // text. For example, p1, L'1, 2 and 3 give ProjectGUID = 'p1' AND  LineItemGUID =
                // 'L''1' AND  RevNo = 2 AND ProjectRevNo = 3.
                WhereClause = "ProjectGUID = '" + (ProjectGUID ?? "").Replace("'", "''") + "' AND " +
                              " LineItemGUID = '" + (LineItemGUID ?? "").Replace("'", "''") + "' AND " +
                              " RevNo = " + RevNo + " AND ProjectRevNo = " + PRevNo;
            }
        }
    }
}
