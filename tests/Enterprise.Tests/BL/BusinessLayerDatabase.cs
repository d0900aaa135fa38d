using System.Data.SqlClient;
using BL.CPQ;
using Enterprise.Tests.Database;
using Shared;

namespace Enterprise.Tests.BL
{
    /// <summary>
    /// Points the program's connections at the SQL Server stand-in and loads the cached reference
    /// tables the way the splash screen does before the business layer is used.
    /// </summary>
    internal static class BusinessLayerDatabase
    {
        private static readonly object OpenLock = new object();
        private static int _openedPort;

        public static void Open(SqlServerFixture server)
        {
            lock (OpenLock)
            {
                if (_openedPort == server.Port)
                {
                    return;
                }
                CommonShared.ConnectionString = server.ReferenceConnectionString + ";Pooling=false";
                CommonShared.UserConnectionString = server.UserConnectionString + ";Pooling=false";
                CommonShared.AppConnection = new SqlConnection(CommonShared.ConnectionString);
                CommonShared.UserConnection = new SqlConnection(CommonShared.UserConnectionString);
                CommonShared.AssignUOMIDsTODll();
                CommonBL.OpenConnection();
                CommonBL.LoadAllStrings();
                CommonBL.LoadAllunits();
                CommonBL.LoadProductTable();
                // The product master that the line item reads parents and series from.
                CommonBL.GetProductMaster();
                CommonBL.LoadAttributes();
                CommonBL.GetFullCvData();
                // The rule, costing and actuator reference tables that the line item jobs read.
                CommonBL.LoadAllPTRules();
                CommonBL.LoadAllInterpolationRules();
                CommonBL.GetFullCostingData();
                CommonBL.GetActuatorAppRefData();
                _openedPort = server.Port;
            }
        }
    }
}
