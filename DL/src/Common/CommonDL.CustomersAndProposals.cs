/*
 * Builds SQL statements by joining text and runs each one through SQLFunctions, returning a
 * DataTable, a scalar or an affected-row result for ITP headers, line items, customers, contacts,
 * end users, representatives and proposal settings. String values are wrapped in single quotes
 * after doubling any embedded quote, either through QuoteSqlText or an inline Replace. Numeric
 * values are appended as plain digits. Most calls use the Local connection, while the group,
 * product and project-product-type lookups use ConnectionType.All. The methods shown keep no state
 * of their own, and each runs a single statement, so a change that spans tables needs the caller
 * to make every related call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Shared;

namespace DL.Common
{
    public static partial class CommonDL
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, for example
        /// O'Neil becomes O''Neil. The object overload of Convert.ToString turns null into an empty
        /// string, so a null GUID is quoted as ''.
        /// </summary>
        private static string QuoteSqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        #region "DATATABLE RETRIVAL"
        
        /// <summary>
        /// Returns null when ITP_For matches neither the Lineitem nor the Standalone value, so
        /// callers must check for null before reading rows.
        /// </summary>
        public static DataTable GetITPAllRevisionsInProject(string Project_GUID, int Project_ID, int Project_RevisionNo, string ITP_GUID, int ITP_ID, int UserID, int ITP_For)
        {
            // For line-item ITPs the match is tied to the project: project id, project revision,
            // ITP type and ITP id must all agree.
            if (ITP_For == Convert.ToInt32(CommonShared.ITPFor.Lineitem))  // ITP For Line Item
            {
                return SQLFunctions.GetDataTable("SELECT * from ITP_HDR where " + Convert.ToString(CommonShared.tblITP_HDR.ProjectId) + " =" + Project_ID + " AND " + Convert.ToString(CommonShared.tblITP_HDR.Project_Rev_No) + " =" + Project_RevisionNo + " AND " + Convert.ToString(CommonShared.tblITP_HDR.ITP_for) + "=" + Convert.ToInt32(CommonShared.ITPFor.Lineitem) + " AND " + Convert.ToString(CommonShared.tblITP_HDR.ITP_ID) + " =" + ITP_ID, CommonShared.ConnectionType.Local);
            }
            else if (ITP_For == Convert.ToInt32(CommonShared.ITPFor.Standalone))   // ITP For Customer Standalone
            {
                // For standalone ITPs there is no project, so the rows are limited to the ITP id
                // and to headers created by UserID.
                return SQLFunctions.GetDataTable("SELECT * from ITP_HDR where " + Convert.ToString(CommonShared.tblITP_HDR.ITP_for) + "=" + Convert.ToInt32(CommonShared.ITPFor.Standalone) + " AND " + Convert.ToString(CommonShared.tblITP_HDR.ITP_ID) + " =" + ITP_ID + " AND " + Convert.ToString(CommonShared.tblITP_HDR.CreatedBy) + " =" + UserID, CommonShared.ConnectionType.Local);
            }
            return null;
        }

        public static DataTable GetITPAssignedLineItems(LineItem_Parameter LineItem_Parameter)
        {
            // Lists the line items in a project that point at one ITP id and ITP revision. Both
            // numbers must match, so a line item on an older ITP revision is not returned.
            return SQLFunctions.GetDataTable("SELECT LineItemGUID, LineItemID, RevNo from LineItem where  ProjectGUID ='" + QuoteSqlText(LineItem_Parameter.Project_GUID) + "' AND ITP_ID =" + LineItem_Parameter.ITP_ID + " AND ITP_RevisionNo =" + LineItem_Parameter.ITP_RevisionNo, CommonShared.ConnectionType.Local);            
        }

        public static DataTable GetITPIDAssigned(LineItem_Parameter LineItem_Parameter)
        {
            // Looks up one line-item revision, identified by project GUID, line item GUID, its
            // RevNo and the project revision, and returns its ITP_ID so the caller can see which
            // ITP it uses.
            return SQLFunctions.GetDataTable("SELECT LineItemGUID, LineItemID, RevNo,ITP_ID from LineItem where  ProjectGUID ='" + QuoteSqlText(LineItem_Parameter.Project_GUID) + "' AND RevNo =" + LineItem_Parameter.RevNo + " AND LineItemGUID ='" + QuoteSqlText(LineItem_Parameter.LineItemGUID) + "' AND ProjectRevNo =" + LineItem_Parameter.Project_RevisionNo, CommonShared.ConnectionType.Local);          
        }

        public static int GetMaxITPID()
        {
            // MAX returns NULL on an empty ITP_HDR table, which arrives as DBNull and is mapped to
            // 0. Otherwise the scalar is read a second time and converted; for ids 3 and 7 the
            // result is 7. Callers can add 1 to get a new id, and two callers doing this at the
            // same moment can read the same maximum.
            return Convert.ToInt32(SQLFunctions.ExecuteScalar("select max(ITP_ID)  from ITP_HDR", CommonShared.ConnectionType.Local) == DBNull.Value ? 0 : Convert.ToInt32(SQLFunctions.ExecuteScalar("select max(ITP_ID)  from ITP_HDR", CommonShared.ConnectionType.Local)));

        }

        public static DataTable GetSelectedITP(string Project_GUID, int Project_ID, int UserID, int Itpid, int Project_RevisionNo)
        {
            // A revision of -1 means any project revision: the project revision filter is dropped
            // and only ITP id, project GUID, project id and the line-item ITP type are matched.
            if (Project_RevisionNo == -1)
            {
                // Itpid is written inside quotes ('5'), so SQL Server must convert it to compare
                // it with the ITP_ID column.
                return SQLFunctions.GetDataTable("SELECT * from ITP_HDR where " + Convert.ToString(CommonShared.tblITP_HDR.ITP_ID) + " = '" + Itpid + "' AND " + Convert.ToString(CommonShared.tblITP_HDR.ProjectGuid) + " = '" + QuoteSqlText(Project_GUID) + "' AND " + Convert.ToString(CommonShared.tblITP_HDR.ProjectId) + " =" + Project_ID + " AND " + Convert.ToString(CommonShared.tblITP_HDR.ITP_for) + "=" + Convert.ToInt32(CommonShared.ITPFor.Lineitem), CommonShared.ConnectionType.Local);
            }
            else
            {
                return SQLFunctions.GetDataTable("SELECT * from ITP_HDR where " + Convert.ToString(CommonShared.tblITP_HDR.ITP_ID) + " = '" + Itpid + "' AND " + Convert.ToString(CommonShared.tblITP_HDR.ProjectGuid) + " = '" + QuoteSqlText(Project_GUID) + "' AND " + Convert.ToString(CommonShared.tblITP_HDR.ProjectId) + " =" + Project_ID + " AND " + Convert.ToString(CommonShared.tblITP_HDR.Project_Rev_No) + " =" + Project_RevisionNo + " AND " + Convert.ToString(CommonShared.tblITP_HDR.ITP_for) + "=" + Convert.ToInt32(CommonShared.ITPFor.Lineitem), CommonShared.ConnectionType.Local);
            }            
        }

        public static DataTable GetExitITP(int Project_ID, int Itpid)
        {
            // Matches an ITP header by ITP id and project id only, with no check on ITP type, user
            // or revision, so every revision row of that ITP in the project can come back.
            return SQLFunctions.GetDataTable("SELECT * from ITP_HDR where " + Convert.ToString(CommonShared.tblITP_HDR.ITP_ID) + " = '" + Itpid + "' AND " + Convert.ToString(CommonShared.tblITP_HDR.ProjectId) + " = '" + Project_ID + "' ", CommonShared.ConnectionType.Local);
        }

        #region for ITP Header
        public static int GetItpHeaderCount(string itpName, int Projectid, int userid)
        {
            // Counts revision-0 headers by this user whose name contains itpName anywhere, for
            // example "Pump" matches "Main Pump ITP". A null name becomes empty, giving the
            // pattern '%%', which counts every revision-0 header of the user.
            return Convert.ToInt32(SQLFunctions.ExecuteScalar("select count(ITP_Name) from ITP_HDR where Created_By =" + userid + "AND ITP_RevisionNo =" + 0 + "AND  ITP_Name Like '%" + (itpName ?? string.Empty).Replace("'", "''") + "%'", CommonShared.ConnectionType.Local));
        }
        #endregion
        #endregion



        #region "Representative"
        public static int RepresentativeExistOrNot_Name(string repName)
        {
            // Only the exact empty string skips the query and returns 0. Any other name, including
            // whitespace, is looked up by an exact name match.
            if (repName != string.Empty)
            {
                return Convert.ToInt32(SQLFunctions.ExecuteScalar("Select RepresentativeID from RepresentativeInfo where RepresentativeName = '" + repName.Replace("'", "''") + "'", CommonShared.ConnectionType.Local));
            }
            return 0;
        }
        #endregion

        #region "Customer"
        /*This will get Customer details*/
        public static DataTable GetCustomerDetailsForCopy(int CustomerID)
        {
            // Reads every column of the one CustomerInfo row, so the caller gets all its fields
            // for copying.
            return SQLFunctions.GetDataTable("Select * from CustomerInfo where CustomerID =  " + CustomerID, CommonShared.ConnectionType.Local);
        }

        #endregion

        #region "End User"
        public static int EndUserExistOrNot_Name(string enduserName)
        {
            // Only the exact empty string skips the query. Otherwise the end user is found by name
            // alone, with no check on email or id.
            if (enduserName != string.Empty)
            {
                return Convert.ToInt32(SQLFunctions.ExecuteScalar("Select EndUserId from EndUserInfo where EndUserName = '" + enduserName.Replace("'", "''") + "'", CommonShared.ConnectionType.Local));
            }
            return 0;
        }

        #endregion

        /// <summary>
        /// Serves edit checks: it finds a different end user (EndUserId not equal to enduserid)
        /// with the same name and email. Passing 0 as the id treats every row as another record,
        /// which fits a new, unsaved entry.
        /// </summary>
        public static int EndUserExistOrNot(string enduserName, int enduserid, string enduserEmail)
        {
            if (enduserName != string.Empty)
            {
                // The duplicate test needs name and email together, so a record with the same name
                // but another email is not reported.
                return Convert.ToInt32(SQLFunctions.ExecuteScalar("Select EndUserId from EndUserInfo where EndUserName = '" + enduserName.Replace("'", "''") + "' and EndUserEmail ='" + enduserEmail.Replace("'", "''") + "' and EndUserId <> " + enduserid + "  ", CommonShared.ConnectionType.Local));
            }
            return 0;
        }

        /// <summary>
        /// Same check as EndUserExistOrNot for representatives: name and email must both match a
        /// row whose id differs from repid. For repid 12, name "A" and email "b", row 12 itself is
        /// ignored and any other row named "A" with email "b" is reported.
        /// </summary>
        public static int RepresentativeExistOrNot(string repName,int repid,string repEmail)
        {
            if (repName != string.Empty)
            {
                // A null name passes the empty-string test above and is sent as an empty literal,
                // as is a null email.
                return Convert.ToInt32(SQLFunctions.ExecuteScalar("Select RepresentativeID from RepresentativeInfo where RepresentativeName = '" + (repName ?? string.Empty).Replace("'", "''") + "' and RepresentativeEmail ='" + (repEmail ?? string.Empty).Replace("'", "''") + "' and RepresentativeID <> " + repid + "  ", CommonShared.ConnectionType.Local));
            }
            return 0;
        }

        /// <summary>
        /// Checks for email uniqueness on its own, so two representatives with different names
        /// still clash if they share an email.
        /// </summary>
        public static int RepresentativeExistOrNot_ByMail(string repEmail, int repid)
        {
            if (repEmail != string.Empty)
            {
                // The row being edited (repid) is left out, so saving a record with its own
                // unchanged email is not treated as a clash.
                return Convert.ToInt32(SQLFunctions.ExecuteScalar("Select RepresentativeID from RepresentativeInfo where RepresentativeEmail = '" + (repEmail ?? string.Empty).Replace("'", "''") + "' and RepresentativeID <>" + repid + " ", CommonShared.ConnectionType.Local));
            }
            return 0;
        }

        public static int EnduserExistOrNot_ByMail(string enduserEmail, int enduserid)
        {
            // Only the exact empty string skips the query. Otherwise the email must not belong to
            // any end user other than enduserid.
            if (enduserEmail != string.Empty)
            {
                return Convert.ToInt32(SQLFunctions.ExecuteScalar("Select EndUserId from EndUserInfo where EndUserEmail = '" + enduserEmail.Replace("'", "''") + "' and EndUserId <>" + enduserid + " ", CommonShared.ConnectionType.Local));
            }
            return 0;
        }

        public static DataTable GetLineItemServiceConditions(string Lineitemguid, string Projectguid, int Userid, int Revno,int Condition)
        {
            // Returns one service condition of a line-item revision, chosen by project GUID, line
            // item GUID, RevNo and ConditionNumber. The column list pairs each value with its unit
            // column, for example Temperature with TemperatureUnit, so the caller reads values and
            // units together.
            return SQLFunctions.GetDataTable("SELECT ProjectID,LineItemID,RevNo,ConditionNumber,UserID,ProjectRevNo,ConditionName,FlowRateLiquid,FlowRateLiquidUnit,FlowRateGas,FlowRateGasUnit,UpStreamPressure,UpStreamPressureUnit,DownStreamPressure,DownStreamPressureUnit,PressureDifferential,PressureDifferentialUnit,Temperature,TemperatureUnit,VapourPressure,VapourPressureUnit,CriticalPressure,CriticalPressureUnit,SpecificGravity,Viscosity,ViscosityUnit,MolecularWeight ,CompressibilityFactor,SpecificHeatRatio,CV,RatedCv,PercentOpen,PercentOpenUnit,ChokeDrop,ChokeDropUnit,Noise,NoiseUnit,Warning,T2,T2Unit,InletDensity,InletDensityUnit,OutletDensity,OutletDensityUnit,KE,KEUnit,VelocityPipeInlet,VelocityPipeInletUnit,VelocityValveOutlet,VelocityValveOutletUnit,VelocityPipeOutlet,VelocityPipeOutletUnit,MachValveOutlet,MachPipeOutlet FROM LineItemConditions  where ProjectGUID ='"+QuoteSqlText(Projectguid)+"' and LineItemGUID ='"+QuoteSqlText(Lineitemguid)+"' and RevNo = "+Revno+"  and ConditionNumber = "+Condition+" ", CommonShared.ConnectionType.Local);
        }

        public static DataTable GetLineItemSpecData(int Lineitemid, int Projectid, int Userid, int Revno)
        {
            // Returns the attribute/value id pairs stored in SPEC for one line-item revision. All
            // four keys must match, including the user id.
            return SQLFunctions.GetDataTable("select Revno,ProductId, ATT_ID,VALUE_ID  from SPEC where ProjectID =" + Projectid + " and LineItemID =" + Lineitemid + " and RevNo = " + Revno + " and UserID =" + Userid + " ", CommonShared.ConnectionType.Local);
        }
        public static DataTable GetRevisoinData(int Lineitemid, int Projectid, int Userid, int Revno)
        {
            // Returns the revision bookkeeping of one line item (revision numbers, date and last
            // editor), using the same four-key match as the spec and pipe-line reads.
            return SQLFunctions.GetDataTable("select RevNo,ProjectRevNo,RevisionDate,LastModifiedBy from LineItem where ProjectID =" + Projectid + " and LineItemID =" + Lineitemid + " and RevNo = " + Revno + " and UserID =" + Userid + " ", CommonShared.ConnectionType.Local);
        }
        public static DataTable GetPipeLineData(int Lineitemid, int Projectid, int Userid, int Revno)
        {
            // Returns the inlet and outlet pipe sizes, schedules, outside diameters and wall
            // thicknesses of one line-item revision, kept as paired In/Out columns.
            return SQLFunctions.GetDataTable("select Revno,ProjectID, LineItemID,PipeDataSizeIn,PipeDataSizeOut,PipeDataSchIn,PipeDataSchOut,PipeDataODIn,PipeDataODOut,PipeDataWallThickIn,PipeDataWallThickOut,PipeDataType from LineItem where ProjectID =" + Projectid + " and LineItemID =" + Lineitemid + " and RevNo = " + Revno + " and UserID =" + Userid + " ", CommonShared.ConnectionType.Local);
        }

        #region "Data retrieval for line item save"

        /// <summary>
        /// This Function does the End User update in project when new version of enduser name is saved for the existing one
        /// </summary>
        /// <param name="NewEndUserName">New version End User name</param>
        /// <param name="OldEndUserName">Old version Enduser name</param>
        public static void UpdateEndUserNameInExistingProject(string NewEndUserName, string OldEndUserName)
        {
            // Project stores the end user as name text, not as an id, so renaming an end user has
            // to rewrite every project that holds the old name. A null old name is treated as
            // empty, which matches projects whose EndUser is empty.
            SQLFunctions.ExecuteNonQuery("UPDATE Project SET [EndUser]='" + NewEndUserName.Replace("'", "''") + "' WHERE [EndUser]='" + (OldEndUserName ?? string.Empty).Replace("'", "''") + "'", CommonShared.ConnectionType.Local);
        }

        public static bool checkEndUserIsActive(int EnduserId)
        {
            // Reads the Active flag of one end user and converts it to bool.
            return Convert.ToBoolean(SQLFunctions.ExecuteScalar("Select Active from [dbo].[EndUserInfo] where EndUserId = " + EnduserId, CommonShared.ConnectionType.Local));
        }

        #region "HARD_CODE_GROUP"

        #region "Choice Updates For Customer"

        public static int EndUserExistOrNot_Id(int EndUSerId)
        {
            // An id of 0 skips the query and returns 0, so 0 works as "no end user" here. The id
            // is written inside quotes and converted by SQL Server when compared.
            if (EndUSerId != 0)
            {
                return Convert.ToInt32(SQLFunctions.ExecuteScalar("Select EndUserId from [EndUserInfo] where EndUserId = '" + EndUSerId + "'", CommonShared.ConnectionType.Local));
            }
            return 0;
        }

        public static DataTable GetGroupUINameFromGroupName()
        {
            // dbo.fn_GetString turns each GroupUINameID into text for the current language, whose
            // numeric value is passed in, so the GroupUIName column follows the selected UI
            // language.
            return SQLFunctions.GetDataTable("SELECT  [GroupNameID],[GroupUINameID], dbo.fn_GetString([GroupUINameID]," + Convert.ToInt32(CommonShared.CurrentLanguage) + ") AS GroupUIName FROM GroupMaster", true, "GetGroupDetails", 1000,CommonShared.ConnectionType.All);
        }

        public static DataTable GetComponentType()
        {
            // Returns the child rows of one fixed parent product id in Product.
            return SQLFunctions.GetDataTable("Select * from Product where ParentProductID = 50001", CommonShared.ConnectionType.All);
        }

        #region "GODLEVEL DATATABLES"

        public static DataTable GetDesignConditions(int Lineitemid, int Projectid, int Userid, int Revno)
        {
            // Returns the design limits of one line-item revision: minimum and maximum pressure
            // and temperature, shut-off, and the pressure and temperature units that apply to
            // them.
            return SQLFunctions.GetDataTable("select ProjectID,RevNo,LineItemID,DesignDataPressureUnit,DesignDataTemperatureUnit,DesignDataPressureMin,DesignDataTemperatureMin,DesignDataPressureMax ,DesignDataTemperatureMax,DesignDataShutOff from LineItem where ProjectID =" + Projectid + " and LineItemID =" + Lineitemid + " and RevNo = " + Revno + " and UserID =" + Userid + " ", CommonShared.ConnectionType.Local);
        }

        public static DataTable GetFluidData(int Lineitemid, int Projectid, int Userid, int Revno)
        {
            // Returns the first and second fluid, any free-text names entered as "other", and the
            // two-phase flag of one line-item revision.
            return SQLFunctions.GetDataTable("select ProjectID,RevNo,LineItemID,FluidDataFirstFluid,FluidDataSecondFluid,OtherFirstFluidName,OtherSecondFluidName,FluidDataTwoPhase from LineItem where ProjectID =" + Projectid + " and LineItemID =" + Lineitemid + " and RevNo = " + Revno + " and UserID =" + Userid + " ", CommonShared.ConnectionType.Local);
        }
        #endregion

        #region "Mapping Tables For Data Migration"
        public static DataTable LoadProductSequence()
        {
            // Loads the whole Product table with no filter or ordering, so row order is whatever
            // the server returns.
            return SQLFunctions.GetDataTable("Select * from Product", CommonShared.ConnectionType.All);
        }

        public static DataTable GetISUIAttributes(int ProductId)
        {
            // Returns, for each attribute of one product, whether it is a UI attribute, giving a
            // lookup from AttributeID to that flag.
            return SQLFunctions.GetDataTable("select IsUIAttribute, AttributeID from ProductDtl where ProductID = " + ProductId, CommonShared.ConnectionType.All);

        }

        public static DataTable GetRevFromLineitem(int projectId, int userId, int lineitemId, int projectRev)
        {
            // Lists the line-item revision numbers recorded under one project revision for this
            // project, user and line item.
            return SQLFunctions.GetDataTable("select RevNo  from LineItem where ProjectID =" + projectId + " and UserID =" + userId + " and lineitemId =" + lineitemId + " and ProjectRevNo =" + projectRev, CommonShared.ConnectionType.Local);
        }

        public static DataTable GetRevFromLineitem(int projectId, int userId, int lineitemId, int projectRev,int CompareRev)
        {
            // This overload returns the opposite set: revisions whose project revision differs
            // from projectRev and whose RevNo differs from CompareRev. Both conditions must hold,
            // so a row is dropped when either one matches.
            return SQLFunctions.GetDataTable("select RevNo  from LineItem where ProjectID =" + projectId + " and UserID =" + userId + " and lineitemId =" + lineitemId + " and ProjectRevNo !=" + projectRev + " and RevNo!=" + CompareRev, CommonShared.ConnectionType.Local);
        }
       
        public static DataTable GetRevisionData(string Lineitemguid,string Projectguid, int Userid, int LatestRevNo, int PreviousRevNo)
        {
            // Fetches the two revisions to compare in one query. If LatestRevNo equals
            // PreviousRevNo only that single revision's rows return, so callers must not expect
            // two rows.
            return SQLFunctions.GetDataTable("select RevNo,LineItemDisplayRevNo,Tag,Item,Application,Quantity,ListPrice,CNMultiplier,CNPrice,MarkUp,NetPrice,LeadTime,LineItemID,ProjectID,UserID,OtherApplication,CreationDate,RevisionComments,IsPriceCF,CurrencyID,DiscountTypeID, ProjectRevNo from LineItem where ProjectGUID ='" + QuoteSqlText(Projectguid) + "' and LineItemGUID ='" + QuoteSqlText(Lineitemguid) + "' and (revno =" + LatestRevNo + " or revno =" + PreviousRevNo + ")", CommonShared.ConnectionType.Local);
        }

        #endregion
        #region For Proposal Updates
        #region "Customer contact" 

        public static DataTable GetContactDetails(int CustomerID)
        {
            // Returns all contacts of a customer, active or not, sorted by contact name.
            return SQLFunctions.GetDataTable("Select * from CustomerContactDetails where CustomerID =  " + CustomerID + " order by ContactPersonName asc", CommonShared.ConnectionType.Local);
        }
        public static DataTable GetContactDetailsFromProject(int CustContactId)
        {
            // Returns one row per project that uses the contact id, so an empty table means no
            // project refers to it.
            return SQLFunctions.GetDataTable("Select CustContactId  from Project where CustContactId = " + CustContactId, CommonShared.ConnectionType.Local);
        }
        public static DataTable UpdateCustomerContactDetails(int Disactiv, int CustContactId)
        {
            // The UPDATE runs through GetDataTable, so the caller gets a DataTable back, not an
            // affected-row count. Disactiv is written as the new Active value.
            return SQLFunctions.GetDataTable("Update CustomerContactDetails set Active =" + Disactiv + " where CustContactId = " + CustContactId, CommonShared.ConnectionType.Local);
        }
        public static DataTable DeleteFromCustomerContactDetails(int CustContactId)
        {
            // Removes a single contact by its own id. Projects that still hold this CustContactId
            // are not changed here.
            return SQLFunctions.GetDataTable("Delete From CustomerContactDetails where CustContactId = " + CustContactId, CommonShared.ConnectionType.Local);
        }
        public static DataTable GetCustomerDetailsFromCustomerContactDetails(int CustomerId)
        {
            // Returns only name, email and phone of every contact of the customer, with no filter
            // on Active.
            return SQLFunctions.GetDataTable("Select ContactPersonName, ContactEmail, ContactPhone  from CustomerContactDetails where CustomerId =  " + CustomerId, CommonShared.ConnectionType.Local);
        }
        public static DataTable GetCustomertDetailsFromProject(List<string> CustContact, List<string> CustContactEmail)
        {
            // Each name is quoted and nulls become empty, then the names are joined with "','" so
            // the outer quotes close the list. For ["A","O'Neil"] the result is ('A','O''Neil'). A
            // null list makes Select throw ArgumentNullException.
            string contatc = string.Join("','", CustContact.Select(c => (c ?? string.Empty).Replace("'", "''")).ToArray());
            string contactemail = string.Join("','", CustContactEmail.Select(c => (c ?? string.Empty).Replace("'", "''")).ToArray());
            // The two IN lists are tested separately, not as pairs, so a project with the contact
            // of one entry and the email of another entry still matches. An empty list gives IN
            // (''), which matches only empty values.
            return SQLFunctions.GetDataTable("Select CustContact, CustContactEmail,CustomerID,CustContactID  from Project where CustContact IN  ('" + contatc + "') And CustContactEmail IN ('" + contactemail + "')", CommonShared.ConnectionType.Local);
        }
        #endregion 
        #region "Customer details"        

        public static DataTable IsCustomerAvailableInProject(int CustomerId)
        {
            // Returns every project row, over all revisions, that refers to the customer, so a
            // non-empty table means the customer is in use.
            return SQLFunctions.GetDataTable("select * from Project where CustomerID = " + CustomerId, CommonShared.ConnectionType.Local);
        }

        public static DataTable IsEndUserAvailableInProject(string EndUserName)
        {
            // Looks for the end user by name, since Project stores the end user's name and not its
            // id. A null name becomes '' and matches projects with an empty EndUser.
            return SQLFunctions.GetDataTable("select * from Project where EndUser = '" + (EndUserName ?? string.Empty).Replace("'", "''") + "'", CommonShared.ConnectionType.Local);
        }

        public static DataTable UpdateCunstomerInfo(int Disactiv, int CustomerID)
        {
            // Sets CustomerInfo.Active to the given value through GetDataTable. Rows in
            // CustomerContactDetails are left as they are.
            return SQLFunctions.GetDataTable("Update CustomerInfo set Active =" + Disactiv + " where CustomerID =  " + CustomerID, CommonShared.ConnectionType.Local);
        }

        public static DataTable UpdateEndUserInfo(int Disactive, int EndUserID)
        {
            // Sets the Active flag of one end user. This is the flag read back by
            // checkEndUserIsActive.
            return SQLFunctions.GetDataTable("Update EndUserInfo set Active =" + Disactive + " where EndUserID =  " + EndUserID, CommonShared.ConnectionType.Local);
        }

        public static DataTable DeleteFromCustomerInfo(int CustomerID)
        {
            // Deletes only the CustomerInfo row. Its contacts are removed by
            // DeleteCustomerFromCustomerContactDetails, which the caller must call as well.
            return SQLFunctions.GetDataTable("Delete From CustomerInfo where CustomerID =  " + CustomerID, CommonShared.ConnectionType.Local);
        }

        public static DataTable DeleteCustomerFromCustomerContactDetails(int CustomerID)
        {
            // Deletes every contact row of the customer in one statement.
            return SQLFunctions.GetDataTable("Delete From CustomerContactDetails where CustomerID =  " + CustomerID, CommonShared.ConnectionType.Local);
        }

        public static DataTable GetCustomerDetails()
        {
            // The value 1 is inlined as the Active filter (@Generic is an ordinary C# local
            // written with the verbatim prefix), so only active customers are listed, ordered by
            // name.
            int Generic = 1;
            return SQLFunctions.GetDataTable("Select CustomerID,Customer from CustomerInfo where Active = " + @Generic + " order by Customer ", CommonShared.ConnectionType.Local);
        }
        public static DataTable GetCustomerDetailstoExport()
        {
            // Reads every customer, active and inactive, with all columns, for export.
            return SQLFunctions.GetDataTable("Select * from CustomerInfo", CommonShared.ConnectionType.Local);
        }
        public static DataTable GetCustomerContactDetailstoExport()
        {
            return SQLFunctions.GetDataTable("Select * from CustomerContactDetails", CommonShared.ConnectionType.Local);
        }
        public static DataTable GetSelectedCustomer(string ProjectGUID, string ProjectName)
        {
            // Selects the customer by project GUID alone. A project with several revision rows
            // returns one row for each revision.
            return SQLFunctions.GetDataTable("Select CustomerID,Customer from Project where ProjectGUID = '" + QuoteSqlText(ProjectGUID) + "'", CommonShared.ConnectionType.Local);
        }

        public static DataTable GetProjectProdType()
        {
            // Resolves each product name through dbo.fn_GetString with language id 1 fixed, so the
            // text does not follow CommonShared.CurrentLanguage as the group lookup does.
            return SQLFunctions.GetDataTable("Select dbo.fn_GetString(ProdId,1) as Product,ProdId,Seq from ProjProdType",true, "ProjProdType", 1000, CommonShared.ConnectionType.All);
        }

        #endregion  

          #region "  Proposal v01"

        #region "Proposal Revision"
        public static int SaveProposalRevision(string ProposalRevNo, int ProjectID, int ProjectRevNo, string ProjectGUID,int UserID)
        {

            // Inserts one PROPOSAL_REV row. The numbers are written as quoted literals and
            // converted by SQL Server, and the method returns whatever ExecuteNonQuery reports.
            int Propoalrev = SQLFunctions.ExecuteNonQuery("INSERT INTO [PROPOSAL_REV]([ProposalRevNo],[ProjectID],[ProjectRevNo],[ProjectGUID] ,[UserID]) VALUES('" + QuoteSqlText(ProposalRevNo) + "','" + ProjectID + "','" + ProjectRevNo + "','" + QuoteSqlText(ProjectGUID) + "','" + UserID + "');", CommonShared.ConnectionType.Local);

            return Convert.ToInt32(Propoalrev);
        }
        public static int UpdateProposalRevision(string ProposalRevNo, int ProjectID, int ProjectRevNo, string ProjectGUID, int UserID)
        {
            // Matches on ProjectGUID alone, so every PROPOSAL_REV row of the project receives the
            // new ProposalRevNo.
            int Propoalrev = SQLFunctions.ExecuteNonQuery("UPDATE [PROPOSAL_REV] SET [ProposalRevNo] = '" + QuoteSqlText(ProposalRevNo) + "' where ProjectGUID ='" + QuoteSqlText(ProjectGUID) + "'", CommonShared.ConnectionType.Local);
            return Convert.ToInt32(Propoalrev);
        }
        public static int DeleteProposalRevision(string ProjectGUID, int UserID)
        {
            // Deletes every proposal revision row of the project, whatever its revision number or
            // user.
            int Propoalrev = SQLFunctions.ExecuteNonQuery("delete from [PROPOSAL_REV]  where ProjectGUID ='" + QuoteSqlText(ProjectGUID) + "'", CommonShared.ConnectionType.Local);
            return Convert.ToInt32(Propoalrev);
        }

        public static DataTable GetProposalRevision(string projectGUID, int UserID)
        {
            // The subquery finds the highest ProposalRevNo for the project and the outer query
            // returns the rows with that number, so the table holds the latest proposal revision
            // or is empty when none exist.
            DataTable dtProject = SQLFunctions.GetDataTable("SELECT * from PROPOSAL_REV where ProjectGUID= '" + QuoteSqlText(projectGUID) + "' And ProposalRevNo=(SELECT Max(ProposalRevNo) from PROPOSAL_REV where ProjectGUID= '" + QuoteSqlText(projectGUID) + "')", CommonShared.ConnectionType.Local);
            return dtProject;
        }
        #endregion

        public static DataTable GetProposalEntityOption(int ProposalEntityId, int UserID)
        {
            // Returns the options of one proposal entity that belong to this user or to user 0,
            // which holds the shared options, ordered by serial number so shared and personal
            // options come back in one list.
            DataTable dtproposalentityoption = SQLFunctions.GetDataTable("select ProposalEntitySerialNo, Entity_Option,SystemgenFlag FROM (select * from Proposal_Entity_Details where ProposalEntityId='" + ProposalEntityId + "')as  temp where temp.userid='" + UserID + "' or temp.userid='" + 0 + "' order by temp.ProposalEntitySerialNo asc ", CommonShared.ConnectionType.Local);
            return dtproposalentityoption;
        }
        public static DataTable GetProposalEntityDetails()
        {
            // Loads every entity option row for all entities, users and languages.
            DataTable dtproposalentityoption = SQLFunctions.GetDataTable("SELECT * FROM Proposal_Entity_Details", CommonShared.ConnectionType.Local);
            return dtproposalentityoption;
        }
        public static DataTable GetProposalEntityDetailsEnglishOption()
        {
            // Returns the options of one fixed entity id in language id 1.
            DataTable dtproposalentityoption = SQLFunctions.GetDataTable("SELECT * from PROPOSAL_ENTITY_DETAILS where PROPOSALENTITYID = 19 and Lang_ID = 1", CommonShared.ConnectionType.Local);
            return dtproposalentityoption;
        }

        public static DataTable GetProjectData(string projectGUID, int custID, int UserID)
        {
            // The subquery picks the highest ProjectRevNo for the GUID, so only the latest project
            // revision is returned.
            DataTable dtProject = SQLFunctions.GetDataTable("SELECT * from Project where ProjectGUID= '" + QuoteSqlText(projectGUID) + "' And ProjectRevNo=(SELECT Max(ProjectRevNo) from Project where ProjectGUID= '" + QuoteSqlText(projectGUID) + "')", CommonShared.ConnectionType.Local);
            return dtProject;
        }


        public static DataTable GetProposalHeaderFooter(int UserId)
        {
            // Returns the header and footer rows saved for this user. The default rows, stored
            // with a NULL UserID, come from GetProposalHeaderFooterDefaultOption.
            DataTable dtProject = SQLFunctions.GetDataTable("SELECT * from Proposal_Header_Footer where UserID= " + UserId, CommonShared.ConnectionType.Local);
            return dtProject;
        }
        public static DataTable GetProposalHeaderFooterDefaultOption(int UserId)
        {
            // UserID IS NULL marks the default header and footer rows. An '= NULL' test would
            // match nothing, so IS NULL is needed.
            DataTable dtProject = SQLFunctions.GetDataTable("SELECT * from Proposal_Header_Footer where UserID is NULL", CommonShared.ConnectionType.Local);
            return dtProject;
        }

        public static DataTable GetProposalEntitySequence(int UserId)
        {
            // Selects sequence rows whose UserID is 0. In SQL '= 0' never matches NULL, so these
            // rows and the NULL rows from GetProposalEntitySequenceData are two separate sets.
            DataTable dtEntitySQ = SQLFunctions.GetDataTable("SELECT * FROM ProposalEntitySequence  where UserID = " + 0, CommonShared.ConnectionType.Local);
            return dtEntitySQ;
        }

        public static DataTable GetProposalEntitySequenceData()
        {
            // Returns the sequence rows stored with a NULL UserID.
            DataTable dtEntitySQ = SQLFunctions.GetDataTable("SELECT * FROM ProposalEntitySequence  where UserID is NULL", CommonShared.ConnectionType.Local);
            return dtEntitySQ;
        }

        public static DataTable GetProposalEntityNodeSequence(int UserId, int EntitySeqId)
        {
            // GROUP BY over all four selected columns merges duplicate node rows into one, and
            // ORDER BY NodeOrder gives the order in which nodes are laid out in the sequence.
            DataTable dtEntitySQNode = SQLFunctions.GetDataTable("select EntitySequenceId,NodeId,ProposalNodeEntity,NodeOrder from ProposalEntityNodeSequence WHERE  EntitySequenceId='" + @EntitySeqId + "' and UserID =" + 0 + "GROUP BY EntitySequenceId,NodeId,ProposalNodeEntity,NodeOrder ORDER BY NodeOrder", CommonShared.ConnectionType.Local);
            return dtEntitySQNode;
        }

        public static DataTable GetProposalEntityNodeSequenceData()
        {
            // Returns every node row with a NULL UserID across all sequences, without grouping or
            // ordering.
            DataTable dtEntitySQNode = SQLFunctions.GetDataTable("SELECT * FROM ProposalEntityNodeSequence where UserID is NULL", CommonShared.ConnectionType.Local);
            return dtEntitySQNode;
        }

        public static DataTable GetproposalInsidesale(int projectID, int custID)
        {
            // Aliases the columns to display captions such as [Email Id], so the table can be
            // bound to a grid without renaming. Rows are filtered by project id only.
            DataTable dt = SQLFunctions.GetDataTable("SELECT IO_NAME as [Name],EMAILID as [Email Id],PHONENUM as [Phone No],INSIDEOUTSIDE FROM INSIDE_OUTSIDESALES Where PROJID='" + @projectID + "'", CommonShared.ConnectionType.Local);
            return dt;
        }

        public static DataTable GetOrderHandlingComments(string projectGUID, int custID)
        {
            // Returns all columns of every revision row of the project, including Comment, which
            // UpdateProposalOrderHandlingComments writes.
            DataTable dt = SQLFunctions.GetDataTable("SELECT * FROM PROJECT Where ProjectGUID='" + QuoteSqlText(@projectGUID) + "'", CommonShared.ConnectionType.Local);
            return dt;

        }

        public static DataTable GetproposalTagWiseComment(int projectID, int custID)
        {
            // Captions the columns for display while keeping TagId, PROJID and CUSTID. Both
            // project and customer must match.
            DataTable dt = SQLFunctions.GetDataTable("SELECT TagId,TagNo as [Tag No.],TagComment as [Comment],PROJID,CUSTID FROM Proposal_Tag_Wise_Comment Where PROJID='" + @projectID + "'and custid='" + @custID + "'", CommonShared.ConnectionType.Local);
            return dt;
        }

        public static DataTable GetProposalEntityNodeSequenceDataDefault(int entitySeqID)
        {
            // Same grouping and NodeOrder sort as GetProposalEntityNodeSequence, but for the
            // default rows stored with a NULL UserID.
            DataTable dtEntitySQNode = SQLFunctions.GetDataTable("select EntitySequenceId,NodeId,ProposalNodeEntity,NodeOrder from ProposalEntityNodeSequence WHERE  EntitySequenceId='" + @entitySeqID + "' and UserID is null GROUP BY EntitySequenceId,NodeId,ProposalNodeEntity,NodeOrder ORDER BY NodeOrder", CommonShared.ConnectionType.Local);
            return dtEntitySQNode;
        }

        public static void DeleteTagWiseComment(int projectID, int custID)
        {
            // Removes every tag comment for the project and customer pair, the same pair that
            // SaveProposalTagWiseComment writes and GetproposalTagWiseComment reads.
            SQLFunctions.ExecuteNonQuery("Delete from Proposal_Tag_Wise_Comment Where PROJID='" + @projectID + "'and custid='" + @custID + "'", CommonShared.ConnectionType.Local);
        }

        public static void SaveProposalTagWiseComment(int projectID, int custID, string tagno, string comment)
        {
            // Adds one row per call; TagId is not supplied. The comment is trimmed and the tag
            // number is not, so " T1" and "T1" are stored as different tags.
            SQLFunctions.ExecuteNonQuery("Insert INTO Proposal_Tag_Wise_Comment(TagNo,TagComment,PROJID,CUSTID)VALUES ('" + tagno.Replace("'", "''") + "','" + comment.Trim().Replace("'", "''") + "','" + @projectID + "','" + @custID + "')", CommonShared.ConnectionType.Local);

        }

        public static DataTable GetAttachDocumentDetails(int projectID, int custID)
        {
            // Reads the stored attachment list of the project by ProjectID. Each matching project
            // row gives one row.
            DataTable dt = SQLFunctions.GetDataTable("SELECT PROPOSAL_ATTACH_DOCUMENT_DETAILS FROM PROJECT Where ProjectID='" + @projectID + "'", CommonShared.ConnectionType.Local);
            return dt;
        }

        public static void UpdateProposalOrderHandlingComments(string projectGUID, int custID, string orderComments)
        {
            // Matches on ProjectGUID, so every revision row of the project receives the same
            // trimmed comment.
            SQLFunctions.ExecuteNonQuery("Update  PROJECT set Comment ='" + orderComments.Trim().Replace("'", "''") + "' Where ProjectGUID='" + QuoteSqlText(projectGUID) + "'", CommonShared.ConnectionType.Local);
        }

        public static int CountTag()
        {
            // Counts tag comments across all projects and customers in the table.
            return Convert.ToInt32(SQLFunctions.ExecuteScalar("select count(TAGID) from Proposal_Tag_Wise_Comment", CommonShared.ConnectionType.Local));
        }

        public static DataTable GetProposalEntityOptionLang(int ProposalEntityId, int loginid, int LangId)
        {
            // Language-aware form of GetProposalEntityOption: it keeps this user's rows plus the
            // rows with a NULL user (not user 0) in the chosen language, and adds no ORDER BY, so
            // row order is not fixed.
            DataTable dtproposalentityoption = SQLFunctions.GetDataTable("select ProposalEntitySerialNo, Entity_Option,SystemgenFlag FROM (select * from Proposal_Entity_Details where ProposalEntityId='" + ProposalEntityId + "' and LANG_ID='" + LangId + "')as  temp where temp.userid='" + loginid + "' or temp.userid is NULL ", CommonShared.ConnectionType.Local);
            return dtproposalentityoption;
        }
        #endregion

        #endregion

        #endregion

        #endregion

        #endregion
    }
}
