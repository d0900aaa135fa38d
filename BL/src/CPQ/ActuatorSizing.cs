/*
 * Wraps one DataRow of actuator sizing data and exposes each of its columns as a typed property
 * that reads and writes the row directly, with nothing cached on the object. Getters convert the
 * stored object with Convert. Some columns turn a database null into 0 or false, while the rest
 * throw when the column is null. Setters put the value straight into the row, so every change is
 * visible at once to anything else holding the same DataRow or DataTable. DeleteRow marks the row
 * through DataRow.Delete, and after that the getters can no longer read it.
 */
using System;
using System.Data;


namespace BL.CPQ
{
   public class ActuatorSizing
    {
        /// <summary>
        /// Shared by every property as the single backing store; each getter and setter indexes it
        /// by a column name, so each property needs a column of that exact name in the row's table,
        /// or indexing throws ArgumentException.
        /// </summary>
        private DataRow DLRow;
        public LineItemBL LineItemBL;
        /// <summary>
        /// Only keeps the two references and writes nothing into the row; dr is not checked, so a
        /// null row surfaces as a NullReferenceException on the first property access or DeleteRow
        /// call.
        /// </summary>
        public ActuatorSizing(DataRow dr, LineItemBL LineItemBL)
        {
            DLRow = dr;
            this.LineItemBL = LineItemBL;
        }

        /// <summary>
        /// DataRow.Delete removes a row in the Added state from its table at once, leaving it
        /// Detached, and marks any other row Deleted until changes are accepted; no getter here
        /// checks RowState, so reading a Deleted row afterwards throws
        /// DeletedRowInaccessibleException.
        /// </summary>
        public void DeleteRow()
        {
            DLRow.Delete();
        }

        public int ProjectRevNo
        {
            // Getters without a DBNull check hand DBNull.Value to Convert, which throws
            // InvalidCastException, so these columns must hold a value before they are read; a
            // stored 3 reads back as 3.
            get { return Convert.ToInt32(DLRow["ProjectRevNo"]); }
            // Assigning to the row needs the column's DataType to accept the value; otherwise
            // DataRow throws ArgumentException, and an Unchanged row becomes Modified after a
            // successful write.
            set { DLRow["ProjectRevNo"] = value; }
        }
        public string LineItemGUID
        {
            get { return Convert.ToString(DLRow["LineItemGUID"]); }
            set { DLRow["LineItemGUID"] = value; }
        }
        public string ProjectGUID
        {
            get { return Convert.ToString(DLRow["ProjectGUID"]); }
            set { DLRow["ProjectGUID"] = value; }
        }

        public int ProjectID
        {
            get { return Convert.ToInt32(DLRow["ProjectID"]); }
            set { DLRow["ProjectID"] = value; }
        }
        public int LineItemID
        {
            get { return Convert.ToInt32(DLRow["LineItemID"]); }
            set { DLRow["LineItemID"] = value; }
        }
        public int RevNo
        {
            get { return Convert.ToInt32(DLRow["RevNo"]); }
            set { DLRow["RevNo"] = value; }
        }
        public int UserID
        {
            get { return Convert.ToInt32(DLRow["UserID"]); }
            set { DLRow["UserID"] = value; }
        }

        public int ValveModel
        {
            get { return Convert.ToInt32(DLRow["ValveModel"]); }
            set { DLRow["ValveModel"] = value; }
        }

        public int ActuatorType
        {
            get { return Convert.ToInt32(DLRow["ActuatorType"]); }
            set { DLRow["ActuatorType"] = value; }
        }

        public int ActuatorModel
        {
            get { return Convert.ToInt32(DLRow["ActuatorModel"]); }
            set { DLRow["ActuatorModel"] = value; }
        }

        public int Spring
        {
            get { return Convert.ToInt32(DLRow["Spring"]); }
            set { DLRow["Spring"] = value; }
        }

        public double SupplyPressureMin
        {
            // A null column reads as 0 here, so a caller cannot tell a missing minimum supply
            // pressure from a stored 0.
            get { return Convert.ToDouble(DLRow["SupplyPressureMin"] == DBNull.Value ? 0 : DLRow["SupplyPressureMin"]); }
            set { DLRow["SupplyPressureMin"] = value; }
        }

        public double SupplyPressureMax
        {
            get { return Convert.ToDouble(DLRow["SupplyPressureMax"] == DBNull.Value ? 0 : DLRow["SupplyPressureMax"]); }
            set { DLRow["SupplyPressureMax"] = value; }
        }

        public double AvailableAirSupply
        {
            // Unlike SupplyPressureMin and SupplyPressureMax around it, this getter has no null
            // default and throws on a null column.
            get { return Convert.ToDouble(DLRow["AvailableAirSupply"]); }
            set { DLRow["AvailableAirSupply"] = value; }
        }

        public double SeatArea
        {
            get { return Convert.ToDouble(DLRow["SeatArea"]); }
            set { DLRow["SeatArea"] = value; }
        }

        public double CageArea
        {
            get { return Convert.ToDouble(DLRow["CageArea"]); }
            set { DLRow["CageArea"] = value; }
        }

        public double StemArea
        {
            get { return Convert.ToDouble(DLRow["StemArea"]); }
            set { DLRow["StemArea"] = value; }
        }

        public double Smin
        {
            get { return Convert.ToDouble(DLRow["Smin"]); }
            set { DLRow["Smin"] = value; }
        }

        public double Smax
        {
            get { return Convert.ToDouble(DLRow["Smax"]); }
            set { DLRow["Smax"] = value; }
        }

        public double Stiff_Ratio
        {
            get { return Convert.ToDouble(DLRow["Stiff_Ratio"]); }
            set { DLRow["Stiff_Ratio"] = value; }
        }

        public double ActCF
        {
            get { return Convert.ToDouble(DLRow["ActCF"]); }
            set { DLRow["ActCF"] = value; }
        }

        public double SafetyFactor
        {
            // Null reads as 0, so an unset factor and a factor of 0 look the same to callers.
            get { return Convert.ToDouble(DLRow["SafetyFactor"] == DBNull.Value ? 0 : DLRow["SafetyFactor"]); }
            set { DLRow["SafetyFactor"] = value; }
        }

        public double ShutOffPress
        {
            get { return Convert.ToDouble(DLRow["ShutOffPress"] == DBNull.Value ? 0 : DLRow["ShutOffPress"]); }
            set { DLRow["ShutOffPress"] = value; }
        }

        public int ShutOffPressUnit
        {
            // A unit code of 0 is what callers see both for a null column and for a stored 0.
            get { return Convert.ToInt32(DLRow["ShutOffPressUnit"] == DBNull.Value ? 0 : DLRow["ShutOffPressUnit"]); }
            set { DLRow["ShutOffPressUnit"] = value; }
        }

        public double StemStress
        {
            get { return Convert.ToDouble(DLRow["StemStress"]); }
            set { DLRow["StemStress"] = value; }
        }

        public double FlowForce
        {
            get { return Convert.ToDouble(DLRow["FlowForce"]); }
            set { DLRow["FlowForce"] = value; }
        }

        public double SeatingForce
        {
            get { return Convert.ToDouble(DLRow["SeatingForce"]); }
            set { DLRow["SeatingForce"] = value; }
        }

        public double PackingForce
        {
            get { return Convert.ToDouble(DLRow["PackingForce"]); }
            set { DLRow["PackingForce"] = value; }
        }

        public double ClosingForce
        {
            get { return Convert.ToDouble(DLRow["ClosingForce"]); }
            set { DLRow["ClosingForce"] = value; }
        }

        public double OpeningForce
        {
            get { return Convert.ToDouble(DLRow["OpeningForce"]); }
            set { DLRow["OpeningForce"] = value; }
        }

        public double AvailOpeningForce
        {
            get { return Convert.ToDouble(DLRow["AvailOpeningForce"]); }
            set { DLRow["AvailOpeningForce"] = value; }
        }

        public double AvailClosingForce
        {
            get { return Convert.ToDouble(DLRow["AvailClosingForce"]); }
            set { DLRow["AvailClosingForce"] = value; }
        }

        public double NeededOpeningForce
        {
            get { return Convert.ToDouble(DLRow["NeededOpeningForce"]); }
            set { DLRow["NeededOpeningForce"] = value; }
        }

        public double NeededClosingForce
        {
            get { return Convert.ToDouble(DLRow["NeededClosingForce"]); }
            set { DLRow["NeededClosingForce"] = value; }
        }

        public int AvailableSuppUnit
        {
            // Null maps to 0 here, but ActMinMaxUnit below has no such default and throws on null.
            get { return Convert.ToInt32(DLRow["AvailableSuppUnit"] == DBNull.Value ? 0 : DLRow["AvailableSuppUnit"]); }
            set { DLRow["AvailableSuppUnit"] = value; }
        }

        public int ActMinMaxUnit
        {
            get { return Convert.ToInt32(DLRow["ActMinMaxUnit"]); }
            set { DLRow["ActMinMaxUnit"] = value; }
        }
        public double StemDia
        {
            get { return Convert.ToDouble(DLRow["StemDia"]); }
            set { DLRow["StemDia"] = value; }
        }

        public double SetPressure
        {
            get { return Convert.ToDouble(DLRow["SetPressure"]); }
            set { DLRow["SetPressure"] = value; }
        }

        public int SetPressureUnit
        {
            get { return Convert.ToInt32(DLRow["SetPressureUnit"]); }
            set { DLRow["SetPressureUnit"] = value; }
        }

        public double SensingArea
        {
            get { return Convert.ToDouble(DLRow["SensingArea"]); }
            set { DLRow["SensingArea"] = value; }
        }

        public double P_all
        {
            get { return Convert.ToDouble(DLRow["P_all"]); }
            set { DLRow["P_all"] = value; }
        }

        public double ThrustBalance
        {
            get { return Convert.ToDouble(DLRow["ThrustBalance"]); }
            set { DLRow["ThrustBalance"] = value; }
        }

        public double SemiOffSet
        {
            get { return Convert.ToDouble(DLRow["SemiOffSet"]); }
            set { DLRow["SemiOffSet"] = value; }
        }

        public double PercentSemiOffSet
        {
            get { return Convert.ToDouble(DLRow["PercentSemiOffSet"]); }
            set { DLRow["PercentSemiOffSet"] = value; }
        }

        public double Load_1
        {
            get { return Convert.ToDouble(DLRow["Load_1"]); }
            set { DLRow["Load_1"] = value; }
        }

        public double Load_2
        {
            get { return Convert.ToDouble(DLRow["Load_2"]); }
            set { DLRow["Load_2"] = value; }
        }

        public double P1
        {
            get { return Convert.ToDouble(DLRow["P1"]); }
            set { DLRow["P1"] = value; }
        }

        public double DeltaP
        {
            get { return Convert.ToDouble(DLRow["DeltaP"]); }
            set { DLRow["DeltaP"] = value; }
        }

        public double MinControlRange
        {
            // Both control range bounds read null as 0, so an unset range appears as 0 to 0.
            get { return Convert.ToDouble(DLRow["MinControlRange"]==DBNull.Value?0 : DLRow["MinControlRange"]); }
            set { DLRow["MinControlRange"] = value; }
        }

        public double MaxControlRange
        {
            get { return Convert.ToDouble(DLRow["MaxControlRange"]==DBNull.Value?0 : DLRow["MaxControlRange"]); }
            set { DLRow["MaxControlRange"] = value; }
        }

        public bool IsSuppPressOveridden
        {
            // Null reads as false; otherwise Convert.ToBoolean applies to the stored object, so a
            // bool column returns its value, a numeric one returns true for any non-zero number,
            // and a string must be "True" or "False".
            get { return Convert.ToBoolean(DLRow["IsSuppPressOveridden"] == DBNull.Value ? false : DLRow["IsSuppPressOveridden"]); }
            set { DLRow["IsSuppPressOveridden"] = value; }
        }

        public bool IsShutOffOveridden
        {
            get { return Convert.ToBoolean(DLRow["IsShutOffOveridden"] == DBNull.Value ? false : DLRow["IsShutOffOveridden"]); }
            set { DLRow["IsShutOffOveridden"] = value; }
        }

        public int FrequencyFactorID
        {
            // The value goes through Convert.ToInt16 and is then widened to int, so stored values
            // must lie between -32768 and 32767; for example 12 reads as 12, while 40000 throws
            // OverflowException even though the setter accepts any int.
            get { return Convert.ToInt16(DLRow["FrequencyFactorID"] == DBNull.Value ? 0 : DLRow["FrequencyFactorID"]); }
            set { DLRow["FrequencyFactorID"] = value; }
        }

        public int ApplicationFactorID
        {
            // Same Int16 conversion and null-to-0 rule as FrequencyFactorID.
            get { return Convert.ToInt16(DLRow["ApplicationFactorID"] == DBNull.Value ? 0 : DLRow["ApplicationFactorID"]); }
            set { DLRow["ApplicationFactorID"] = value; }
        }


        public double totalTorque
        {
            // The torque group from here to the end reads null as 0 in every getter; this class
            // only stores and returns these figures and computes none of them from another.
            get { return Convert.ToDouble(DLRow["totalTorque"]==DBNull.Value?0 : DLRow["totalTorque"]); }
            set { DLRow["totalTorque"] = value; }
        }

        /// <summary>
        /// Each of the prefixes BTO, ETO, BTC and ETC has a ValveTorque, an ActuatorTorque and an
        /// AvailableSF column, each read and written independently.
        /// </summary>
        public double BTOValveTorque
        {
            get { return Convert.ToDouble(DLRow["BTOValveTorque"]==DBNull.Value?0 : DLRow["BTOValveTorque"]); }
            set { DLRow["BTOValveTorque"] = value; }
        }

        public double BTOActuatorTorque
        {
            get { return Convert.ToDouble(DLRow["BTOActuatorTorque"]==DBNull.Value?0 : DLRow["BTOActuatorTorque"]); }
            set { DLRow["BTOActuatorTorque"] = value; }
        }

        public double BTOAvailableSF
        {
            get { return Convert.ToDouble(DLRow["BTOAvailableSF"]==DBNull.Value?0 : DLRow["BTOAvailableSF"]); }
            set { DLRow["BTOAvailableSF"] = value; }
        }

        public double ETOValveTorque
        {
            get { return Convert.ToDouble(DLRow["ETOValveTorque"]==DBNull.Value?0 : DLRow["ETOValveTorque"]); }
            set { DLRow["ETOValveTorque"] = value; }
        }

        public double ETOActuatorTorque
        {
            get { return Convert.ToDouble(DLRow["ETOActuatorTorque"]==DBNull.Value?0 : DLRow["ETOActuatorTorque"]); }
            set { DLRow["ETOActuatorTorque"] = value; }
        }

        public double ETOAvailableSF
        {
            get { return Convert.ToDouble(DLRow["ETOAvailableSF"]==DBNull.Value?0 : DLRow["ETOAvailableSF"]); }
            set { DLRow["ETOAvailableSF"] = value; }
        }

        public double BTCValveTorque
        {
            get { return Convert.ToDouble(DLRow["BTCValveTorque"]==DBNull.Value?0 : DLRow["BTCValveTorque"]); }
            set { DLRow["BTCValveTorque"] = value; }
        }

        public double BTCActuatorTorque
        {
            get { return Convert.ToDouble(DLRow["BTCActuatorTorque"]==DBNull.Value?0 : DLRow["BTCActuatorTorque"]); }
            set { DLRow["BTCActuatorTorque"] = value; }
        }

        public double BTCAvailableSF
        {
            get { return Convert.ToDouble(DLRow["BTCAvailableSF"]==DBNull.Value?0 : DLRow["BTCAvailableSF"]); }
            set { DLRow["BTCAvailableSF"] = value; }
        }

        public double ETCValveTorque
        {
            get { return Convert.ToDouble(DLRow["ETCValveTorque"]==DBNull.Value?0 : DLRow["ETCValveTorque"]); }
            set { DLRow["ETCValveTorque"] = value; }
        }

        public double ETCActuatorTorque
        {
            get { return Convert.ToDouble(DLRow["ETCActuatorTorque"]==DBNull.Value?0 : DLRow["ETCActuatorTorque"]); }
            set { DLRow["ETCActuatorTorque"] = value; }
        }

        public double ETCAvailableSF
        {
            get { return Convert.ToDouble(DLRow["ETCAvailableSF"]==DBNull.Value?0 : DLRow["ETCAvailableSF"]); }
            set { DLRow["ETCAvailableSF"] = value; }
        }


    }
}
