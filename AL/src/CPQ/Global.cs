/*
 * Holds process-wide static values (property-grid settings, user type, part ID and a min/max X-Y
 * extent), plus helpers for the uploads folder path and the next change-order number.
 */
using System;
using AL.Common.ThemeElements;
using System.IO;
namespace AL.CPQ
{
    public class Global
    {
        public static PropertyGridSettings pgSettings;

        private static string _userType;
        private static string _partId;

        #region AutoCADImageProperties
        /// <summary>
        /// Extent read and written through the four properties below; each value is 0 until
        /// assigned.
        /// </summary>
        private static double _minX, _minY, _maxX, _maxY;

        public static double MinX
        {
            get { return _minX; }
            set { _minX = value; }
        }

        public static double MinY
        {
            get { return _minY; }
            set { _minY = value; }
        }

        public static double MaxX
        {
            get { return _maxX; }
            set { _maxX = value; }
        }

        public static double MaxY
        {
            get { return _maxY; }
            set { _maxY = value; }
        }


        #endregion

        /// <summary>
        /// Each read creates the Uploads folder under the startup directory if it is missing, then
        /// returns that path with a trailing backslash.
        /// </summary>
        public static string UploadFilePath
        {
            get
            {
                string upath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Uploads\");
                if (!Directory.Exists(upath))
                {
                    Directory.CreateDirectory(upath);
                }
                return Path.Combine(System.Windows.Forms.Application.StartupPath, @"Uploads\");
            }
        }

        /// <summary>
        /// Adds one and pads results under 100 to three digits: "7" gives "008", "09" gives "010",
        /// "99" gives "100"; null counts as 0, and non-numeric text throws.
        /// </summary>
        public static string IncreaseTheChangeOrder(string oldOrderNumber)
        {
            int nChangeOrderNumber = Convert.ToInt32(oldOrderNumber);
            nChangeOrderNumber += 1;
            if (nChangeOrderNumber < 100)
            {
                if (nChangeOrderNumber > 9)
                    return string.Format("0{0}", nChangeOrderNumber.ToString());
                else
                    return string.Format("00{0}", nChangeOrderNumber.ToString());

            }
            else
                return nChangeOrderNumber.ToString();
        }

        public static string UserType
        {
            set { _userType = value; }
            get { return _userType; }
        }
        public static string PartID
        {
            get { return _partId; }
            set { _partId = value; }
        }

    }
   
}
