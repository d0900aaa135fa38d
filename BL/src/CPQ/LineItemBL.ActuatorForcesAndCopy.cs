/*
 * Holds the business logic for a line item. Properties read and write named columns of the current
 * row in BaseDL. The sizing methods turn valve specs from SpecSet and caller-supplied values into
 * areas, flow, seating and friction forces, spring-based actuator forces, a stiffness check and a
 * stem stress check. Each force method returns a number that callers pass into the next one. Copy
 * and CopyDetails duplicate the last row of BaseDL and then every related child table. They
 * rewrite project, revision and line item keys so the copies point at the new parent, and Copy
 * runs all of this inside one transaction that it begins and commits itself.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using BL.Common;
using System.Data;
using Shared;
using System.Globalization;
using DL.CPQ;

namespace BL.CPQ
{
    public partial class LineItemBL : BaseBL, ILineItemBL
    {
        #region "Declarations"
        #endregion
        #region "Properties"

        /// <summary>
        /// The ten driving-condition flags, first to tenth, each map one-to-one to a column of the
        /// same name on the current BaseDL row; a stored DBNull is not special-cased and goes
        /// straight to Convert.ToBoolean.
        /// </summary>
        public bool IsDrivingConditionsFirst
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsFirst"]); }
            set { BaseDL["IsDrivingConditionsFirst"] = value; }
        }
        //(2)
        public bool IsDrivingConditionsSecond
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsSecond"]); }
            set { BaseDL["IsDrivingConditionsSecond"] = value; }
        }
        //(3)
        public bool IsDrivingConditionsThird
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsThird"]); }
            set { BaseDL["IsDrivingConditionsThird"] = value; }
        }
        //(4)
        public bool IsDrivingConditionsFourth
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsFourth"]); }
            set { BaseDL["IsDrivingConditionsFourth"] = value; }
        }
        //(5)
        public bool IsDrivingConditionsFifth
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsFifth"]); }
            set { BaseDL["IsDrivingConditionsFifth"] = value; }
        }
        //(6)
        public bool IsDrivingConditionsSixth
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsSixth"]); }
            set { BaseDL["IsDrivingConditionsSixth"] = value; }
        }
        //(7)
        public bool IsDrivingConditionsSeventh
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsSeventh"]); }
            set { BaseDL["IsDrivingConditionsSeventh"] = value; }
        }
        //(8)
        public bool IsDrivingConditionsEighth
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsEighth"]); }
            set { BaseDL["IsDrivingConditionsEighth"] = value; }
        }
        //(9)
        public bool IsDrivingConditionsNinth
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsNinth"]); }
            set { BaseDL["IsDrivingConditionsNinth"] = value; }
        }
        //(10
        public bool IsDrivingConditionsTenth
        {
            get { return Convert.ToBoolean(BaseDL["IsDrivingConditionsTenth"]); }
            set { BaseDL["IsDrivingConditionsTenth"] = value; }
        }
        //Heading1
        public string FirstHeading
        {
            get { return Convert.ToString(BaseDL["FirstHeading"]); }
            set { BaseDL["FirstHeading"] = value; }
        }
        //Heading2
        public string SecondHeading
        {
            get { return Convert.ToString(BaseDL["SecondHeading"]); }
            set { BaseDL["SecondHeading"] = value; }
        }

        //Heading3
        public string ThirdHeading
        {
            get { return Convert.ToString(BaseDL["ThirdHeading"]); }
            set { BaseDL["ThirdHeading"] = value; }
        }

        //Heading4
        public string FourthHeading
        {
            get { return Convert.ToString(BaseDL["FourthHeading"]); }
            set { BaseDL["FourthHeading"] = value; }
        }
        //Heading5
        public string FifthHeading
        {
            get { return Convert.ToString(BaseDL["FifthHeading"]); }
            set { BaseDL["FifthHeading"] = value; }
        }
        //Heading6
        public string SixthHeading
        {
            get { return Convert.ToString(BaseDL["SixthHeading"]); }
            set { BaseDL["SixthHeading"] = value; }
        }
        //Heading7
        public string SeventhHeading
        {
            get { return Convert.ToString(BaseDL["SeventhHeading"]); }
            set { BaseDL["SeventhHeading"] = value; }
        }
        //Heading8
        public string EighthHeading
        {
            get { return Convert.ToString(BaseDL["EighthHeading"]); }
            set { BaseDL["EighthHeading"] = value; }
        }
        //Hedaing9
        public string NinthHeading
        {
            get { return Convert.ToString(BaseDL["NinthHeading"]); }
            set { BaseDL["NinthHeading"] = value; }
        }
        //Hedaing10
        public string TenthHeading
        {
            get { return Convert.ToString(BaseDL["TenthHeading"]); }
            set { BaseDL["TenthHeading"] = value; }
        }


        /// <summary>
        /// The column name comes from the tblITP_HDR enum member via Convert.ToString, which yields
        /// the member's name, so renaming the enum member changes which column is read.
        /// </summary>
        public string ITP_GUID
        {
            get
            {
                return Convert.ToString(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_GUID)]);
            }
            set
            {
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_GUID)] = value;
            }
        }
        public int ITP_ID
        {
            get
            {
                // A DBNull column yields 0 rather than reaching Convert.ToInt32, so a line item
                // with no ITP header reads as ID 0.
                if (BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)] is DBNull)
                {
                    return 0;
                }
                return Convert.ToInt32(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)]);
            }
            set
            {
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)] = value; ;
            }
        }
        public int ITP_RevisionNo
        {
            get
            {
                // Same DBNull-to-0 rule as ITP_ID, so a missing revision reads as revision 0.
                if (BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)] is DBNull)
                {
                    return 0;
                }
                return Convert.ToInt32(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)]);
            }
            set
            {
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)] = value; ;
            }
        }
      
      

        #endregion
        #region "Methods     

        #region//Lockings

        /// <summary>
        /// Clears the lock flag and owner, stamps LastLIOpenDate with the local time, and persists
        /// the row through BaseDL.SaveData inside a new transaction on UserSqlConnection that is
        /// committed right away.
        /// </summary>
        public void ReleaseLock()
        {
            Islocked = false;
            lockedby = 0;
            LastLIOpenDate = DateTime.Now;
            SqlTransaction = UserSqlConnection.BeginTransaction();
            BaseDL.SaveData();
            SqlTransaction.Commit();
        }
       
      #endregion

        #region//Sizing Calculations
        /// <summary>
        /// Maps a valve model ID to a trim-type label; an unknown model gives an empty string, and
        /// only model 76667 and 76669 look at other specs.
        /// </summary>
        public string GetTrimType(int Valvemodel)
        {
            switch (Valvemodel)
            {
                case 76664: return "PC (Par. Contoured)";
                case 76665: return "VP (V-Port)";
                case 76666: return "SC (Slotted Cage)";
                case 76667:
                    // For 76667 the micro-flow label needs both a matching PressureClass value ID
                    // (10015 or 50199) and a Size of at most 1.3; failing any check, including a
                    // null attribute, falls through to the plain contoured label.
                    if (SpecSet[Shared.CommonShared.Attributes.PressureClass] != null)
                        if (SpecSet[Shared.CommonShared.Attributes.PressureClass].ValueId == 10015 || SpecSet[CommonShared.Attributes.PressureClass].ValueId == 50199)
                        {
                            if (SpecSet[CommonShared.Attributes.Size] != null)
                            {
                                // "***" is stripped from the size string and '.' swapped for the
                                // current culture's decimal separator before parsing. For example,
                                // "1***" parses to 1, which is at most 1.3, so the result is "PC-M
                                // (Cont. Microflow)".
                                double sizeValue = double.Parse(SpecSet[CommonShared.Attributes.Size].ValueStr.Replace("***", "").Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                                // The 1.3 limit is parsed the same culture-aware way, so both
                                // sides of the comparison come from the same separator handling.
                                double specifiedsizeValue = double.Parse("1.3".Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                                if (sizeValue <= specifiedsizeValue)
                                    return "PC-M (Cont. Microflow)";
                            }
                        }
                    return "PC (Par. Contoured)";
                case 76668: return "CH (Cage Multihole)";
                case 76663: return "CH (Cage Multihole)";
                // Staged trims depend on the stage count, taken from the NoofStages attribute's
                // value ID.
                case 76669: string stagedTrimType = GetGVLNTrimType(Convert.ToInt32(SpecSet[CommonShared.Attributes.NoofStages].ValueId)); return stagedTrimType;
                default: return "";

            }
        }

        /// <summary>
        /// Returns a staged-trim label only when ValveModelId() is 76669 and the stage, as a
        /// string, is "1" to "5"; each maps to the matching StagedTrim enum value rendered by
        /// CommonShared.GetString, and anything else yields "".
        /// </summary>
        private String GetGVLNTrimType(int stage)
        {

            if (ValveModelId() == 76669)
            {
                switch (CommonShared.GetString(stage))
                {
                    case "1":
                        return CommonShared.GetString((int)CommonShared.StagedTrim.StagedTrim1);
                    case "2":
                        return CommonShared.GetString((int)CommonShared.StagedTrim.StagedTrim2);
                    case "3":
                        return CommonShared.GetString((int)CommonShared.StagedTrim.StagedTrim3);
                    case "4":
                        return CommonShared.GetString((int)CommonShared.StagedTrim.StagedTrim4);
                    case "5":
                        return CommonShared.GetString((int)CommonShared.StagedTrim.StagedTrim5);
                }
            }
            return "";
        }
        /// <summary>
        /// Buckets the pressure rating into a group name: Class150 gives Group150, Class300 gives
        /// Group300, and any other value, including unknown ones, gives Group600.
        /// </summary>
        public double GetPackingDetails(string stemDia, int packingType, int pressureRating)
        {
            string pressRating = "";
            if (pressureRating == (int)CommonShared.PressureRating.Class150)
                pressRating = CommonShared.PressureRatingGroup.Group150.ToString();
            else if (pressureRating == (int)CommonShared.PressureRating.Class300)
                pressRating = CommonShared.PressureRatingGroup.Group300.ToString();
            else
                pressRating = CommonShared.PressureRatingGroup.Group600.ToString();
            // Both the raw rating and its group name go to the reference-data lookup, and the
            // returned value is converted to double through SetCulture_ConvertDouble.
            return SetCulture_ConvertDouble(Convert.ToString(RefDataDL.GetPackingDetails(stemDia, packingType, pressureRating, pressRating)));
        }
        public double CalculateSeatArea()
        {
            // Area = pi*d^2/4 scaled by 10^-2. For a seat diameter of 10 this gives 78.54 * 0.01 =
            // 0.785. SeatDia has its '.' replaced with the culture's decimal separator, like the size parsing above.
            return (((Math.PI) * (Math.Pow(Convert.ToDouble(SpecSet[CommonShared.Attributes.SeatDia].ValueStr.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), 2)) / 4) * Math.Pow(10, -2));
        }
        public double CalculateCageArea()
        {
            return (((Math.PI) * (Math.Pow(0, 2)) / 4) * Math.Pow(10, -2));
        }
        /// <summary>
        /// Same area formula as CalculateSeatArea but for any diameter; a value of 20 gives
        /// pi*400/4 = 314.16, times 0.01 = 3.1416.
        /// </summary>
        public double CalculateArea(double value)
        {
            return (((Math.PI) * (Math.Pow(value, 2)) / 4) * Math.Pow(10, -2));
        }
        /// <summary>
        /// Signed flow force from the areas and shut-off pressure drop; the pressure is scaled by
        /// 1.02, then the product by 9.807/1000. The area combination depends on whether the
        /// balance type is one of the three balanced kinds and on flow action.
        /// </summary>
        public double CalculateFlowForce(double seatArea, double stemArea, double cageArea, double shuttOffDeltaPressue, int BalanceType, int FlowAction)
        {
            if (BalanceType == Convert.ToInt32(CommonShared.Balancing.SingleSeatBalanced) || BalanceType == Convert.ToInt32(CommonShared.Balancing.NoseGuideBalanced) || BalanceType == Convert.ToInt32(CommonShared.Balancing.Pilot))
            {
                if (FlowAction == Convert.ToInt32(CommonShared.FlowAction.FlowToOpen))
                {
                    // For balanced flow-to-open, stem and seat areas add and the cage area
                    // subtracts; with zero cage area this reduces to (stem + seat) times the
                    // scaled pressure.
                    return (-cageArea + stemArea + seatArea) * (shuttOffDeltaPressue * 1.02) * 9.807 / 1000;
                }

                return (cageArea - seatArea) * (shuttOffDeltaPressue * 1.02) * 9.807 / 1000;

            }
            else // Equation for Unbalanced Valves 
            {
                if (FlowAction == Convert.ToInt32(CommonShared.FlowAction.FlowToOpen))
                {
                    // For unbalanced flow-to-open only the seat area counts. A seat area of 0.785
                    // and a drop of 10 give 0.785*10.2*9.807/1000 ≈ 0.0785.
                    return (seatArea * (shuttOffDeltaPressue * 1.02) * 9.807 / 1000);
                }

                // For unbalanced flow-to-close the result is negative whenever the seat area
                // exceeds the stem area; the sign is what the closing and opening methods branch
                // on.
                return (-seatArea + stemArea) * (shuttOffDeltaPressue * 1.02) * 9.807 / 1000;
            }
        }
        /// <summary>
        /// Seating force is the seat circumference times a per-class load of 0.6 or 1.5, scaled by
        /// 9.807/1000; classes not listed give 0. A 50 diameter at 0.6 gives 50*pi*0.6*9.807/1000 ≈
        /// 0.924.
        /// </summary>
        public double CalculateSeatingForce(double seatDiameter, int leakageClass)
        {
            if (leakageClass == Convert.ToInt32(CommonShared.ShutOffClass.Class5) || leakageClass == Convert.ToInt32(CommonShared.ShutOffClass.ClassIV))
            {
                return (seatDiameter * (Math.PI) * 0.6 * 9.807 / 1000);
            }
            else if (leakageClass == Convert.ToInt32(CommonShared.ShutOffClass.ClassVI) || leakageClass == Convert.ToInt32(CommonShared.ShutOffClass.ClassV))
            {
                return (seatDiameter * (Math.PI) * 1.5 * 9.807 / 1000);
            }
            else
                return 0;
        }
        /// <summary>
        /// Closing force is returned negative, matching the sign of the available closing force. A
        /// negative flow force is left out of the sum. Flow 2, seating 1, packing 0.5 and safety
        /// 1.25 give -(3.5*1.25) = -4.375.
        /// </summary>
        public double CalculateNeededClosingForce(double flowForce, double seatingForce, double packingFrictionForce, double safteyFactor)
        {
            //Needed Closing force 
            double neededClosingForce = 0; ;
            if (flowForce < 0)
            {
                neededClosingForce = seatingForce + packingFrictionForce;
                return -(neededClosingForce * safteyFactor);
            }
            else
            {
                neededClosingForce = flowForce + seatingForce + packingFrictionForce;
                return -(neededClosingForce * safteyFactor);
            }
        }
        /// <summary>
        /// Only a negative flow force adds to the friction it must overcome. Flow -2, packing 0.5
        /// and safety 1.25 give (2+0.5)*1.25 = 3.125; any flow force of zero or more leaves
        /// friction times safety.
        /// </summary>
        public double CalculateNeededOpeningForce(double flowForce, double packingFrictionForce, double safteyFactor)
        {
            if (flowForce < 0)
                return ((-flowForce + packingFrictionForce) * safteyFactor);
            else
                return (packingFrictionForce * safteyFactor);
        }
        /// <summary>
        /// For the FTOC seating action the spring range's maximum works against the air supply;
        /// otherwise the minimum spring value alone, negated, is the closing force. Both are scaled
        /// by the conversion factor and 9.807/1000.
        /// </summary>
        public double CalculateAvailableClosingForce(int flowForceAction, double airSupply, double maxSpringValue, double minSpringValue, double actuatorCoversionFactor)
        {
            if (flowForceAction == Convert.ToInt32(CommonShared.FlowForceAction.SeatingForceActionFTOC))
                return ((-airSupply + maxSpringValue) * actuatorCoversionFactor * 9.807 / 1000);
            else
                return -(minSpringValue * actuatorCoversionFactor * 9.807 / 1000);
        }
        /// <summary>
        /// Opening force is the positive counterpart: maximum spring for FTOC, otherwise air supply
        /// minus the minimum spring.
        /// </summary>
        public double CalculateAvailableOpeningForce(int flowForceAction, double airSupply, double maxSpringValue, double minSpringValue, double actuatorCoversionFactor)
        {
            if (flowForceAction == Convert.ToInt32(CommonShared.FlowForceAction.SeatingForceActionFTOC))
                return maxSpringValue * actuatorCoversionFactor * 9.807 / 1000;
            else
                return ((airSupply - minSpringValue) * actuatorCoversionFactor * 9.807 / 1000);

        }
        /// <summary>
        /// Only magnitudes are compared, so the opposite sign conventions of closing and opening
        /// forces do not matter; equal magnitudes return false.
        /// </summary>
        public bool isClosingForce(double availableClosingForce, double neededClosingForce)
        {
            if (Math.Abs(availableClosingForce) > Math.Abs(neededClosingForce))
            {
                return true;
            }
            return false;
        }
        public bool isOpeningForce(double availableOpenigForce, double neededOpeningForce)
        {
            if (Math.Abs(availableOpenigForce) > Math.Abs(neededOpeningForce))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The stiffness value is a tenth of the spring range scaled like the other forces. Minimum
        /// 20, maximum 40 and factor 100 give 0.1*20*100*9.807/1000 ≈ 1.961. Symbol is "&lt;" when
        /// the flow force's magnitude exceeds it.
        /// </summary>
        public bool CalculateStiffnessRatio(double minSpringValue, double maxSpringValue, double actuatorCoversionfactor, out double stiffnessRatio, double flowForce, out string symbol)
        {
            stiffnessRatio = ((0.1 * (maxSpringValue - minSpringValue))) * actuatorCoversionfactor * 9.807 / 1000;

            // A positive flow force always passes; only the symbol records which side is larger.
            if (flowForce > 0)
            {
                if (Math.Abs(flowForce) > stiffnessRatio)
                {
                    symbol = "<";
                }
                else
                {
                    symbol = ">";
                }
                return true;
            }
            else if (flowForce < 0 && stiffnessRatio > Math.Abs(flowForce))
            {
                symbol = ">";
                return true;
            }
            else if (flowForce < 0 && stiffnessRatio < Math.Abs(flowForce))
            {
                symbol = "<";
                return false;
            }
            // Reached for zero flow force, or a negative one whose magnitude exactly equals the
            // stiffness value; both pass with an empty symbol.
            symbol = "";
            return true;
        }
        /// <summary>
        /// Stress is the force divided by the stem's lookup value, times 101.968, and passes when
        /// below 14. An unlisted stem diameter looks up 0, so the division gives infinity or NaN,
        /// which the checks below turn into a stress of 0 and a failed result.
        /// </summary>
        public bool CalculateStemStress(int StemDia, double maxAbsoluteForce, double stemArea, out double stemStress)
        {
            stemStress = maxAbsoluteForce / GetArrestValueValues(StemDia) * 101.968;
            if (Double.IsNaN(stemStress))
            {
                stemStress = 0.0;
                return false;
            }
            else if (Double.IsInfinity(stemStress))
            {
                stemStress = 0.0;
                return false;
            }
            else if (Double.IsNegativeInfinity(stemStress))
            {
                stemStress = 0.0;
                return false;
            }
            else if (stemStress < 14)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Lookup value per stem diameter enum; three diameters share 864, and any value not listed
        /// returns 0.
        /// </summary>
        public double GetArrestValueValues(int StemDia)
        {
            double arrestValue = 0.0;
            if (StemDia == Convert.ToInt32(CommonShared.Stem_Dia.StemDia134))
                arrestValue = 92;
            else if (StemDia == Convert.ToInt32(CommonShared.Stem_Dia.StemDia1678))
                arrestValue = 216;
            else if (StemDia == Convert.ToInt32(CommonShared.Stem_Dia.StemDia234))
                arrestValue = 621;
            else if (StemDia == Convert.ToInt32(CommonShared.Stem_Dia.StemDia3) || StemDia == Convert.ToInt32(CommonShared.Stem_Dia.StemDia2) || StemDia == Convert.ToInt32(CommonShared.Stem_Dia.StemDia4))
                arrestValue = 864;
            return arrestValue;
        }
        #endregion

        /// <summary>
        /// Duplicates the last row of BaseDL and all its related child rows in one transaction
        /// opened on UserSqlConnection. Header fields are changed first, then the header's CopyData
        /// runs, because the child rows need the key that copy produces. On any exception the work
        /// is rolled back and the exception rethrown.
        /// </summary>
        public override void Copy()
        {
            SqlTransaction sqlTransaction = null;
            try
            {
                sqlTransaction = this.UserSqlConnection.BeginTransaction();
                // The tag count is read inside the new transaction; it picks the " - Copy" versus
                // numbered " - Copy-n" suffix below.
                int insertCount = CommonBL.GetTagCount(this.UserID, this.ProjectGUID, this.Tag, ref sqlTransaction);
                BaseDL.SqlTransaction = sqlTransaction;
                // All header edits below apply to the last row, the row being copied.
                BaseDL.CurrentRow = BaseDL.RowCount - 1;
                // Three modes: a line item copy to a new project without a revision, a revision
                // copy that keeps the header as is, and a plain in-project duplicate when
                // IsForCopyLineitem is false.
                if (IsForCopyLineitem)
                {
                    if (!IsForCopyRevision)
                    {
                        BaseDL["ProjectGUID"] = this.ProjectBL.ProjectGUID;
                        BaseDL["ProjectID"] = ProjectBL.MaxId;
                        // A new line item GUID is issued only when both revNo/RevNo and
                        // projectrevNo/ProjectRevNo pairs match; otherwise the existing GUID is
                        // kept.
                        if (this.RevNo == this.revNo && this.ProjectRevNo == this.projectrevNo)
                        {
                            LineItemGUID = Guid.NewGuid().ToString();
                        }
                    }
                }

                else if (!IsForCopyLineitem)
                {
                    // Tags under 248 characters keep their full text plus a suffix, so "A1" with a
                    // count of 3 becomes "A1 - Copy-3". Longer tags are cut to 245 characters
                    // before the numbered suffix.
                    if (Tag.Length < 248)
                    {
                        if (insertCount == 1)
                            BaseDL["Tag"] = BaseDL["Tag"].ToString().Substring(0, this.Tag.Length) + " - Copy";
                        else
                            BaseDL["Tag"] = BaseDL["Tag"].ToString().Substring(0, this.Tag.Length) + " - Copy-" + insertCount;
                    }
                    else
                    {
                        BaseDL["Tag"] = BaseDL["Tag"].ToString().Substring(0, 245) + " - Copy-" + insertCount;
                    }

                    // Pads the item number to three digits: 7 becomes "007", 42 becomes "042", and
                    // 123 is unchanged.
                    if (Convert.ToInt32(BaseDL["ItemNumber"]) < 10)
                        BaseDL["ItemNumber"] = "00" + BaseDL["ItemNumber"];
                    else if (Convert.ToInt32(BaseDL["ItemNumber"]) <= 99)
                        BaseDL["ItemNumber"] = "0" + BaseDL["ItemNumber"];
                    else
                        BaseDL["ItemNumber"] = BaseDL["ItemNumber"];

                    // A duplicated line item starts again at revision 0.
                    BaseDL["RevNo"] = "0";

                    // The where clause picks the highest LineItemID in the project, which is where
                    // the new copy is found. Apostrophes in the GUID are doubled so the value
                    // stays a valid SQL string literal.
                    BaseDL.WhereClause = "LineItemID = (select max(LineItemID) from " + BaseDL.PrimaryTable + " where ProjectGUID ='" + (ProjectGUID ?? "").Replace("'", "''") + "' )";
                    LineItemGUID = Guid.NewGuid().ToString();
                }

                // CreationDate is set before CopyData so the copied header carries the copy time
                // rather than the source's.
                CreationDate = CommonBL.ConverttoEnglishdateformat(DateTime.Now);
                // Copying to another project overrides whatever project keys the branches above
                // set, using ProjectID instead of MaxId.
                if (CopytoOtherProject)
                {
                    BaseDL["ProjectGUID"] = ProjectBL.ProjectGUID;
                    BaseDL["ProjectID"] = ProjectBL.ProjectID;
                }
                // Writes the header copy; in the plain duplicate mode BaseDL.LastKeyGenerated then
                // holds the new LineItemID used for the children.
                BaseDL.CopyData(IsForCopyLineitem);

                foreach (DL.Common.Relation relation in BaseDL.relations)
                {
                    // Accepts pending changes on the child table so each child row starts
                    // unchanged before its keys are rewritten.
                    relation.BaseDL.dt.AcceptChanges();
                    if (IsForCopyLineitem)
                    {
                        if (!IsForCopyRevision)
                        {
                            for (int i = 0; i < relation.BaseDL.RowCount; i++)
                            {
                                // ProjectID is written twice; the second write wins and uses
                                // ProjectID when copying to another project, otherwise MaxId.
                                relation.BaseDL[i, "ProjectID"] = this.ProjectBL.MaxId;
                                relation.BaseDL[i, "ProjectGUID"] = this.ProjectBL.ProjectGUID;
                                relation.BaseDL[i, "ProjectID"] = CopytoOtherProject ? this.ProjectBL.ProjectID : this.ProjectBL.MaxId;
                                relation.BaseDL[i, "LineItemGUID"] = LineItemGUID;

                            }
                        }
                        else if (IsForCopyRevision)
                        {
                            // In a revision copy, each child row is stamped with this item's
                            // RevNo, LineItemID, GUID and project revision; the project keys come
                            // from ProjectBL.
                            if (ProjectBL.IsForCopyProject)
                            {
                                for (int i = 0; i < relation.BaseDL.RowCount; i++)
                                {
                                    relation.BaseDL[i, "RevNo"] = this.RevNo;
                                    relation.BaseDL[i, "ProjectID"] = this.ProjectBL.projectid;
                                    relation.BaseDL[i, "LineItemID"] = this.LineItemID;
                                    relation.BaseDL[i, "ProjectRevNo"] = this.ProjectRevNo;
                                    relation.BaseDL[i, "LineItemGUID"] = LineItemGUID;
                                }
                            }
                            else if (!this.ProjectBL.IsForCopyProject)
                            {
                                for (int i = 0; i < relation.BaseDL.RowCount; i++)
                                {
                                    // When the project itself is not being copied, deleted child
                                    // rows are skipped and the project revision comes from
                                    // ProjectBL.ProjectRevNo.
                                    if (relation.BaseDL.getRowState(i).ToString() != "Deleted")
                                    {
                                        relation.BaseDL[i, "RevNo"] = this.RevNo;
                                        relation.BaseDL[i, "ProjectID"] = this.ProjectBL.ProjectID;
                                        relation.BaseDL[i, "LineItemID"] = this.LineItemID;
                                        relation.BaseDL[i, "ProjectRevNo"] = this.ProjectBL.ProjectRevNo;
                                        relation.BaseDL[i, "LineItemGUID"] = LineItemGUID;
                                    }
                                }
                                 
                                // When saving as a new revision, spec rows whose value changed
                                // since the previous spec snapshot get the current RevNo as
                                // SpecRevNo. This runs only if the snapshot has rows and its first
                                // product matches the first SpecSet entry.
                                if (relation.RelationName == "LineItemSpecs" && this.SaveAsNewRevision && dtPreviousSpec.Rows.Count > 0)
                                {
                                    if (SpecSet.Count > 0 && Convert.ToInt32(dtPreviousSpec.Rows[0]["ProductId"]) == this.SpecSet[0].ProductId)
                                    {
                                        for (int i = 0; i < relation.BaseDL.RowCount; i++)
                                        {
                                            if (relation.BaseDL.getRowState(i) != DataRowState.Deleted)
                                            {
                                                // Finds the previous row with the same ProductId and
                                                // ATT_ID. If the attribute's VALUE_ID changed from 5
                                                // to 7, SpecRevNo becomes the current RevNo; rows
                                                // with no earlier match or an unchanged value keep
                                                // theirs.
                                                DataRow[] rows = dtPreviousSpec.Select("ProductId=" + relation.BaseDL[i, "ProductId"] + " and ATT_ID = " + relation.BaseDL[i, "ATT_ID"]);
                                                if (rows.Length > 0 && Convert.ToInt32(rows[0]["VALUE_ID"]) != Convert.ToInt32(relation.BaseDL[i, "VALUE_ID"]))
                                                {
                                                    relation.BaseDL[i, "SpecRevNo"] = this.RevNo;
                                                }
                                                   
                                            }
                                        }
                                    } 
                                }
                            }
                        }
                    }

                                    else if (!IsForCopyLineitem)
                                    {
                                        // In a plain duplicate every child row is pointed at the
                                        // newly generated header key, and this object's LineItemID
                                        // and MaxLineitemId are updated to that key as well.
                                        for (int i = 0; i < relation.BaseDL.RowCount; i++)
                                        {
                                            relation.BaseDL[i, "LineItemID"] = BaseDL.LastKeyGenerated;
                                            relation.BaseDL[i, "RevNo"] = this.RevNo;
                                            relation.BaseDL[i, "ProjectId"] = this.ProjectBL.ProjectID;
                                            relation.BaseDL[i, "ProjectGUID"] = this.ProjectBL.ProjectGUID;
                                            relation.BaseDL[i, "LineItemGUID"] = LineItemGUID;
                                            this.MaxLineitemId = BaseDL.LastKeyGenerated;
                                            this.LineItemID = BaseDL.LastKeyGenerated;
                                        }

                                    }
                                    // Each child copy uses the same connection and transaction as
                                    // the header, so the commit or rollback below covers header
                                    // and children together.
                                    relation.BaseDL.SqlConnection = this.UserSqlConnection;
                                    relation.BaseDL.SqlTransaction = SqlTransaction;
                                    relation.BaseDL.CopyData(IsForCopyLineitem);
                                }
                                SqlTransaction.Commit();
                            }
                            catch (Exception ex)
                            {
                                // Rolls back header and child inserts, then rethrows so the caller
                                // sees the original exception.
                                SqlTransaction.Rollback();
                                SqlTransaction.Dispose();
                                throw;
                            }
                            finally
                            {
                                SqlTransaction.Dispose();
                            }
        }

        /// <summary>
        /// Does the same duplication as Copy, but inside a transaction the caller owns. There is no
        /// commit or rollback here; any exception is swallowed and reported only as a false return,
        /// leaving the caller to decide on the transaction.
        /// </summary>
        public bool CopyDetails(ref SqlTransaction pSqlTransaction)
        {
            bool res = true;
            try
            {
               
                // The tag count is read in the caller's transaction before it is assigned to this
                // object.
                int insertCount = CommonBL.GetTagCount(this.UserID, this.ProjectGUID, this.Tag, ref pSqlTransaction);
                this.SqlTransaction = pSqlTransaction;
                BaseDL.CurrentRow = BaseDL.RowCount - 1;
                if (IsForCopyLineitem)
                {
                    // Unlike Copy, a line item copy here always gets a new GUID and resets the
                    // header revision to 0.
                    if (!IsForCopyRevision)
                    {
                        BaseDL["ProjectGUID"] = this.ProjectBL.ProjectGUID;
                        BaseDL["ProjectID"] = this.ProjectBL.MaxId ;
                        BaseDL["RevNo"] = "0";                     
                        LineItemGUID = Guid.NewGuid().ToString();
                    }
                }

                else if (!IsForCopyLineitem)
                {
                    // Same tag suffix rule as Copy: tags under 248 characters keep their full
                    // text, longer ones are cut to 245 characters before the numbered suffix.
                    if (Tag.Length < 248)
                    {
                        if (insertCount == 1)
                            BaseDL["Tag"] = BaseDL["Tag"].ToString().Substring(0, this.Tag.Length) + " - Copy";
                        else
                            BaseDL["Tag"] = BaseDL["Tag"].ToString().Substring(0, this.Tag.Length) + " - Copy-" + insertCount;
                    }
                    else
                    {
                        BaseDL["Tag"] = BaseDL["Tag"].ToString().Substring(0, 245) + " - Copy-" + insertCount;
                    }
                    BaseDL["RevNo"] = "0";
                    // Locates the new copy as the highest LineItemID in the project, with
                    // apostrophes in the GUID doubled.
                    BaseDL.WhereClause = "LineItemID = (select max(LineItemID) from " + BaseDL.PrimaryTable + " where ProjectGUID ='" + (ProjectGUID ?? "").Replace("'", "''") + "')";
                    LineItemGUID = Guid.NewGuid().ToString();

                }
                CreationDate = CommonBL.ConverttoEnglishdateformat(DateTime.Now);
                // Writes the header first so BaseDL.LastKeyGenerated is available for the
                // plain-duplicate children below.
                BaseDL.CopyData(IsForCopyLineitem);

                foreach (DL.Common.Relation relation in BaseDL.relations)
                {
                    relation.BaseDL.dt.AcceptChanges();
                    if (IsForCopyLineitem)
                    {
                        if (!IsForCopyRevision)
                        {
                            for (int i = 0; i < relation.BaseDL.RowCount; i++)
                            {
                                relation.BaseDL[i, "ProjectID"] = this.ProjectBL.MaxId;
                                relation.BaseDL[i, "ProjectGUID"] = this.ProjectBL.ProjectGUID;
                                relation.BaseDL[i, "LineItemGUID"] = LineItemGUID;
                                // Child rows of a line item copy also restart at revision 0,
                                // matching the header.
                                relation.BaseDL[i, "RevNo"] = "0";
                            }
                        }
                        else if (IsForCopyRevision)
                        {
                            if (ProjectBL.IsForCopyProject)
                            {
                                for (int i = 0; i < relation.BaseDL.RowCount; i++)
                                {
                                    relation.BaseDL[i, "RevNo"] = RevNo;
                                    relation.BaseDL[i, "ProjectID"] = ProjectID;
                                    relation.BaseDL[i, "LineItemID"] = LineItemID;
                                    relation.BaseDL[i, "ProjectRevNo"] = ProjectRevNo;
                                    relation.BaseDL[i, "LineItemGUID"] = LineItemGUID;
                                }
                            }
                            else if (!ProjectBL.IsForCopyProject)
                            {
                                // Rows are not filtered by state here and ProjectRevNo is not
                                // written, unlike the matching branch in Copy.
                                for (int i = 0; i < relation.BaseDL.RowCount; i++)
                                {

                                    relation.BaseDL[i, "RevNo"] = RevNo;
                                    relation.BaseDL[i, "ProjectID"] = ProjectID;
                                    relation.BaseDL[i, "LineItemID"] = LineItemID;
                                    relation.BaseDL[i, "LineItemGUID"] = LineItemGUID;
                                }
                            }
                        }
                    }

                    else if (!IsForCopyLineitem)
                    {
                        // Child rows take the new header key, and this object's IDs follow it, as
                        // in Copy.
                        for (int i = 0; i < relation.BaseDL.RowCount; i++)
                        {
                            relation.BaseDL[i, "LineItemID"] = BaseDL.LastKeyGenerated;
                            relation.BaseDL[i, "RevNo"] = this.RevNo;
                            relation.BaseDL[i, "LineItemGUID"] = this.LineItemGUID;
                            this.MaxLineitemId = BaseDL.LastKeyGenerated;
                            this.LineItemID = BaseDL.LastKeyGenerated;
                        }

                    }

                    // The connection is taken from the caller's transaction so every child insert
                    // joins it.
                    relation.BaseDL.SqlConnection = SqlTransaction.Connection;
                    relation.BaseDL.SqlTransaction = SqlTransaction;
                    relation.BaseDL.CopyData(IsForCopyLineitem);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one in the child copies, only flips the result to false;
                // rows already written in the transaction remain until the caller rolls back.
                res = false;
            }
            return res;
        }

        #endregion
    }
}
