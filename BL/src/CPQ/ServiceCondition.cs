/*
 * Wraps one DataRow holding a single service condition and exposes its columns as typed
 * properties. The row is the only store for those properties, so their setters change it in place.
 * A quantity with a unit is kept as a value column plus a unit column, and a null value column
 * reads as 0 in a default unit chosen per property. Several setters first map NaN or infinity to
 * 0, drop out-of-range numbers, or rescale by powers of ten. The is...Overriden and
 * is...CalcManual flags compare stored, calculated and manual columns as the getters return them.
 * Public arrays and fields hold orifice, noise and actuator results in memory only.
 */
using System;
using System.Data;
using Shared;
using UOMConversion;


namespace BL.CPQ
{
    // Service Condition Business Layer
    public class ServiceCondition
    {

        #region Variables

        /// <summary>
        /// Every persisted property reads and writes this row directly, so changes show up in the
        /// row at once. Nothing is cached in this object.
        /// </summary>
        public DataRow DLRow;

        /// <summary>
        /// One actuator or spring force cell. It is stored in a column named "ActForce_" +
        /// ForceGrpName + "_" + column + "_" + row. For example, group "Td", column 2 and row 1 map
        /// to "ActForce_Td_2_1".
        /// </summary>
        public struct Force
        {
            /// <summary>
            /// Neither row nor column is range-checked. Any int, negative ones included, is
            /// formatted into the column name, so a pair that has no matching column in the table
            /// throws ArgumentException as soon as tValue is read or set.
            /// </summary>
            public int row;
            public int column;
            /// <summary>
            /// A null or empty group name concatenates as nothing, giving a name such as
            /// "ActForce__2_1". That name is looked up like any other, so leaving the group unset
            /// does not fail until the row is indexed.
            /// </summary>
            public string ForceGrpName;//Td, Tbo , Tst
            /// <summary>
            /// In a new or default Force this holds the enum's zero value, because struct fields
            /// start zeroed.
            /// </summary>
            private Shared.CommonShared.ForceStatus _ForceStatus;
            /// <summary>
            /// Must be set before tValue is used, together with ForceGrpName, row and column. A
            /// default struct has a null row, so tValue would throw.
            /// </summary>
            public DataRow Dlrow;

            /// <summary>
            /// The unit is always Act_DynamicForce_wrt_WP. The setter stores only value.value and
            /// drops any unit passed in.
            /// </summary>
            public Shared.CommonShared.tUnitValue tValue
            {
                get
                {
                    // A DBNull cell converts to an empty string here, so both null and empty cells
                    // read as 0.
                    if (Dlrow["ActForce_" + ForceGrpName + "_" + column + "_" + row].ToString() != "")
                        return new Shared.CommonShared.tUnitValue(Convert.ToDouble(Dlrow["ActForce_" + ForceGrpName + "_" + column + "_" + row]), (long)UNITS.EUnit.Act_DynamicForce_wrt_WP);
                    else
                        return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Act_DynamicForce_wrt_WP);
                }

                // The number is boxed as a double, and DataRow converts it to the column's type or
                // throws ArgumentException. Dlrow is a reference, so a copy of the struct writes
                // the same cell as the original, unlike ForceStatus, which stays with the copy.
                set { Dlrow["ActForce_" + ForceGrpName + "_" + column + "_" + row] = (object)(value.value); }
            }
            /// <summary>
            /// ForceStatus lives only in the struct and is never written to the row. Because Force
            /// is a value type, setting it on a copy taken out of an array does not change the
            /// array element.
            /// </summary>
            public Shared.CommonShared.ForceStatus ForceStatus
            {
                get { return _ForceStatus; }
                set { _ForceStatus = value; }
            }

        }
        /// <summary>
        /// Each Force element starts out with a null Dlrow and an empty group name until a caller
        /// fills them in.
        /// </summary>
        public Force[,] ValveForce_Actuator = new Force[4, 5];
        /// <summary>
        /// Four elements, indexes 0 to 3. Writing ActForce[i].tValue or ActForce[i].ForceStatus
        /// changes the element in place, because an array element is a variable and not a copy.
        /// </summary>
        public Force[] ActForce = new Force[4];

        /// <summary>
        /// Three rows by five columns, one row fewer than ValveForce_Actuator. A first index of 3
        /// works there but throws IndexOutOfRangeException here.
        /// </summary>
        public Force[,] SpringForce_Actuator = new Force[3, 5];
        /// <summary>
        /// Four elements like ActForce. Each one needs Dlrow, ForceGrpName, row and column filled
        /// in before its tValue is touched.
        /// </summary>
        public Force[] SpringForce = new Force[4];

        /// <summary>
        /// Public and assignable, so callers may replace the reference the constructor stored.
        /// Nothing in this class checks it for null.
        /// </summary>
        public Shared.ILineItemBL LineItemBL;
        /// <summary>
        /// This field and the four after it are held only in memory. They are not saved to the row
        /// and start at false or 0 for each new instance.
        /// </summary>
        private bool _serviceCond_Fail = false;
        private bool _drivingConditionExist = false;
        /// <summary>
        /// Starts at 0 and has no range check. The meaning of a given value is set by whatever code
        /// assigns it, not by this class.
        /// </summary>
        private int _flowState = 0;
        private double _valveSize = 0;
        /// <summary>
        /// A bare double with no unit, unlike the row-backed Temperature. The unit of whatever
        /// number is put here is not recorded anywhere.
        /// </summary>
        private double _saturatedTemp = 0;


        #region ACTUATOR
        /// <summary>
        /// A field, not a property over the row, so it is not saved. It is separate from the
        /// row-backed PercentOpen and from the PercentOpen_Orifice array, and a new instance starts
        /// with the default for the type.
        /// </summary>
        public Shared.CommonShared.tUnitValue Act_Per_Open;

        /// <summary>
        /// These nine status fields live only in memory and start at the enum's zero value. They
        /// are separate from the ForceStatus held in each Force element, so setting one does not
        /// change the other.
        /// </summary>
        public Shared.CommonShared.ForceStatus Tst_ActStatus;
        public Shared.CommonShared.ForceStatus Tbo_ActStatus;
        public Shared.CommonShared.ForceStatus TD_ActStatus;
        public Shared.CommonShared.ForceStatus Tst_SprngStatus;
        public Shared.CommonShared.ForceStatus Tbo_SprngStatus;
        public Shared.CommonShared.ForceStatus TD_SprngStatus;
        public Shared.CommonShared.ForceStatus Tot_ActStatus;
        public Shared.CommonShared.ForceStatus Tot_At_Seat_ActStatus;
        public Shared.CommonShared.ForceStatus TD_toOpen_ActStatus;
        #endregion

        /// <summary>
        /// This field and ValveDiaRequired_IN are held in memory only and have no row column. They
        /// start at 0 for each new instance.
        /// </summary>
        public double Lpe1m_Overall_Orifice;
        public double ValveDiaRequired_IN;

        #region ORIFICE SIZING

 
        /// <summary>
        /// This is static and not readonly. The arrays below are sized once, when the object is
        /// built, so changing the count later does not resize existing instances.
        /// </summary>
        public static int ORIFICE_COUNT = 5;
        //For normal condition

        public double[] D_m_Orifice = new double[ORIFICE_COUNT];
        /// <summary>
        /// This array and the per-orifice arrays down to CV_Orifice have ORIFICE_COUNT slots,
        /// indexes 0 to 4 at the default count. Each starts filled with 0, false or null according
        /// to its element type.
        /// </summary>
        public double[] Area_m2_Orifice = new double[ORIFICE_COUNT];
        public double[] Volflow_m3psec_Orifice = new double[ORIFICE_COUNT];
        public double[] Velocity_mpsec_Orifice = new double[ORIFICE_COUNT];
        /// <summary>
        /// A separate array from M2__Orifice, the one with a double underscore further down, which
        /// has the extra slot.
        /// </summary>
        public double[] M2_Orifice = new double[ORIFICE_COUNT];
        public double[] FL_Orifice = new double[ORIFICE_COUNT];
        public double[] DeltaPforValvesizing_kPa_Orifice = new double[ORIFICE_COUNT];
        public double[] MoOutlet_Orifice = new double[ORIFICE_COUNT];
        public double[] VelocityOutlet_mpsec_Orifice = new double[ORIFICE_COUNT];
        public double[] DeltaPPermanent_kPa_PlateWith9holes_Orifice = new double[ORIFICE_COUNT];
        public double[] DeltaPPermanent_kPa_PlateWith25holes_Orifice = new double[ORIFICE_COUNT];
        public double[] P2_downstream_orifice_plate_kPaA_Orifice = new double[ORIFICE_COUNT];
        public double[] P2_downstream_orifice9Holes_plate_kPaA_Orifice = new double[ORIFICE_COUNT];
        public double[] P2_downstream_orifice25Holes_plate_kPaA_Orifice = new double[ORIFICE_COUNT];
        public double[] StaticDensityValveOutlet_Kgpm3_OrificeP2_Orifice = new double[ORIFICE_COUNT];
        public double[] IncipientCavDeltaP_Kpa_Orifice = new double[ORIFICE_COUNT];
        public double[] Pv_Kpa_Orifice = new double[ORIFICE_COUNT];
        public double[] Viscosity_Orifice = new double[ORIFICE_COUNT];
        /// <summary>
        /// Distinct from VelocityOutlet_mpsec_Orifice above. The two arrays share no storage, so
        /// filling one leaves the other at 0.
        /// </summary>
        public double[] VelocityOutlet_mpsec_OrificeMo_Orifice = new double[ORIFICE_COUNT];
        public double[] MoOutlet_OrificeP2Density_Orifice = new double[ORIFICE_COUNT];
        public double[] Beta_Orifice = new double[ORIFICE_COUNT];
        public double[] Fd_Orifice = new double[ORIFICE_COUNT];
        public double[] Xt_Orifice = new double[ORIFICE_COUNT];
        public double[] SigmaMR_Orifice = new double[ORIFICE_COUNT];
        /// <summary>
        /// Elements start as null, not as empty strings, so a slot never written reads null. The
        /// row-backed Warning property, by contrast, reads an empty string for a null cell.
        /// </summary>
        public string[] CavWarning_Orifice = new string[ORIFICE_COUNT];
        /// <summary>
        /// Same length as CavWarning_Orifice, so the same index is valid in both arrays.
        /// </summary>
        public int[] CavWarningID_Orifice = new int[ORIFICE_COUNT];
        /// <summary>
        /// Starts all false, so a slot that was never evaluated reads as not critical.
        /// </summary>
        public bool[] IsCritical_Orifice = new bool[ORIFICE_COUNT];
        public double[] Fk_Orifice = new double[ORIFICE_COUNT];
        /// <summary>
        /// KV_Orifice and CV_Orifice are separate from Kv_ISA_Orifice and Cv_ISA_Orifice further
        /// down, which have ORIFICE_COUNT + 1 slots. They are also separate from the row-backed Cv
        /// and Orifice_Cv.
        /// </summary>
        public double[] KV_Orifice = new double[ORIFICE_COUNT];
        public double[] CV_Orifice = new double[ORIFICE_COUNT];
        /// <summary>
        /// The arrays from here on have ORIFICE_COUNT + 1 slots, one more than the per-orifice
        /// arrays above. Index ORIFICE_COUNT is the extra slot.
        /// </summary>
        public double[] LPI_Orifice = new double[ORIFICE_COUNT + 1];
        /// <summary>
        /// Separate from the row-backed Orifice_PlateNoise_dBA and Orifice_SystemNoise_dBA. Values
        /// kept here are not written to the row by this class.
        /// </summary>
        public double[] PlateSPL_Orifice = new double[ORIFICE_COUNT + 1];
        /// <summary>
        /// The second dimension holds 33 entries per slot, the same count as
        /// factor_BF_freq_Orifice.
        /// </summary>
        public double[,] Noise_K_ForLpiTot = new double[ORIFICE_COUNT + 1, 33];
        /// <summary>
        /// Index ORIFICE_COUNT, 5 at the default count, is valid in this block but throws
        /// IndexOutOfRangeException in the five-slot arrays above. The same index therefore cannot
        /// be used in a loop that spans both blocks.
        /// </summary>
        public double[] F1_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] Pvc1_kPaA_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] P1_Pvc_kPa_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] P1_P2i_kPa_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] P2i_kPaA_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] PvcByP1_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] x_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] xc_Orifice = new double[ORIFICE_COUNT + 1];
        /// <summary>
        /// Lacks the _Orifice suffix but is sized like its neighbours. It is a separate store from
        /// the row-backed Xvcc property.
        /// </summary>
        public double[] xvcc = new double[ORIFICE_COUNT + 1];
        public double[] TwoByk_1_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] One_kByk_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] Col_W_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] Col_X_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] Mvc_Orifice = new double[ORIFICE_COUNT + 1];
        /// <summary>
        /// Separate from the row-backed An property. Nothing here copies values between the array
        /// and the column.
        /// </summary>
        public double[] An_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] n_eta_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] k_1Byk_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] Col_AC_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] Tvc_K_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] Cvc_mpsec_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] Wm_W_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] Wa_W_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] Wo_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] Lwi_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] Stp_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] N14_Orifice = new double[ORIFICE_COUNT + 1];
        /// <summary>
        /// Separate from both the row-backed Dj and Liq_Dj properties.
        /// </summary>
        public double[] Dj_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] fp_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] rho2_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] T2_IEC_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] c2_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] D2_Orifice = new double[ORIFICE_COUNT + 1];
        /// <summary>
        /// Separate from the row-backed Mo property and from Orifice_Mo_Outlet.
        /// </summary>
        public double[] Mo_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] velOut_Orifice = new double[ORIFICE_COUNT + 1];
        /// <summary>
        /// Separate from the row-backed Di and Liq_Di properties.
        /// </summary>
        public double[] Di_Orifice = new double[ORIFICE_COUNT + 1];
        /// <summary>
        /// Note the double underscore. This is not M2_Orifice, which has only ORIFICE_COUNT slots.
        /// </summary>
        public double[] M2__Orifice = new double[ORIFICE_COUNT + 1];
        public double[] Lg_Orifice = new double[ORIFICE_COUNT + 1];
        /// <summary>
        /// This array is sized 33 and does not depend on ORIFICE_COUNT.
        /// </summary>
        public double[] factor_BF_freq_Orifice = new double[33];
        /// <summary>
        /// These per-slot pressures are plain doubles with no unit attached. No conversion happens
        /// in this class when they are read or written.
        /// </summary>
        public double[] P1_Kpa_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] P2_Kpa_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] DeltaP_Kpa_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] InletDensity_Kgpm3_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] OutletDensity_Kgpm3_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] T2_K_Orifice = new double[ORIFICE_COUNT + 1];
        /// <summary>
        /// Plain doubles, separate from the row-backed PercentOpen and from the Act_Per_Open field.
        /// </summary>
        public double[] PercentOpen_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] ChokeDrop_Kpa_Orifice = new double[ORIFICE_COUNT + 1];
        /// <summary>
        /// Separate from the row-backed Noise property and its unit column.
        /// </summary>
        public double[] Noise_EachPlate_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] VelocityValveOutlet_Mps_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] VelocityPipeInlet_Mps_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] VelocityPipeOutlet_Mps_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] MachValveOutlet_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] MachPipeOutlet_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] KE_Kpa_Orifice = new double[ORIFICE_COUNT + 1];
        /// <summary>
        /// These two arrays hold a value per slot and are not written to the row. They are separate
        /// from the CV_Orifice and KV_Orifice arrays above.
        /// </summary>
        public double[] Cv_ISA_Orifice = new double[ORIFICE_COUNT + 1];
        public double[] Kv_ISA_Orifice = new double[ORIFICE_COUNT + 1];

        //For critical condition
        public double[] T1_Orifice = new double[ORIFICE_COUNT];
        public double[] T1_K_Orifice = new double[ORIFICE_COUNT];
        /// <summary>
        /// Separate from the row-backed Z, Z_Calculated and Z_CalcManual. Nothing copies between
        /// them in this class.
        /// </summary>
        public double[] Z_Orifice = new double[ORIFICE_COUNT];
        public double[] k_Orifice = new double[ORIFICE_COUNT];
        /// <summary>
        /// Elements start null. The row-backed Regime property returns String.Empty for a null cell
        /// instead.
        /// </summary>
        public string[] Regime_Orifice = new string[ORIFICE_COUNT];
        #endregion

        #endregion

        # region CONSTRUCTOR
        /// <summary>
        /// The row must contain every column the properties touch. A missing column throws
        /// ArgumentException on the first access.
        /// </summary>
        public ServiceCondition(DataRow dr, Shared.ILineItemBL LineItemBL)
        {
            // The row is kept by reference, not copied, so changes made through this object show
            // up for every other holder of the same row, and the reverse. No null check is made,
            // and a null row fails with NullReferenceException on the first row-backed access.
            this.DLRow = dr;
            // The parameter has the same name as the field, so the this qualifier is what makes
            // the assignment reach the field. Without it the parameter would be assigned to itself
            // and the field would stay null.
            this.LineItemBL = LineItemBL;
        }
        #endregion

        #region PUBLIC PROPERTIES

        /// <summary>
        /// Unlike most properties below, the identity getters have no DBNull branch.
        /// Convert.ToInt32 on a null cell throws InvalidCastException, so these columns must be
        /// filled before they are read.
        /// </summary>
        public int ProjectRevNo
        {
            get { return Convert.ToInt32(DLRow["ProjectRevNo"]); }
            set { DLRow["ProjectRevNo"] = (object)value; }
        }
        /// <summary>
        /// Same rule as ProjectRevNo: a null ProjectID throws on read instead of returning 0.
        /// </summary>
        public int ProjectID
        {
            get { return Convert.ToInt32(DLRow["ProjectID"]); }
            set { DLRow["ProjectID"] = (object)value; }
        }
        /// <summary>
        /// No null default here either. Reading an unfilled LineItemID throws InvalidCastException.
        /// </summary>
        public int LineItemID
        {
            get { return Convert.ToInt32(DLRow["LineItemID"]); }
            set { DLRow["LineItemID"] = (object)value; }
        }
        /// <summary>
        /// Convert.ToString turns a DBNull cell into an empty string, so a null GUID reads as ""
        /// instead of throwing as the int identity fields do.
        /// </summary>
        public string LineItemGUID
        {
            get { return Convert.ToString(DLRow["LineItemGUID"]); }
            set { DLRow["LineItemGUID"] = (object)value; }
        }
        /// <summary>
        /// Same null handling as LineItemGUID: a null cell reads as an empty string.
        /// </summary>
        public string ProjectGUID
        {
            get { return Convert.ToString(DLRow["ProjectGUID"]); }
            set { DLRow["ProjectGUID"] = (object)value; }
        }
        /// <summary>
        /// An int identity column read without a null check, like ProjectID.
        /// </summary>
        public int UserID
        {
            get { return Convert.ToInt32(DLRow["UserID"]); }
            set { DLRow["UserID"] = (object)value; }
        }
        /// <summary>
        /// A separate column from ProjectRevNo. Both are read without a null check, so both must be
        /// filled.
        /// </summary>
        public int RevNo
        {
            get { return Convert.ToInt32(DLRow["RevNo"]); }
            set { DLRow["RevNo"] = (object)value; }
        }
        /// <summary>
        /// The property and column names differ. Code that indexes the row directly must use
        /// ConditionNumber, and a null cell throws on read.
        /// </summary>
        public int CondNumber
        {
            get { return Convert.ToInt32(DLRow["ConditionNumber"]); }
            set { DLRow["ConditionNumber"] = (object)value; }
        }
        /// <summary>
        /// Also named differently from its column, ConditionName. A null cell reads as an empty
        /// string through Convert.ToString.
        /// </summary>
        public string CondName
        {
            get { return Convert.ToString(DLRow["ConditionName"]); }
            set { DLRow["ConditionName"] = (object)value; }
        }
        /// <summary>
        /// If a value column is non-null but its unit column is DBNull, Convert.ToInt32 throws
        /// InvalidCastException. Write value and unit together, as this setter and the others do.
        /// </summary>
        public Shared.CommonShared.tUnitValue FlowRate
        {
            // Only the value column is tested for DBNull. The unit column is read only on the
            // non-null path, so a null unit beside a null value is harmless.
            get
            {
                // A null flow reads as 0 in Liq_VolumeFlow. ServiceConditionExist relies on that
                // 0.
                if (DLRow["FlowRateLiquid"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_VolumeFlow);
                }
                else
                {
                    // The unit is converted with Convert.ToInt32, so a stored unit id outside the
                    // int range throws OverflowException on read.
                    return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["FlowRateLiquid"]),
                        Convert.ToInt32(DLRow["FlowRateLiquidUnit"]));
                }
            }
            // No NaN or infinity check here, unlike P1. The value is written first and the unit
            // second, each as a separate column change on the row.
            set
            {
                DLRow["FlowRateLiquid"] = (object)value.value;
                DLRow["FlowRateLiquidUnit"] = (object)value.uomId;
            }
        }
          /// <summary>
          /// Kept in its own columns apart from the liquid flow. A null cell reads as 0 in
          /// Gas_VolumeFlow, and ServiceConditionExist looks at both flows.
          /// </summary>
          public Shared.CommonShared.tUnitValue FlowRateGas
        {
            get
            {
                if (DLRow["FlowRateGas"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Gas_VolumeFlow);
                }
                else
                {
                    return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["FlowRateGas"]),
                        Convert.ToInt32(DLRow["FlowRateGasUnit"]));
                }
            }
            set
            {
                DLRow["FlowRateGas"] = (object)value.value;
                DLRow["FlowRateGasUnit"] = (object)value.uomId;
            }
        }
        /// <summary>
        /// A null UpStreamPressure reads as 0 in Liq_Pressure. The unit column is consulted only
        /// when a value is present.
        /// </summary>
        public Shared.CommonShared.tUnitValue P1
        {
            get
            {
                if (DLRow["UpStreamPressure"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_Pressure);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["UpStreamPressure"]),
                    Convert.ToInt32(DLRow["UpStreamPressureUnit"]));
            }
            // NaN is stored as 0 so that the next read returns a number. Infinity is stored
            // unchanged.
            set
            {
                if (double.IsNaN(value.value))
                {
                    DLRow["UpStreamPressure"] = (object)0;
                }
                else
                {
                    DLRow["UpStreamPressure"] = (object)value.value;
                }
                // The unit is written even when NaN was replaced by 0, so the stored 0 carries the
                // caller's unit id.
                DLRow["UpStreamPressureUnit"] = (object)value.uomId;
            }
        }
        public Shared.CommonShared.tUnitValue P2
        {
            get
            {
                if (DLRow["DownStreamPressure"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_Pressure);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["DownStreamPressure"]),
                    Convert.ToInt32(DLRow["DownStreamPressureUnit"]));
            }
            // Unlike P1 and PD, this setter does not map NaN to 0.
            set
            {
                DLRow["DownStreamPressure"] = (object)value.value;
                DLRow["DownStreamPressureUnit"] = (object)value.uomId;
            }
        }
        /// <summary>
        /// Stored in the PressureDifferential column. The setter follows P1's rule, turning NaN
        /// into 0 while still writing the unit, and lets infinity through.
        /// </summary>
        public Shared.CommonShared.tUnitValue PD
        {
            get
            {
                if (DLRow["PressureDifferential"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_Pressure);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["PressureDifferential"]),
                    Convert.ToInt32(DLRow["PressureDifferentialUnit"]));
            }
            set
            {
                if (double.IsNaN(value.value))
                {
                    DLRow["PressureDifferential"] = (object)0;
                }
                else
                {
                    DLRow["PressureDifferential"] = (object)value.value;
                }
                DLRow["PressureDifferentialUnit"] = (object)value.uomId;
            }
        }
        /// <summary>
        /// A null cell reads as 0 in Shared_Temperature. A stored temperature of 0 reads the same,
        /// so a row holding only a temperature of 0 counts as no condition in
        /// ServiceConditionExist.
        /// </summary>
        public Shared.CommonShared.tUnitValue Temperature
        {
            get
            {
                if (DLRow["Temperature"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Shared_Temperature);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Temperature"]),
                    Convert.ToInt32(DLRow["TemperatureUnit"]));
            }
            set
            {
                // Neither NaN nor infinity is guarded. Both are written to the row as given,
                // together with the unit.
                DLRow["Temperature"] = (object)value.value;
                DLRow["TemperatureUnit"] = (object)value.uomId;
            }
        }
        /// <summary>
        /// A null cell reads as 0, which isFlOverriden treats as no override, so storing 0 is one
        /// way to clear an override.
        /// </summary>
        public double FL_Overridden
        {
            get
            {
                if (DLRow["FL_Overridden"] is System.DBNull)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDouble(DLRow["FL_Overridden"]);
                }
            }
            set
            {
                DLRow["FL_Overridden"] = (object)(value);
            }
        }

        /// <summary>
        /// Returns false when no override is stored (0) or when the override equals FL. For
        /// example, FL 0.9 with an override of 0.85 gives true, and an override of 0.9 gives false.
        /// </summary>
        public bool isFlOverriden
        {
            get
            {
                // The test is exact double equality. An override of 0.9000001 against FL 0.9
                // counts as overridden, and a null FL, read as 0, with an override of 0.85 also
                // gives true.
                if (FL == FL_Overridden || FL_Overridden == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// A null CV reads as 0. The getter does no range check, so a value beyond 1e8 that reached
        /// the row some other way still reads back.
        /// </summary>
        public double Cv
        {
            get
            {
                if (DLRow["CV"] is System.DBNull)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDouble(DLRow["CV"]);
                }
            }
            // NaN and infinity are saved as 0. A finite value whose magnitude exceeds 1e8 is
            // dropped and the previous CV stays in the row. For example, setting 2e8 leaves the
            // old CV as it was.
            set
            {
                if (double.IsNaN(value) || double.IsInfinity(value))
                {
                    DLRow["CV"] = (object)0;
                }
                else
                {
                    // The bound is inclusive: 1e8 and -1e8 are stored, while 1.0000001e8 is
                    // dropped.
                    if (Math.Abs(value) <= 100000000)
                    {
                        DLRow["CV"] = (object)(value);
                    }
                }

            }
        }

        /// <summary>
        /// Stored in its own RatedCv column, separate from CV. The two share no rule beyond the NaN
        /// and infinity mapping.
        /// </summary>
        public double RatedCv
        {
            get
            {
                if (DLRow["RatedCv"] is System.DBNull)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDouble(DLRow["RatedCv"]);
                }
            }
            // Only NaN and infinity are mapped to 0 here. There is no magnitude limit as there is
            // on Cv.
            set
            {
                if (double.IsNaN(value) || double.IsInfinity(value))
                {
                    DLRow["RatedCv"] = (object)0;
                }
                else
                {
                    // Any finite value is stored, so 2e8, which Cv would drop, is kept here.
                    DLRow["RatedCv"] = (object)(value);
                }

            }
        }

        /// <summary>
        /// No guard on either side. NaN and infinity are stored as given, and a null cell reads as
        /// 0.
        /// </summary>
        public double CavIndex
        {
            get
            {
                if (DLRow["CavIndex"] is System.DBNull)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDouble(DLRow["CavIndex"]);
                }
            }
            set
            {
                DLRow["CavIndex"] = (object)(value);
            }
        }


        /// <summary>
        /// Setting "" and leaving the cell null read back the same, though the row holds different
        /// contents.
        /// </summary>
        public string Warning
        {
            get
            {
                if (DLRow["Warning"] is System.DBNull)
                {
                    return "";
                }
                else
                {
                    return Convert.ToString(DLRow["Warning"]);
                }
            }
            set
            {

                DLRow["Warning"] = (object)(value);

            }
        }

        /// <summary>
        /// Kept as a single string. This class neither splits it nor checks its contents.
        /// </summary>
        public string SizingWarningIDs
        {
            get
            {
                if (DLRow["SizingWarningIDs"] is System.DBNull)
                {
                    return "";
                }
                else
                {
                    return Convert.ToString(DLRow["SizingWarningIDs"]);
                }
            }
            set
            {

                DLRow["SizingWarningIDs"] = (object)(value);

            }
        }

        /// <summary>
        /// Because null columns read as 0, a row where all five values are null or zero counts as
        /// having no condition. Any one nonzero value makes it exist.
        /// </summary>
        public bool ServiceConditionExist
        {
            get
            {
                // Each of the five property reads goes back to the row, and only .value is
                // compared, so units play no part. Negative values count as well: P1 of -5 with
                // everything else null gives true.
                if (P1.value == 0 && P2.value == 0 && FlowRate.value == 0 && FlowRateGas.value == 0 && Temperature.value == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// A null cell reads as 0, so a stored 0 cannot be told apart from no value.
        /// </summary>
        public int FluidStateID_Cond
        {
            get
            {
                if (DLRow["FluidStateID_Cond"] is System.DBNull)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32(DLRow["FluidStateID_Cond"]);
                }
            }
            set
            {
                DLRow["FluidStateID_Cond"] = (object)value;
            }
        }

        /// <summary>
        /// Same null default as FluidStateID_Cond: a null cell reads as 0.
        /// </summary>
        public int ValveModelID_Cond
        {
            get
            {
                if (DLRow["ValveModelID_Cond"] is System.DBNull)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32(DLRow["ValveModelID_Cond"]);
                }
            }
            set
            {
                DLRow["ValveModelID_Cond"] = (object)value;
            }
        }



        /// <summary>
        /// This flag and the ones down to ValveSize are in-memory only. They are lost when a new
        /// instance is built over the same row.
        /// </summary>
        public bool ServiceCond_Fail
        {
            get { return _serviceCond_Fail; }
            set { _serviceCond_Fail = value; }
        }
        public bool DrivingCondExist
        {
            get { return _drivingConditionExist; }
            set { _drivingConditionExist = value; }
        }

        /// <summary>
        /// An int with no range check. Each new instance starts at 0.
        /// </summary>
        public int FlowState
        {
            get { return _flowState; }
            set { _flowState = value; }
        }
        /// <summary>
        /// A bare double with no unit. It starts at 0 for every new instance.
        /// </summary>
        public double ValveSize
        {
            get { return _valveSize; }
            set { _valveSize = value; }
        }
        /// <summary>
        /// Row-backed, unlike the Act_Per_Open field and the PercentOpen_Orifice array. A null cell
        /// reads as 0 in ActSiz_Per_Open.
        /// </summary>
        public Shared.CommonShared.tUnitValue PercentOpen
        {
            get
            {
                if (DLRow["PercentOpen"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.ActSiz_Per_Open);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["PercentOpen"]),
                    Convert.ToInt32(DLRow["PercentOpenUnit"]));
            }
            set
            {
                DLRow["PercentOpen"] = (object)value.value;
                DLRow["PercentOpenUnit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// Defaults to Liq_PressureDrop rather than the Liq_Pressure used by P1, P2 and PD. The
        /// setter has no NaN guard.
        /// </summary>
        public Shared.CommonShared.tUnitValue ChokeDrop
        {
            get
            {
                if (DLRow["ChokeDrop"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_PressureDrop);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["ChokeDrop"]),
                    Convert.ToInt32(DLRow["ChokeDropUnit"]));
            }
            set
            {
                DLRow["ChokeDrop"] = (object)value.value;
                DLRow["ChokeDropUnit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// A null cell reads as 0 in the Velocity unit. Neither this setter nor the other velocity
        /// setters check for NaN or infinity.
        /// </summary>
        public Shared.CommonShared.tUnitValue VelocityPipeInlet
        {
            get
            {
                if (DLRow["VelocityPipeInlet"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Velocity);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["VelocityPipeInlet"]),
                    Convert.ToInt32(DLRow["VelocityPipeInletUnit"]));
            }
            set
            {
                DLRow["VelocityPipeInlet"] = (object)value.value;
                DLRow["VelocityPipeInletUnit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// Same layout as VelocityPipeInlet, with its own VelocityPipeOutlet and
        /// VelocityPipeOutletUnit columns.
        /// </summary>
        public Shared.CommonShared.tUnitValue VelocityPipeOutlet
        {
            get
            {
                if (DLRow["VelocityPipeOutlet"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Velocity);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["VelocityPipeOutlet"]),
                    Convert.ToInt32(DLRow["VelocityPipeOutletUnit"]));
            }
            set
            {
                DLRow["VelocityPipeOutlet"] = (object)value.value;
                DLRow["VelocityPipeOutletUnit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// Same layout again, using VelocityValveOutlet and VelocityValveOutletUnit.
        /// </summary>
        public Shared.CommonShared.tUnitValue VelocityValveOutlet
        {
            get
            {
                if (DLRow["VelocityValveOutlet"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Velocity);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["VelocityValveOutlet"]),
                    Convert.ToInt32(DLRow["VelocityValveOutletUnit"]));
            }
            set
            {
                DLRow["VelocityValveOutlet"] = (object)value.value;
                DLRow["VelocityValveOutletUnit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// Shares VelocityPipeInletUnit with VelocityPipeInlet. Setting this property overwrites
        /// the unit that VelocityPipeInlet reads.
        /// </summary>
        public Shared.CommonShared.tUnitValue VelocityPipeInlet_Calculated
        {
            get
            {
                if (DLRow["VelocityPipeInlet_Calculated"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Velocity);
                }

                // Once the calculated value is present, the unit is read from
                // VelocityPipeInletUnit. A null unit there beside a stored value throws
                // InvalidCastException.
                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["VelocityPipeInlet_Calculated"]),
                    Convert.ToInt32(DLRow["VelocityPipeInletUnit"]));
            }
            set
            {
                DLRow["VelocityPipeInlet_Calculated"] = (object)value.value;
                DLRow["VelocityPipeInletUnit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// Shares VelocityPipeOutletUnit with VelocityPipeOutlet. Setting this property rewrites
        /// the unit for both.
        /// </summary>
        public Shared.CommonShared.tUnitValue VelocityPipeOutlet_Calculated
        {
            get
            {
                if (DLRow["VelocityPipeOutlet_Calculated"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Velocity);
                }

                // As with the inlet pair, a stored calculated value with a null
                // VelocityPipeOutletUnit throws InvalidCastException on read.
                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["VelocityPipeOutlet_Calculated"]),
                    Convert.ToInt32(DLRow["VelocityPipeOutletUnit"]));
            }
            set
            {
                DLRow["VelocityPipeOutlet_Calculated"] = (object)value.value;
                DLRow["VelocityPipeOutletUnit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// Shares VelocityValveOutletUnit with VelocityValveOutlet. Setting this property rewrites
        /// the unit for both.
        /// </summary>
        public Shared.CommonShared.tUnitValue VelocityValveOutlet_Calculated
        {
            get
            {
                if (DLRow["VelocityValveOutlet_Calculated"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Velocity);
                }

                // Reads the shared VelocityValveOutletUnit, so a null unit beside a stored value
                // throws InvalidCastException here too.
                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["VelocityValveOutlet_Calculated"]),
                    Convert.ToInt32(DLRow["VelocityValveOutletUnit"]));
            }
            set
            {
                DLRow["VelocityValveOutlet_Calculated"] = (object)value.value;
                DLRow["VelocityValveOutletUnit"] = (object)value.uomId;
            }
        }



        /// <summary>
        /// Defaults to the Pressure unit, not Liq_Pressure. The setter writes value and unit with
        /// no NaN check.
        /// </summary>
        public Shared.CommonShared.tUnitValue KE
        {
            get
            {
                if (DLRow["KE"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Pressure);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["KE"]),
                    Convert.ToInt32(DLRow["KEUnit"]));
            }
            set
            {
                DLRow["KE"] = (object)value.value;
                DLRow["KEUnit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// Shares KEUnit with KE. Setting this property rewrites the unit KE is read in.
        /// </summary>
        public Shared.CommonShared.tUnitValue KE_Calculated
        {
            get
            {
                if (DLRow["KE_Calculated"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Pressure);
                }

                // The value column is KE_Calculated, but the unit comes from KEUnit. A stored
                // value with a null KEUnit throws InvalidCastException.
                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["KE_Calculated"]),
                    Convert.ToInt32(DLRow["KEUnit"]));
            }
            set
            {
                DLRow["KE_Calculated"] = (object)value.value;
                DLRow["KEUnit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// The unit is always Dimensionless. The setter stores only the number.
        /// </summary>
        public Shared.CommonShared.tUnitValue MachValveOutlet
        {
            get
            {
                if (DLRow["MachValveOutlet"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Dimensionless);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["MachValveOutlet"]),
                    (long)UNITS.EUnit.Dimensionless);
            }
            set
            {
                DLRow["MachValveOutlet"] = (object)value.value;
            }
        }

        /// <summary>
        /// Like MachValveOutlet, the unit is fixed at Dimensionless and the setter keeps only the
        /// number.
        /// </summary>
        public Shared.CommonShared.tUnitValue MachPipeOutlet
        {
            get
            {
                if (DLRow["MachPipeOutlet"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Dimensionless);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["MachPipeOutlet"]),
                    (long)UNITS.EUnit.Dimensionless);
            }
            set
            {
                DLRow["MachPipeOutlet"] = (object)value.value;
            }
        }

        /// <summary>
        /// Row-backed with its own NoiseUnit column, unlike Orifice_PlateNoise_dBA and
        /// Orifice_SystemNoise_dBA, whose unit is fixed.
        /// </summary>
        public Shared.CommonShared.tUnitValue Noise
        {
            get
            {
                if (DLRow["Noise"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Noise);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Noise"]),
                    Convert.ToInt32(DLRow["NoiseUnit"]));
            }
            set
            {
                DLRow["Noise"] = (object)value.value;
                DLRow["NoiseUnit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// Follows P1's NaN rule with its own P1_DiffuserUnit column. Infinity is stored as given.
        /// </summary>
        public Shared.CommonShared.tUnitValue P1_Diffuser
        {
            get
            {
                if (DLRow["P1_Diffuser"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_Pressure);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["P1_Diffuser"]),
                    Convert.ToInt32(DLRow["P1_DiffuserUnit"]));
            }
            set
            {
                if (double.IsNaN(value.value))
                {
                    DLRow["P1_Diffuser"] = (object)0;
                }
                else
                {
                    DLRow["P1_Diffuser"] = (object)value.value;
                }
                DLRow["P1_DiffuserUnit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// A bare number with no unit column. A null cell reads as 0, and the setter stores its
        /// input unchanged.
        /// </summary>
        public double SpecificGravity
        {
            get
            {
                if (DLRow["SpecificGravity"] is System.DBNull)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDouble(DLRow["SpecificGravity"]);
                }
            }
            set
            {
                DLRow["SpecificGravity"] = (object)(value);
            }
        }

        /// <summary>
        /// Any difference from MW_Calculated counts as an override, including when one side is null
        /// and read as 0.
        /// </summary>
        public bool isMWOverriden
        {
            // Exact equality decides the result. For example, MW of 28.96 with MW_Calculated null,
            // read as 0, gives true, and both null gives false.
            get
            {
                if (MW == MW_Calculated)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Stored in the MolecularWeight column, with no NaN or range guard.
        /// </summary>
        public double MW
        {
            get
            {
                if (DLRow["MolecularWeight"] is System.DBNull)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDouble(DLRow["MolecularWeight"]);
                }
            }
            set
            {
                DLRow["MolecularWeight"] = (object)(value);
            }
        }

        /// <summary>
        /// Stored in the MolecularWeight_Calculated column. It is compared against MW by
        /// isMWOverriden.
        /// </summary>
        public double MW_Calculated
        {
            get
            {
                if (DLRow["MolecularWeight_Calculated"] is System.DBNull)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDouble(DLRow["MolecularWeight_Calculated"]);
                }
            }
            set
            {
                DLRow["MolecularWeight_Calculated"] = (object)(value);
            }
        }

        /// <summary>
        /// Unlike Z_CalcManual, this setter stores NaN and infinity as given. A stored NaN is not
        /// equal to 0, so isMWCalcManual returns true for it.
        /// </summary>
        public double MW_CalcManual
        {
            get
            {
                if (DLRow["MW_CalcManual"] is System.DBNull)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDouble(DLRow["MW_CalcManual"]);
                }
            }
            set
            {
                DLRow["MW_CalcManual"] = (object)(value);
            }
        }

        /// <summary>
        /// A manual value of 0, or a null one, means no manual calculation.
        /// </summary>
        public bool isMWCalcManual
        {
            get
            {
                if (MW_CalcManual == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// A nonzero Z_CalcManual means Z came from the manual calculation, so it never counts as
        /// an override in that case. Otherwise any difference from Z_Calculated does.
        /// </summary>
        public bool isZOverriden
        {
            get
            {
                if (Z_CalcManual != 0)
                {
                    return false;
                }
                else
                {
                    // Exact double comparison, as in isMWOverriden. A null on either side reads as
                    // 0 before the test.
                    if (Z == Z_Calculated)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Stored in the CompressibilityFactor column, with no NaN guard.
        /// </summary>
        public double Z
        {
            get
            {
                if (DLRow["CompressibilityFactor"] is System.DBNull)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDouble(DLRow["CompressibilityFactor"]);
                }
            }
            set
            {
                DLRow["CompressibilityFactor"] = (object)(value);
            }
        }

        /// <summary>
        /// Stored in CompressibilityFactor_Calculated. isZOverriden compares it with Z only when no
        /// manual value is set.
        /// </summary>
        public double Z_Calculated
        {
            get
            {
                if (DLRow["CompressibilityFactor_Calculated"] is System.DBNull)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDouble(DLRow["CompressibilityFactor_Calculated"]);
                }
            }
            set
            {
                DLRow["CompressibilityFactor_Calculated"] = (object)(value);
            }
        }

        public double Z_CalcManual
        {
            get
            {
                if (DLRow["Z_CalcManual"] is System.DBNull)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDouble(DLRow["Z_CalcManual"]);
                }
            }
            // NaN and infinity are stored as 0, which makes isZCalcManual report false.
            set
            {
                if (double.IsInfinity(value) || double.IsNaN(value))
                {
                    value = 0;
                }
                DLRow["Z_CalcManual"] = (object)(value);
            }
        }

        /// <summary>
        /// Goes through the getter, so a null cell and a stored 0 both give false.
        /// </summary>
        public bool isZCalcManual
        {
            get
            {
                if (Z_CalcManual == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Unlike isZOverriden, there is no manual-value branch, and exact equality of K and
        /// K_Calculated decides. For example, 1.4 against 1.40000001 gives true.
        /// </summary>
        public bool isKOverriden
        {
            get
            {
                if (K == K_Calculated)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Stored in the SpecificHeatRatio column, with no guards on either side.
        /// </summary>
        public double K
        {
            get
            {
                if (DLRow["SpecificHeatRatio"] is System.DBNull)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDouble(DLRow["SpecificHeatRatio"]);
                }
            }
            set
            {
                DLRow["SpecificHeatRatio"] = (object)(value);
            }
        }

        public double K_Calculated
        {
            get
            {
                if (DLRow["SpecificHeatRatio_Calculated"] is System.DBNull)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDouble(DLRow["SpecificHeatRatio_Calculated"]);
                }
            }
            set
            {
                DLRow["SpecificHeatRatio_Calculated"] = (object)(value);
            }
        }

        public bool isViscosityOverriden
        {
            get
            {
                // Compares the whole tUnitValue through Equals, not just .value. Both getters read
                // ViscosityUnit when their value is present, so a unit mismatch can only come from
                // one side being null and falling back to Liq_Viscosity.
                bool isOverridden = !Viscosity.Equals(Viscosity_Calculated);
                return isOverridden;
            }
        }

        public Shared.CommonShared.tUnitValue Viscosity
        {
            get
            {

                if (DLRow["Viscosity"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_Viscosity);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Viscosity"]),
                    Convert.ToInt32(DLRow["ViscosityUnit"]));

            }
            set
            {
                if (double.IsNaN(value.value))
                {
                    DLRow["Viscosity"] = (object)0;
                }
                else
                {
                    DLRow["Viscosity"] = (object)value.value;
                }
                // The unit is written even when NaN has been turned into 0.
                DLRow["ViscosityUnit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// Reads its unit from ViscosityUnit, and the setter stores only the number. The value is
        /// taken to be in the same unit as Viscosity.
        /// </summary>
        public Shared.CommonShared.tUnitValue Viscosity_Calculated
        {
            get
            {
                if (DLRow["Viscosity_Calculated"] is System.DBNull)
                {
                    // Empty, it is in the viscosity unit that an empty Viscosity has, so a fresh
                    // condition is not counted as overridden.
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_Viscosity);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Viscosity_Calculated"]),
                    Convert.ToInt32(DLRow["ViscosityUnit"]));
            }
            set
            {
                DLRow["Viscosity_Calculated"] = (object)value.value;
            }
        }

        public bool isPvOverriden
        {
            get
            {
                // PV and PV_Calculated both take their unit from VapourPressureUnit when present.
                // As with viscosity, only a null side can bring in a different unit, here
                // Liq_Pressure.
                bool isOverridden = !PV.Equals(PV_Calculated);
                return isOverridden;
            }
        }

        /// <summary>
        /// Stored in the VapourPressure column. Unlike Viscosity, this setter stores NaN as given.
        /// </summary>
        public Shared.CommonShared.tUnitValue PV
        {
            get
            {
                if (DLRow["VapourPressure"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_Pressure);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["VapourPressure"]),
                    Convert.ToInt32(DLRow["VapourPressureUnit"]));
            }
            set
            {
                DLRow["VapourPressure"] = (object)value.value;
                DLRow["VapourPressureUnit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// Reads its unit from VapourPressureUnit and never writes it. The value must already be in
        /// PV's unit.
        /// </summary>
        public Shared.CommonShared.tUnitValue PV_Calculated
        {
            get
            {
                if (DLRow["VapourPressure_Calculated"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_Pressure);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["VapourPressure_Calculated"]),
                    Convert.ToInt32(DLRow["VapourPressureUnit"]));
            }
            set
            {
                DLRow["VapourPressure_Calculated"] = (object)value.value;

            }

        }

        /// <summary>
        /// The comparison is on the two values formatted with "f4" rather than on the raw values.
        /// </summary>
        public bool isPcOverriden
        {
            get
            {
                bool isOverridden = !PC.ToString("f4").Equals(PC_Calculated.ToString("f4"));
                return isOverridden;
            }
        }

        /// <summary>
        /// Stored in the CriticalPressure column. PC and PC_Calculated both read
        /// CriticalPressureUnit when their value is present.
        /// </summary>
        public Shared.CommonShared.tUnitValue PC
        {
            get
            {
                if (DLRow["CriticalPressure"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_Pressure);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["CriticalPressure"]),
                    Convert.ToInt32(DLRow["CriticalPressureUnit"]));
            }
            set
            {
                DLRow["CriticalPressure"] = (object)value.value;
                DLRow["CriticalPressureUnit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// The setter writes only the number. The unit comes from CriticalPressureUnit, the column
        /// owned by PC.
        /// </summary>
        public Shared.CommonShared.tUnitValue PC_Calculated
        {
            get
            {
                if (DLRow["CriticalPressure_Calculated"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_Pressure);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["CriticalPressure_Calculated"]),
                    Convert.ToInt32(DLRow["CriticalPressureUnit"]));
            }
            set
            {
                DLRow["CriticalPressure_Calculated"] = (object)value.value;
            }
        }

        /// <summary>
        /// A nonzero manual density suppresses the override flag, even when the stored density
        /// differs from the calculated one.
        /// </summary>
        public bool isDensityOverriden
        {
            get
            {
                // The equality test runs first and is then overruled by the manual check. A
                // nonzero InletDensity_CalcManual therefore decides the result, whatever the two
                // densities are.
                bool isOverridden = !InletDensity.Equals(InletDensity_Calculated);
                if (InletDensity_CalcManual.value != 0)
                {
                    isOverridden = false;
                }
                return isOverridden;
            }
        }

        public Shared.CommonShared.tUnitValue InletDensity
        {
            get
            {
                if (DLRow["InletDensity"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_Density);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["InletDensity"]),
                    Convert.ToInt32(DLRow["InletDensityUnit"]));
            }
            // NaN and infinity are stored as 0.
            set
            {
                // For example, setting infinity stores 0 with the caller's unit id. The unit
                // column is written on every call.
                DLRow["InletDensity"] = (object)((double.IsInfinity(value.value) || double.IsNaN(value.value))?0:value.value);
                DLRow["InletDensityUnit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// This property and the gas-phase one below share InletDensityUnit with InletDensity.
        /// Setting either rewrites that unit.
        /// </summary>
        public Shared.CommonShared.tUnitValue InletDensityLiq_TwoPhase
        {
            // No NaN or infinity guard here, unlike InletDensity. A null cell reads as 0 in
            // Liq_Density.
            get
            {
                if (DLRow["InletDensityLiq_TwoPhase"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_Density);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["InletDensityLiq_TwoPhase"]),
                    Convert.ToInt32(DLRow["InletDensityUnit"]));
            }
            set
            {
                DLRow["InletDensityLiq_TwoPhase"] = (object)value.value;
                DLRow["InletDensityUnit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// Same rules as the liquid-phase column. The null default unit is also Liq_Density.
        /// </summary>
        public Shared.CommonShared.tUnitValue InletDensityGas_TwoPhase
        {
            get
            {
                if (DLRow["InletDensityGas_TwoPhase"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_Density);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["InletDensityGas_TwoPhase"]),
                    Convert.ToInt32(DLRow["InletDensityUnit"]));
            }
            set
            {
                DLRow["InletDensityGas_TwoPhase"] = (object)value.value;
                DLRow["InletDensityUnit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// The setter stores only the number, and the unit read back is InletDensityUnit, which
        /// this setter leaves unchanged.
        /// </summary>
        public Shared.CommonShared.tUnitValue InletDensity_Calculated
        {
            get
            {
                if (DLRow["InletDensity_Calculated"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_Density);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["InletDensity_Calculated"]),
                    Convert.ToInt32(DLRow["InletDensityUnit"]));
            }
            set
            {
                DLRow["InletDensity_Calculated"] = (object)value.value;


            }
        }

        /// <summary>
        /// Reads as 0 when either the value or the shared InletDensityUnit is null, so
        /// isInletDensityCalcManual is false then as well.
        /// </summary>
        public Shared.CommonShared.tUnitValue InletDensity_CalcManual
        {
            get
            {
                // DBNull.Value is the only DBNull instance, so this == test and the is tests
                // elsewhere give the same result.
                if (DLRow["InletDensity_CalcManual"] is System.DBNull || DLRow["InletDensityUnit"] == System.DBNull.Value)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_Density);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["InletDensity_CalcManual"]),
                    Convert.ToInt32(DLRow["InletDensityUnit"]));
            }
            // Only the number is stored, and the caller's unit is dropped.
            set
            {
                DLRow["InletDensity_CalcManual"] = (object)value.value;
            }
        }

        public bool isInletDensityCalcManual
        {
            get
            {
                // For example, a manual density of 998 with InletDensityUnit set gives true. The
                // same 998 with that unit null gives false.
                if (InletDensity_CalcManual.value == 0)
                {
                    return false;
                }

                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// As with inlet density, a nonzero manual outlet density keeps this flag false.
        /// </summary>
        public bool isOutletDensityOverriden
        {
            get
            {
                // Same order as the inlet flag: the equality result is computed first, then a
                // nonzero manual value overrules it.
                bool isOverridden = !OutletDensity.Equals(OutletDensity_Calculated);
                if (OutletDensity_CalcManual.value != 0)
                {
                    isOverridden = false;
                }
                return isOverridden;
            }
        }

        /// <summary>
        /// The getter takes its unit from InletDensityUnit and falls back to Liq_Density when that
        /// column is null. OutletDensityUnit, which the setter writes, is not read here.
        /// </summary>
        public Shared.CommonShared.tUnitValue OutletDensity
        {
            get
            {
                if (DLRow["OutletDensity"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_Density);
                }
                // The fallback is cast to int so both branches of the conditional share a type. A
                // null InletDensityUnit then yields Liq_Density instead of throwing.
                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["OutletDensity"]),
                   DLRow["InletDensityUnit"] is System.DBNull ? (int) UNITS.EUnit.Liq_Density : Convert.ToInt32(DLRow["InletDensityUnit"]));
            }
            set
            {
                // Same NaN and infinity rule as InletDensity. The setter writes the caller's unit
                // to OutletDensityUnit.
                DLRow["OutletDensity"] = (object)((double.IsInfinity(value.value) || double.IsNaN(value.value)) ? 0 : value.value);
                DLRow["OutletDensityUnit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// Reads as 0 when InletDensityUnit is null, even if a value is stored.
        /// </summary>
        public Shared.CommonShared.tUnitValue OutletDensity_Calculated
        {
            get
            {
                // Unlike OutletDensity, a null InletDensityUnit gives 0 here instead of a fallback
                // unit. For the same row, OutletDensity can return a stored number while this
                // returns 0.
                if (DLRow["OutletDensity_Calculated"] is System.DBNull || DLRow["InletDensityUnit"] is System.DBNull )
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_Density);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["OutletDensity_Calculated"]),
                    Convert.ToInt32(DLRow["InletDensityUnit"]));
            }
            set
            {
                // Stores only the number and leaves every unit column alone.
                DLRow["OutletDensity_Calculated"] = (object)value.value;
            }
        }

        /// <summary>
        /// Reads as 0 when InletDensityUnit is null, so isOutletDensityCalcManual is false then as
        /// well.
        /// </summary>
        public Shared.CommonShared.tUnitValue OutletDensity_CalcManual
        {
            get
            {
                if (DLRow["OutletDensity_CalcManual"] is System.DBNull|| DLRow["InletDensityUnit"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Liq_Density);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["OutletDensity_CalcManual"]),
                    Convert.ToInt32(DLRow["InletDensityUnit"]));
            }
            set
            {
                DLRow["OutletDensity_CalcManual"] = (object)value.value;
            }
        }

        public bool isOutletDensityCalcManual
        {
            get
            {
                // Goes through the getter, so a null InletDensityUnit makes this false even with a
                // stored manual value.
                if (OutletDensity_CalcManual.value == 0)
                {
                    return false;
                }

                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Held in memory only and without a unit, unlike the row-backed Temperature. It starts at
        /// 0.
        /// </summary>
        public double SaturatedTemp
        {
            get
            {
                return _saturatedTemp;
            }
            set
            {
                _saturatedTemp = value;
            }
        }

        public bool isT2Overriden
        {
            get
            {
                // Compares two tUnitValue instances with the == operator, whereas the viscosity,
                // vapour pressure and density flags call Equals. Both getters read T2Unit when
                // their value is present.
                if (T2 == T2_Calculated)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// A null T2 reads as 0 in Shared_Temperature. The setter writes value and unit with no NaN
        /// check.
        /// </summary>
        public Shared.CommonShared.tUnitValue T2
        {
            get
            {
                if (DLRow["T2"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Shared_Temperature);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["T2"]),
                    Convert.ToInt32(DLRow["T2Unit"]));
            }
            set
            {
                DLRow["T2"] = (object)value.value;
                DLRow["T2Unit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// Shares T2Unit with T2. Setting this property rewrites the unit T2 is read in.
        /// </summary>
        public Shared.CommonShared.tUnitValue T2_Calculated
        {
            get
            {
                if (DLRow["T2_Calculated"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Shared_Temperature);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["T2_Calculated"]),
                    Convert.ToInt32(DLRow["T2Unit"]));
            }
            set
            {
                DLRow["T2_Calculated"] = (object)value.value;
                DLRow["T2Unit"] = (object)value.uomId;
            }
        }

        /// <summary>
        /// From Fp down to Dj, each double property reads 0 for a null cell and has no unit column.
        /// Its setter stores whatever it is given, NaN and infinity included.
        /// </summary>
        public double Fp
        {
            get
            {
                if (DLRow["Fp"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Fp"]);
            }
            set
            {
                DLRow["Fp"] = (object)value;
            }
        }

        public double Flp
        {
            get
            {
                if (DLRow["Flp"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Flp"]);
            }
            set
            {
                DLRow["Flp"] = (object)value;
            }
        }

        /// <summary>
        /// Compared with FL_Overridden by isFlOverriden, where a null FL reads as 0 too.
        /// </summary>
        public double FL
        {
            get
            {
                if (DLRow["FL"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["FL"]);
            }
            set
            {
                DLRow["FL"] = (object)value;
            }
        }

        /// <summary>
        /// XT and XTP use separate columns. Neither has a range check.
        /// </summary>
        public double XT
        {
            get
            {
                if (DLRow["XT"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["XT"]);
            }
            set
            {
                DLRow["XT"] = (object)value;
            }
        }

        public double XTP
        {
            get
            {
                if (DLRow["XTP"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["XTP"]);
            }
            set
            {
                DLRow["XTP"] = (object)value;
            }
        }

        public double ExpFactor_Y
        {
            get
            {
                if (DLRow["ExpFactor_Y"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["ExpFactor_Y"]);
            }
            set
            {
                DLRow["ExpFactor_Y"] = (object)value;
            }
        }

        /// <summary>
        /// A bare double separate from the row-backed T2 and T2_Calculated, which carry units.
        /// </summary>
        public double T2GasNoise
        {
            get
            {
                if (DLRow["T2GasNoise"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["T2GasNoise"]);
            }
            set
            {
                DLRow["T2GasNoise"] = (object)value;
            }
        }

        /// <summary>
        /// Separate from InletDensity. This one has no unit and no NaN guard.
        /// </summary>
        public double InletDensityGasNoise
        {
            get
            {
                if (DLRow["InletDensityGasNoise"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["InletDensityGasNoise"]);
            }
            set
            {
                DLRow["InletDensityGasNoise"] = (object)value;
            }
        }

        public double OutletDensityGasNoise
        {
            get
            {
                if (DLRow["OutletDensityGasNoise"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["OutletDensityGasNoise"]);
            }
            set
            {
                DLRow["OutletDensityGasNoise"] = (object)value;
            }
        }

        /// <summary>
        /// Separate from the in-memory Fd_Orifice array.
        /// </summary>
        public double Fd
        {
            get
            {
                if (DLRow["Fd"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Fd"]);
            }
            set
            {
                DLRow["Fd"] = (object)value;
            }
        }

        /// <summary>
        /// Separate from Liq_Di and from the Di_Orifice array.
        /// </summary>
        public double Di
        {
            get
            {
                if (DLRow["Di"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Di"]);
            }
            set
            {
                DLRow["Di"] = (object)value;
            }
        }

        public double An
        {
            get
            {
                if (DLRow["An"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["An"]);
            }
            set
            {
                DLRow["An"] = (object)value;
            }
        }

        public double Stp
        {
            get
            {
                if (DLRow["Stp"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Stp"]);
            }
            set
            {
                DLRow["Stp"] = (object)value;
            }
        }

        public double Alpha
        {
            get
            {
                if (DLRow["Alpha"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Alpha"]);

            }
            set
            {
                DLRow["Alpha"] = (object)value;
            }
        }

        public double X
        {
            get
            {
                if (DLRow["X"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["X"]);
            }
            set
            {
                DLRow["X"] = (object)value;
            }
        }

        /// <summary>
        /// Stored in the Xvcc column, apart from the in-memory xvcc array.
        /// </summary>
        public double Xvcc
        {
            get
            {
                if (DLRow["Xvcc"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Xvcc"]);
            }
            set
            {
                DLRow["Xvcc"] = (object)value;
            }
        }

        public double Xc
        {
            get
            {
                if (DLRow["Xc"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Xc"]);
            }
            set
            {
                DLRow["Xc"] = (object)value;
            }
        }

        public double XB
        {
            get
            {
                if (DLRow["XB"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["XB"]);
            }
            set
            {
                DLRow["XB"] = (object)value;
            }
        }

        public double XCE
        {
            get
            {
                if (DLRow["XCE"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["XCE"]);
            }
            set
            {
                DLRow["XCE"] = (object)value;
            }
        }

        public double Pvc
        {
            get
            {
                if (DLRow["Pvc"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Pvc"]);
            }
            set
            {
                DLRow["Pvc"] = (object)value;
            }
        }

        public double Dj
        {
            get
            {
                if (DLRow["Dj"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Dj"]);
            }
            set
            {
                DLRow["Dj"] = (object)value;
            }
        }

        /// <summary>
        /// A null cell reads as String.Empty, and the setter stores the string as given. The
        /// per-slot Regime_Orifice array is a separate store.
        /// </summary>
        public string Regime
        {
            get
            {
                if (DLRow["Regime"] is System.DBNull)
                {
                    return String.Empty;
                }

                return Convert.ToString(DLRow["Regime"]);
            }
            set
            {
                DLRow["Regime"] = (object)value;
            }
        }

        /// <summary>
        /// Wa has no range guard, unlike Liq_Wa further down, which ignores values above 10000 in
        /// magnitude.
        /// </summary>
        public double Wa
        {
            get
            {
                if (DLRow["Wa"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Wa"]);
            }
            set
            {
                DLRow["Wa"] = (object)value;
            }
        }

        public double Wm
        {
            get
            {
                if (DLRow["Wm"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Wm"]);
            }
            set
            {
                DLRow["Wm"] = (object)value;
            }
        }

        /// <summary>
        /// Separate from the in-memory Lwi_Orifice array.
        /// </summary>
        public double Lwi
        {
            get
            {
                if (DLRow["Lwi"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Lwi"]);
            }
            set
            {
                DLRow["Lwi"] = (object)value;
            }
        }

        public double Tvc
        {
            get
            {
                if (DLRow["Tvc"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Tvc"]);
            }
            set
            {
                DLRow["Tvc"] = (object)value;
            }
        }

        public double Cvc
        {
            get
            {
                if (DLRow["Cvc"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Cvc"]);
            }
            set
            {
                DLRow["Cvc"] = (object)value;
            }
        }

        public double Mvc
        {
            get
            {
                if (DLRow["Mvc"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Mvc"]);
            }
            set
            {
                DLRow["Mvc"] = (object)value;
            }
        }

        /// <summary>
        /// A null cell reads as 0, and any value, NaN included, is stored as given.
        /// </summary>
        public double PeakFrequency
        {
            get
            {
                if (DLRow["PeakFrequency"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["PeakFrequency"]);
            }
            set
            {
                DLRow["PeakFrequency"] = (object)value;
            }
        }

        /// <summary>
        /// A string column. A null cell reads as String.Empty.
        /// </summary>
        public string CLAUSE7
        {
            get
            {
                if (DLRow["CLAUSE7"] is System.DBNull)
                {
                    return String.Empty;
                }

                return Convert.ToString(DLRow["CLAUSE7"]);
            }
            set
            {
                DLRow["CLAUSE7"] = (object)value;
            }
        }

        public double C2
        {
            get
            {
                if (DLRow["C2"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["C2"]);
            }
            set
            {
                DLRow["C2"] = (object)value;
            }
        }

        /// <summary>
        /// Separate from Mo_Orifice and from Orifice_Mo_Outlet.
        /// </summary>
        public double Mo
        {
            get
            {
                if (DLRow["Mo"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Mo"]);
            }
            set
            {
                DLRow["Mo"] = (object)value;
            }
        }

        public double Lg
        {
            get
            {
                if (DLRow["Lg"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Lg"]);
            }
            set
            {
                DLRow["Lg"] = (object)value;
            }
        }

        /// <summary>
        /// Separate from LpiInitial and from the nine LpiFi columns, each of which has its own
        /// cell.
        /// </summary>
        public double Lpi
        {
            get
            {
                if (DLRow["Lpi"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Lpi"]);
            }
            set
            {
                DLRow["Lpi"] = (object)value;
            }
        }

        public double Ps
        {
            get
            {
                if (DLRow["Ps"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Ps"]);
            }
            set
            {
                DLRow["Ps"] = (object)value;
            }
        }

        public double Fs
        {
            get
            {
                if (DLRow["Fs"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Fs"]);
            }
            set
            {
                DLRow["Fs"] = (object)value;
            }
        }

        public double DeltaTL
        {
            get
            {
                if (DLRow["DeltaTL"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["DeltaTL"]);
            }
            set
            {
                DLRow["DeltaTL"] = (object)value;
            }
        }

        public double Fr
        {
            get
            {
                if (DLRow["Fr"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Fr"]);
            }
            set
            {
                DLRow["Fr"] = (object)value;
            }
        }

        public double Fo
        {
            get
            {
                if (DLRow["Fo"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Fo"]);
            }
            set
            {
                DLRow["Fo"] = (object)value;
            }
        }

        public double Fg
        {
            get
            {
                if (DLRow["Fg"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Fg"]);
            }
            set
            {
                DLRow["Fg"] = (object)value;
            }
        }

        public double rhos
        {
            get
            {
                if (DLRow["rhos"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["rhos"]);
            }
            set
            {
                DLRow["rhos"] = (object)value;
            }
        }

        public double LpAe1m
        {
            get
            {
                if (DLRow["LpAe1m"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpAe1m"]);
            }
            set
            {
                DLRow["LpAe1m"] = (object)value;
            }
        }

        public double Cp
        {
            get
            {
                if (DLRow["Cp"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Cp"]);
            }
            set
            {
                DLRow["Cp"] = (object)value;
            }
        }

        public double cL
        {
            get
            {
                if (DLRow["cL"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["cL"]);
            }
            set
            {
                DLRow["cL"] = (object)value;
            }
        }

        /// <summary>
        /// The name is legal because C# keywords are case-sensitive and do is lowercase.
        /// </summary>
        public double Do
        {
            get
            {
                if (DLRow["Do"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Do"]);
            }
            set
            {
                DLRow["Do"] = (object)value;
            }
        }

        /// <summary>
        /// Its own column, distinct from Di, with the same null-as-0 reading.
        /// </summary>
        public double Liq_Di
        {
            get
            {
                if (DLRow["Liq_Di"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Liq_Di"]);
            }
            set
            {
                DLRow["Liq_Di"] = (object)value;
            }
        }

        public double tp
        {
            get
            {
                if (DLRow["tp"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["tp"]);
            }
            set
            {
                DLRow["tp"] = (object)value;
            }
        }

        public double ringFrequency
        {
            get
            {
                if (DLRow["ringFrequency"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["ringFrequency"]);
            }
            set
            {
                DLRow["ringFrequency"] = (object)value;
            }
        }

        public double dpa
        {
            get
            {
                if (DLRow["dpa"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["dpa"]);
            }
            set
            {
                DLRow["dpa"] = (object)value;
            }
        }

        public double Xf
        {
            get
            {
                if (DLRow["Xf"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Xf"]);
            }
            set
            {
                DLRow["Xf"] = (object)value;
            }
        }

        public double deltaPc
        {
            get
            {
                if (DLRow["deltaPc"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["deltaPc"]);
            }
            set
            {
                DLRow["deltaPc"] = (object)value;
            }
        }

        public double XFZ
        {
            get
            {
                if (DLRow["XFZ"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["XFZ"]);
            }
            set
            {
                DLRow["XFZ"] = (object)value;
            }
        }

        /// <summary>
        /// Distinct from Dj. Neither property guards its input.
        /// </summary>
        public double Liq_Dj
        {
            get
            {
                if (DLRow["Liq_Dj"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Liq_Dj"]);
            }
            set
            {
                DLRow["Liq_Dj"] = (object)value;
            }
        }

        public double Uvc
        {
            get
            {
                if (DLRow["Uvc"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Uvc"]);
            }
            set
            {
                DLRow["Uvc"] = (object)value;
            }
        }

        /// <summary>
        /// No guard here, unlike Liq_Wa just below.
        /// </summary>
        public double Liq_Wm
        {
            get
            {
                if (DLRow["Liq_Wm"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Liq_Wm"]);
            }
            set
            {
                DLRow["Liq_Wm"] = (object)value;
            }
        }

        public double nCav
        {
            get
            {
                if (DLRow["nCav"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["nCav"]);
            }
            // Values whose magnitude exceeds 10000 are ignored and the previous value stays. NaN
            // also fails the comparison, so it is ignored too.
            set
            {
                // The bound is inclusive: 10000 and -10000 are stored, while 10000.5 is ignored.
                if (Math.Abs(value) <= 10000)
                {
                    DLRow["nCav"] = (object)value;
                }
            }
        }

        /// <summary>
        /// Stores its input unchanged, with no limit as there is on nCav.
        /// </summary>
        public double nTurb
        {
            get
            {
                if (DLRow["nTurb"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["nTurb"]);
            }
            set
            {
                DLRow["nTurb"] = (object)value;
            }
        }

        public double Liq_Wa
        {
            get
            {
                if (DLRow["Liq_Wa"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Liq_Wa"]);
            }
            // Same rule as nCav: a magnitude above 10000, or NaN, leaves the stored value
            // unchanged.
            set
            {
                // For example, setting 12000 leaves the earlier Liq_Wa in the row.
                if (Math.Abs(value) <= 10000)
                {
                    DLRow["Liq_Wa"] = (object)value;
                }
            }
        }

        public double TLfr
        {
            get
            {
                if (DLRow["TLfr"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["TLfr"]);
            }
            set
            {
                DLRow["TLfr"] = (object)value;
            }
        }

        public double LpiInitial
        {
            get
            {
                if (DLRow["LpiInitial"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiInitial"]);
            }
            set
            {
                DLRow["LpiInitial"] = (object)value;
            }
        }

        public double NSTR
        {
            get
            {
                if (DLRow["NSTR"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["NSTR"]);
            }
            set
            {
                DLRow["NSTR"] = (object)value;
            }
        }

        public double fpTurb
        {
            get
            {
                if (DLRow["fpTurb"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["fpTurb"]);
            }
            // Rescales large values by a power of ten. A ratio to 1e13 in [1, 9) divides by 10, a
            // ratio in (9, 99) divides by 100, and a ratio above 99 divides by 1000. For example,
            // 2e13 becomes 2e12 and 5e14 becomes 5e12. A ratio of exactly 9 or exactly 99 matches
            // no branch and is stored unchanged, as are values below 1e13.
            set
            {
                // The & operator evaluates both sides and gives the same result as && for these
                // bools. Exactly 1e13, a ratio of 1, becomes 1e12. Negative values and NaN match
                // no branch and are stored unchanged, while positive infinity falls into the last
                // branch and stays infinity.
                if (value / 1e13 >= 1 & value / 1e13 < 9)
                {
                    value = value / 10;
                }
                else if (value / 1e13 > 9 & value / 1e13 < 99)
                {
                    value = value / 100;
                }
                else if (value / 1e13 > 99)
                {
                    // For example, 2e15 gives a ratio of 200 and is stored as 2e12.
                    value = value / 1000;
                }
                DLRow["fpTurb"] = (object)value;
            }
        }

        public double fpCav
        {
            get
            {
                if (DLRow["fpCav"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["fpCav"]);
            }
            // Same rescaling as fpTurb but against 1e11. For example, 3e11 becomes 3e10, and 2e12
            // (ratio 20) becomes 2e10. A ratio of exactly 9 or exactly 99 is stored unchanged.
            set
            {
                // Exactly 1e11 becomes 1e10. Negative values and NaN match no branch and are
                // stored unchanged.
                if (value / 1e11 >= 1 & value / 1e11 < 9)
                {
                    value = value / 10;
                }
                else if (value / 1e11 > 9 & value / 1e11 < 99)
                {
                    value = value / 100;
                }
                else if (value / 1e11 > 99)
                {
                    // For example, 1.5e13 gives a ratio of 150 and is stored as 1.5e10.
                    value = value / 1000;
                }
                DLRow["fpCav"] = (object)value;
            }
        }

        /// <summary>
        /// TLTurb and TLCav have no rescaling, unlike fpTurb and fpCav.
        /// </summary>
        public double TLTurb
        {
            get
            {
                if (DLRow["TLTurb"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["TLTurb"]);
            }
            set
            {
                DLRow["TLTurb"] = (object)value;
            }
        }

        public double TLCav
        {
            get
            {
                if (DLRow["TLCav"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["TLCav"]);
            }
            set
            {
                DLRow["TLCav"] = (object)value;
            }
        }

        /// <summary>
        /// Separate from LpAe1m, with the same null-as-0 reading.
        /// </summary>
        public double LpAe
        {
            get
            {
                if (DLRow["LpAe"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpAe"]);
            }
            set
            {
                DLRow["LpAe"] = (object)value;
            }
        }

        public double ProcessSigma
        {
            get
            {
                if (DLRow["ProcessSigma"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["ProcessSigma"]);
            }
            set
            {
                DLRow["ProcessSigma"] = (object)value;
            }
        }

        /// <summary>
        /// Separate from the in-memory SigmaMR_Orifice array.
        /// </summary>
        public double SigmaMR
        {
            get
            {
                if (DLRow["SigmaMR"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["SigmaMR"]);
            }
            set
            {
                DLRow["SigmaMR"] = (object)value;
            }
        }

        public double PSE
        {
            get
            {
                if (DLRow["PSE"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["PSE"]);
            }
            set
            {
                DLRow["PSE"] = (object)value;
            }
        }

        public double SSE
        {
            get
            {
                if (DLRow["SSE"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["SSE"]);
            }
            set
            {
                DLRow["SSE"] = (object)value;
            }
        }

        /// <summary>
        /// No guard here, unlike SigmaP just below.
        /// </summary>
        public double SigmaV
        {
            get
            {
                if (DLRow["SigmaV"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["SigmaV"]);
            }
            set
            {
                DLRow["SigmaV"] = (object)value;
            }
        }

        public double SigmaP
        {
            get
            {
                if (DLRow["SigmaP"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["SigmaP"]);
            }
            // Values whose magnitude exceeds 10000, and NaN, are ignored, so the previous SigmaP
            // remains.
            set
            {
                // For example, setting 10001 leaves the previous SigmaP in the row.
                if (Math.Abs(value) <= 10000)
                {
                    DLRow["SigmaP"] = (object)value;
                }
            }
        }

        /// <summary>
        /// Convert.ToInt16 throws OverflowException for stored values outside -32768..32767, even
        /// though the property is an int.
        /// </summary>
        public int Status
        {
            get
            {
                if (DLRow["Status"] is System.DBNull)
                {
                    return 0;
                }

                // The Int16 result widens to int for the return.
                return Convert.ToInt16(DLRow["Status"]);
            }
            set
            {
                // The setter stores the full int without a range check.
                DLRow["Status"] = (object)(value);
            }
        }

        /// <summary>
        /// This property and the torque properties below store only the number and ignore the unit
        /// passed in.
        /// </summary>
        public Shared.CommonShared.tUnitValue Tot
        {
            // The getter reads no unit column and builds the unit itself in both branches. The
            // value lives in Act_Torque_Tot.
            get
            {
                if (DLRow["Act_Torque_Tot"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.ActSiz_Torque);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Act_Torque_Tot"]), (long)UNITS.EUnit.ActSpr_Force_SpringSize);
            }
            set
            {
                DLRow["Act_Torque_Tot"] = (object)value.value;
            }
        }

        /// <summary>
        /// Stored in Act_Torque_Tot_at_seat, with no NaN guard.
        /// </summary>
        public Shared.CommonShared.tUnitValue Tot_at_seat
        {
            get
            {
                if (DLRow["Act_Torque_Tot_at_seat"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.ActSiz_Torque);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Act_Torque_Tot_at_seat"]), (long)UNITS.EUnit.ActSpr_Force_SpringSize);
            }
            set
            {
                DLRow["Act_Torque_Tot_at_seat"] = (object)value.value;
            }
        }

        /// <summary>
        /// The property name differs from its column, Act_Cond1Cd.
        /// </summary>
        public Shared.CommonShared.tUnitValue CD
        {
            get
            {
                if (DLRow["Act_Cond1Cd"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.ActSiz_Torque);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Act_Cond1Cd"]), (long)UNITS.EUnit.ActSpr_Force_SpringSize);
            }
            set
            {
                DLRow["Act_Cond1Cd"] = (object)value.value;
            }
        }

        /// <summary>
        /// Reads Act_Torque_Tst_0, a column separate from the ActForce_Tst_ cells that Force uses.
        /// </summary>
        public Shared.CommonShared.tUnitValue Tst
        {
            get
            {
                if (DLRow["Act_Torque_Tst_0"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.ActSiz_Torque);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Act_Torque_Tst_0"]),(long)UNITS.EUnit.ActSpr_Force_SpringSize);
            }
            set
            {
                DLRow["Act_Torque_Tst_0"] = (object)value.value;
            }
        }

        public Shared.CommonShared.tUnitValue Tbo
        {
            get
            {
                if (DLRow["Act_Torque_Tbo_0"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.ActSiz_Torque);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Act_Torque_Tbo_0"]), (long)UNITS.EUnit.ActSpr_Force_SpringSize);
            }
            set
            {
                DLRow["Act_Torque_Tbo_0"] = (object)value.value;
            }
        }

        /// <summary>
        /// Reads Act_Torque_Td_0, separate from TD_toOpen's Act_Torque_Td_0_toOpen.
        /// </summary>
        public Shared.CommonShared.tUnitValue TD
        {
            get
            {
                if (DLRow["Act_Torque_Td_0"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.ActSiz_Torque);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Act_Torque_Td_0"]), (long)UNITS.EUnit.ActSpr_Force_SpringSize);
            }
            set
            {
                DLRow["Act_Torque_Td_0"] = (object)value.value;
            }
        }

        /// <summary>
        /// Its own column, so setting TD does not change it.
        /// </summary>
        public Shared.CommonShared.tUnitValue TD_toOpen
        {
            get
            {
                if (DLRow["Act_Torque_Td_0_toOpen"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.ActSiz_Torque);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Act_Torque_Td_0_toOpen"]), (long)UNITS.EUnit.ActSpr_Force_SpringSize);
            }
            set
            {
                DLRow["Act_Torque_Td_0_toOpen"] = (object)value.value;
            }
        }


        /// <summary>
        /// Separate from CondName. A null cell reads as String.Empty.
        /// </summary>
        public string ServiceCondNameForNoise
        {
            get
            {
                if (DLRow["ServiceCondNameForNoise"] is System.DBNull)
                {
                    return String.Empty;
                }

                return Convert.ToString(DLRow["ServiceCondNameForNoise"]);
            }
            set
            {
                DLRow["ServiceCondNameForNoise"] = (object)value;
            }
        }

        /// <summary>
        /// LpiFi1 to LpiFi9 are nine separate columns rather than an array, so code that walks them
        /// must name each one. Every one reads 0 for null and stores its input unchanged.
        /// </summary>
        public double LpiFi1
        {
            get
            {
                if (DLRow["LpiFi1"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiFi1"]);
            }
            set
            {
                DLRow["LpiFi1"] = (object)value;
            }
        }

        public double LpiFi2
        {
            get
            {
                if (DLRow["LpiFi2"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiFi2"]);
            }
            set
            {
                DLRow["LpiFi2"] = (object)value;
            }
        }

        public double LpiFi3
        {
            get
            {
                if (DLRow["LpiFi3"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiFi3"]);
            }
            set
            {
                DLRow["LpiFi3"] = (object)value;
            }
        }

        public double LpiFi4
        {
            get
            {
                if (DLRow["LpiFi4"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiFi4"]);
            }
            set
            {
                DLRow["LpiFi4"] = (object)value;
            }
        }

        public double LpiFi5
        {
            get
            {
                if (DLRow["LpiFi5"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiFi5"]);
            }
            set
            {
                DLRow["LpiFi5"] = (object)value;
            }
        }

        public double LpiFi6
        {
            get
            {
                if (DLRow["LpiFi6"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiFi6"]);
            }
            set
            {
                DLRow["LpiFi6"] = (object)value;
            }
        }

        public double LpiFi7
        {
            get
            {
                if (DLRow["LpiFi7"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiFi7"]);
            }
            set
            {
                DLRow["LpiFi7"] = (object)value;
            }
        }

        public double LpiFi8
        {
            get
            {
                if (DLRow["LpiFi8"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiFi8"]);
            }
            set
            {
                DLRow["LpiFi8"] = (object)value;
            }
        }

        public double LpiFi9
        {
            get
            {
                if (DLRow["LpiFi9"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiFi9"]);
            }
            set
            {
                DLRow["LpiFi9"] = (object)value;
            }
        }

        /// <summary>
        /// Same nine-column layout as the LpiFi series, with the same null and setter rules.
        /// </summary>
        public double EtaSFi1
        {
            get
            {
                if (DLRow["EtaSFi1"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["EtaSFi1"]);
            }
            set
            {
                DLRow["EtaSFi1"] = (object)value;
            }
        }

        public double EtaSFi2
        {
            get
            {
                if (DLRow["EtaSFi2"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["EtaSFi2"]);
            }
            set
            {
                DLRow["EtaSFi2"] = (object)value;
            }
        }

        public double EtaSFi3
        {
            get
            {
                if (DLRow["EtaSFi3"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["EtaSFi3"]);
            }
            set
            {
                DLRow["EtaSFi3"] = (object)value;
            }
        }

        public double EtaSFi4
        {
            get
            {
                if (DLRow["EtaSFi4"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["EtaSFi4"]);
            }
            set
            {
                DLRow["EtaSFi4"] = (object)value;
            }
        }

        public double EtaSFi5
        {
            get
            {
                if (DLRow["EtaSFi5"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["EtaSFi5"]);
            }
            set
            {
                DLRow["EtaSFi5"] = (object)value;
            }
        }

        public double EtaSFi6
        {
            get
            {
                if (DLRow["EtaSFi6"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["EtaSFi6"]);
            }
            set
            {
                DLRow["EtaSFi6"] = (object)value;
            }
        }

        public double EtaSFi7
        {
            get
            {
                if (DLRow["EtaSFi7"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["EtaSFi7"]);
            }
            set
            {
                DLRow["EtaSFi7"] = (object)value;
            }
        }

        public double EtaSFi8
        {
            get
            {
                if (DLRow["EtaSFi8"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["EtaSFi8"]);
            }
            set
            {
                DLRow["EtaSFi8"] = (object)value;
            }
        }

        public double EtaSFi9
        {
            get
            {
                if (DLRow["EtaSFi9"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["EtaSFi9"]);
            }
            set
            {
                DLRow["EtaSFi9"] = (object)value;
            }
        }

        /// <summary>
        /// GxFi1 to GxFi9 follow the same nine-column layout, one property per column.
        /// </summary>
        public double GxFi1
        {
            get
            {
                if (DLRow["GxFi1"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["GxFi1"]);
            }
            set
            {
                DLRow["GxFi1"] = (object)value;
            }
        }

        public double GxFi2
        {
            get
            {
                if (DLRow["GxFi2"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["GxFi2"]);
            }
            set
            {
                DLRow["GxFi2"] = (object)value;
            }
        }

        public double GxFi3
        {
            get
            {
                if (DLRow["GxFi3"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["GxFi3"]);
            }
            set
            {
                DLRow["GxFi3"] = (object)value;
            }
        }

        public double GxFi4
        {
            get
            {
                if (DLRow["GxFi4"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["GxFi4"]);
            }
            set
            {
                DLRow["GxFi4"] = (object)value;
            }
        }

        public double GxFi5
        {
            get
            {
                if (DLRow["GxFi5"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["GxFi5"]);
            }
            set
            {
                DLRow["GxFi5"] = (object)value;
            }
        }

        public double GxFi6
        {
            get
            {
                if (DLRow["GxFi6"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["GxFi6"]);
            }
            set
            {
                DLRow["GxFi6"] = (object)value;
            }
        }

        public double GxFi7
        {
            get
            {
                if (DLRow["GxFi7"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["GxFi7"]);
            }
            set
            {
                DLRow["GxFi7"] = (object)value;
            }
        }

        public double GxFi8
        {
            get
            {
                if (DLRow["GxFi8"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["GxFi8"]);
            }
            set
            {
                DLRow["GxFi8"] = (object)value;
            }
        }

        public double GxFi9
        {
            get
            {
                if (DLRow["GxFi9"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["GxFi9"]);
            }
            set
            {
                DLRow["GxFi9"] = (object)value;
            }
        }

        /// <summary>
        /// GyFi1 to GyFi9 repeat the pattern, separate from the GxFi columns.
        /// </summary>
        public double GyFi1
        {
            get
            {
                if (DLRow["GyFi1"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["GyFi1"]);
            }
            set
            {
                DLRow["GyFi1"] = (object)value;
            }
        }

        public double GyFi2
        {
            get
            {
                if (DLRow["GyFi2"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["GyFi2"]);
            }
            set
            {
                DLRow["GyFi2"] = (object)value;
            }
        }

        public double GyFi3
        {
            get
            {
                if (DLRow["GyFi3"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["GyFi3"]);
            }
            set
            {
                DLRow["GyFi3"] = (object)value;
            }
        }

        public double GyFi4
        {
            get
            {
                if (DLRow["GyFi4"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["GyFi4"]);
            }
            set
            {
                DLRow["GyFi4"] = (object)value;
            }
        }

        public double GyFi5
        {
            get
            {
                if (DLRow["GyFi5"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["GyFi5"]);
            }
            set
            {
                DLRow["GyFi5"] = (object)value;
            }
        }

        public double GyFi6
        {
            get
            {
                if (DLRow["GyFi6"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["GyFi6"]);
            }
            set
            {
                DLRow["GyFi6"] = (object)value;
            }
        }

        public double GyFi7
        {
            get
            {
                if (DLRow["GyFi7"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["GyFi7"]);
            }
            set
            {
                DLRow["GyFi7"] = (object)value;
            }
        }

        public double GyFi8
        {
            get
            {
                if (DLRow["GyFi8"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["GyFi8"]);
            }
            set
            {
                DLRow["GyFi8"] = (object)value;
            }
        }

        public double GyFi9
        {
            get
            {
                if (DLRow["GyFi9"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["GyFi9"]);
            }
            set
            {
                DLRow["GyFi9"] = (object)value;
            }
        }

        /// <summary>
        /// TLFi1 to TLFi9 are nine more single-column properties with no guards.
        /// </summary>
        public double TLFi1
        {
            get
            {
                if (DLRow["TLFi1"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["TLFi1"]);
            }
            set
            {
                DLRow["TLFi1"] = (object)value;
            }
        }

        public double TLFi2
        {
            get
            {
                if (DLRow["TLFi2"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["TLFi2"]);
            }
            set
            {
                DLRow["TLFi2"] = (object)value;
            }
        }

        public double TLFi3
        {
            get
            {
                if (DLRow["TLFi3"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["TLFi3"]);
            }
            set
            {
                DLRow["TLFi3"] = (object)value;
            }
        }

        public double TLFi4
        {
            get
            {
                if (DLRow["TLFi4"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["TLFi4"]);
            }
            set
            {
                DLRow["TLFi4"] = (object)value;
            }
        }

        public double TLFi5
        {
            get
            {
                if (DLRow["TLFi5"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["TLFi5"]);
            }
            set
            {
                DLRow["TLFi5"] = (object)value;
            }
        }

        public double TLFi6
        {
            get
            {
                if (DLRow["TLFi6"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["TLFi6"]);
            }
            set
            {
                DLRow["TLFi6"] = (object)value;
            }
        }

        public double TLFi7
        {
            get
            {
                if (DLRow["TLFi7"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["TLFi7"]);
            }
            set
            {
                DLRow["TLFi7"] = (object)value;
            }
        }

        public double TLFi8
        {
            get
            {
                if (DLRow["TLFi8"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["TLFi8"]);
            }
            set
            {
                DLRow["TLFi8"] = (object)value;
            }
        }

        public double TLFi9
        {
            get
            {
                if (DLRow["TLFi9"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["TLFi9"]);
            }
            set
            {
                DLRow["TLFi9"] = (object)value;
            }
        }

        /// <summary>
        /// Lpe1mFi1 to Lpe1mFi9 are row-backed, unlike the in-memory Lpe1m_Overall_Orifice field.
        /// </summary>
        public double Lpe1mFi1
        {
            get
            {
                if (DLRow["Lpe1mFi1"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Lpe1mFi1"]);
            }
            set
            {
                DLRow["Lpe1mFi1"] = (object)value;
            }
        }

        public double Lpe1mFi2
        {
            get
            {
                if (DLRow["Lpe1mFi2"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Lpe1mFi2"]);
            }
            set
            {
                DLRow["Lpe1mFi2"] = (object)value;
            }
        }

        public double Lpe1mFi3
        {
            get
            {
                if (DLRow["Lpe1mFi3"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Lpe1mFi3"]);
            }
            set
            {
                DLRow["Lpe1mFi3"] = (object)value;
            }
        }

        public double Lpe1mFi4
        {
            get
            {
                if (DLRow["Lpe1mFi4"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Lpe1mFi4"]);
            }
            set
            {
                DLRow["Lpe1mFi4"] = (object)value;
            }
        }

        public double Lpe1mFi5
        {
            get
            {
                if (DLRow["Lpe1mFi5"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Lpe1mFi5"]);
            }
            set
            {
                DLRow["Lpe1mFi5"] = (object)value;
            }
        }

        public double Lpe1mFi6
        {
            get
            {
                if (DLRow["Lpe1mFi6"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Lpe1mFi6"]);
            }
            set
            {
                DLRow["Lpe1mFi6"] = (object)value;
            }
        }

        public double Lpe1mFi7
        {
            get
            {
                if (DLRow["Lpe1mFi7"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Lpe1mFi7"]);
            }
            set
            {
                DLRow["Lpe1mFi7"] = (object)value;
            }
        }

        public double Lpe1mFi8
        {
            get
            {
                if (DLRow["Lpe1mFi8"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Lpe1mFi8"]);
            }
            set
            {
                DLRow["Lpe1mFi8"] = (object)value;
            }
        }

        public double Lpe1mFi9
        {
            get
            {
                if (DLRow["Lpe1mFi9"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Lpe1mFi9"]);
            }
            set
            {
                DLRow["Lpe1mFi9"] = (object)value;
            }
        }

        /// <summary>
        /// LpiRFi1 to LpiRFi9 follow the same nine-column pattern.
        /// </summary>
        public double LpiRFi1
        {
            get
            {
                if (DLRow["LpiRFi1"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiRFi1"]);
            }
            set
            {
                DLRow["LpiRFi1"] = (object)value;
            }
        }

        public double LpiRFi2
        {
            get
            {
                if (DLRow["LpiRFi2"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiRFi2"]);
            }
            set
            {
                DLRow["LpiRFi2"] = (object)value;
            }
        }

        public double LpiRFi3
        {
            get
            {
                if (DLRow["LpiRFi3"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiRFi3"]);
            }
            set
            {
                DLRow["LpiRFi3"] = (object)value;
            }
        }

        public double LpiRFi4
        {
            get
            {
                if (DLRow["LpiRFi4"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiRFi4"]);
            }
            set
            {
                DLRow["LpiRFi4"] = (object)value;
            }
        }

        public double LpiRFi5
        {
            get
            {
                if (DLRow["LpiRFi5"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiRFi5"]);
            }
            set
            {
                DLRow["LpiRFi5"] = (object)value;
            }
        }

        public double LpiRFi6
        {
            get
            {
                if (DLRow["LpiRFi6"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiRFi6"]);
            }
            set
            {
                DLRow["LpiRFi6"] = (object)value;
            }
        }

        public double LpiRFi7
        {
            get
            {
                if (DLRow["LpiRFi7"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiRFi7"]);
            }
            set
            {
                DLRow["LpiRFi7"] = (object)value;
            }
        }

        public double LpiRFi8
        {
            get
            {
                if (DLRow["LpiRFi8"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiRFi8"]);
            }
            set
            {
                DLRow["LpiRFi8"] = (object)value;
            }
        }

        public double LpiRFi9
        {
            get
            {
                if (DLRow["LpiRFi9"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiRFi9"]);
            }
            set
            {
                DLRow["LpiRFi9"] = (object)value;
            }
        }

        /// <summary>
        /// LpiSFi1 to LpiSFi9 are the last nine-column series, with the same rules.
        /// </summary>
        public double LpiSFi1
        {
            get
            {
                if (DLRow["LpiSFi1"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiSFi1"]);
            }
            set
            {
                DLRow["LpiSFi1"] = (object)value;
            }
        }

        public double LpiSFi2
        {
            get
            {
                if (DLRow["LpiSFi2"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiSFi2"]);
            }
            set
            {
                DLRow["LpiSFi2"] = (object)value;
            }
        }

        public double LpiSFi3
        {
            get
            {
                if (DLRow["LpiSFi3"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiSFi3"]);
            }
            set
            {
                DLRow["LpiSFi3"] = (object)value;
            }
        }

        public double LpiSFi4
        {
            get
            {
                if (DLRow["LpiSFi4"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiSFi4"]);
            }
            set
            {
                DLRow["LpiSFi4"] = (object)value;
            }
        }

        public double LpiSFi5
        {
            get
            {
                if (DLRow["LpiSFi5"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiSFi5"]);
            }
            set
            {
                DLRow["LpiSFi5"] = (object)value;
            }
        }

        public double LpiSFi6
        {
            get
            {
                if (DLRow["LpiSFi6"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiSFi6"]);
            }
            set
            {
                DLRow["LpiSFi6"] = (object)value;
            }
        }

        public double LpiSFi7
        {
            get
            {
                if (DLRow["LpiSFi7"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiSFi7"]);
            }
            set
            {
                DLRow["LpiSFi7"] = (object)value;
            }
        }

        public double LpiSFi8
        {
            get
            {
                if (DLRow["LpiSFi8"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiSFi8"]);
            }
            set
            {
                DLRow["LpiSFi8"] = (object)value;
            }
        }

        /// <summary>
        /// Last of the per-frequency properties. There is no tenth column in any of these series.
        /// </summary>
        public double LpiSFi9
        {
            get
            {
                if (DLRow["LpiSFi9"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["LpiSFi9"]);
            }
            set
            {
                DLRow["LpiSFi9"] = (object)value;
            }
        }

        // ORIFICE PROPERTIES
        public Shared.CommonShared.tUnitValue Orifice_StaticP2Plate_Kpaa
        {
            // The unit is fixed at Pressure in both branches, and the setter keeps only
            // value.value. A number passed in another unit is therefore stored unconverted.
            get
            {
                if (DLRow["Orifice_StaticP2Plate_Kpaa"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)(UNITS.EUnit.Pressure));
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Orifice_StaticP2Plate_Kpaa"]),
                (long)(UNITS.EUnit.Pressure));
            }
            set
            {
                DLRow["Orifice_StaticP2Plate_Kpaa"] = (object)value.value;
            }
        }

        public Shared.CommonShared.tUnitValue Orifice_DeltaPForSizing_Kpaa
        {
            // Same fixed Pressure unit and number-only setter. NaN is stored as given.
            get
            {
                if (DLRow["Orifice_DeltaPForSizing_Kpaa"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)(UNITS.EUnit.Pressure));
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Orifice_DeltaPForSizing_Kpaa"]),
                    (long)(UNITS.EUnit.Pressure));
            }
            set
            {
                DLRow["Orifice_DeltaPForSizing_Kpaa"] = (object)value.value;
            }
        }

        public Shared.CommonShared.tUnitValue Orifice_DeltaPPermanentkPa_Plate
        {
            // Same fixed Pressure rule, with no guard on the number.
            get
            {
                if (DLRow["Orifice_DeltaPPermanentkPa_Plate"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)(UNITS.EUnit.Pressure));
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Orifice_DeltaPPermanentkPa_Plate"]),
                    (long)(UNITS.EUnit.Pressure));
            }
            set
            {
                DLRow["Orifice_DeltaPPermanentkPa_Plate"] = (object)value.value;
            }
        }

        public Shared.CommonShared.tUnitValue Orifice_P2_DownstreamOrificePlate_kPaA
        {
            // Same fixed Pressure rule, separate from the P2 property and its unit column.
            get
            {
                if (DLRow["Orifice_P2_DownstreamOrificePlate_kPaA"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)(UNITS.EUnit.Pressure));
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Orifice_P2_DownstreamOrificePlate_kPaA"]),
                    (long)(UNITS.EUnit.Pressure));
            }
            set
            {
                DLRow["Orifice_P2_DownstreamOrificePlate_kPaA"] = (object)value.value;
            }
        }

        /// <summary>
        /// No NaN or range handling here, unlike Cv. Whatever is passed is stored.
        /// </summary>
        public double Orifice_Cv
        {
            get
            {
                if (DLRow["Orifice_Cv"] is System.DBNull)
                {
                    return 0;
                }

                return Convert.ToDouble(DLRow["Orifice_Cv"]);
            }
            set
            {
                DLRow["Orifice_Cv"] = (object)(value);
            }
        }

        public Shared.CommonShared.tUnitValue Orifice_Velocity_Outlet_mpsec
        {
            // The unit is fixed at Orifice_Velocity. This is separate from VelocityValveOutlet,
            // which reads its own unit column.
            get
            {
                if (DLRow["Orifice_Velocity_Outlet_mpsec"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)(UNITS.EUnit.Orifice_Velocity));
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Orifice_Velocity_Outlet_mpsec"]),
                    (long)(UNITS.EUnit.Orifice_Velocity));
            }
            set
            {
                DLRow["Orifice_Velocity_Outlet_mpsec"] = (object)value.value;
            }
        }

        public Shared.CommonShared.tUnitValue Orifice_Mo_Outlet
        {
            // Fixed at Dimensionless. This is separate from Mo and Mo_Orifice.
            get
            {
                if (DLRow["Orifice_Mo_Outlet"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Dimensionless);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Orifice_Mo_Outlet"]), 
                    (long)UNITS.EUnit.Dimensionless);
            }
            set
            {
                DLRow["Orifice_Mo_Outlet"] = (object)value.value;
            }
        }

        public Shared.CommonShared.tUnitValue Orifice_PlateNoise_dBA
        {
            // The unit is fixed at Noise, unlike the Noise property, which reads NoiseUnit.
            get
            {
                if (DLRow["Orifice_PlateNoise_dBA"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Noise);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Orifice_PlateNoise_dBA"]),
                    (long)UNITS.EUnit.Noise);
            }
            set
            {
                DLRow["Orifice_PlateNoise_dBA"] = (object)value.value;
            }
        }

        public Shared.CommonShared.tUnitValue Orifice_SystemNoise_dBA
        {
            // Same fixed Noise unit. The setter stores only the number.
            get
            {
                if (DLRow["Orifice_SystemNoise_dBA"] is System.DBNull)
                {
                    return new Shared.CommonShared.tUnitValue(0, (long)UNITS.EUnit.Noise);
                }

                return new Shared.CommonShared.tUnitValue(Convert.ToDouble(DLRow["Orifice_SystemNoise_dBA"]),
                   (long)UNITS.EUnit.Noise);
            }
            set
            {
                DLRow["Orifice_SystemNoise_dBA"] = (object)value.value;
            }
        }

         #endregion
    }
}
