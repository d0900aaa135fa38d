using System;
using System.Data;
using System.Data.SqlClient;
using Shared;

namespace DL.Common
{
    /// <summary>
    /// The units of measure that a unit value input offers: one row per unit, read through the
    /// BaseDL indexer (UnitId, Unit, Category, TempUnitDesc).
    /// </summary>
    public class CsUnitValueInputDL : BaseDL
    {
        #region Methods

        /// <summary>
        /// Loads the units in use of a category (the enum member's name, for example Pressure).
        /// Units carry no unit system, so every unit of the category is offered whatever the system.
        /// </summary>
        public void GetUnitData(Enum Category, int systemUnit)
        {
            dt = SQLFunctions.GetDataTable("SELECT UnitId, Unit, Category, TempUnitDesc FROM UnitOfMeasure WHERE Category = @Category AND ISNULL(Inuse, 0) <> 0 ORDER BY UnitId", CommonShared.ConnectionType.OfflineDefaultDB,
                                           new SqlParameter("@Category", Convert.ToString(Category)));
            CurrentRow = 0;
        }

        /// <summary>
        /// Loads the one unit of the category with the id, for its sizing description.
        /// </summary>
        public void GetSizingUnitDesc(Enum Category, int unitID)
        {
            dt = SQLFunctions.GetDataTable("SELECT UnitId, Unit, Category, TempUnitDesc FROM UnitOfMeasure WHERE Category = @Category AND UnitId = @UnitId", CommonShared.ConnectionType.OfflineDefaultDB,
                                           new SqlParameter("@Category", Convert.ToString(Category)), new SqlParameter("@UnitId", unitID));
            CurrentRow = 0;
        }

        #endregion
    }
}
