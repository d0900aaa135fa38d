/*
 * Holds pipe size and schedule records and declares an orifice plate sizing hook. PipeSizeDataBL
 * is a plain value container whose properties read and write private fields without checks.
 * OrificePlate's calculation method does nothing unless a derived class overrides it.
 */
namespace ISAValveSizing_v01
{
    /// <summary>
    /// As a struct, assignment or by-value passing copies all five fields, so setting a property on
    /// a copy leaves the original unchanged.
    /// </summary>
    public struct PipeSizeDataBL
    {
        int pipeSizeID;
        string pipeSizeIn;
        int rank;
        int pipeScheduleID;
        string pipeSchedule;
        public int Rank
        {
            get
            {
                return rank;
            }
            set
            {
                rank = value;
            }
        }
        public string PipeSizeIn
        {
            get
            {
                return pipeSizeIn;
            }
            set
            {
                pipeSizeIn = value;
            }
        }

        public int PipeSizeID
        {
            get { return pipeSizeID; }
            set { pipeSizeID = value; }

        }
        public string PipeSchedule
        {
            get { return pipeSchedule; }
            set { pipeSchedule = value; }
        }
        public int PipeScheduleID
        {
            get { return pipeScheduleID; }
            set { pipeScheduleID = value; }

        }
    }
    public class OrificePlate
    {
        /// <summary>
        /// The base body is empty, so calling it leaves both ref structures untouched.
        /// </summary>
        public virtual void Calculate_OrificePlate(ref Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref Sizing_DataStructures.sizingParameters _sizingParameters)
        {
        }
    }
}
