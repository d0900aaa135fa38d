/*
 * Typed views over rows of user personalization data. Each UserPreferencesPersonalization holds a
 * DataRow and maps every property to one named column, so setting a property writes straight into
 * that row. UserPreferencesPersonalizations.AddPersonalization copies a source table into new rows
 * taken from the BL's data layer, and DeletePersonalization marks a wrapped row for deletion.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BL.CPQ
{
    public class UserPreferencesPersonalization
    {
        /// <summary>
        /// Every property reads and writes this row. The getters go through Convert, so a DBNull
        /// value in any column throws instead of returning a default.
        /// </summary>
        private DataRow DLRow;

        public UserPreferencesBL UserPreferencesBL;

        public void SaveUserPreference(DataTable dtUserPref)
        { 

        }

        public UserPreferencesPersonalization(DataRow dr, UserPreferencesBL UserPreferencesBL)
        {
            DLRow = dr;
            this.UserPreferencesBL = UserPreferencesBL;
        }

        public void DeleteRow()
        {
            // DataRow.Delete removes a row that is still in Added state outright; any other row is
            // marked Deleted, and its columns can no longer be read through this wrapper.
            DLRow.Delete();
        }

        public int UserId
        {
            get
            {
                return Convert.ToInt32(DLRow["UserId"]);
            }
            set
            {
                DLRow["UserId"] = value;
            }
        }

        public int ProfileId
        {
            get
            {
                return Convert.ToInt32(DLRow["ProfileId"]);
            }
            set
            {
                DLRow["ProfileId"] = value;
            }
        }

        public int ProductTypeId
                {
                    get
                    {
                        return Convert.ToInt32(DLRow["ProductTypeId"]);
                    }
                    set
                    {
                        DLRow["ProductTypeId"] = value;
                    }
                }

        public int ScrSeqForGrid
        {
            get
            {
                return Convert.ToInt32(DLRow["ScrSeqForGrid"]);
            }
            set
            {
                DLRow["ScrSeqForGrid"] = value;
            }
        }
        public int ScrSeqForSummary
        {
            get
            {
                return Convert.ToInt32(DLRow["ScrSeqForSummary"]);
            }
            set
            {
                DLRow["ScrSeqForSummary"] = value;
            }
        }

        public int AttributeId
        {
            get
            {
                return Convert.ToInt32(DLRow["AttributeId"]);
            }
            set
            {
                DLRow["AttributeId"] = value;
            }
        }

        public bool IsSummary
        {
            get
            {
                return Convert.ToBoolean(DLRow["IsSummary"]);
            }
            set
            {
                DLRow["IsSummary"] = value;
            }
        }

        public bool IsApply
        {
            get
            {
                return Convert.ToBoolean(DLRow["IsApply"]);
            }
            set
            {
                DLRow["IsApply"] = value;
            }
        }

        public bool IsForGrid
        {
            get
            {
                return Convert.ToBoolean(DLRow["IsForGrid"]);
            }
            set
            {
                DLRow["IsForGrid"] = value;
            }
        }
    }

    /// <summary>
    /// AddPersonalization adds its new wrappers to
    /// UserPreferencesBL.UserPreferencesPersonalizations, not to the list it is called on, unless
    /// those are the same instance.
    /// </summary>
    public class UserPreferencesPersonalizations : List<UserPreferencesPersonalization>
    {
        public void AddPersonalization(DataTable dt, UserPreferencesBL UserPreferencesBL, int profileID, int userID)
        {
            foreach (DataRow dr in dt.Rows)
            {
                // The row comes from AddNew on the relation named UserPreferencesPersonalization,
                // so source values are copied into a new row rather than the source row being
                // wrapped.
                UserPreferencesPersonalization upp = new UserPreferencesPersonalization(UserPreferencesBL.BaseDL.relations["UserPreferencesPersonalization"].AddNew(), UserPreferencesBL);
                upp.AttributeId = Convert.ToInt32(dr["AttributeId"]);
                // The source column names differ from the target ones here: ForGrid fills
                // IsForGrid and ForSummary fills IsSummary.
                upp.IsForGrid = Convert.ToBoolean(dr["ForGrid"]);
                upp.ScrSeqForGrid = Convert.ToInt32(dr["ScrSeqForGrid"]);
                upp.ScrSeqForSummary = Convert.ToInt32(dr["ScrSeqForSummary"]);
                upp.IsSummary = Convert.ToBoolean(dr["ForSummary"]);
                upp.IsApply = Convert.ToBoolean(dr["IsApply"]);
                upp.ProductTypeId = Convert.ToInt32(dr["ProductTypeId"]);

                // Profile and user come from the arguments, not from the source table, so every
                // row added in one call gets the same pair.
                upp.ProfileId = profileID;
                upp.UserId = userID;

                UserPreferencesBL.UserPreferencesPersonalizations.Add(upp);
            }
        }

        /// <summary>
        /// Only the underlying row is deleted; the wrapper stays in any list that holds it.
        /// </summary>
        public void DeletePersonalization(UserPreferencesPersonalization userPreferencesPersonalization)
        {
            userPreferencesPersonalization.DeleteRow();
        }
    }
}
