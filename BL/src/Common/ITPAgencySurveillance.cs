/*
 * Wraps rows keyed by the CommonShared.tblITP_DTL and CommonShared.tblITP_Surveillance_Agency_Ref
 * column sets in typed objects whose properties read and write the row's cells directly, and
 * groups them in plain list types. Numeric ids are turned into display text through
 * CommonShared.GetString. Ids on a detail row, and in the Category, Item, SubItem and Quality_Plan
 * objects a caller attaches to it, are looked up on demand in getters. The semicolon-separated id
 * lists are resolved once, when their setter runs. Each wrapper keeps only a reference to its
 * DataRow, so property writes and DeleteRow act on the row inside its own table.
 */
#region NameSpaces

using System;
using System.Data;
using System.Collections.Generic;

using Shared;

using DL;
using BL.Common;

#endregion

namespace BL.Common
{

    #region ITP_DTLSet

    /// <summary>
    /// Adds no members; it only names a list of detail wrappers, kept in whatever order the caller
    /// adds them.
    /// </summary>
    public class ITP_DTLSet : List<ITP_DTL>
    {
        #region Constructor

        public ITP_DTLSet()
        {
        }

        #endregion
    }

    #endregion

    #region ITP_DTL

    /// <summary>
    /// Typed view over one detail DataRow; most properties go straight to the row, but Standards
    /// lives only in a field, and the four lookup objects must be attached by the caller before the
    /// derived description properties are read.
    /// </summary>
    public class ITP_DTL : BaseBL
    {
        #region Private Variables

        /// <summary>
        /// Held by reference, not copied: every setter below writes into this row, so the row's
        /// table sees each change at once.
        /// </summary>
        private DataRow DLRow;

        #endregion

        #region Public Variables

        /// <summary>
        /// Not set by the constructor; Category_ID, Category_Desc and the *_DESC properties
        /// dereference these four fields, so reading those properties while a field is null throws
        /// NullReferenceException.
        /// </summary>
        public ITP_Category Category;
        public ITP_Item Item;
        public ITP_SubItem SubItem;
        public ITP_Quality_Plan Quality_Plan;

        #endregion

        #region Properties

        public string Project_GUID
        {
            // Column keys are the string form of the CommonShared.tblITP_DTL member, and
            // Convert.ToString turns a DBNull cell into an empty string.
            get { return Convert.ToString(DLRow[Convert.ToString(CommonShared.tblITP_DTL.Project_GUID)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_DTL.Project_GUID)] = value; }
        }
        public string ITP_GUID
        {
            get { return Convert.ToString(DLRow[Convert.ToString(CommonShared.tblITP_DTL.ITP_GUID)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_DTL.ITP_GUID)] = value; }
        }
        public int Project_ID
        {
            // Convert.ToInt32 on a DBNull cell throws InvalidCastException, so the int getters
            // need the column filled; an empty cell does not read as 0.
            get { return Convert.ToInt32(DLRow[Convert.ToString(CommonShared.tblITP_DTL.Project_ID)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_DTL.Project_ID)] = value; }
        }
        public int Project_RevisionNo
        {
            get { return Convert.ToInt32(DLRow[Convert.ToString(CommonShared.tblITP_DTL.Project_RevisionNo)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_DTL.Project_RevisionNo)] = value; }
        }
        public int ITP_ID
        {
            get { return Convert.ToInt32(DLRow[Convert.ToString(CommonShared.tblITP_DTL.ITP_ID)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_DTL.ITP_ID)] = value; }
        }
        public int ITP_RevisionNo
        {
            get { return Convert.ToInt32(DLRow[Convert.ToString(CommonShared.tblITP_DTL.ITP_RevisionNo)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_DTL.ITP_RevisionNo)] = value; }
        }
        public int ITP_Link_ID
        {
            get { return Convert.ToInt32(DLRow[Convert.ToString(CommonShared.tblITP_DTL.ITP_Link_ID)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_DTL.ITP_Link_ID)] = value; }
        }
        /// <summary>
        /// Backing store for Standards only; unlike the other list properties it is never written
        /// to DLRow, and it stays null until the setter first runs.
        /// </summary>
        private string _Standards;
        public string Standards
        {
            get
            {
                return _Standards;
            }
            set
            {
                // Null, empty or "0" clears the list to an empty string.
                if (value != null && Convert.ToString(value) != string.Empty && Convert.ToString(value) != "0")
                {
                    // Each segment is a numeric id resolved to text; e.g. "12;34" becomes the
                    // trimmed text for 12 plus a CR LF pair, then the trimmed text for 34 plus a
                    // CR LF pair.
                    string[] strValue = Convert.ToString(value).Split(';');
                    string val = string.Empty;
                    System.Text.StringBuilder standards = new System.Text.StringBuilder();

                    for (int itag = 0; itag < strValue.Length; itag++)
                    {
                        // Stops at the first empty segment, so a trailing ";" is harmless, but in
                        // "12;;34" the id 34 is never read.
                        if (strValue[itag] == string.Empty) break;
                        // There is no try here, so a segment that is not an integer makes
                        // Convert.ToInt32 throw FormatException out of this setter.
                        val = CommonShared.GetString(Convert.ToInt32(strValue[itag]));
                        // Ids whose text is blank or whitespace add nothing, not even a line
                        // break.
                        if(val.Trim().Length>0)
                        { 

                            if (_Standards == string.Empty)
                            {
                                _Standards = val.Trim();
                                standards.Append(val.Trim()+ "\r\n");
                            }
                            else
                                standards.Append(val.Trim() + "\r\n");
                        }
                    }
                    // The built text replaces whatever the loop assigned to _Standards, so the
                    // result is the full joined list with a CR LF after each entry.
                    _Standards = standards.ToString();
                }
                else
                {
                    _Standards = string.Empty;
                }
            }
        }
        public string Acceptance_Criterias
        {
            get
            {
                // Returns the row's cell, which the setter fills with resolved text rather than
                // the id list it was given.
                return Convert.ToString(DLRow[Convert.ToString(CommonShared.tblITP_DTL.Acceptance_Criterias)]);
            }
            set
            {
                if (value != null && Convert.ToString(value) != string.Empty && Convert.ToString(value) != "0")
                {
                    string[] acceptance_Criterias = Convert.ToString(value).Split(';');
                    string val = string.Empty;
                    System.Text.StringBuilder acceptance_Criteria = new System.Text.StringBuilder();
                    for (int itag = 0; itag < acceptance_Criterias.Length; itag++)
                    {
                        if (acceptance_Criterias[itag] == string.Empty) break;
                        try
                        {
                            // Same lookup as Standards, but inside try: when a segment fails to
                            // parse or look up, the whole original value is appended and the loop
                            // goes on; e.g. "5;x" yields the text for 5 with CR LF, then "5;x".
                            val = CommonShared.GetString(Convert.ToInt32(acceptance_Criterias[itag]));
                            if(val.Trim().Length>0){
                            if (_Acceptance_Criterias == string.Empty)
                            {
                                _Acceptance_Criterias = val.Trim();
                                acceptance_Criteria.Append(val.Trim()+ "\r\n");
                            }
                            else
                                acceptance_Criteria.Append(val.Trim() + "\r\n");
                            }

                        }
                        catch (Exception)
                        {
                            acceptance_Criteria.Append(Convert.ToString(value));
                        } }
                    _Acceptance_Criterias = acceptance_Criteria.ToString();
                }
                else
                {
                    _Acceptance_Criterias = string.Empty;
                }
                // Written on every assignment, the cleared case included, so the cell ends up
                // holding resolved text or an empty string.
                DLRow[Convert.ToString(CommonShared.tblITP_DTL.Acceptance_Criterias)] = _Acceptance_Criterias;
            }
        }
        /// <summary>
        /// Working field for the setter only; reads go to DLRow, not to this field.
        /// </summary>
        private string _Acceptance_Criterias;
        public string Verifying_Documents
        {
            get
            {
                return Convert.ToString(DLRow[Convert.ToString(CommonShared.tblITP_DTL.Verifying_Documents)]);
            }
            set
            {
                // Same rules as Acceptance_Criterias: split on ";", stop at the first empty
                // segment, skip blank texts, and append the whole input value when a segment
                // fails.
                if (value != null && Convert.ToString(value) != string.Empty && Convert.ToString(value) != "0")
                {
                    string[] verifying_Document = Convert.ToString(value).Split(';');
                    string val = string.Empty;
                    System.Text.StringBuilder verifying_Documen = new System.Text.StringBuilder();
                    for (int itag = 0; itag < verifying_Document.Length; itag++)
                    {
                        if (verifying_Document[itag] == string.Empty) break;
                        try
                        {
                            val = CommonShared.GetString(Convert.ToInt32(verifying_Document[itag]));
                            if(val.Trim().Length>0){
                            if (_Verifying_Documents == string.Empty)
                            {
                                _Verifying_Documents = val.Trim();
                                verifying_Documen.Append(val.Trim()+ "\r\n");
                            }
                            else
                                verifying_Documen.Append(val.Trim() + "\r\n"); }
                        }
                        catch (Exception)
                        {
                            verifying_Documen.Append(Convert.ToString(value));
                        }
                    }
                    _Verifying_Documents = verifying_Documen.ToString();
                }
                else
                {
                    _Verifying_Documents = string.Empty;
                }
                // Stores the joined text in the row so the getter returns it.
                DLRow[Convert.ToString(CommonShared.tblITP_DTL.Verifying_Documents)] = _Verifying_Documents;
            }
        }
        private string _Verifying_Documents;
        public bool CheckUnCheck
        {
            // Convert.ToBoolean also throws on a DBNull cell, as the int getters do.
            get { return Convert.ToBoolean(DLRow[Convert.ToString(CommonShared.tblITP_DTL.CheckUnCheck)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_DTL.CheckUnCheck)] = value; }
        }
        public string Additional_Notes
        {
            get { return Convert.ToString(DLRow[Convert.ToString(CommonShared.tblITP_DTL.Additional_Notes)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_DTL.Additional_Notes)] = value; }
        }
        public string Procedure_Reference
        {
            get { return Convert.ToString(DLRow[Convert.ToString(CommonShared.tblITP_DTL.Procedure_Reference)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_DTL.Procedure_Reference)] = value; }
        }
        public int Extent_Of_Inspection
        {
            get { return Convert.ToInt32(DLRow[Convert.ToString(CommonShared.tblITP_DTL.Extent_Of_Inspection)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_DTL.Extent_Of_Inspection)] = value; }
        }
        public int Agency1
        {
            get { return Convert.ToInt32(DLRow[Convert.ToString(CommonShared.tblITP_DTL.Agency1)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_DTL.Agency1)] = value; }
        }
        public int Agency2
        {
            get { return Convert.ToInt32(DLRow[Convert.ToString(CommonShared.tblITP_DTL.Agency2)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_DTL.Agency2)] = value; }
        }
        public int Agency3
        {
            get { return Convert.ToInt32(DLRow[Convert.ToString(CommonShared.tblITP_DTL.Agency3)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_DTL.Agency3)] = value; }
        }
        public int Agency4
        {
            get { return Convert.ToInt32(DLRow[Convert.ToString(CommonShared.tblITP_DTL.Agency4)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_DTL.Agency4)] = value; }
        }
        public int ScrSeq
        {
            get { return Convert.ToInt32(DLRow[Convert.ToString(CommonShared.tblITP_DTL.ScrSeq)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_DTL.ScrSeq)] = value; }
        }
        public int Category_ID
        {
            // Comes from the attached Category object's id, not from a cell of the row.
            get { return Convert.ToInt32(Category.Category_Id); }
        }
        public string Category_Desc
        {
            get { return Category.Category; }
        }
        public string Item_DESC
        {
            get { return Item.Item; }
        }
        public string SubItem_DESC
        {
            get { return SubItem.SubItem; }
        }
        public string Quality_Plan_DESC
        {
            get { return Quality_Plan.Quality_Plan; }
        }
        public string Agency1_Desc
        {
            get
            {
                // An agency id of 0 gives an empty string without calling GetString; any other id
                // is looked up again on every read, with no caching.
                if (Agency1 == 0) return String.Empty;
                else
                    return CommonShared.GetString(Agency1);
            }
        }
        public string Agency2_Desc
        {
            get
            {
                if (Agency2 == 0) return String.Empty;
                else
                    return CommonShared.GetString(Agency2);
            }
        }
        public string Agency3_Desc
        {
            get
            {
                if (Agency3 == 0) return String.Empty;
                else
                    return CommonShared.GetString(Agency3);
            }
        }
        public string Agency4_Desc
        {
            get
            {
                if (Agency4 == 0) return String.Empty;
                else
                    return CommonShared.GetString(Agency4);
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Keeps the row by reference; no cell is read or checked here, so a row lacking a column
        /// only fails when the matching property is used.
        /// </summary>
        public ITP_DTL(DataRow dr)
        {
            DLRow = dr;
        }

        #endregion

        #region DeleteRow

        public void DeleteRow()
        {
            // DataRow.Delete removes a row that was only added and marks any other row Deleted
            // until AcceptChanges; reading the row-backed properties afterwards throws.
            DLRow.Delete();
        }

        #endregion
    }

    #endregion

    #region ITP_Category

    /// <summary>
    /// Pairs an id with its display text, fetched from CommonShared.GetString on the first read of
    /// Category and cached after that.
    /// </summary>
    public class ITP_Category
    {
        #region Private Variables

        private Int32 _Category_Id;
        private string _Category;
        /// <summary>
        /// Stays false after a failed lookup, so each later read retries GetString.
        /// </summary>
        private bool _isCategoryLoaded = false;

        #endregion

        #region Properties

        public Int32 Category_Id
        {
            get { return _Category_Id; }
            set { _Category_Id = value; }
        }
        public string Category
        {
            get
            {
                if (_isCategoryLoaded == false)
                {
                    try
                    {
                        _Category = CommonShared.GetString(_Category_Id);
                        _isCategoryLoaded = true;
                    }
                    catch (Exception)
                    {
                        // A failed lookup yields an empty string for this read only, because the
                        // loaded flag stays false.
                        _Category = string.Empty;
                    }
                }

                return _Category;
            }
            // Assigning text does not set the loaded flag, so a value set before the first read is
            // replaced by the lookup on that read; after a load, changing Category_Id does not
            // refresh the cached text.
            set { _Category = value; }
        }
        #endregion

        #region Constructor

        public ITP_Category(Int32 Category_Id)
        {
            _Category_Id = Category_Id;
            _isCategoryLoaded = false;
        }

        #endregion
    }

    #endregion

    #region ITP_Item

    /// <summary>
    /// Same lazy, cached lookup as ITP_Category, keyed by Item_Id, with the same retry after
    /// failure and the same overwrite of text set before the first read.
    /// </summary>
    public class ITP_Item
    {
        #region Private Variables

        private Int32 _Item_Id;
        private string _Item;
        private bool _isItemLoaded = false;

        #endregion

        #region Properties

        public Int32 Item_Id
        {
            get { return _Item_Id; }
            set { _Item_Id = value; }
        }
        public string Item
        {
            get
            {
                if (_isItemLoaded == false)
                {
                    try
                    {
                        _Item = CommonShared.GetString(_Item_Id);
                        _isItemLoaded = true;
                    }
                    catch (Exception)
                    {
                        _Item = string.Empty;
                    }
                }

                return _Item;
            }
            set { _Item = value; }
        }

        #endregion

        #region Constructor

        public ITP_Item(Int32 Item_Id)
        {
            _Item_Id = Item_Id;
            _isItemLoaded = false;
        }

        #endregion
    }

    #endregion

    #region ITP_SubItem

    /// <summary>
    /// Same lazy, cached lookup as ITP_Category, keyed by SubItem_Id.
    /// </summary>
    public class ITP_SubItem
    {
        #region Private Variables

        private Int32 _SubItem_Id;
        private string _SubItem;
        private bool _isSubItemLoaded = false;

        #endregion

        #region Properties

        public Int32 SubItem_Id
        {
            get { return _SubItem_Id; }
            set { _SubItem_Id = value; }
        }
        public string SubItem
        {
            get
            {
                if (_isSubItemLoaded == false)
                {
                    try
                    {
                        _SubItem = CommonShared.GetString(_SubItem_Id);
                        _isSubItemLoaded = true;
                    }
                    catch (Exception)
                    {
                        _SubItem = string.Empty;
                    }
                }

                return _SubItem;
            }
            set { _SubItem = value; }
        }

        #endregion

        #region Constructor

        public ITP_SubItem(Int32 SubItem_Id)
        {
            _SubItem_Id = SubItem_Id;
            _isSubItemLoaded = false;
        }

        #endregion
    }

    #endregion

    #region ITP_Quality_Plan

    /// <summary>
    /// Same lazy, cached lookup as ITP_Category, keyed by Quality_Plan_Id.
    /// </summary>
    public class ITP_Quality_Plan
    {
        #region Private Variables

        private Int32 _Quality_Plan_Id;
        private string _Quality_Plan;
        private bool _isQuality_PlanLoaded = false;

        #endregion

        #region Properties

        public Int32 Quality_Plan_Id
        {
            get { return _Quality_Plan_Id; }
            set { _Quality_Plan_Id = value; }
        }
        public string Quality_Plan
        {
            get
            {
                if (_isQuality_PlanLoaded == false)
                {
                    try
                    {
                        _Quality_Plan = CommonShared.GetString(_Quality_Plan_Id);
                        _isQuality_PlanLoaded = true;
                    }
                    catch (Exception)
                    {
                        _Quality_Plan = string.Empty;
                    }
                }

                return _Quality_Plan;
            }
            set { _Quality_Plan = value; }
        }
        #endregion

        #region Constructor

        public ITP_Quality_Plan(Int32 Quality_Plan_Id)
        {
            _Quality_Plan_Id = Quality_Plan_Id;
            _isQuality_PlanLoaded = false;
        }

        #endregion
    }

    #endregion

    #region ITP_SurveillanceAgencies

    /// <summary>
    /// Adds no members; it only names a list of surveillance agency wrappers.
    /// </summary>
    public class ITP_SurveillanceAgencies : List<ITP_SurveillanceAgency>
    {
        #region Constructor

        public ITP_SurveillanceAgencies()
        {
        }

        #endregion
    }

    #endregion

    #region ITP_SurveillanceAgency

    /// <summary>
    /// Typed view over one surveillance agency row; every property reads or writes its cell
    /// directly, with the same DBNull rules as ITP_DTL.
    /// </summary>
    public class ITP_SurveillanceAgency : BaseBL
    {
        #region Private Variables

        private DataRow DLRow;

        #endregion

        #region Properties

        public string Project_GUID
        {
            // Keys come from CommonShared.tblITP_Surveillance_Agency_Ref, not tblITP_DTL, so this
            // wrapper needs a row whose table has those column names.
            get { return Convert.ToString(DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Project_GUID)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Project_GUID)] = value; }
        }
        public string ITP_GUID
        {
            get { return Convert.ToString(DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.ITP_GUID)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.ITP_GUID)] = value; }
        }
        public int Project_ID
        {
            get { return Convert.ToInt32(DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Project_ID)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Project_ID)] = value; }
        }
        public int Project_RevisionNo
        {
            get { return Convert.ToInt32(DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Project_RevisionNo)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Project_RevisionNo)] = value; }
        }
        public int ITP_ID
        {
            get { return Convert.ToInt32(DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.ITP_ID)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.ITP_ID)] = value; }
        }
        public int ITP_RevisionNo
        {
            get { return Convert.ToInt32(DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.ITP_RevisionNo)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.ITP_RevisionNo)] = value; }
        }
        public int Surveillance_Agency_ID
        {
            get { return Convert.ToInt32(DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Agency_ID)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Agency_ID)] = value; }
        }
        public string Surveillance_Name
        {
            get { return Convert.ToString(DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Name)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Name)] = value; }
        }
        public string Surveillance_Organization
        {
            get { return Convert.ToString(DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Organization)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Organization)] = value; }
        }
        public string Surveillance_ContactDetails
        {
            get { return Convert.ToString(DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_ContactDetails)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_ContactDetails)] = value; }
        }
        public string Surveillance_Notification
        {
            get { return Convert.ToString(DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Notification)]); }
            set { DLRow[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Notification)] = value; }
        }

        #endregion

        #region Constructor

        public ITP_SurveillanceAgency(DataRow dr)
        {
            // Keeps the row by reference; nothing is validated until a property is used.
            DLRow = dr;
        }

        #endregion

        #region DeleteRow

        public void DeleteRow()
        {
            // Same DataRow.Delete behaviour as ITP_DTL.DeleteRow: an added row is removed, any
            // other is marked Deleted.
            DLRow.Delete();
        }

        #endregion
    }
    #endregion

}
