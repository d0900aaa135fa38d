/*
 * Business logic for one ITP header record and its two child relations: detail rows and
 * surveillance agency rows. Each header column is a typed property that reads or writes the
 * current row of BaseDL, keyed by the enum member's name. The constructor fills the header from an
 * ITP_Parameter, attaches the two relations and loads them into ITP_DTLSet and
 * ITPSurveillanceAgencies according to FormMode. Save, Delete, SaveAsRevision, CopyITP, Import and
 * ImportITPMain each open a transaction on UserSqlConnection, write the header before the
 * relations, then commit or roll back and rethrow. The header key produced by the first write is
 * copied into the child rows, so the header must always be written first.
 */
using System;
using System.Linq;
using DL.Common;
using Shared;
using System.Data;
using DL.CPQ;
using BL.Common;
using System.Collections;
using System.Data.SqlClient;

namespace BL.CPQ
{
    /// <summary>
    /// Class defines the Business Logic of the Object ITP
    /// </summary>
    public class ITPManagementBL : BaseBL
    {
        /// <summary>
        /// Reads user names for Created_By_UserName and Modified_By_UserName directly.
        /// </summary>
        private UserDL UserDL;

        /// <summary>
        /// Set from the parameter only when BaseDL holds rows at construction; GetITPLinkSet and
        /// GetITPGeneralInfoData branch on it, and any mode other than Add, Modify or Select makes
        /// both of them do nothing.
        /// </summary>
        public CommonShared.FormMode FormMode;
        /// <summary>
        /// Filled in the constructor only in Add or Modify mode; in Select mode, or when BaseDL had
        /// no rows, it stays null.
        /// </summary>
        public DataTable dtCategoryColumnDetails;

        /// <summary>
        /// Every read runs a fresh query through UserDL, filtered on the current Created_By, and
        /// returns the UserName column of the loaded row. Because Created_By reads DBNull as 0, an
        /// unset creator still queries with UserID 0.
        /// </summary>
        public string Created_By_UserName
        {
            get
            {
                // The integer is appended to the text, so Created_By 42 gives the clause " UserID=
                // 42".
                UserDL.WhereClause = " UserID= " + Created_By;
                UserDL.GetData(false);
                return UserDL["UserName"].ToString();
            }
        }

        public string Modified_By_UserName
        {
            get
            {
                // Modified_By is 0 both when it was never set and when the column is DBNull;
                // either way an empty string is returned and no query runs.
                if (Modified_By != 0)
                {
                    UserDL.WhereClause = " UserID= " + Modified_By;
                    UserDL.GetData(false);
                    return UserDL["UserName"].ToString();
                }
                else
                    return string.Empty;
            }
        }

        ///// TBLITP_HDR DATABASE ATTRIBUTES
        #region tblITP_HDR

        #region Project_GUID

        public string Project_GUID
        {
            get
            {
                // Convert.ToString on an enum member gives the member's name, and that name is the
                // column key, so CommonShared.tblITP_HDR.Project_GUID addresses the column
                // "Project_GUID". A DBNull cell reads as an empty string.
                return Convert.ToString(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.Project_GUID)]);
            }
            set
            {
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.Project_GUID)] = value;
            }
        }

        #endregion

        #region ITP_GUID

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

        #endregion 

        #region CreatedAppVersion

        public string CreatedAppVersion
        {
            get
            {
                // Unlike most columns, this one is addressed by a literal name rather than through
                // the tblITP_HDR enum.
                return Convert.ToString(BaseDL["CreatedAppVersion"]);
            }
            set
            {
                BaseDL["CreatedAppVersion"] = value;
            }
        }

        #endregion

        #region CreatedDBVersion

        public int CreatedDBVersion
        {
            get
            {
                // There is no DBNull check here, unlike the ITP_ID getter, so a null cell makes
                // Convert.ToInt32 throw InvalidCastException.
                return Convert.ToInt32(BaseDL["CreatedDBVersion"]);
            }
            set
            {
                BaseDL["CreatedDBVersion"] = value;
            }
        }

        #endregion

        #region ModifiedAppVersion

        public string ModifiedAppVersion
        {
            get
            {
                return Convert.ToString(BaseDL["ModifiedAppVersion"]);
            }
            set
            {
                BaseDL["ModifiedAppVersion"] = value;
            }
        }

        #endregion

        #region ModifiedDBVersion

        public int ModifiedDBVersion
        {
            get
            {
                return Convert.ToInt32(BaseDL["ModifiedDBVersion"]);
            }
            set
            {
                BaseDL["ModifiedDBVersion"] = value;
            }
        }

        #endregion

        #region Project_ID

        public int Project_ID
        {
            get
            {
                // A DBNull in this column makes Convert.ToInt32 throw, because it is not mapped to
                // 0.
                return Convert.ToInt32(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.Project_ID)]);
            }
            set
            {
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.Project_ID)] = value;
            }
        }

        #endregion

        #region Project_RevisionNo

        public int Project_RevisionNo
        {
            get
            {
                return Convert.ToInt32(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.Project_RevisionNo)]);
            }
            set
            {
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.Project_RevisionNo)] = value;
            }
        }

        #endregion

        #region ITP_ID

        public int ITP_ID
        {
            get
            {
                // A header row whose ITP_ID is still DBNull, such as one created but not yet
                // saved, reads as 0 here.
                if (BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)] is DBNull)
                    return 0;
                else
                    return Convert.ToInt32(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)]);
            }
            set
            {
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)] = value;
            }
        }

        #endregion

        #region ITP_RevisionNo

        public int ITP_RevisionNo
        {
            get
            {
                // DBNull maps to 0. SaveAsRevision adds 1 to whatever this returns, so an unset
                // revision becomes 1.
                if (BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)] is DBNull)
                    return 0;
                else
                    return Convert.ToInt32(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)]);
            }
            set
            {
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)] = value;
            }
        }

        #endregion

        #region ITP_Name

        public string ITP_Name
        {
            get
            {
                return Convert.ToString(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_Name)]);
            }
            set
            {
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_Name)] = value;
            }
        }

        #endregion

        #region ITP_Description

        public string ITP_Description
        {
            get
            {
                return Convert.ToString(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_Description)]);
            }
            set
            {
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_Description)] = value;
            }
        }

        #endregion

        #region ITP_For_ID

        public int ITP_For_ID
        {
            get
            {
                // Only the ITP_For_ID column is read back. The ITP_For copy is written only by
                // this property's setter.
                return Convert.ToInt32(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_For_ID)]);
            }
            set
            {
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_For_ID)] = value;
                // The plan lists (ITPManagementDL, ComponentDL) select headers by ITP_For.
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_For)] = value;
            }
        }

        #endregion

        #region ITP_Applicable_To_ID

        public int ITP_Applicable_To_ID
        {
            get
            {
                // The constructor never sets this column, and a DBNull here makes Convert.ToInt32
                // throw.
                return Convert.ToInt32(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_Applicable_To_ID)]);
            }
            set
            {
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_Applicable_To_ID)] = value;
            }
        }

        #endregion

        #region Created_By

        public int Created_By
        {
            get
            {
                // DBNull maps to 0, and Created_By_UserName then queries with that 0.
                if (BaseDL[Convert.ToString(CommonShared.tblITP_HDR.Created_By)] is DBNull)
                    return 0;
                else
                    return Convert.ToInt32(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.Created_By)]);
            }
            set
            {
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.Created_By)] = value;
            }
        }

        #endregion

        #region Modified_By

        public int Modified_By
        {
            get
            {
                // A result of 0 is what makes Modified_By_UserName skip its lookup.
                if (BaseDL[Convert.ToString(CommonShared.tblITP_HDR.Modified_By)] is DBNull)
                    return 0;
                else
                    return Convert.ToInt32(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.Modified_By)]);
            }
            set
            {
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.Modified_By)] = value;
            }
        }

        #endregion

        #region CustomerID

        public int CustomerID
        {
            get
            {
                // A DBNull customer reads as 0.
                if (BaseDL[Convert.ToString(CommonShared.tblITP_HDR.CustomerID)] is DBNull)
                    return 0;
                else
                    return Convert.ToInt32(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.CustomerID)]);
            }
            set
            {
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.CustomerID)] = value;
            }
        }

        #endregion

        #region RegionID

        public int RegionID
        {
            get
            {
                // A DBNull region reads as 0.
                if (BaseDL[Convert.ToString(CommonShared.tblITP_HDR.RegionID)] is DBNull)
                    return 0;
                else
                    return Convert.ToInt32(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.RegionID)]);
            }
            set
            {
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.RegionID)] = value;
            }
        }

        #endregion

        #region Is_Locked

        public bool IsLocked
        {
            get
            {
                // DBNull reads as unlocked; any other value goes through Convert.ToBoolean.
                if (BaseDL[Convert.ToString(CommonShared.tblITP_HDR.Is_Locked)] is DBNull)
                    return false;
                else
                    return Convert.ToBoolean(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.Is_Locked)]);
            }
            set
            {
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.Is_Locked)] = value;
            }
        }

        #endregion

        #region TypeID

        public int TypeID
        {
            get
            {
                // A DBNull type reads as 0.
                if (BaseDL[Convert.ToString(CommonShared.tblITP_HDR.TypeID)] is DBNull)
                    return 0;
                else
                    return Convert.ToInt32(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.TypeID)]);
            }
            set
            {
                BaseDL[Convert.ToString(CommonShared.tblITP_HDR.TypeID)] = value;
            }
        }

        #endregion

        #endregion

        ///// TBLITP_DTL DATABASE ATTRIBUTES
        #region tblITP_DTL      
        public ITP_DTLSet ITP_DTLSet = new ITP_DTLSet();
        #endregion

        ///// TBLITP_SURVEILLANCE_AGENCIES DATABASE ATTRIBUTES
        #region tblITP_SURVEILLANCE_AGENCIES
        public ITP_SurveillanceAgencies ITPSurveillanceAgencies = new ITP_SurveillanceAgencies();
        #endregion

        /// CONSTRUCTOR
        #region Constructor

        public int MaxITP_ID;
        /// <summary>
        /// Set to true by SaveAsRevision and CopyITP and handed to every CopyData call. No method
        /// shown here sets it back to false.
        /// </summary>
        public bool RestrictKeyIncrement;
        /// <summary>
        /// When true, Import keeps the header's name and project columns and only swaps in itpId
        /// and itpGuid. The flag is also passed to each child ImportData. SaveAsRevision sets it to
        /// true for the rest of the instance's life.
        /// </summary>
        public bool IsForITPRevision;

        /// <summary>
        /// Holds the header key generated by the last Import on this instance; a later revision
        /// import writes it into the ITP_HDR row.
        /// </summary>
        private int itpId;
        /// <summary>
        /// When nonzero, the import methods look up how many headers already share the name and
        /// append " - Import(n)"; when zero they append just " - Import".
        /// </summary>
        public int itpCount;
        /// <summary>
        /// Holds the GUID generated by a non-revision Import, so a revision import on the same
        /// instance can reuse it.
        /// </summary>
        private string itpGuid = string.Empty;
        public DataTable dtImport = new DataTable();
        /// <summary>
        /// Both import methods rewrite this data set in place. It must hold a table named
        /// "ITP_HDR", plus child tables whose names equal each relation's PrimaryTable.
        /// </summary>
        public DataSet dsImport = new DataSet();
        /// <summary>
        /// Chooses how imported project columns are filled: with projectid, projectguid and proRev
        /// when true, or with 0, an empty string and 0 when false.
        /// </summary>
        public bool IslistItpFromProject;
        /// <summary>
        /// Project key written into imported header and child rows when IslistItpFromProject is
        /// true.
        /// </summary>
        public int projectid;
        public string projectguid = string.Empty;
        public int proRev;
        /// <summary>
        /// Keeps the ITP_For_ID read from the import header before it is overwritten; only two of
        /// the four non-revision branches set it. Because it is a field, a call that doesn't set it
        /// sees the value left by an earlier call, or 0.
        /// </summary>
        private int itpFor;
        
        /// <summary>
        /// Constructor definition of Object ITP
        /// </summary>
        public ITPManagementBL(ITP_Parameter pITP_Parameter)
        {
            // BaseDL is built straight from the parameter, and its row count decides whether
            // anything below runs.
            BaseDL = new ITPManagementDL(pITP_Parameter);           
            // Built with the same form mode as the header; only the two user name getters use it.
            UserDL = new UserDL(pITP_Parameter.FormMode);

            // With no rows, FormMode, the relations and both collections stay at their defaults,
            // and none of the header setters run.
            if (BaseDL.RowCount > 0)
            {
                FormMode = pITP_Parameter.FormMode;
                Project_GUID = pITP_Parameter.Project_GUID;
                Project_ID = pITP_Parameter.Project_ID;
                Project_RevisionNo = pITP_Parameter.Project_RevisionNo;

                // This setter also writes the ITP_For column, so both columns get the parameter
                // value.
                ITP_For_ID = pITP_Parameter.ITP_For_ID;
                CustomerID = pITP_Parameter.CustomerID;
                RegionID = pITP_Parameter.RegionID;

                // The row is always reset to unlocked here, in every mode, overwriting whatever
                // value was loaded.
                IsLocked = false;

                // In Select mode the loaded key and revision are left as they are; Add and Modify
                // overwrite them from the parameter.
                if (pITP_Parameter.FormMode != CommonShared.FormMode.Select)
                {
                    ITP_ID = pITP_Parameter.ITP_ID;
                    ITP_RevisionNo = pITP_Parameter.ITP_RevisionNo;
                }

                // Add gives the header a new GUID and a creator; Modify records only the modifier.
                // Select sets neither.
                if (pITP_Parameter.FormMode == CommonShared.FormMode.Add)
                {
                    // Guid.ToString() with no format gives the 36-character hyphenated form.
                    ITP_GUID = System.Guid.NewGuid().ToString();
                    Created_By = pITP_Parameter.Created_By;
                }
                else if (pITP_Parameter.FormMode == CommonShared.FormMode.Modify)
                {
                    Modified_By = pITP_Parameter.Modified_By;
                }

                // Relations are registered under the enum member names, and GetITPLinkSet looks
                // them up by those names. Save, Delete, Export and the copy methods walk them in
                // insertion order, so detail rows are handled before agency rows.
                BaseDL.relations.Add(new Relation(Convert.ToString(CommonShared.ITPRelation.ITP_DTL), new ITP_DTLDL(pITP_Parameter)));
                BaseDL.relations[Convert.ToString(CommonShared.ITPRelation.ITP_DTL)].SqlConnection = SqlConnection;

                BaseDL.relations.Add(new Relation(Convert.ToString(CommonShared.ITPRelation.ITPSurveillanceAgencyRef), new ITPSurveillanceAgencyRefDL(pITP_Parameter)));
                BaseDL.relations[Convert.ToString(CommonShared.ITPRelation.ITPSurveillanceAgencyRef)].SqlConnection = SqlConnection;   

                // The visibility table is fetched only for the two editable modes.
                if (pITP_Parameter.FormMode == CommonShared.FormMode.Add
                    || pITP_Parameter.FormMode == CommonShared.FormMode.Modify)
                {
                    dtCategoryColumnDetails = GetITPCategoryColumnVisibility();
                }

                // These two calls must follow the relation setup, because both index
                // BaseDL.relations by name. In Add mode they also copy Project_GUID, ITP_GUID and
                // the other keys set above into the new child rows.
                GetITPGeneralInfoData();
                GetITPLinkSet();
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// In Add mode, creates one detail row per row of the shared CommonShared.dtITPLinkDetails
        /// table, copying the header keys and the link defaults. In Modify mode, wraps every loaded
        /// detail row and refreshes its lookup fields from the link table. In Select mode, keeps
        /// only rows whose CheckUnCheck is true in ITP_DTLSet.
        /// </summary>
        private void GetITPLinkSet()
        {
            if (FormMode == CommonShared.FormMode.Add)
            {
                // If the shared link table is null, an Add-mode header gets no detail rows and
                // ITP_DTLSet stays empty.
                if (CommonShared.dtITPLinkDetails != null)
                {
                    foreach (DataRow row in CommonShared.dtITPLinkDetails.Rows)
                    {
                        // AddNew creates the row inside the relation's own table, and the wrapper
                        // writes into that row, so the values set below are the ones Save later
                        // writes through the relation.
                        ITP_DTL ITP_DTL = new ITP_DTL(BaseDL.relations[Convert.ToString(CommonShared.ITPRelation.ITP_DTL)].AddNew());
                        ITP_DTL.Project_GUID = Project_GUID;
                        ITP_DTL.ITP_GUID = ITP_GUID;
                        ITP_DTL.Project_ID = Project_ID;
                        ITP_DTL.Project_RevisionNo = Project_RevisionNo;
                        // In Add mode this is still the parameter's key, usually 0. Save replaces
                        // ITP_ID in every row of an Add-mode relation with the generated header
                        // key.
                        ITP_DTL.ITP_ID = ITP_ID;
                        ITP_DTL.ITP_RevisionNo = ITP_RevisionNo;
                        ITP_DTL.ITP_Link_ID = Convert.ToInt32(row[Convert.ToString(CommonShared.tblITP_DTL.ITP_Link_ID)]);
                        ITP_DTL.Category = new ITP_Category(Convert.ToInt32(row[Convert.ToString(CommonShared.tblITP_Link.Category_ID)]));
                        ITP_DTL.Item = new ITP_Item(Convert.ToInt32(row[Convert.ToString(CommonShared.tblITP_Link.Category_Item_ID)]));
                        ITP_DTL.SubItem = new ITP_SubItem(Convert.ToInt32(row[Convert.ToString(CommonShared.tblITP_Link.Category_Sub_Item_ID)]));
                        ITP_DTL.Quality_Plan = new ITP_Quality_Plan(Convert.ToInt32(row[Convert.ToString(CommonShared.tblITP_Link.ITP_QualtiyPlan_ID)]));
                        ITP_DTL.Standards = Convert.ToString(row[Convert.ToString(CommonShared.tblITP_Link.Standards)]);
                        ITP_DTL.Acceptance_Criterias = Convert.ToString(row[Convert.ToString(CommonShared.tblITP_Link.Acceptance_Criterias)]);
                        ITP_DTL.Verifying_Documents = Convert.ToString(row[Convert.ToString(CommonShared.tblITP_Link.Verifying_Documents)]);
                        // The link's IsDefault flag becomes CheckUnCheck, so default links start
                        // checked; Select mode later filters on this flag.
                        ITP_DTL.CheckUnCheck = Convert.ToBoolean(row[Convert.ToString(CommonShared.tblITP_Link.IsDefault)]);
                        ITP_DTL.Additional_Notes = Convert.ToString(row[Convert.ToString(CommonShared.tblITP_Link.Additional_Notes)]);
                        // These integer columns go through Convert.ToInt32, so a DBNull in any of
                        // them throws InvalidCastException out of the constructor.
                        ITP_DTL.Extent_Of_Inspection = Convert.ToInt32(row[Convert.ToString(CommonShared.tblITP_Link.Extent_Of_Inspection)]);
                        ITP_DTL.Agency1 = Convert.ToInt32(row[Convert.ToString(CommonShared.tblITP_Link.Agency1)]);
                        ITP_DTL.Agency2 = Convert.ToInt32(row[Convert.ToString(CommonShared.tblITP_Link.Agency2)]);
                        ITP_DTL.Agency3 = Convert.ToInt32(row[Convert.ToString(CommonShared.tblITP_Link.Agency3)]);
                        ITP_DTL.Agency4 = Convert.ToInt32(row[Convert.ToString(CommonShared.tblITP_Link.Agency4)]);
                        ITP_DTL.ScrSeq = Convert.ToInt32(row[Convert.ToString(CommonShared.tblITP_Link.ScrSeq)]);
                        ITP_DTLSet.Add(ITP_DTL);
                    }
                }
            }
            else if (FormMode == CommonShared.FormMode.Modify
                    || FormMode == CommonShared.FormMode.Select)
            {
                for (int i = 0; i < BaseDL.relations[Convert.ToString(CommonShared.ITPRelation.ITP_DTL)].RowCount; i++)
                {
                    // Select mode drops unchecked details from ITP_DTLSet, but they remain in the
                    // relation's rows. Modify wraps every row.
                    if (FormMode == CommonShared.FormMode.Select)
                    {
                        ITP_DTL ITP_DTL = new ITP_DTL(BaseDL.relations[Convert.ToString(CommonShared.ITPRelation.ITP_DTL)].GetRow(i));

                        if (ITP_DTL.CheckUnCheck)
                        {
                            SetITP_DTLAdditionalProperties(ITP_DTL);
                            ITP_DTLSet.Add(ITP_DTL);
                        }
                    }
                    else
                    {
                        ITP_DTL ITP_DTL = new ITP_DTL(BaseDL.relations[Convert.ToString(CommonShared.ITPRelation.ITP_DTL)].GetRow(i));
                        SetITP_DTLAdditionalProperties(ITP_DTL);
                        ITP_DTLSet.Add(ITP_DTL);
                    }
                }
            }
        }

        /// <summary>
        /// In Add mode, seeds one agency row per row of the reference defaults. In Modify or Select
        /// mode, wraps every loaded agency row with no filtering.
        /// </summary>
        private void GetITPGeneralInfoData()
        {
            if (FormMode == CommonShared.FormMode.Add)
            {
                // The reference call returns both the column layout and the default agencies. With
                // zero rows, no agency rows are created.
                DataTable dt = RefDataDL.GetITPGeneralInfoSchemaWithDefaultData();

                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        ITP_SurveillanceAgency ITPSurveillanceAgency = new ITP_SurveillanceAgency(BaseDL.relations[Convert.ToString(CommonShared.ITPRelation.ITPSurveillanceAgencyRef)].AddNew());
                        ITPSurveillanceAgency.Project_GUID = Project_GUID;
                        ITPSurveillanceAgency.ITP_GUID = ITP_GUID;
                        ITPSurveillanceAgency.Project_ID = Project_ID;
                        ITPSurveillanceAgency.Project_RevisionNo = Project_RevisionNo;
                        // Agency rows start with ITP_ID 0, unlike detail rows, which copy the
                        // header key. When the relation is in Add mode, Save overwrites it: a
                        // generated key of 57 puts 57 in every agency row.
                        ITPSurveillanceAgency.ITP_ID = 0;
                        ITPSurveillanceAgency.ITP_RevisionNo = ITP_RevisionNo;
                        ITPSurveillanceAgency.Surveillance_Agency_ID = Convert.ToInt32(row[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Agency_ID)]);
                        ITPSurveillanceAgency.Surveillance_Name = Convert.ToString(row[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Name)]);
                        ITPSurveillanceAgency.Surveillance_Organization = Convert.ToString(row[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Organization)]);
                        ITPSurveillanceAgency.Surveillance_ContactDetails = Convert.ToString(row[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_ContactDetails)]);
                        ITPSurveillanceAgency.Surveillance_Notification = Convert.ToString(row[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Notification)]);
                        ITPSurveillanceAgencies.Add(ITPSurveillanceAgency);
                    }
                }
            }
            else if (FormMode == CommonShared.FormMode.Modify
                    || FormMode == CommonShared.FormMode.Select)
            {
                for (int i = 0; i < BaseDL.relations[Convert.ToString(CommonShared.ITPRelation.ITPSurveillanceAgencyRef)].RowCount; i++)
                {
                    ITP_SurveillanceAgency ITPSurveillanceAgency = new ITP_SurveillanceAgency(BaseDL.relations[Convert.ToString(CommonShared.ITPRelation.ITPSurveillanceAgencyRef)].GetRow(i));
                    ITPSurveillanceAgencies.Add(ITPSurveillanceAgency);
                }
            }
        }

        /// <summary>
        /// Fills a detail's Standards, Category, Item, SubItem and Quality_Plan from the matching
        /// link row. If no link row matches, the detail keeps its stored values. It requires
        /// CommonShared.dtITPLinkDetails to be non-null.
        /// </summary>
        private void SetITP_DTLAdditionalProperties(ITP_DTL ITP_DTL)
        {
            DataView dv = CommonShared.dtITPLinkDetails.DefaultView;
            // This filter and the sort below are set on the shared table's DefaultView, so they
            // stay in place for any other reader of that view. For example, link 12 gives the
            // filter "ITP_Link_ID=12".
            dv.RowFilter = "ITP_Link_ID=" + ITP_DTL.ITP_Link_ID;
            dv.Sort = "ScrSeq ASC";
            // ToTable copies the filtered rows in ScrSeq order, so row 0 is the match with the
            // lowest ScrSeq.
            DataTable dt = dv.ToTable();

            if (dt != null && dt.Rows.Count > 0)
            {
                ITP_DTL.Standards = Convert.ToString(dt.Rows[0][Convert.ToString(CommonShared.tblITP_Link.Standards)]);
                ITP_DTL.Category = new ITP_Category(Convert.ToInt32(dt.Rows[0][Convert.ToString(CommonShared.tblITP_Link.Category_ID)]));
                ITP_DTL.Item = new ITP_Item(Convert.ToInt32(dt.Rows[0][Convert.ToString(CommonShared.tblITP_Link.Category_Item_ID)]));
                ITP_DTL.SubItem = new ITP_SubItem(Convert.ToInt32(dt.Rows[0][Convert.ToString(CommonShared.tblITP_Link.Category_Sub_Item_ID)]));
                ITP_DTL.Quality_Plan = new ITP_Quality_Plan(Convert.ToInt32(dt.Rows[0][Convert.ToString(CommonShared.tblITP_Link.ITP_QualtiyPlan_ID)]));
            }
        }

        #endregion

        #region Import 
        /// <summary>
        /// Imports row 0 of ITP_HDR and its child tables in one transaction. Unless
        /// IsForITPRevision is set, it renames the header and rewrites its project, GUID and
        /// creator columns. It then writes the header, stores the generated key, stamps that key
        /// and the project columns into each matching child table, and writes those tables.
        /// </summary>
        public override void Import()
        {
            int count=0;

            // The name count is fetched before the transaction starts, using the header's original
            // name, project and creator.
            if (itpCount != 0)
            {
                count = CommonBL.GetItpHeaderCount((dsImport.Tables["ITP_HDR"].Rows[0]["ITP_Name"]).ToString(), Convert.ToInt32(dsImport.Tables["ITP_HDR"].Rows[0]["Project_ID"]), Convert.ToInt32(dsImport.Tables["ITP_HDR"].Rows[0]["Created_By"]));
            }

            // All keys in this parameter are 0. The relations built from it act only as import
            // targets, and their PrimaryTable names are matched against the dsImport tables below.
            ITP_Parameter pITP_Parameter = new ITP_Parameter();
            pITP_Parameter.Project_ID = 0;
            pITP_Parameter.Project_RevisionNo = 0;
            pITP_Parameter.ITP_For_ID = 0;
            pITP_Parameter.ITP_ID = 0;
            pITP_Parameter.ITP_RevisionNo = 0;

            BaseDL.relations.Add(new Relation(Convert.ToString(CommonShared.ITPRelation.ITP_DTL), new ITP_DTLDL(pITP_Parameter)));
            BaseDL.relations[Convert.ToString(CommonShared.ITPRelation.ITP_DTL)].SqlConnection = SqlConnection;

            BaseDL.relations.Add(new Relation(Convert.ToString(CommonShared.ITPRelation.ITPSurveillanceAgencyRef), new ITPSurveillanceAgencyRefDL(pITP_Parameter)));
            BaseDL.relations[Convert.ToString(CommonShared.ITPRelation.ITPSurveillanceAgencyRef)].SqlConnection = SqlConnection;


            // The header data layer uses BaseDL as it stands. Each child data layer is given this
            // connection and transaction just before its ImportData.
            SqlTransaction = UserSqlConnection.BeginTransaction();
            try
            {

            if (!IsForITPRevision)
            {
                if (itpCount != 0)
                {
                    // Names shorter than 248 characters keep their full text; longer ones are cut
                    // to 245 before the suffix. "Pump" with count 2 becomes "Pump - Import(2)",
                    // and a 300-character name becomes 245 characters plus " - Import(2)", 257 in
                    // all.
                    if ((dsImport.Tables["ITP_HDR"].Rows[0]["ITP_Name"]).ToString().Length < 248)
                    {
                        if (count == 1)
                        {
                            dsImport.Tables["ITP_HDR"].Rows[0]["ITP_Name"] = dsImport.Tables["ITP_HDR"].Rows[0]["ITP_Name"].ToString().Substring(0, dsImport.Tables["ITP_HDR"].Rows[0]["ITP_Name"].ToString().Length) + " - Import(" + count + ")";
                        }

                        else
                        {
                            dsImport.Tables["ITP_HDR"].Rows[0]["ITP_Name"] = dsImport.Tables["ITP_HDR"].Rows[0]["ITP_Name"].ToString().Substring(0, dsImport.Tables["ITP_HDR"].Rows[0]["ITP_Name"].ToString().Length) + " - Import(" + count + ")";
                        }
                    }
                    else
                        dsImport.Tables["ITP_HDR"].Rows[0]["ITP_Name"] = dsImport.Tables["ITP_HDR"].Rows[0]["ITP_Name"].ToString().Substring(0, 245) + " - Import(" + count + ")";
                }
                else
                    dsImport.Tables["ITP_HDR"].Rows[0]["ITP_Name"] = dsImport.Tables["ITP_HDR"].Rows[0]["ITP_Name"].ToString() + " - Import";

                // Targets the header row with the highest ITP_ID in BaseDL.PrimaryTable. The
                // clause is left set on BaseDL after the import.
                BaseDL.WhereClause = "ITP_ID = (select max(ITP_ID) from " + BaseDL.PrimaryTable + ")";
                // There are four cases. A parent plan imported into a project becomes
                // ITP_For_Project. A non-parent plan imported outside a project becomes
                // ITP_For_Parent. The other two keep their ITP_For_ID. Every case gets a new GUID
                // and the current login as creator.
                if (Convert.ToInt32(dsImport.Tables["ITP_HDR"].Rows[0]["ITP_For_ID"]) == Convert.ToInt32(CommonShared.ITPFor.ITP_For_Parent))
                {
                    if (IslistItpFromProject)
                    {
                        dsImport.Tables["ITP_HDR"].Rows[0]["Project_ID"] = projectid;
                        dsImport.Tables["ITP_HDR"].Rows[0]["Project_GUID"] = projectguid;
                        dsImport.Tables["ITP_HDR"].Rows[0]["Project_RevisionNo"] = proRev;
                        dsImport.Tables["ITP_HDR"].Rows[0]["ITP_GUID"] = System.Guid.NewGuid().ToString();
                        itpGuid = dsImport.Tables["ITP_HDR"].Rows[0]["ITP_GUID"].ToString();
                        itpFor = Convert.ToInt32(dsImport.Tables["ITP_HDR"].Rows[0]["ITP_For_ID"]);
                        dsImport.Tables["ITP_HDR"].Rows[0]["ITP_For_ID"] = Convert.ToInt32(CommonShared.ITPFor.ITP_For_Project);
                        dsImport.Tables["ITP_HDR"].Rows[0]["Created_By"] = CommonShared.LoginUserId;
                    }
                    else
                    {

                        dsImport.Tables["ITP_HDR"].Rows[0]["Project_ID"] = 0;
                        dsImport.Tables["ITP_HDR"].Rows[0]["Project_GUID"] = string.Empty;
                        dsImport.Tables["ITP_HDR"].Rows[0]["Project_RevisionNo"] = 0;
                        dsImport.Tables["ITP_HDR"].Rows[0]["ITP_GUID"] = System.Guid.NewGuid().ToString();
                        itpGuid = dsImport.Tables["ITP_HDR"].Rows[0]["ITP_GUID"].ToString();
                        dsImport.Tables["ITP_HDR"].Rows[0]["Created_By"] = CommonShared.LoginUserId;
                    }
                    
                }
                else
                {

                    if (IslistItpFromProject)
                    {
                        dsImport.Tables["ITP_HDR"].Rows[0]["Project_ID"] = projectid;
                        dsImport.Tables["ITP_HDR"].Rows[0]["Project_GUID"] = projectguid;
                        dsImport.Tables["ITP_HDR"].Rows[0]["Project_RevisionNo"] = proRev;
                        dsImport.Tables["ITP_HDR"].Rows[0]["ITP_GUID"] = System.Guid.NewGuid().ToString();
                        itpGuid = dsImport.Tables["ITP_HDR"].Rows[0]["ITP_GUID"].ToString();
                        dsImport.Tables["ITP_HDR"].Rows[0]["Created_By"] = CommonShared.LoginUserId;
                    }
                    else
                    {
                        dsImport.Tables["ITP_HDR"].Rows[0]["Project_ID"] = 0;
                        dsImport.Tables["ITP_HDR"].Rows[0]["Project_GUID"] = string.Empty;
                        dsImport.Tables["ITP_HDR"].Rows[0]["Project_RevisionNo"] = 0;
                        dsImport.Tables["ITP_HDR"].Rows[0]["ITP_GUID"] = System.Guid.NewGuid().ToString();
                        itpGuid = dsImport.Tables["ITP_HDR"].Rows[0]["ITP_GUID"].ToString();
                        itpFor = Convert.ToInt32(dsImport.Tables["ITP_HDR"].Rows[0]["ITP_For_ID"]);
                        dsImport.Tables["ITP_HDR"].Rows[0]["ITP_For_ID"] = Convert.ToInt32(CommonShared.ITPFor.ITP_For_Parent);
                        dsImport.Tables["ITP_HDR"].Rows[0]["Created_By"] = CommonShared.LoginUserId;
                    }
                }
            }
            else if (IsForITPRevision)
            {
                // Only the key and GUID are replaced, with values left by an earlier non-revision
                // Import on this same instance. Without that earlier call, they are 0 and an empty
                // string.
                dsImport.Tables["ITP_HDR"].Rows[0]["ITP_ID"] = itpId;
                dsImport.Tables["ITP_HDR"].Rows[0]["ITP_GUID"] = itpGuid;
            }
          
                // dsImport must hold a table named exactly BaseDL.PrimaryTable. LastKeyGenerated
                // is read right after this write, before any other BaseDL write.
                BaseDL.ImportData(dsImport.Tables[BaseDL.PrimaryTable], IsForITPRevision);
                // The key is kept with itpGuid, so a later revision import writes its header
                // under the same plan.
                itpId = BaseDL.LastKeyGenerated;
 
            // The loop starts at index 2, so the first two tables are never matched against
            // relations. A table whose name matches no relation's PrimaryTable is skipped.
            for (int i = 2; i < dsImport.Tables.Count; i++)
            {
                foreach (Relation R in BaseDL.relations)
                {
                    if (R.BaseDL.PrimaryTable == dsImport.Tables[i].TableName)
                    {
                            for (int j = 0; j < dsImport.Tables[R.BaseDL.PrimaryTable].Rows.Count; j++)
                            {
                                // Whatever the itpFor value, each child row gets the header key
                                // and GUID. Its project columns follow IslistItpFromProject alone:
                                // with LastKeyGenerated 120 and a project import, every row gets
                                // ITP_ID 120 and projectid.
                                if (Convert.ToInt32(itpFor) == Convert.ToInt32(CommonShared.ITPFor.ITP_For_Parent))
                                {
                                    if (IslistItpFromProject)
                                    {
                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["Project_ID"] = projectid;
                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["Project_GUID"] = projectguid;
                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["Project_RevisionNo"] = proRev;

                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["ITP_ID"] = BaseDL.LastKeyGenerated;
                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["ITP_GUID"] = dsImport.Tables["ITP_HDR"].Rows[0]["ITP_GUID"];
                                    }
                                    else
                                    {

                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["Project_ID"] = 0;
                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["Project_GUID"] = string.Empty;
                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["Project_RevisionNo"] = 0;

                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["ITP_ID"] = BaseDL.LastKeyGenerated;
                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["ITP_GUID"] = dsImport.Tables["ITP_HDR"].Rows[0]["ITP_GUID"];
                                    }
                                }
                                else
                                {
                                    if (IslistItpFromProject)
                                    {
                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["Project_ID"] = projectid;
                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["Project_GUID"] = projectguid;
                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["Project_RevisionNo"] = proRev;

                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["ITP_ID"] = BaseDL.LastKeyGenerated;
                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["ITP_GUID"] = dsImport.Tables[1].Rows[0]["ITP_GUID"];
                                    } 
                                    else
                                    {
                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["Project_ID"] = 0;
                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["Project_GUID"] = string.Empty;
                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["Project_RevisionNo"] = 0;

                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["ITP_ID"] = BaseDL.LastKeyGenerated;
                                        dsImport.Tables[R.BaseDL.PrimaryTable].Rows[j]["ITP_GUID"] = dsImport.Tables["ITP_HDR"].Rows[0]["ITP_GUID"];
                                    }
                                }
                            }
                        // Each child write joins the header's transaction, so the Commit or
                        // Rollback below covers all the writes together.
                        R.BaseDL.SqlConnection = UserSqlConnection;
                        R.BaseDL.SqlTransaction = SqlTransaction;
                        R.BaseDL.ImportData(dsImport.Tables[R.BaseDL.PrimaryTable], IsForITPRevision);

                    }
                }
            }
        
            // Clearing also removes any relations the constructor added, so Save, Delete and
            // Export on this instance afterwards find no relations.
            BaseDL.relations.Clear();
            SqlTransaction.Commit();
            }
            catch
            {
                // Any failure in the header or child writes rolls all of them back and rethrows
                // the original exception. The relations list is not cleared on this path.
                SqlTransaction.Rollback();
                throw;
            }
        }


        /// <summary>
        /// Imports many headers at once. AlOldItpID and MaxItpid are parallel lists: the old key at
        /// index i is replaced by MaxItpid[i] in the header and child tables. All headers are
        /// renamed before the transaction opens. The header table is always written with the
        /// revision flag true, while child tables get IsForITPRevision.
        /// </summary>
        public void ImportITPMain(ArrayList MaxItpid, ArrayList AlOldItpID)
        {
            int count;
         
            if (dsImport.Tables["ITP_HDR"].Rows.Count > 0)
            {
                // Each header row is renamed under the same rules as Import, with its own name
                // count.
                for (int i = 0; i < dsImport.Tables["ITP_HDR"].Rows.Count; i++)
                {
                    count = 0;                 

                    if (itpCount != 0)
                    {
                        count = CommonBL.GetItpHeaderCount((dsImport.Tables["ITP_HDR"].Rows[i]["ITP_Name"]).ToString(), Convert.ToInt32(dsImport.Tables["ITP_HDR"].Rows[i]["Project_ID"]), Convert.ToInt32(dsImport.Tables["ITP_HDR"].Rows[i]["Created_By"]));
                    }

                    if (itpCount != 0)
                    {
                        if ((dsImport.Tables["ITP_HDR"].Rows[i]["ITP_Name"]).ToString().Length < 248)
                        {
                            if (count == 1)
                            {
                                dsImport.Tables["ITP_HDR"].Rows[i]["ITP_Name"] = dsImport.Tables["ITP_HDR"].Rows[i]["ITP_Name"].ToString().Substring(0, dsImport.Tables["ITP_HDR"].Rows[i]["ITP_Name"].ToString().Length) + " - Import(" + count + ")";
                            }

                            else
                            {
                                dsImport.Tables["ITP_HDR"].Rows[i]["ITP_Name"] = dsImport.Tables["ITP_HDR"].Rows[i]["ITP_Name"].ToString().Substring(0, dsImport.Tables["ITP_HDR"].Rows[i]["ITP_Name"].ToString().Length) + " - Import(" + count + ")";
                            }
                        }
                        else
                            dsImport.Tables["ITP_HDR"].Rows[i]["ITP_Name"] = dsImport.Tables["ITP_HDR"].Rows[i]["ITP_Name"].ToString().Substring(0, 245) + " - Import(" + count + ")";
                    }
                    else
                        dsImport.Tables["ITP_HDR"].Rows[i]["ITP_Name"] = dsImport.Tables["ITP_HDR"].Rows[i]["ITP_Name"].ToString() + " - Import";
                }                
            }


            ITP_Parameter pITP_Parameter = new ITP_Parameter();
            pITP_Parameter.Project_ID = 0;
            pITP_Parameter.Project_RevisionNo = 0;
            pITP_Parameter.ITP_For_ID = 0;
            pITP_Parameter.ITP_ID = 0;
            pITP_Parameter.ITP_RevisionNo = 0;

            BaseDL.relations.Add(new Relation(Convert.ToString(CommonShared.ITPRelation.ITP_DTL), new ITP_DTLDL(pITP_Parameter)));
            BaseDL.relations[Convert.ToString(CommonShared.ITPRelation.ITP_DTL)].SqlConnection = SqlConnection;

            BaseDL.relations.Add(new Relation(Convert.ToString(CommonShared.ITPRelation.ITPSurveillanceAgencyRef), new ITPSurveillanceAgencyRefDL(pITP_Parameter)));
            BaseDL.relations[Convert.ToString(CommonShared.ITPRelation.ITPSurveillanceAgencyRef)].SqlConnection = SqlConnection;


            SqlTransaction = UserSqlConnection.BeginTransaction();
            try
            {

            BaseDL.WhereClause = "ITP_ID = (select max(ITP_ID) from " + BaseDL.PrimaryTable + ")";
           

            if (dsImport.Tables["ITP_HDR"].Rows.Count > 0)
            {
                // Rows pair up by index. With AlOldItpID {5, 9} and MaxItpid {101, 102}, rows with
                // key 5 become 101 and take the GUID of header row 0, and rows with key 9 become
                // 102 and take the GUID of header row 1. MaxItpid and ITP_HDR need at least as
                // many entries as AlOldItpID.
                for (int i = 0; i < AlOldItpID.Count; i++)
                {
                    // Field<int> throws if an ITP_ID cell is DBNull. Rows are rewritten in place,
                    // so a new key that equals a later old key is matched again by that later
                    // pass.
                    var getOldRecord = from r in dsImport.Tables["ITP_HDR"].AsEnumerable()
                                       where r.Field<int>("ITP_ID") == Convert.ToInt32(AlOldItpID[i])
                                       select r;
                    foreach (DataRow r in getOldRecord)
                    {
                        // The new key is written as object because ArrayList holds untyped
                        // entries.
                        r.SetField<object>("ITP_ID", MaxItpid[i]);
                        r.SetField<int>("Project_ID", projectid);
                        r.SetField<string>("Project_GUID", projectguid);
                        r.SetField<int>("Project_RevisionNo", proRev);
                        r.SetField<object>("ITP_GUID", dsImport.Tables["ITP_HDR"].Rows[i]["ITP_GUID"]);
                        // Imported headers record the current login as both creator and modifier.
                        r.SetField<int>("Created_By", CommonShared.LoginUserId);
                        r.SetField<int>("Modified_By", CommonShared.LoginUserId);
                    }
                }
            }

            BaseDL.ImportData(dsImport.Tables[BaseDL.PrimaryTable], true);

            // Unlike Import, this loop starts at table 0. Child rows get the new key and project
            // columns but keep their own GUID.
            for (int i = 0; i < dsImport.Tables.Count; i++)
            {
                foreach (Relation R in BaseDL.relations)
                {
                    if (R.BaseDL.PrimaryTable == dsImport.Tables[i].TableName)
                    {
                        // A child table with no rows skips the remapping but is still passed to
                        // ImportData.
                        if (dsImport.Tables[R.BaseDL.PrimaryTable].Rows.Count > 0)
                        {
                            for (int j = 0; j < AlOldItpID.Count; j++)
                            {
                                var getOldRecord = from r in dsImport.Tables[R.BaseDL.PrimaryTable].AsEnumerable()
                                                   where r.Field<int>("ITP_ID") == Convert.ToInt32(AlOldItpID[j])
                                                   select r;
                                
                                foreach (DataRow r in getOldRecord)
                                {
                                    r.SetField<object>("ITP_ID", MaxItpid[j]);
                                    r.SetField<int>("Project_ID", projectid);
                                    r.SetField<string>("Project_GUID", projectguid);
                                    r.SetField<int>("Project_RevisionNo", proRev);
                                }
                            }
                            
                        }
                        // Each child write joins the transaction opened above, so a failure in any
                        // table undoes the header write too.
                        R.BaseDL.SqlConnection = UserSqlConnection;
                        R.BaseDL.SqlTransaction = SqlTransaction;
                        R.BaseDL.ImportData(dsImport.Tables[R.BaseDL.PrimaryTable], IsForITPRevision);
                    }
                }
            }

            // Clearing removes the constructor's relations as well, so later Save, Delete or
            // Export calls on this instance see none.
            BaseDL.relations.Clear();
            SqlTransaction.Commit();
            }
            catch
            {
                SqlTransaction.Rollback();
                throw;
            }

        }


        #endregion

        #region Export

        /// <summary>
        /// Kept between calls; each Export adds to it and then merges it into the caller's set.
        /// </summary>
        private DataSet dsExport = new DataSet();

        /// <summary>
        /// Exports the header, then each relation in registration order, into dsExport, and merges
        /// the result into the caller's data set. After an import method has cleared the relations,
        /// only the header is exported.
        /// </summary>
        public override void Export(ref DataSet dsMergeExport)
        {
            BaseDL.ExportData(ref dsExport);

            foreach (Relation rel in BaseDL.relations)
            {
                rel.BaseDL.ExportData(ref dsExport);
            }
            dsMergeExport.Merge(dsExport);
        }

        #endregion

        #region Save
        
        /// <summary>
        /// Writes the header, copies the generated key into every row of each Add-mode relation,
        /// then writes each relation, all in one transaction. The header and each Add-mode relation
        /// switch to Modify, so a repeated Save takes the Modify path and does not reassign ITP_ID.
        /// These switches happen before Commit, and the rollback in the catch block does not undo
        /// them.
        /// </summary>
        public override void Save()
        {
            try
            {
                SqlTransaction = UserSqlConnection.BeginTransaction();

                BaseDL.SaveData();

                if (BaseDL.formMode == CommonShared.FormMode.Add)
                {
                    // After an insert the property is updated too: a generated key of 57 makes
                    // ITP_ID read 57 for later copies and revisions.
                    ITP_ID = BaseDL.LastKeyGenerated;

                    BaseDL.formMode = CommonShared.FormMode.Modify;
                }

                foreach (Relation rel in BaseDL.relations)
                {
                    if (rel.BaseDL.formMode == CommonShared.FormMode.Add)
                    {
                        for (int i = 0; i < rel.BaseDL.RowCount; i++)
                        {
                            // The two-argument indexer writes into row i, so every child row of
                            // the relation gets the header key.
                            rel.BaseDL[i, Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)] = BaseDL.LastKeyGenerated;
                        }

                        rel.BaseDL.SqlConnection = SqlConnection;
                        rel.BaseDL.SqlTransaction = SqlTransaction;
                        rel.BaseDL.SaveData();
                        rel.BaseDL.formMode = CommonShared.FormMode.Modify;
                    }
                    else
                    {
                        rel.BaseDL.SqlConnection = SqlConnection;
                        rel.BaseDL.SqlTransaction = SqlTransaction;
                        rel.BaseDL.SaveData();
                    }
                }

                SqlTransaction.Commit();
            }
            catch (Exception)
            {
                SqlTransaction.Rollback();
                BaseDL.SqlTransaction.Dispose();
                throw;
            }
            finally
            {
                BaseDL.SqlTransaction.Dispose();
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Marks the header deleted and saves it, then marks every row of each relation deleted and
        /// saves each relation, all in one transaction. Any failure rolls back every delete and
        /// rethrows.
        /// </summary>
        public override void Delete()
        {
            SqlTransaction = UserSqlConnection.BeginTransaction();
            try
            {

            BaseDL.DeleteRow();
            BaseDL.SaveData();

            foreach (Relation rel in BaseDL.relations)
            {
                for (int i = 0; i < rel.BaseDL.RowCount; i++)
                {
                    DataRow dr = rel.BaseDL.GetRow(i);
                    dr.Delete();
                }

                rel.BaseDL.SqlConnection = UserSqlConnection;
                rel.BaseDL.SqlTransaction = SqlTransaction;
                rel.BaseDL.SaveData();
            }

            SqlTransaction.Commit();
            }
            catch
            {
                SqlTransaction.Rollback();
                throw;
            }
        }

        #endregion 

        #region Add Related Methods

        /// <summary>
        /// Adds 1 to ITP_RevisionNo, moves to the last header row and copies it, then stamps every
        /// child row with the header's project keys, GUID, ITP_ID and new revision before copying
        /// each relation. Revision 2 becomes 3, and every child row gets 3.
        /// </summary>
        public void SaveAsRevision()
        {
            try
            {
                SqlTransaction = UserSqlConnection.BeginTransaction();

                // This flag stays true on the instance afterwards and changes how a later Import
                // rewrites the header.
                IsForITPRevision = true;
                RestrictKeyIncrement = true;
                // The increment writes to the row that is current at this moment; CurrentRow is
                // moved to the last row only afterwards.
                ITP_RevisionNo += 1;
                BaseDL.CurrentRow = BaseDL.RowCount - 1;
                BaseDL.CopyData(RestrictKeyIncrement);

                // Children are stamped after the header's CopyData, so they receive whatever key
                // and revision the header holds once the copy is done.
                foreach (Relation rel in BaseDL.relations)
                {
                    for (int i = 0; i < rel.BaseDL.RowCount; i++)
                    {
                        rel.BaseDL[i, Convert.ToString(CommonShared.tblITP_HDR.Project_GUID)] = Project_GUID;
                        rel.BaseDL[i, Convert.ToString(CommonShared.tblITP_HDR.Project_ID)] = Project_ID;
                        rel.BaseDL[i, Convert.ToString(CommonShared.tblITP_HDR.Project_RevisionNo)] = Project_RevisionNo;
                        rel.BaseDL[i, Convert.ToString(CommonShared.tblITP_HDR.ITP_GUID)] = ITP_GUID;
                        rel.BaseDL[i, Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)] = ITP_ID;
                        rel.BaseDL[i, Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)] = ITP_RevisionNo;
                    }

                    rel.BaseDL.SqlConnection = UserSqlConnection;
                    rel.BaseDL.SqlTransaction = SqlTransaction;
                    rel.BaseDL.CopyData(RestrictKeyIncrement);
                }

                SqlTransaction.Commit();
            }
            catch (Exception)
            {
                SqlTransaction.Rollback();
                BaseDL.SqlTransaction.Dispose();
                throw;
            }
            finally
            {
                BaseDL.SqlTransaction.Dispose();
            }
        }

        /// <summary>
        /// Works like SaveAsRevision without the revision increment and without setting
        /// IsForITPRevision. Child rows are stamped with the header's values as they stand after
        /// CopyData, then each relation is copied in the same transaction.
        /// </summary>
        public void CopyITP()
        {
            try
            {
                SqlTransaction = UserSqlConnection.BeginTransaction();

                RestrictKeyIncrement = true;
                BaseDL.CurrentRow = BaseDL.RowCount - 1;
                BaseDL.CopyData(RestrictKeyIncrement);

                foreach (Relation rel in BaseDL.relations)
                {
                    for (int i = 0; i < rel.BaseDL.RowCount; i++)
                    {
                        rel.BaseDL[i, Convert.ToString(CommonShared.tblITP_HDR.Project_GUID)] = Project_GUID;
                        rel.BaseDL[i, Convert.ToString(CommonShared.tblITP_HDR.Project_ID)] = Project_ID;
                        rel.BaseDL[i, Convert.ToString(CommonShared.tblITP_HDR.Project_RevisionNo)] = Project_RevisionNo;
                        rel.BaseDL[i, Convert.ToString(CommonShared.tblITP_HDR.ITP_GUID)] = ITP_GUID;
                        rel.BaseDL[i, Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)] = ITP_ID;
                        rel.BaseDL[i, Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)] = ITP_RevisionNo;
                    }

                    rel.BaseDL.SqlConnection = UserSqlConnection;
                    rel.BaseDL.SqlTransaction = SqlTransaction;
                    rel.BaseDL.CopyData(RestrictKeyIncrement);
                }

                SqlTransaction.Commit();
            }
            catch (Exception)
            {
                SqlTransaction.Rollback();
                BaseDL.SqlTransaction.Dispose();
                throw;
            }
            finally
            {
                BaseDL.SqlTransaction.Dispose();
            }
        }
        #endregion

        #region GetList

        /// <summary>
        /// Resets the select list, then marks only the ID, name, description, ITP_For_ID and
        /// Applicable_To columns, with no filter and ordered by ITP_ID ascending, and loads them
        /// into BaseDL. The order clause reads "ITP_ID ASC".
        /// </summary>
        public override void GetList()
        {
            BaseDL.fields.ResetSelectList();

            BaseDL.fields[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)].UsedInSelection = true;
            BaseDL.fields[Convert.ToString(CommonShared.tblITP_HDR.ITP_Name)].UsedInSelection = true;
            BaseDL.fields[Convert.ToString(CommonShared.tblITP_HDR.ITP_Description)].UsedInSelection = true;
            BaseDL.fields[Convert.ToString(CommonShared.tblITP_HDR.ITP_For_ID)].UsedInSelection = true;
            BaseDL.fields[Convert.ToString(CommonShared.tblITP_HDR.ITP_Applicable_To_ID)].UsedInSelection = true;

            BaseDL.WhereClause = string.Empty;
            BaseDL.OrderByClause = Convert.ToString(CommonShared.tblITP_HDR.ITP_ID) + " ASC";
            BaseDL.GetData(false);
        }

        #endregion

        #region RefData

        public DataTable GetITPAgency()
        {
            return RefDataDL.GetITPAgency();
        }

        /// <summary>
        /// The constructor calls this only in Add or Modify mode to fill dtCategoryColumnDetails.
        /// </summary>
        public DataTable GetITPCategoryColumnVisibility()
        {
            return RefDataDL.GetITPCategoryColumnVisibility();
        }
                        
        #endregion
    }
}
