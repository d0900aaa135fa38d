/*
 * Gives a subclass a data-access layer over one table: rows live in the in-memory DataTable dt,
 * and their changes are turned into SQL text. A subclass sets PrimaryTable, Fields and optional
 * Join/Where/OrderBy clauses. GetData builds a SELECT and loads dt, the cursor members read and
 * edit rows, and SaveData sends deletes, inserts and then updates through SQLFunctions on the
 * shared transaction. Values are written inline as literals, and every statement is built in one
 * shared StringBuilder, so calls on one instance must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Threading;
using Shared;
using System.Data.SqlClient;
using ConnectionType = Shared.CommonShared.ConnectionType;
using FieldType = Shared.CommonShared.FieldType;

namespace DL.Common
{
    public class BaseDL
    {
        #region Properties

        #region private Variables

        /// <summary>
        /// Passed to SQLFunctions.GetDataTable to choose which connection Select reads through.
        /// </summary>
        private ConnectionType sqlConnectionType;
        private SqlConnection sqlConnection;
        private SqlConnection userSqlConnection;
        private SqlTransaction sqlTransaction;

        #endregion

        #region public Properties

        public ConnectionType SqlConnectionType
        {
            get { return sqlConnectionType; }
            set { sqlConnectionType = value; }
        }

        /// <summary>
        /// Falls back to CommonShared.AppConnection until a connection is assigned; assigning null
        /// brings the fallback back.
        /// </summary>
        public SqlConnection SqlConnection
        {
            get
            {
                if (sqlConnection == null)
                {
                    return CommonShared.AppConnection;
                }
                else
                {
                    return sqlConnection;
                }
            }
            set { sqlConnection = value; }
        }

        /// <summary>
        /// Same fallback pattern, using CommonShared.UserConnection.
        /// </summary>
        public SqlConnection UserSqlConnection
        {
            get
            {
                if (userSqlConnection == null)
                {
                    return CommonShared.UserConnection;
                }
                else
                {
                    return userSqlConnection;
                }
            }
            set { userSqlConnection = value; }
        }

        /// <summary>
        /// SaveData, ImportData and CopyData pass this transaction unchanged to every INSERT,
        /// UPDATE and DELETE, so set it before calling them when the writes must be grouped.
        /// </summary>
        public SqlTransaction SqlTransaction
        {
            get { return sqlTransaction; }
            set { sqlTransaction = value; }
        }

        /// <summary>
        /// Counts every row in dt, including rows still marked Deleted, so the cursor bounds can
        /// land on a deleted row, and reading its values then throws.
        /// </summary>
        public int RowCount
        {
            get
            {
                return dt.Rows.Count;
            }
        }

        /// <summary>
        /// Reads or writes a column of the row at CurrentRow. The cursor is not range-checked here,
        /// so an out-of-range CurrentRow throws IndexOutOfRangeException.
        /// </summary>
        public object this[string key]
        {
            get { return dt.Rows[CurrentRow][key]; }
            set { dt.Rows[CurrentRow][key] = value; }
        }

        /// <summary>
        /// Addresses a row by its index without moving CurrentRow.
        /// </summary>
        public object this[int RowNumber, string key]
        {
            get { return dt.Rows[RowNumber][key]; }
            set { dt.Rows[RowNumber][key] = value; }
        }
        public DataRowState getRowState(int RowNumber)
        {
            return dt.Rows[RowNumber].RowState;
        }


        /// <summary>
        /// Zero-based cursor into dt.Rows, used by the indexer, DeleteRow and the Move methods.
        /// Reloading dt does not reset it.
        /// </summary>
        public int CurrentRow;
        #endregion

        public Fields fields;
        public Relations relations;
        public CommonShared.FormMode formMode;
        /// <summary>
        /// Set by Insert for each auto-increment key it generates; after several added rows are
        /// saved, it holds the key of the last one.
        /// </summary>
        public int LastKeyGenerated;

        #endregion

        #region Constructor

        /// <summary>
        /// Both collections get a reference to this instance.
        /// </summary>
        public BaseDL()
        {
            relations = new Relations(this);
            fields = new Fields(this);
        }

        #endregion

        #region Internal Variable

        /// <summary>
        /// Working set of rows. Select replaces this table on every load, so any reference kept to
        /// an earlier table no longer sees later loads.
        /// </summary>
        public DataTable dt = new DataTable();

        public string PrimaryTable = string.Empty;

        public string JoinClause = string.Empty;

        public string WhereClause = string.Empty;

        public string OrderByClause = string.Empty;

        /// <summary>
        /// Shared buffer for every SQL statement built in this class; each builder clears it before
        /// use.
        /// </summary>
        private StringBuilder sbr = new StringBuilder();

        #endregion
        #region public Methods

        /// <summary>
        /// The Move methods throw instead of clamping, so callers must check position first.
        /// </summary>
        public void MovePrevious()
        {
            if (CurrentRow <= 0)
            {
                throw new Exception("This is First Record");
            }
            CurrentRow--;
        }

        /// <summary>
        /// For example, with 3 rows and CurrentRow at 2, the test 2 &gt;= 3 - 1 is true and the
        /// move throws.
        /// </summary>
        public void MoveNext()
        {
            if (CurrentRow >= RowCount - 1)
            {
                throw new Exception("This is Last Record");
            }
            CurrentRow++;
        }

        /// <summary>
        /// MoveFirst and MoveLast throw on an empty table; with 5 rows, MoveLast sets CurrentRow to
        /// 4.
        /// </summary>
        public void MoveFirst()
        {
            if (RowCount == 0)
            {
                throw new Exception("No Records found");
            }
            CurrentRow = 0;
        }

        public void MoveLast()
        {
            if (RowCount == 0)
            {
                throw new Exception("No Records found");
            }
            CurrentRow = RowCount - 1;
        }

        /// <summary>
        /// Hook for subclasses; the base version does nothing with the mode.
        /// </summary>
        public virtual void EstablishView(CommonShared.FormMode formMode)
        {
        }

        /// <summary>
        /// When dt is empty, the schema is loaded first with WHERE 1&lt;&gt;1, which returns no
        /// rows but gives dt its columns. This overwrites WhereClause and clears OrderByClause, so
        /// restore them before the next GetData. The new row is attached to dt, and SaveData will
        /// insert it.
        /// </summary>
        public virtual DataRow AddNew()
        {
            if (dt == null || dt.Rows.Count == 0)
            {
                WhereClause = "1<>1";
                OrderByClause = string.Empty;
                dt = Select();
            }
            DataRow dr = dt.NewRow();
            dt.Rows.Add(dr);
            return dr;
        }

        /// <summary>
        /// Loads the schema the same way AddNew does, but the row is never attached to dt, so it is
        /// not counted in RowCount and never reaches SaveData.
        /// </summary>
        public virtual DataRow GetDummyRow()
        {
            if (dt == null || dt.Rows.Count == 0)
            {
                WhereClause = "1<>1";
                OrderByClause = string.Empty;
                dt = Select();
            }
            DataRow dr = dt.NewRow();
            return dr;
        }

        /// <summary>
        /// A row that was added and never saved disappears at once. A loaded row stays in dt as
        /// Deleted until SaveData sends its DELETE.
        /// </summary>
        public virtual void DeleteRow()
        {
            dt.Rows[CurrentRow].Delete();
        }


        /// <summary>
        /// Computes the next key as MAX(key)+1 over PrimaryTable. The query is filtered by
        /// WhereClause unless that clause is empty or is the 1&lt;&gt;1 schema filter left by
        /// AddNew. An empty table returns DBNull and gives 1; a maximum of 41 gives 42.
        /// </summary>
        public int GetNewKeyValue(Field KeyField, ref SqlTransaction tran)
        {
            int result = 0;
            object obj = SQLFunctions.ExecuteScalar("Select  MAX(" + PrimaryTable + "." + KeyField.FieldName + ")  FROM " + PrimaryTable + (WhereClause.Trim() == string.Empty || WhereClause == "1<>1" ? string.Empty : " WHERE " + WhereClause), ref  tran);
            if (obj == DBNull.Value)
            {
                result = 1;
            }
            else
            {
                result = Convert.ToInt32(obj) + 1;
            }
            return result;
        }

        /// <summary>
        /// UsedSelectedField is not passed on; Select always runs with false here, so every field
        /// is selected.
        /// </summary>
        public virtual void GetData(bool UsedSelectedField = false)
        {
            dt = Select();
        }

        /// <summary>
        /// A non-empty TemproryWhereClause replaces WhereClause for this load only; an empty string
        /// falls back to WhereClause.
        /// </summary>
        public virtual void GetData(string TemproryWhereClause, bool UsedSelectedField = false)
        {
            dt = Select(TemproryWhereClause);
        }

        /// <summary>
        /// Sends one INSERT per row of dtDifference, listing every field in Fields order, so every
        /// field must be a column of that table. For an auto-increment key, a new value comes from
        /// GetNewKeyValue and is written back into dtDifference, and SaveData copies it into dt
        /// from there. When isforcopy is true, the row's own key value is kept instead.
        /// </summary>
        private void Insert(DataTable dtDifference, SqlTransaction tran, bool isforcopy = false)
        {
            for (int rowNo = 0; rowNo < dtDifference.Rows.Count; rowNo++)
            {
                sbr.Clear();
                sbr.Append("INSERT INTO  ");
                sbr.Append(PrimaryTable);
                sbr.Append("( ");
                foreach (Field fd in fields)
                {
                    sbr.Append(fd.FieldName);
                    sbr.Append(",");
                }
                // Drops the comma after the last column name.
                sbr.Remove(sbr.Length - 1, 1);

                sbr.Append(") VALUES (  ");
                int LastUsedKey;
                foreach (Field fd in fields)
                {
                    #region getting Value
                    switch (fd.FieldType)
                    {
                        case FieldType.Numeric:
                            if (fd.IsKey && fd.IsAutoIncrementKey)
                            {
                                if (!isforcopy)
                                {
                                    LastUsedKey = GetNewKeyValue(fd, ref tran);
                                    LastKeyGenerated = LastUsedKey;
                                    dtDifference.Rows[rowNo][fd.FieldName] = LastUsedKey;
                                    sbr.Append(LastUsedKey);
                                }
                                else
                                {
                                    if (dtDifference.Rows[rowNo][fd.FieldName] != DBNull.Value)
                                    {
                                        sbr.Append(dtDifference.Rows[rowNo][fd.FieldName].ToString().Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator, "."));
                                    }
                                    else
                                    {
                                        sbr.Append("NULL");
                                    }
                                }
                            }
                            else
                            {
                                if (dtDifference.Rows[rowNo][fd.FieldName] != DBNull.Value)
                                {
                                    // Replaces the culture's decimal separator with '.', so 3,5
                                    // under a comma culture is written as 3.5.
                                    sbr.Append(dtDifference.Rows[rowNo][fd.FieldName].ToString().Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator, "."));
                                }
                                else
                                {
                                    sbr.Append("NULL");
                                }
                            }
                            break;

                        case FieldType.Text:
                            if (dtDifference.Rows[rowNo][fd.FieldName] != DBNull.Value)
                            {
                                sbr.Append("'");
                                // Doubling single quotes keeps the text inside the literal: O'Neil
                                // is written as 'O''Neil'.
                                sbr.Append((dtDifference.Rows[rowNo][fd.FieldName].ToString()).Replace("'", "''"));
                                sbr.Append("'");

                            }
                            else
                            {
                                sbr.Append("NULL");

                            }
                            break;
                        case FieldType.Alphanumeric:
                            if (dtDifference.Rows[rowNo][fd.FieldName] != DBNull.Value)
                            {
                                sbr.Append("'");
                                sbr.Append(dtDifference.Rows[rowNo][fd.FieldName].ToString().Replace("'", "''"));
                                sbr.Append("'");

                            }
                            else
                            {
                                sbr.Append("NULL");

                            }
                            break;
                        case FieldType.DateTime:
                            if (dtDifference.Rows[rowNo][fd.FieldName] != DBNull.Value)
                            {
                                sbr.Append("'");
                                // A fixed date format, so the literal does not depend on the
                                // current culture.
                                sbr.Append(Convert.ToDateTime(dtDifference.Rows[rowNo][fd.FieldName]).ToString("yyyy-MM-dd HH:mm:ss"));
                                sbr.Append("'");
                            }
                            else
                            {
                                sbr.Append("NULL");
                            }
                            break;
                    }
                    sbr.Append(",");
                    #endregion
                }
                // Drops the comma after the last value.
                sbr.Remove(sbr.Length - 1, 1);
                sbr.Append(" )");

                SQLFunctions.ExecuteNonQuery(sbr.ToString(), ref tran);
            }
        }

        /// <summary>
        /// Sends one UPDATE per modified row, but only when some non-key field's Original and
        /// Current values differ; a row whose only change is in a key field is skipped. The SET
        /// list holds just the changed non-key fields. The WHERE clause matches key fields on their
        /// current values and leaves out keys that are null.
        /// </summary>
        private void Update(DataTable dtDifference, SqlTransaction tran)
        {
            for (int rowNo = 0; rowNo < dtDifference.Rows.Count; rowNo++)
            {
                bool IsNotOnlyKeyFileld = false;

                foreach (Field fd in fields)
                {
                    if (!fd.IsKey)
                    {
                        // Comparing through Convert.ToString turns DBNull into an empty string, so
                        // a change from NULL to '' is not counted as a change.
                        if (Convert.ToString(dtDifference.Rows[rowNo][fd.FieldName, DataRowVersion.Original]) != Convert.ToString(dtDifference.Rows[rowNo][fd.FieldName, DataRowVersion.Current]))
                        {
                            IsNotOnlyKeyFileld = true;
                        }
                    }
                }

                if (IsNotOnlyKeyFileld)
                {
                    sbr.Clear();
                    sbr.Append("Update  ");
                    sbr.Append(PrimaryTable);
                    sbr.Append(" SET ");

                    foreach (Field fd in fields)
                    {
                        if (Convert.ToString(dtDifference.Rows[rowNo][fd.FieldName, DataRowVersion.Original]) != Convert.ToString(dtDifference.Rows[rowNo][fd.FieldName, DataRowVersion.Current]))
                        {
                            if (!fd.IsKey)
                            {
                                sbr.Append(fd.FieldName);
                                sbr.Append(" = ");
                                if (dtDifference.Rows[rowNo][fd.FieldName] is DBNull)
                                {
                                    sbr.Append("NULL");
                                }
                                else
                                switch (fd.FieldType)
                                {
                                    case FieldType.Numeric:
                                        sbr.Append(dtDifference.Rows[rowNo][fd.FieldName].ToString().Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator, "."));

                                        break;
                                    case FieldType.Text:

                                        sbr.Append("'");
                                        sbr.Append((dtDifference.Rows[rowNo][fd.FieldName].ToString()).Replace("'", "''"));
                                        sbr.Append("'");

                                        break;
                                    case FieldType.Alphanumeric:
                                        sbr.Append("'");
                                        sbr.Append(dtDifference.Rows[rowNo][fd.FieldName].ToString().Replace("'", "''"));
                                        sbr.Append("'");

                                        break;
                                    case FieldType.DateTime:
                                        sbr.Append("'");
                                        sbr.Append(Convert.ToDateTime(dtDifference.Rows[rowNo][fd.FieldName]).ToString("yyyy-MM-dd HH:mm:ss"));
                                        sbr.Append("'");
                                        break;
                                }
                                sbr.Append(",");
                            }
                        }
                    }
                    // Drops the comma after the last SET item.
                    sbr.Remove(sbr.Length - 1, 1);
                    sbr.Append(" WHERE ");
                    foreach (Field fd in fields)
                    {
                        if (!(dtDifference.Rows[rowNo][fd.FieldName] is DBNull))
                        {
                            if (fd.IsKey)
                            {
                                sbr.Append(fd.FieldName);
                                sbr.Append(" = ");
                                switch (fd.FieldType)
                                {
                                    case FieldType.Numeric:
                                        sbr.Append(dtDifference.Rows[rowNo][fd.FieldName].ToString().Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator, "."));

                                        break;
                                    case FieldType.Text:
                                        sbr.Append("'");
                                        sbr.Append((dtDifference.Rows[rowNo][fd.FieldName].ToString()).Replace("'", "''"));
                                        sbr.Append("'");
                                        break;
                                    case FieldType.Alphanumeric:
                                        sbr.Append("'");
                                        sbr.Append(dtDifference.Rows[rowNo][fd.FieldName].ToString().Replace("'", "''"));
                                        sbr.Append("'");

                                        break;
                                    case FieldType.DateTime:
                                        sbr.Append("'");
                                        sbr.Append(Convert.ToDateTime(dtDifference.Rows[rowNo][fd.FieldName]).ToString("yyyy-MM-dd HH:mm:ss"));
                                        sbr.Append("'");
                                        break;
                                }
                                sbr.Append(" AND ");
                            }
                        }
                    }
                    // Removes "AND " from the last " AND ", leaving a trailing space.
                    sbr.Remove(sbr.Length - 4, 4);
                    SQLFunctions.ExecuteNonQuery(sbr.ToString(), ref tran);
                }
            }
        }


        /// <summary>
        /// Sends one DELETE per deleted row, matching every key field on its Original value,
        /// because a deleted row has no Current version to read.
        /// </summary>
        private void Delete(DataTable dtDifference, SqlTransaction tran)
        {
            for (int rowNo = 0; rowNo < dtDifference.Rows.Count; rowNo++)
            {

                sbr.Clear();
                sbr.Append("DELETE FROM  ");
                sbr.Append(PrimaryTable);

                sbr.Append(" WHERE ");

                foreach (Field fd in fields)
                {
                    if (fd.IsKey)
                    {
                        sbr.Append(fd.FieldName);
                        sbr.Append(" = ");
                        switch (fd.FieldType)
                        {
                            case FieldType.Numeric:
                                sbr.Append(dtDifference.Rows[rowNo][fd.FieldName, DataRowVersion.Original]);
                                break;
                            case FieldType.Text:
                                sbr.Append("'");
                                sbr.Append(dtDifference.Rows[rowNo][fd.FieldName, DataRowVersion.Original].ToString().Replace("'", "''"));
                                sbr.Append("'");
                                break;
                            case FieldType.Alphanumeric:
                                sbr.Append("'");
                                sbr.Append(dtDifference.Rows[rowNo][fd.FieldName, DataRowVersion.Original].ToString().Replace("'", "''"));
                                sbr.Append("'");
                                break;
                            case FieldType.DateTime:
                                sbr.Append("'");
                                sbr.Append(Convert.ToDateTime(dtDifference.Rows[rowNo][fd.FieldName, DataRowVersion.Original]).ToString());
                                sbr.Append("'");
                                break;
                        }
                        sbr.Append(" AND ");
                    }
                }

                sbr.Remove(sbr.Length - 4, 4);
                SQLFunctions.ExecuteNonQuery(sbr.ToString(), ref tran);
            }
        }

        /// <summary>
        /// Builds a SELECT of table.field for each field, qualified with the field's TableName, or
        /// with PrimaryTable when that is empty. With UsedSelectedField, only fields flagged
        /// UsedInSelection are listed. A non-empty JoinClause replaces the FROM part entirely, so
        /// it must contain its own FROM and joins.
        /// </summary>
        private DataTable Select(string TemprorayWhereClause = "", bool UsedSelectedField = false)
        {
            sbr.Clear();
            sbr.Append("Select  ");

            #region Select Clause
            foreach (Field fd in fields)
            {
                if (!UsedSelectedField)
                {
                    if (fd.TableName != string.Empty)
                    {
                        sbr.Append(fd.TableName);
                    }
                    else
                    {
                        sbr.Append(PrimaryTable);
                    }
                    sbr.Append(".");
                    sbr.Append(fd.FieldName);
                    sbr.Append(",");
                }
                else
                {
                    if (fd.UsedInSelection)
                    {
                        if (fd.TableName != string.Empty)
                        {
                            sbr.Append(fd.TableName);
                        }
                        else
                        {
                            sbr.Append(PrimaryTable);
                        }
                        sbr.Append(".");
                        sbr.Append(fd.FieldName);
                        sbr.Append(",");
                    }
                }
            }
            sbr.Remove(sbr.Length - 1, 1);
            #endregion

            if (JoinClause.Trim() != string.Empty)
            {
                sbr.Append(" ");
                sbr.Append(JoinClause);
            }
            else
            {
                #region From Clause
                sbr.Append(" FROM ");
                sbr.Append(PrimaryTable);
                #endregion
            }

            // A temporary clause takes precedence over WhereClause and does not change it.
            if (TemprorayWhereClause == string.Empty)
            {
                #region Where Clause
                if (WhereClause.Trim() != string.Empty)
                {
                    sbr.Append(" WHERE ");
                    sbr.Append(WhereClause);
                }
                #endregion
            }
            else
            {
                #region Temproray Where Clause
                sbr.Append(" WHERE ");
                sbr.Append(TemprorayWhereClause);
                #endregion
            }
            #region OrderByClause

            if (OrderByClause.Trim() != string.Empty)
            {
                sbr.Append(" ORDER BY ");
                sbr.Append(OrderByClause);
            }

            #endregion
            // Assigns dt as well as returning it, so every load replaces the working table even
            // before the caller's own assignment.
            dt = SQLFunctions.GetDataTable(sbr.ToString(), SqlConnectionType);

            #region AllowDBNull
            // Makes every column nullable, so rows created by AddNew with unset fields still pass
            // DataTable validation.
            foreach (DataColumn column in dt.Columns)
            {
                column.AllowDBNull = true;
            }
            #endregion
            return dt;
        }

        private DataTable Select()
        {
            return Select("", false);
        }

        private DataTable Select(string TemprorayWhereClause)
        {
            return Select(TemprorayWhereClause, false);
        }


        /// <summary>
        /// Applies pending changes in the order deletes, inserts, updates, each from a GetChanges
        /// copy, then calls AcceptChanges so the same rows are not sent again. If any statement
        /// throws, AcceptChanges is not reached and the changes stay pending in dt.
        /// </summary>
        public virtual void SaveData()
        {
            DataTable dtDifference = dt.GetChanges(DataRowState.Deleted);
            if (dtDifference != null)
            {
                if (dtDifference.Rows.Count > 0)
                {
                    Delete(dtDifference, sqlTransaction);
                }
            }
            dtDifference = dt.GetChanges(DataRowState.Added);
            if (dtDifference != null)
            {
                if (dtDifference.Rows.Count > 0)
                {
                    Insert(dtDifference, sqlTransaction);
                    // Pairs the nth Added row of dt with row n of dtDifference to copy the
                    // generated keys back. For example, if rows 0 and 2 of dt are added, they take
                    // the keys from dtDifference rows 0 and 1.
                    int addedNo = 0;
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            foreach (Field fd in fields)
                            {
                                if (fd.IsKey && fd.IsAutoIncrementKey)
                                {
                                    row[fd.FieldName] = dtDifference.Rows[addedNo][fd.FieldName];
                                }
                            }
                            addedNo++;
                        }
                    }
                }
            }

            dtDifference = dt.GetChanges(DataRowState.Modified);
            if (dtDifference != null)
            {
                if (dtDifference.Rows.Count > 0)
                {
                    Update(dtDifference, sqlTransaction);
                }
            }

            dt.AcceptChanges();
        }

        /// <summary>
        /// Inserts the rows of dtImport into PrimaryTable without touching dt. With IsForCopy false
        /// the auto-increment keys are regenerated; with true the imported keys are kept. dtImport
        /// must contain every column named in Fields.
        /// </summary>
        public virtual void ImportData(DataTable dtImport, bool IsForCopy = false)
        {
            if (dtImport != null)
            {
                if (dtImport.Rows.Count > 0)
                {
                    Insert(dtImport, sqlTransaction, IsForCopy);
                }
            }
        }

        /// <summary>
        /// Sets any RevNo column to "0" on every row, which also marks those rows Modified in dt.
        /// It then adds dt itself, not a copy, to dsExport under PrimaryTable's name. A DataTable
        /// can belong to only one DataSet, so adding the same dt a second time throws.
        /// </summary>
        public virtual void ExportData(ref DataSet dsExport)
        {
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Columns.Contains("RevNo"))
                    { dt.Rows[i]["RevNo"] = "0"; }
                }
                dsExport.Tables.Add(dt);
                dsExport.Tables[dsExport.Tables.Count - 1].TableName = PrimaryTable;
            }
        }

        /// <summary>
        /// This method will copy data as new Row
        /// </summary>
        public virtual void CopyData(bool IsForCopy = false)
        {
            // Before copying, the first row found in Deleted state is handled and all pending
            // changes are accepted, so the table holds only live rows.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i].RowState == DataRowState.Deleted)
                    {
                        dt.Rows[i].Delete();
                        dt.AcceptChanges();
                        break;
                    }
                }

                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0].RowState != DataRowState.Deleted)
                    {
                        // Assigning a cell its own value marks each row Modified, so the following
                        // GetChanges(Modified) returns the whole table and Insert writes every row
                        // as a new record.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            dt.Rows[i][0] = dt.Rows[i][0];
                        }
                    }
                }

                DataTable dtDifference = dt.GetChanges(DataRowState.Modified);

                if (dtDifference != null)
                {
                    if (dtDifference.Rows.Count > 0)
                    {
                        Insert(dtDifference, sqlTransaction, IsForCopy);
                        dt.AcceptChanges();
                    }
                }

                // Catches rows that are still in Added state after the first pass and inserts them
                // as well.
                dtDifference = dt.GetChanges(DataRowState.Added);

                if (dtDifference != null)
                {
                    if (dtDifference.Rows.Count > 0)
                    {
                        Insert(dtDifference, sqlTransaction, IsForCopy);
                        dt.AcceptChanges();
                    }
                }
            }
        }

        public void DeleteDataFromAllRelations(bool isRecursive = false)
        {
        }



        #endregion

        #region public Functions

        /// <summary>
        /// True when dt holds any added, modified or deleted row; GetChanges returns null when
        /// there are none.
        /// </summary>
        public bool HasChanges()
        {
            DataTable dtDifference = dt.GetChanges();
            if (dtDifference != null && dtDifference.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the row at this index without moving CurrentRow.
        /// </summary>
        public DataRow GetRow(int RowNumber)
        {
            return dt.Rows[RowNumber];
        }

        #endregion
    }
}
