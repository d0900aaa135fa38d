/*
 * Business-layer base that passes connection, transaction, row-cursor and field access through to
 * a BaseDL instance held in a public field. That field must be assigned before any member is used.
 * The connection getters fall back to shared application or user connections when the data layer
 * holds none, and the connection type reports Application in place of Default. The relation
 * indexers load a named relation before reading from it. Save writes through the data layer, while
 * the other operations are overridable hooks that do nothing here.
 */
#region Namespaces

using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Shared;
using DL.Common;

using UOMConversion;
#endregion

namespace BL.Common
{
    public class BaseBL
    {
        #region Properties

        /// <summary>
        /// Every property and method in this class dereferences this field, so it has to be set
        /// before any of them is called.
        /// </summary>
        public BaseDL BaseDL;

        public int x;
        public CommonShared.ConnectionType SqlConnectionType
        {
            get
            {
                // Default is turned into Application only on read. The setter stores Default
                // unchanged, so setting Default and reading it back gives Application.
                if (BaseDL.SqlConnectionType == CommonShared.ConnectionType.Default)
                    return CommonShared.ConnectionType.Application;
                else
                    return BaseDL.SqlConnectionType;
            }
            set
            {
                BaseDL.SqlConnectionType = value;
            }
        }

        public SqlConnection SqlConnection
        {
            get
            {
                // The fallback is only returned and is never stored, so BaseDL.SqlConnection stays
                // null until a connection is assigned.
                if (BaseDL.SqlConnection == null)
                    return CommonShared.AppConnection;
                else
                    return BaseDL.SqlConnection;
            }
            set
            {
                BaseDL.SqlConnection = value;
            }
        }

        public SqlConnection UserSqlConnection
        {
            get
            {
                // Same read-only fallback as SqlConnection, using the shared user connection in
                // place of the application one.
                if (BaseDL.UserSqlConnection == null)
                    return CommonShared.UserConnection;
                else
                    return BaseDL.UserSqlConnection;
            }
            set
            {
                BaseDL.UserSqlConnection = value;
            }
        }

        public SqlTransaction SqlTransaction
        {
            get
            {
                return BaseDL.SqlTransaction;
            }
            set
            {
                BaseDL.SqlTransaction = value;
            }
        }

        public int RowCount
        {
            get
            {
                return BaseDL.RowCount;
            }
        }

        public virtual Object TransactionID
        {
            get
            {
                // Gives 0 here and is virtual so a subclass can return its own identifier.
                return 0;
            }
        }

        public Object this[string key]
        {
            get
            {
                return BaseDL[key];
            }
            set
            {
                BaseDL[key] = value;
            }
        }

        public Object this[int RowNumber, string key]
        {
            get
            {
                return BaseDL[RowNumber, key];
            }
            set
            {
                BaseDL[RowNumber, key] = value;
            }
        }

        public Object this[string RelationName, int RowNumber, string key]
        {
            get
            {
                // GetData(false) runs on every read, so each lookup loads the relation before
                // indexing by row and key. The setter skips this and writes into whatever the
                // relation already holds.
                BaseDL.relations[RelationName].GetData(false);
                return BaseDL.relations[RelationName][RowNumber, key];
            }
            set
            {
                BaseDL.relations[RelationName][RowNumber, key] = value;
            }
        }

        public Object this[string RelationName, string key, string WhereClause]
        {
            get
            {
                // The WhereClause stays assigned on the relation after this getter returns, so
                // later reads of the same relation through other members use it too.
                BaseDL.relations[RelationName].WhereClause = WhereClause;
                BaseDL.relations[RelationName].GetData(false);
                return BaseDL.relations[RelationName][key];
            }
            set
            {
                BaseDL.relations[RelationName][key] = value;
            }
        }

        public int CurrentRow
        {	// Should get the Current Row pointing by the object.
            get
            {
                return BaseDL.CurrentRow;
            }
            set
            {
                BaseDL.CurrentRow = value;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Loads the relation first, so the RowCount returned reflects that load and can bound rows
        /// passed to the relation indexers.
        /// </summary>
        public int GetDataFromRelation(string RelationName)
        {
            BaseDL.relations[RelationName].GetData(false);
            return BaseDL.relations[RelationName].RowCount;
        }

        /// <summary>
        /// The Move methods shift the data layer's row cursor, which CurrentRow exposes. What
        /// happens past the first or last row is decided by BaseDL.
        /// </summary>
        public void MovePrevious()
        {
            BaseDL.MovePrevious();
        }

        public void MoveNext()
        {
            BaseDL.MoveNext();
        }

        public void MoveFirst()
        {
            BaseDL.MoveFirst();
        }

        public void MoveLast()
        {
            BaseDL.MoveLast();
        }

        /// <summary>
        /// Virtual so a subclass can add work around SaveData. The hooks from SaveAs through Load
        /// are empty in this class.
        /// </summary>
        public virtual void Save()
        {
            BaseDL.SaveData();
        }

        public virtual void SaveAs()
        {

        }

        public virtual void Copy()
        {
        }

        public virtual void Delete()
        {
        }

        public virtual void Import()
        {

        }

        public virtual void Export(ref DataSet ds)
        {

        }

        public virtual void Calculate()
        {

        }

        public virtual void GetList()
        {

        }

        public virtual void Initialize()
        {
        }

        public virtual void Load()
        {
        }

        /// <summary>
        /// Returns an empty table whatever report type is passed, unless a subclass overrides it.
        /// </summary>
        public virtual DataTable Print(Shared.CommonShared.ReportTypes ReportTypes)
        {
            return new DataTable();
        }

        #endregion
    }
}
