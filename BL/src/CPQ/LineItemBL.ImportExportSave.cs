/*
 * Imports, exports, saves and deletes a line item along with its child tables, and builds report
 * tables from it. Import registers eleven child data layers as relations and adds typed default
 * columns for any fields the file lacks. It then writes the parent row and each matching child
 * table in one transaction on UserSqlConnection, clearing the relations once that transaction
 * ends. Save and Delete also handle the parent first and then every relation inside one
 * transaction, while DeleteDetails works inside a transaction the caller owns. Print chooses a
 * report builder by report type and names the table it returns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Linq;
using BL.Common;
using Shared;


namespace BL.CPQ
{
    public partial class LineItemBL : BL.Common.BaseBL, ILineItemBL
    {
        #region Class Implementation
        /// <summary>
        /// Reads the line item and its child tables from dsImport and writes them to the database.
        /// Tables[1] is treated as the line-item table and tables from index 2 on as child tables;
        /// Tables[0] is never read here. All in-memory edits are made before the transaction
        /// begins, and the database writes happen inside it.
        /// </summary>
        public override void Import()
        {
            // Pads the project's maximum item number to at least three digits: 7 becomes "007", 42
            // becomes "042", and 150 stays "150".
            long maxitemNo = 0;
            string itemNo = string.Empty;
            // Get Maximum item Number Based on Projectguid
            maxitemNo = CommonBL.GetMaxitemNumber(projectGUIDImp, userId);
            // Assign Maximum item number
            if (maxitemNo < 10)
            {
                itemNo = "00" + maxitemNo.ToString();
            }
            else if (maxitemNo >= 10 && maxitemNo <= 99)
            {
                itemNo = "0" + maxitemNo.ToString();
            }
            else
            {
                itemNo = maxitemNo.ToString();
            }

            // The user's full name is looked up once and later stamped into PreparedBy and
            // LastModifiedBy on the parent row.
            string fullUser = CommonBL.GetUserFullName(userId);

            // Each child data layer is registered under the name it is later matched by, in Edit
            // mode, on the shared connection. These registrations are cleared when the transaction
            // ends, so a later Import can add the same names again.
            BaseDL.relations.Add(new DL.Common.Relation("LineItemConditions", new DL.CPQ.LineItemConditionsDL(CommonShared.FormMode.Edit)));
            BaseDL.relations["LineItemConditions"].SqlConnection = SqlConnection;
            BaseDL.relations.Add(new DL.Common.Relation("LineItemComponents", new DL.CPQ.ComponentsDL(CommonShared.FormMode.Edit)));
            BaseDL.relations["LineItemComponents"].SqlConnection = SqlConnection;
            BaseDL.relations.Add(new DL.Common.Relation("LineItemSpecs", new DL.CPQ.SpecsDL(CommonShared.FormMode.Edit)));
            BaseDL.relations["LineItemSpecs"].SqlConnection = SqlConnection;
            BaseDL.relations.Add(new DL.Common.Relation("TagDescription", new DL.CPQ.TagDescriptionDL(CommonShared.FormMode.Edit)));
            BaseDL.relations["TagDescription"].SqlConnection = SqlConnection;
            BaseDL.relations.Add(new DL.Common.Relation("LineItemPricing", new DL.CPQ.LineItemPricingDL(CommonShared.FormMode.Edit)));
            BaseDL.relations["LineItemPricing"].SqlConnection = SqlConnection;
            BaseDL.relations.Add(new DL.Common.Relation("LineItemAdderPricing", new DL.CPQ.LineItemAdderPricingDL(CommonShared.FormMode.Edit)));
            BaseDL.relations["LineItemAdderPricing"].SqlConnection = SqlConnection;
            BaseDL.relations.Add(new DL.Common.Relation("PartList", new DL.CPQ.PartsListDL(CommonShared.FormMode.Edit)));
            BaseDL.relations["PartList"].SqlConnection = SqlConnection;
            BaseDL.relations.Add(new DL.Common.Relation("LineItemLeadTime", new DL.CPQ.LineItemLeadTimeDL(CommonShared.FormMode.Edit)));
            BaseDL.relations["LineItemLeadTime"].SqlConnection = SqlConnection;
            BaseDL.relations.Add(new DL.Common.Relation("ActuatorSizing", new DL.CPQ.ActuatorSizingDL(CommonShared.FormMode.Edit)));
            BaseDL.relations["ActuatorSizing"].SqlConnection = SqlConnection;
            BaseDL.relations.Add(new DL.Common.Relation("LineItemCosting", new DL.CPQ.LineItemCostingDL(CommonShared.FormMode.Edit)));
            BaseDL.relations["LineItemCosting"].SqlConnection = SqlConnection;
            BaseDL.relations.Add(new DL.Common.Relation("LineItemSparePart", new DL.CPQ.LineItemSparePartDL(CommonShared.FormMode.Edit)));
            BaseDL.relations["LineItemSparePart"].SqlConnection = SqlConnection;
            // Every line-item row gets the padded string built above and is marked unlocked, so
            // imported items are editable.
            for (int i = 0; i < dsImport.Tables["LineItem"].Rows.Count; i++)
            {
                dsImport.Tables["LineItem"].Rows[i]["ItemNumber"] = itemNo;
                dsImport.Tables["LineItem"].Rows[i]["LILocked"] = false;
                maxitemNo++;
            }
            #region Adding Columns- SoftSelect
            // Column alignment runs only when the parent data layer's primary table is Tables[1]
            // and its field count differs from the file's column count.
            if (BaseDL.PrimaryTable == dsImport.Tables[1].TableName)
            {
                if (BaseDL.fields.Count != dsImport.Tables[1].Columns.Count)// fire when not identical
                {
                    //exist - not exist
                    int existNotExictFields = BaseDL.fields.Count - dsImport.Tables[1].Columns.Count;
                    // This always equals the file's column count. For example, 12 fields and 10
                    // columns give existNotExictFields = 2 and addcolfrom = 10.
                    int addcolfrom = BaseDL.fields.Count - existNotExictFields;

                    List<string> list1 = new List<string>();// columns exist in dl, exist in file(file with min column)
                    List<string> list2 = new List<string>();// columns exist in file, not exist in dl
                    foreach (DL.Common.Field fld in BaseDL.fields)
                    {
                        list1.Add(fld.FieldName);
                    }
                    for (int j = 0, i = dsImport.Tables[1].Columns.Count; j < i; j++)
                    {
                        list2.Add(dsImport.Tables[1].Columns[j].ColumnName);
                    }
                    // Case-insensitive set difference: the data-layer fields that have no column
                    // in the file. Extra columns that exist only in the file are left in place.
                    var results = list1.Except(list2, StringComparer.OrdinalIgnoreCase);
                    var fldType = CommonShared.FieldType.Integer;
                    foreach (var dr in results)
                    {
                        for (int j = 0, i = BaseDL.fields.Count; j < i; j++)
                        {
                            // Except yields names taken from list1, so this exact-match search
                            // always finds the field and picks up its declared type.
                            if (BaseDL.fields[j].FieldName == dr)
                            {
                                fldType = BaseDL.fields[j].FieldType;
                                break;
                            }
                        }
                        AddNewColumns(dr, BaseDL, addcolfrom, fldType);
                        addcolfrom++;
                    }
                }
            }


            // Applies the same alignment to each child table, pairing it with the relation whose
            // primary table has the same name.
            for (int i = 2; i < dsImport.Tables.Count; i++)
            {
                foreach (DL.Common.Relation rl in BaseDL.relations)
                {
                    if (rl.BaseDL.PrimaryTable == dsImport.Tables[i].TableName)
                    {
                        if (rl.BaseDL.fields.Count != dsImport.Tables[i].Columns.Count)// fire when not identical
                        {
                            //exist - not exist
                            int existNotExictFields = rl.BaseDL.fields.Count - dsImport.Tables[i].Columns.Count;
                            int addcolfrom = rl.BaseDL.fields.Count - existNotExictFields;

                            List<string> list1 = new List<string>();// columns exist in dl, exist in file(file with min column)
                            List<string> list2 = new List<string>();// columns exist in file, not exist in dl
                            foreach (DL.Common.Field fld in rl.BaseDL.fields)
                            {
                                list1.Add(fld.FieldName);
                            }
                            for (int j = 0, i2 = dsImport.Tables[i].Columns.Count; j < i2; j++)
                            {
                                list2.Add(dsImport.Tables[i].Columns[j].ColumnName);
                            }
                            var results = list1.Except(list2, StringComparer.OrdinalIgnoreCase);
                            var fldType = CommonShared.FieldType.Integer;
                            foreach (var dr in results)
                            {
                                for (int j = 0, i2 = rl.BaseDL.fields.Count; j < i2; j++)
                                {
                                    if (rl.BaseDL.fields[j].FieldName == dr)
                                    {
                                        fldType = rl.BaseDL.fields[j].FieldType;
                                        break;
                                    }
                                }
                                AddNewColumns(dr, rl.BaseDL, addcolfrom, fldType);
                                addcolfrom++;
                            }
                        }
                    }
                }
            }
            #endregion

            // The transaction begins only after all in-memory preparation is done, so a failure
            // above leaves nothing to roll back.
            SqlTransaction = UserSqlConnection.BeginTransaction();
            try
            {
            // Selects the newest LineItemID in the target project. Single quotes in the GUID are
            // doubled, and a null GUID becomes an empty string.
            BaseDL.WhereClause = "LineItemID = (select max(LineItemID) from " + BaseDL.PrimaryTable + " where ProjectGUID ='" + (projectGUIDImp ?? string.Empty).Replace("'", "''") + "')";

            // Only row 0 of the line-item table receives these stamps and the identity values
            // below.
            dsImport.Tables[1].Rows[0]["PreparedBy"] = fullUser;
            dsImport.Tables[1].Rows[0]["LastModifiedBy"] = fullUser;

            // Handles three cases: a fresh import, copying a line item within an existing project,
            // and copying a whole project. The fresh and project-copy cases also reset revision
            // and display-revision numbers; the in-project copy keeps the file's RevNo.
            if (IsForCopyLineitem == false)
            {
                dsImport.Tables[1].Rows[0]["ProjectID"] = projectId;
                dsImport.Tables[1].Rows[0]["UserID"] = userId;
                dsImport.Tables[1].Rows[0]["ProjectRevNo"] = prevNo;
                dsImport.Tables[1].Rows[0]["ProjectGUID"] = projectGUIDImp;
                dsImport.Tables[1].Rows[0]["RevNo"] = revNoImp;
                dsImport.Tables[1].Rows[0]["LineItemGUID"] = System.Guid.NewGuid().ToString();
                dsImport.Tables[1].Rows[0]["CreationDate"] = System.DateTime.Now;
                // Post-increment: with prevNo 2 and displayRevNo 3, the stored value is "2.3" and
                // displayRevNo becomes 4 for the next item.
                dsImport.Tables[1].Rows[0]["LineItemDisplayRevNo"] = prevNo + "." + displayRevNo++;
            }
            else if (this.ProjectBL.IsForCopyProject == false)
            {
                dsImport.Tables[1].Rows[0]["ProjectID"] = projectId;
                dsImport.Tables[1].Rows[0]["UserID"] = userId;
                dsImport.Tables[1].Rows[0]["LineItemGUID"] = System.Guid.NewGuid().ToString();
                dsImport.Tables[1].Rows[0]["ProjectGUID"] = projectGUIDImp;
            }
            else if (this.ProjectBL.IsForCopyProject == true)
            {
                dsImport.Tables[1].Rows[0]["ProjectID"] = projectId;
                dsImport.Tables[1].Rows[0]["UserID"] = userId;
                dsImport.Tables[1].Rows[0]["ProjectRevNo"] = prevNo;
                dsImport.Tables[1].Rows[0]["ProjectGUID"] = projectGUIDImp;
                dsImport.Tables[1].Rows[0]["RevNo"] = revNoImp;
                // For a project copy, the parent keeps the LineItemID that was recorded from the
                // previous item's import.
                dsImport.Tables[1].Rows[0]["LineItemID"] = MaxLineitemId;
                dsImport.Tables[1].Rows[0]["LineItemGUID"] = System.Guid.NewGuid().ToString();
                dsImport.Tables[1].Rows[0]["LineItemDisplayRevNo"] = prevNo + "." + displayRevNo++;
            }
            // The parent is imported first, because the child rows below copy its LineItemID and
            // LineItemGUID, or BaseDL.LastKeyGenerated.
            BaseDL.ImportData(dsImport.Tables[BaseDL.PrimaryTable], IsForCopyLineitem);
            for (int i = 2; i < dsImport.Tables.Count; i++)
            {
                // This check is repeated for every child table; it decides how each child's keys
                // are filled.
                if (this.ProjectBL.IsForCopyProject == false)
                {
                    foreach (DL.Common.Relation rl in BaseDL.relations)
                    {
                        if (rl.BaseDL.PrimaryTable == dsImport.Tables[i].TableName)
                        {
                            #region Loop to change column values
                            for (int j = 0; j < dsImport.Tables[rl.BaseDL.PrimaryTable].Rows.Count; j++)
                            {
                                dsImport.Tables[rl.BaseDL.PrimaryTable].Rows[j]["ProjectID"] = projectId;
                                // Outside a project copy, child rows take the logged-in user's id.
                                // The project-copy branch uses userId instead.
                                dsImport.Tables[rl.BaseDL.PrimaryTable].Rows[j]["UserID"] = CommonShared.LoginUserId;
                                dsImport.Tables[rl.BaseDL.PrimaryTable].Rows[j]["ProjectGUID"] = projectGUIDImp;
                                dsImport.Tables[rl.BaseDL.PrimaryTable].Rows[j]["ProjectRevNo"] = prevNo;
                                // Takes whatever LineItemID row 0 of the line-item table holds
                                // after the parent import.
                                dsImport.Tables[rl.BaseDL.PrimaryTable].Rows[j]["LineItemId"] = dsImport.Tables[1].Rows[0]["LineItemID"];
                                dsImport.Tables[rl.BaseDL.PrimaryTable].Rows[j]["LineItemGUID"] = dsImport.Tables[1].Rows[0]["LineItemGUID"];
                            }
                            #endregion
                            rl.BaseDL.SqlConnection = UserSqlConnection;
                            rl.BaseDL.SqlTransaction = SqlTransaction;
                            rl.BaseDL.ImportData(dsImport.Tables[rl.BaseDL.PrimaryTable], IsForCopyLineitem);
                        }
                    }
                }
                else {
                    foreach (DL.Common.Relation rl in BaseDL.relations)
                    {
                        if (rl.BaseDL.PrimaryTable == dsImport.Tables[i].TableName)
                        {
                            #region Loop to change column values
                            for (int j = 0; j < dsImport.Tables[rl.BaseDL.PrimaryTable].Rows.Count; j++)
                            {
                                dsImport.Tables[rl.BaseDL.PrimaryTable].Rows[j]["ProjectID"] = projectId;
                                dsImport.Tables[rl.BaseDL.PrimaryTable].Rows[j]["UserID"] = userId;
                                dsImport.Tables[rl.BaseDL.PrimaryTable].Rows[j]["ProjectGUID"] = projectGUIDImp;
                                dsImport.Tables[rl.BaseDL.PrimaryTable].Rows[j]["ProjectRevNo"] = prevNo;
                                dsImport.Tables[rl.BaseDL.PrimaryTable].Rows[j]["RevNo"] = revNoImp;
                                // In a project copy, children point at the key the parent import
                                // just generated. MaxLineitemId and lineitemGUID are stored on the
                                // instance only when a child table has at least one row.
                                dsImport.Tables[rl.BaseDL.PrimaryTable].Rows[j]["LineItemID"] = BaseDL.LastKeyGenerated;
                                dsImport.Tables[rl.BaseDL.PrimaryTable].Rows[j]["LineItemGUID"] = dsImport.Tables[1].Rows[0]["LineItemGUID"];
                                MaxLineitemId = BaseDL.LastKeyGenerated;
                                lineitemGUID = dsImport.Tables[1].Rows[0]["LineItemGUID"].ToString();
                            }
                            #endregion
                            // Each child data layer joins the import transaction before it writes.
                            rl.BaseDL.SqlConnection = UserSqlConnection;
                            rl.BaseDL.SqlTransaction = SqlTransaction;
                            rl.BaseDL.ImportData(dsImport.Tables[rl.BaseDL.PrimaryTable], IsForCopyLineitem);
                        }
                    }
                }
            }
            // The relations are cleared before the commit, so the eleven registrations do not
            // persist after a successful import.
            BaseDL.relations.Clear();
            SqlTransaction.Commit();
            }
            catch
            {
                // On any failure, the whole import is rolled back, the relations are cleared so
                // the next Import can register them again, and the exception is rethrown.
                SqlTransaction.Rollback();
                SqlTransaction.Dispose();
                BaseDL.relations.Clear();
                throw;
            }
        }

        /// <summary>
        /// Adds colName to the dsImport table whose name matches baseDL's primary table. The column
        /// is given the CLR type that matches fldType, and existing rows are filled with defaults.
        /// Any field type other than Integer, String, Boolean or DateTime adds no column.
        /// </summary>
        private void AddNewColumns(string colName, DL.Common.BaseDL baseDL, int addcolfrom, CommonShared.FieldType fldType)
        {
            string tblname = string.Empty;
            // Starts at index 1, skipping Tables[0]. Callers only pass a data layer whose primary
            // table has already been matched by name, so a table is found.
            for (int i = 1, i2 = dsImport.Tables.Count; i < i2; i++)
            {
                if (baseDL.PrimaryTable == dsImport.Tables[i].TableName)
                {
                    tblname = dsImport.Tables[i].TableName;
                    break;
                }
            }

            switch (fldType)
            {
                case CommonShared.FieldType.Integer:
                    dsImport.Tables[tblname].Columns.Add(colName, typeof(int));
                    AddDefaultValues(baseDL, colName, CommonShared.FieldType.Integer, tblname);
                    break;
                case CommonShared.FieldType.String:
                    dsImport.Tables[tblname].Columns.Add(colName, typeof(string));
                    AddDefaultValues(baseDL, colName, CommonShared.FieldType.String, tblname);
                    break;
                case CommonShared.FieldType.Boolean:
                    dsImport.Tables[tblname].Columns.Add(colName, typeof(bool));
                    AddDefaultValues(baseDL, colName, CommonShared.FieldType.Boolean, tblname);
                    break;
                case CommonShared.FieldType.DateTime:
                    dsImport.Tables[tblname].Columns.Add(colName, typeof(DateTime));
                    AddDefaultValues(baseDL, colName, CommonShared.FieldType.DateTime, tblname);
                    break;
            }
        }
        /// <summary>
        /// Writes a default into colName on every existing row: 0, an empty string, false, or
        /// today's date, depending on fieldType.
        /// </summary>
        private void AddDefaultValues(DL.Common.BaseDL baseDL, string colName, CommonShared.FieldType fieldType, string tblName)
        {
            for (int i = 0, i2 = dsImport.Tables[tblName].Rows.Count; i < i2; i++)
            {
                switch (fieldType)
                {
                    case CommonShared.FieldType.Integer:
                        dsImport.Tables[tblName].Rows[i][colName] = 0;
                        break;
                    case CommonShared.FieldType.String:
                        dsImport.Tables[tblName].Rows[i][colName] = string.Empty;
                        break;
                    case CommonShared.FieldType.Boolean:
                        dsImport.Tables[tblName].Rows[i][colName] = false;
                        break;
                    case CommonShared.FieldType.DateTime:
                        // The date is written as a "yyyy-MM-dd" string into a column that was
                        // added as DateTime.
                        dsImport.Tables[tblName].Rows[i][colName] = System.DateTime.Now.ToString("yyyy-MM-dd");
                        break;
                }
            }
        }
        /// <summary>
        /// Method for Export purpose. Used for both Lineitem and it's child objects.
        /// </summary>
        /// <param name="dsMergeExport">Type: DataSet. 
        /// Accepts the parameter of merged dataset to recursively merge the data returned</param>
        public override void Export(ref DataSet dsMergeExport)
        {
            // Exports the parent and then every currently registered relation into the same
            // dsExport, then merges that into the caller's dataset. Repeated calls for several
            // line items therefore accumulate into dsMergeExport.
            BaseDL.ExportData(ref dsExport);

            foreach (DL.Common.Relation rel in BaseDL.relations)
            {
                rel.BaseDL.ExportData(ref dsExport);
            }
            //Merge Lineitem and child objects
            dsMergeExport.Merge(dsExport);
        }

        /// <summary>
        /// Deletes the parent row and then every row of each relation, all inside one transaction
        /// on UserSqlConnection. Any failure rolls everything back and rethrows.
        /// </summary>
        public override void Delete()
        {
            SqlTransaction = UserSqlConnection.BeginTransaction();
            try
            {
            // First Delete the parent
            BaseDL.DeleteRow();
            // The parent delete is saved first, and the children follow inside the same
            // transaction.
            BaseDL.SaveData();
            // Then loop through the child objects to delete
            foreach (DL.Common.Relation rel in BaseDL.relations)
            {
                // Each child row is marked deleted; the deletion is written by the SaveData call
                // that follows.
                for (int i = 0; i < rel.BaseDL.RowCount; i++)
                {
                    System.Data.DataRow row = rel.BaseDL.GetRow(i);
                    row.Delete();
                }
                // The connection and transaction are assigned before SaveData, so the child delete
                // is part of the same unit of work.
                rel.BaseDL.SqlConnection = UserSqlConnection;
                rel.BaseDL.SqlTransaction = SqlTransaction;
                rel.BaseDL.SaveData();
            }

            SqlTransaction.Commit();
            }
            catch
            {
                SqlTransaction.Rollback();
                SqlTransaction.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Method for Child Lineitem Delete method within the given transaction.
        /// </summary>
        public void DeleteDetails(ref SqlTransaction pSqlTransaction)
        {
            // Uses the caller's transaction and never commits or rolls back. The caller decides
            // the outcome for the parent and every child written here.
            SqlTransaction = pSqlTransaction;
            // First Delete the parent
            BaseDL.DeleteRow();
            BaseDL.SaveData();
            // Then loop through the child objects to delete
            foreach (DL.Common.Relation rel in BaseDL.relations)
            {
                for (int i = 0; i < rel.BaseDL.RowCount; i++)
                {
                    System.Data.DataRow row = rel.BaseDL.GetRow(i);
                    row.Delete();
                }
                // Child data layers take the connection from the transaction itself, so they
                // always match the transaction they join.
                rel.BaseDL.SqlConnection = pSqlTransaction.Connection;
                rel.BaseDL.SqlTransaction = pSqlTransaction;
                rel.BaseDL.SaveData();
            }
        }

        /// <summary>
        /// Saves the line item and all relations in one transaction, with the parent saved first so
        /// new child rows can take its generated key.
        /// </summary>
        public override void Save()
        {
            //Over ride the Save method which includes Transaction for saving purpose and also saves child tables.
            PartsListEngine.GetPartsList(arrPartSetHdr, SpecSet);
            // The parts list and lead time are computed from SpecSet before the transaction opens;
            // an exception here leaves nothing begun.
            LeadTimeEngine.GetLeadTime(arrLeadTimeSetHdr, SpecSet);
            SqlTransaction = UserSqlConnection.BeginTransaction();
            try
            {
            // Saved first, so LastKeyGenerated holds the new parent key before any child row needs
            // it.
            BaseDL.SaveData();
            // Only after the parent gets saved, the child gets inserted where forein key fields are to be populated;
            if (BaseDL.formMode == CommonShared.FormMode.AddNew)
            {
                // After the first insert, the key is recorded and both modes are switched to Edit,
                // so the next Save updates the row instead of inserting it again.
                LineItemID = BaseDL.LastKeyGenerated;
                BaseDL.formMode = CommonShared.FormMode.Edit;
                FormMode = CommonShared.FormMode.Edit;
            }
            foreach (DL.Common.Relation rel in BaseDL.relations)
            {
                // New child rows receive the parent key and the current revision numbers. Once
                // saved, the child is switched to Edit mode so it is not inserted again.
                if (rel.BaseDL.formMode == CommonShared.FormMode.AddNew)
                {
                    for (int i = 0; i < rel.BaseDL.RowCount; i++)
                    {
                        rel.BaseDL[i, "LineItemID"] = BaseDL.LastKeyGenerated;
                        rel.BaseDL[i, "RevNo"] = this.RevNo;
                        rel.BaseDL[i, "ProjectRevNo"] = this.ProjectRevNo;
                    }

                    rel.BaseDL.SqlConnection = UserSqlConnection;
                    rel.BaseDL.SqlTransaction = SqlTransaction;
                    rel.BaseDL.SaveData();
                    rel.BaseDL.formMode = CommonShared.FormMode.Edit;
                }
                else if (rel.BaseDL.formMode == CommonShared.FormMode.Edit)
                {
                    for (int i = 0; i < rel.BaseDL.RowCount; i++)
                    {
                        // Deleted rows are skipped, because their current values cannot be read.
                        if (rel.BaseDL.getRowState(i) != DataRowState.Deleted)
                        {
                            // The revision numbers are written only when they differ from this
                            // line item's. These columns must hold int values for the cast to
                            // succeed.
                            if ((int)rel.BaseDL[i, "RevNo"] != this.RevNo)
                            {
                                rel.BaseDL[i, "RevNo"] = this.RevNo;
                            }
                            if ((int)rel.BaseDL[i, "ProjectRevNo"] != this.ProjectRevNo)
                            {
                                rel.BaseDL[i, "ProjectRevNo"] = this.ProjectRevNo;
                            }
                        }
                    }
                    rel.BaseDL.SqlConnection = UserSqlConnection;
                    rel.BaseDL.SqlTransaction = SqlTransaction;
                    rel.BaseDL.SaveData();
                }
                else
                {
                    // Children in any other mode are saved unchanged, but still within the
                    // transaction.
                    rel.BaseDL.SqlConnection = UserSqlConnection;
                    rel.BaseDL.SqlTransaction = SqlTransaction;
                    rel.BaseDL.SaveData();
                }
            }

            SqlTransaction.Commit();
            }
            catch
            {
                SqlTransaction.Rollback();
                SqlTransaction.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Returns the customer's trimmed ShortName if it is non-empty, otherwise the project's
        /// Customer text. If the project lookup returns no rows, the current value of custname is
        /// returned unchanged.
        /// </summary>
        public string GetCustomerShortNmae()
        {
            DataTable prjDt = getDirectoryData(ProjectGUID, UserID, ProjectRevNo);
            DataTable custShrtName = new DataTable();
            if (prjDt.Rows.Count > 0)
            {
                // Only the first project row is used, and the customer lookup is expected to
                // return at least one row.
                custShrtName = GetCustomerShortName(Convert.ToInt32(prjDt.Rows[0]["CustomerID"]));
                if (custShrtName.Rows[0]["ShortName"].ToString() != "")
                {
                    custname = custShrtName.Rows[0]["ShortName"].ToString().Trim();
                }
                else
                {
                    custname = prjDt.Rows[0]["Customer"].ToString().Trim();
                }
            }
            return custname;
        }

        public int GetComponentIdOfCompType(int ComponentTypeID)
        {
            // Returns the ProductId of the first component whose TypeID matches, or -1 when there
            // is none.
            var comp = Components.Where(_com => _com.TypeID == ComponentTypeID).FirstOrDefault();
            if (comp != null)
                return comp.ProductId;
            else
                return -1;
        }

        /// <summary>
        /// Builds the specification-sheet table from header information, merged in turn with
        /// condition, line-item and spec data.
        /// </summary>
        private DataTable SpecSheetOperation()
        {
            DataTable dtMerged = new DataTable();
            DataTable  dtRelation = new DataTable();
            try
            {
                dtRelation = LoadSpecSheetHeaderInformation();
                // A copy is taken so the merges work on a separate table from dtRelation.
                dtMerged = dtRelation.Copy();
                dtMerged = MergeDataTables(dtMerged, LineItemCondition());
                dtMerged = MergeDataTables(dtMerged, GetLineItem());
                dtMerged = MergeDataTables(dtMerged, GetSpecData());
                return dtMerged;
            }
            catch (Exception)
            {
            }
            finally
            {
                dtMerged.Dispose();
                dtRelation.Dispose();
            }
            // Reached only when a step above threw. The exception is swallowed, and the table
            // built so far is returned.
            return dtMerged;
        }

        /// <summary>
        /// Resets the three detail flags, builds the table for the requested report type, and names
        /// it. Exceptions from the builders are swallowed, and the table as it stood at that point
        /// is returned.
        /// </summary>
        public override DataTable Print(CommonShared.ReportTypes ReportTypes)
        {
            IsDetailInformation = false;
            IsCavitationDetails = false;
            IsDetailMiscellaneousInfor = false;
            DataTable dtMerged = new DataTable();
            try
            {
                switch (ReportTypes)
                {
                    case CommonShared.ReportTypes.SpecificationSheet:
                        dtMerged = SpecSheetOperation();
                        dtMerged.TableName = CommonShared.ReportTypes.SpecificationSheet.ToString();
                        break;
                    case CommonShared.ReportTypes.DrawingReport:
                        dtMerged = GetDrawingReportData();
                        dtMerged.TableName = CommonShared.ReportTypes.DrawingReport.ToString();
                        break;
                    case CommonShared.ReportTypes.DetailInformation:
                        IsDetailInformation = true;
                        dtMerged = DetailInformationOperation();
                        dtMerged.TableName = CommonShared.ReportTypes.DetailInformation.ToString();
                        // Only DetailInformation clears its flag again here; the cavitation and
                        // miscellaneous flags stay set until the next Print call resets them.
                        IsDetailInformation = false;
                        break;
                    case CommonShared.ReportTypes.NoiseData:
                        dtMerged = NoiseDetailOperation();
                        dtMerged.TableName = CommonShared.ReportTypes.NoiseData.ToString();
                        break;
                    case CommonShared.ReportTypes.CavitationPageOne:
                        IsCavitationDetails = true;
                        dtMerged = DetailInformationOperation();
                        dtMerged.TableName = CommonShared.ReportTypes.CavitationPageOne.ToString();
                        break;
                    case CommonShared.ReportTypes.MiscellaneousInformation:
                        IsDetailMiscellaneousInfor = true;
                        dtMerged = DetailInformationOperation();
                        dtMerged.TableName = CommonShared.ReportTypes.MiscellaneousInformation.ToString();
                        break;
                    case CommonShared.ReportTypes.All:
                        IsDetailInformation = true;
                        IsCavitationDetails = true;
                        IsDetailMiscellaneousInfor = true;
                        dtMerged = DetailInformationOperation();
                        // All turns on every detail section in one DetailInformationOperation call
                        // and names the table after MiscellaneousInformation.
                        dtMerged.TableName = CommonShared.ReportTypes.MiscellaneousInformation.ToString();
                        break;
                    case CommonShared.ReportTypes.FullSpecSheetExcel:
                        dtMerged = ExcelSpecSheetOperation();
                        dtMerged.TableName = CommonShared.ReportTypes.SpecificationSheet.ToString();
                        break;
                    case CommonShared.ReportTypes.TagDescriptionExcel:
                        // TagDescriptionPage is set here and is not reset by Print.
                        TagDescriptionPage = true;
                        dtMerged = ExcelSpecSheetOperation();
                        dtMerged.TableName = CommonShared.ReportTypes.SpecificationSheet.ToString();
                        break;
                    case CommonShared.ReportTypes.CustomerAndEngineeringNotes:
                        dtMerged = ExcelSpecSheetOperation();
                        dtMerged.TableName = CommonShared.ReportTypes.CustomerAndEngineeringNotes.ToString();
                        break;
                    case CommonShared.ReportTypes.ProductBulletin:
                        // ProductBulletin and CumulativeCurve return an empty table with only a
                        // name. A type not listed in the switch returns an empty, unnamed table.
                        dtMerged.TableName = CommonShared.ReportTypes.CustomerAndEngineeringNotes.ToString();
                        break;
                    case CommonShared.ReportTypes.FlowCurve:
                        dtMerged = GetFlowCurveData();
                        dtMerged.TableName = CommonShared.ReportTypes.FlowCurve.ToString();
                        break;
                    case CommonShared.ReportTypes.CumulativeCurve:
                        dtMerged.TableName = CommonShared.ReportTypes.CumulativeCurve.ToString();
                        break;
                    case CommonShared.ReportTypes.CustomerAndEngineerinNotes:
                        dtMerged = CustomerAndEngineerinNotesData();
                        dtMerged.TableName = CommonShared.ReportTypes.CustomerAndEngineerinNotes.ToString();
                        break;
                }
                return dtMerged;
            }
            catch (Exception)
            {
            }
            finally
            {
                dtMerged.Dispose();
            }
            return dtMerged;
        }
        /// <summary>
        /// Set the flow coefficient values based on the Trim Style.
        /// </summary>
        /// <param name="dtCvData">The table contains the flow coefficient values</param>
        private DataTable GetCvStrokeData(DataTable dtCvData)
        {
            // Returns null when the input is null or has no rows.
            if (dtCvData == null || dtCvData.Rows.Count <= 0)
            {
                return null;
            }

            // Fixed ten-point curves, one per trim style, indexed by position 0 to 9; each one
            // ends at 100.0.
            double[] PFull = new double[] { 0.1, 3.9, 8.6, 14.4, 21.7, 31.2, 42.5, 57.1, 75.9, 100.0 };
            double[] Comp = new double[] { 0.1, 4.2, 8.5, 15.3, 29.2, 43.3, 57.5, 71.7, 85.8, 100.0 };
            double[] Standard = new double[] { 40.0, 80.0, 99.5, 99.5, 99.5, 99.5, 99.5, 99.5, 99.5, 100.0 };
            double[] FullQuick = new double[] { 0.1, 11.1, 22.2, 33.3, 44.4, 55.6, 66.7, 77.8, 88.9, 100.0 };
            double[] QuickOpen = new double[] { 0.1, 4.4, 8.9, 13.3, 17.8, 22.2, 41.7, 61.1, 80.6, 100.0 };

            double[] MicroForm = new double[] { 0.1, 4.2, 8.5, 15.3, 29.2, 43.3, 57.5, 71.7, 85.8, 100.0 };
            // Clone copies only the schema, so none of dtCvData's values carry over into the
            // result.
            DataTable dtNewCvData = dtCvData.Clone();
            // When SpecSet is empty or has no positive trim-style value, the returned table is an
            // empty clone with no rows.
            if (SpecSet.Count > 0 && SpecSet[CommonShared.Attributes.TrimStyle] != null && SpecSet[CommonShared.Attributes.TrimStyle].ValueId > 0)
            {
                if (dtNewCvData.Rows.Count <= 0)
                {
                    // The clone never has rows, so exactly one row is always added here.
                    dtNewCvData.Rows.Add(dtNewCvData.NewRow());
                }
                for (int i = 0; i < 10; i++)
                {
                    if (SpecSet[CommonShared.Attributes.TrimStyle].ValueId == (int)TrimStyle.FullQuick)
                    {
                        // Column names run from PO10 to PO100. For example, i = 0 writes "PO10"
                        // and i = 9 writes "PO100", taking values from the curve at the same
                        // position.
                        dtNewCvData.Rows[0]["PO" + ((i + 1) * 10)] = FullQuick[i];
                    }
                    else if (SpecSet[CommonShared.Attributes.TrimStyle].ValueId == (int)TrimStyle.QuickOpen)
                    {
                        dtNewCvData.Rows[0]["PO" + ((i + 1) * 10)] = QuickOpen[i];
                    }
                    else if (SpecSet[CommonShared.Attributes.TrimStyle].ValueId == (int)TrimStyle._3)
                    {
                        dtNewCvData.Rows[0]["PO" + ((i + 1) * 10)] = PFull[i];
                    }
                    else if (SpecSet[CommonShared.Attributes.TrimStyle].ValueId == (int)TrimStyle._6)
                    {
                        dtNewCvData.Rows[0]["PO" + ((i + 1) * 10)] = Comp[i];
                    }
                    else if (SpecSet[CommonShared.Attributes.TrimStyle].ValueId == (int)TrimStyle.Standard)
                    {
                        dtNewCvData.Rows[0]["PO" + ((i + 1) * 10)] = Standard[i];
                    }
                    else if (SpecSet[CommonShared.Attributes.TrimStyle].ValueId == (int)TrimStyle.HumidStockChromeLinedMicroForm)
                    {
                        dtNewCvData.Rows[0]["PO" + ((i + 1) * 10)] = MicroForm[i];
                    }
                }
            }
            // If the trim style matches none of the six curves, the single row is returned with
            // its PO columns left unset.
            return dtNewCvData;
        }

        #endregion
    }
}
