using System;
using System.Linq;
using System.Text;
using System.Data;
using Shared;

namespace BL.Common
{
    /// <summary>
    /// Wraps one line-item spec DataRow together with in-memory flags. Properties backed by the row
    /// read and write their columns on every access, while the flags are kept only in fields. It
    /// also provides conflict handling that works on a copied spec set held by LineItemBL.
    /// </summary>
    public class Spec : ISpec
    {
        /// <summary>
        /// The backing row. Getters that use Convert.ToInt32 or Convert.ToBoolean on a column
        /// expect it to hold a value, because converting DBNull this way throws
        /// InvalidCastException.
        /// </summary>
        DataRow DLRow;
        /// <summary>
        /// Raised from the ValueId setter after any spec-out rule evaluation in that setter, so
        /// handlers see the state after the rules ran.
        /// </summary>
        public event EventHandler SpecValueChanged;
        /// <summary>
        /// In this class it is never raised; it only acts as a condition, and RecalculateSizing
        /// fires only when both events have subscribers.
        /// </summary>
        public event EventHandler RecalculatePricing;
        public event EventHandler RecalculateSizing;
        /// <summary>
        /// Cache flags: when false, AttribStr and ValueStr look their text up again on the next
        /// read. The ValueId, PricingValueId and OldValueId setters clear the value flag.
        /// </summary>
        private bool _IsAttStrLoaded = false;
        private bool _IsAttValueStrLoaded = false;
        private string _AttribStr = "";
        private string _ValueStr = "";
        private int _OldValueId = 0;
        /// <summary>
        /// Plain storage for the OlPricingdValueId property, with no cache side effects, unlike
        /// OldValueId.
        /// </summary>
        private int _OlPricingdValueId = 0;
        /// <summary>
        /// Gates the lazy load in SpecOptionSet. It is set to true even when the query returns no
        /// rows, so an empty result is not queried again.
        /// </summary>
        private bool _isSpecOptionLoaded = false;
        private bool _IgnoreFromRule = false;
        private bool _IsNonEditable = false;
        private bool _ConvertDecimalSeperator = false;
        private bool _IsDrawing = false;
        private bool _IsGroupMaster = false;
        private bool _IsAttrShowOnlyValidValues = false;
        private int _GroupNameID = 0;
        private int _AttributeColor = 0;
        private int _compSeq = 0;

        /// <summary>
        /// ATT_ID and ProductId are copied into fields once here, with DBNull becoming 0. The other
        /// columns are read live from the row.
        /// </summary>
        public Spec(DataRow dr, SpecSet SpecSet)
        {
            this.DLRow = dr;
            this.SpecSet = SpecSet;
            _AttribId = DLRow["ATT_ID"] is DBNull ? 0 : Convert.ToInt32(DLRow["ATT_ID"]);
            _ProductId = DLRow["ProductId"] is DBNull ? 0 : Convert.ToInt32(DLRow["ProductId"]);
        }

        /// <summary>
        /// Standard DataRow.Delete: a row that was only added is detached, and any other row is
        /// marked Deleted. After that, ValueStr returns an empty string.
        /// </summary>
        public void DeleteRow()
        {
            DLRow.Delete();
        }

        public bool IsSpecOptionLoaded
        {
            get { return _isSpecOptionLoaded;}
            set {_isSpecOptionLoaded = value;}
        }

        /// <summary>
        /// The properties from here to SpecScrSeq are thin wrappers over their columns, with no
        /// caching or events.
        /// </summary>
        public int ProjectRevNo
        {
            get { return Convert.ToInt32(DLRow["ProjectRevNo"]); }
            set { DLRow["ProjectRevNo"] = value; }
        }
        public int ProjectID
        {
            get { return Convert.ToInt32(DLRow["ProjectID"]); }
            set { DLRow["ProjectID"] = value; }
        }
        public int LineItemID
        {
            get { return Convert.ToInt32(DLRow["LineItemID"]); }
            set { DLRow["LineItemID"] = value; }
        }
        public string LineItemGUID
        {
            get { return Convert.ToString(DLRow["LineItemGUID"]); }
            set { DLRow["LineItemGUID"] = value; }
        }
        public string ProjectGUID
        {
            get { return Convert.ToString(DLRow["ProjectGUID"]); }
            set { DLRow["ProjectGUID"] = value; }
        }
        public int RevNo
        {
            get { return Convert.ToInt32(DLRow["RevNo"]); }
            set { DLRow["RevNo"] = value; }
        }

        public int SpecRevNo
        {
            get { return Convert.ToInt32(DLRow["SpecRevNo"]); }
            set { DLRow["SpecRevNo"] = value; }
        }
        public int SpecScrSeq
        {
            get { return Convert.ToInt32(DLRow["SpecScrSeq"]); }
            set { DLRow["SpecScrSeq"] = value; }
        }
        /// <summary>
        /// The setter writes both the field and the column to keep them in step. The getter reads
        /// only the field, so a change made straight to the column is not seen here.
        /// </summary>
        public int ProductId
        {
            get { return this._ProductId; }
            set { this._ProductId = value;
            DLRow["ProductId"] = value;
            }
        }
        /// <summary>
        /// This property and the ones up to SparePartId exist only in memory and are never written
        /// to the row.
        /// </summary>
        private int _ParentProductId;
        public int ParentProductId
        {
            get { return this._ParentProductId; }
            set { this._ParentProductId = value; }
        }
        private int _MaterialpopulationonDrawingAttId;
        public int MaterialpopulationonDrawingAttId
         {
             get { return this._MaterialpopulationonDrawingAttId; }
             set { this._MaterialpopulationonDrawingAttId = value;
             }
         }
        private int _CostingPartId;
        public int CostingPartId
        {
            get { return this._CostingPartId; }
            set { this._CostingPartId = value; }
        }
        private int _SparePartId;
        public int SparePartId
        {
            get { return this._SparePartId; }
            set { this._SparePartId = value; }
        }

        /// <summary>
        /// Kept in sync with the ATT_ID column the same way as ProductId. Conflict handling matches
        /// specs on this value together with ProductId.
        /// </summary>
        private int _AttribId;
        public int AttribId
        {
            get { return this._AttribId; }
            set
            {
                this._AttribId = value;
                DLRow["ATT_ID"] = value;
            }
        }
        /// <summary>
        /// Backing field for ProductId.
        /// </summary>
        private int _ProductId;
        public int UserID
        {
            get { return Convert.ToInt32(DLRow["UserID"]);}
            set { DLRow["UserID"] = value; }
        }
        /// <summary>
        /// Owning line item. The SpecOptionSet load dereferences it and its ProjectBL. A null value
        /// only switches off spec-out rule handling in the ValueId setter.
        /// </summary>
        public BL.CPQ.LineItemBL LineItemBL;
        /// <summary>
        /// The value comes from one of two sources: UI attributes read the VALUE_ID column, and
        /// other attributes derive the value from their loaded options.
        /// </summary>
        public int ValueId
        {
            get
            {
                if (this.IsUIAttribute)
                {
                    if (DLRow["VALUE_ID"] != DBNull.Value)
                    {
                        return Convert.ToInt32(DLRow["VALUE_ID"]);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {

                    // When no option is invalid, which includes an empty set, an option with
                    // ValueId 9999 takes priority: the getter returns 9999 and, as a side effect,
                    // writes false to IsSimilarTo in the row. Otherwise it returns the first
                    // option's ValueId. An empty set falls through to the loop and yields 0.
                    if (this.SpecOptionSet.FirstOrDefault(s => s.isValid == false) == null)
                    {
                        if (this.SpecOptionSet.FirstOrDefault(sother => sother.ValueId == 9999) != null)
                        {
                            this.IsSimilarTo = false;
                            return 9999;
                        }
                        else if (this.SpecOptionSet.Count > 0)
                        {
                            return ((ISpecOption)this.SpecOptionSet[0]).ValueId;
                        }
                    }
                    // Reached when at least one option is invalid. It returns the first valid
                    // option. For example, with options [10 invalid, 20 valid, 30 valid] the
                    // result is 20, and it is 0 when every option is invalid.
                    foreach (SpecOption so in this.SpecOptionSet)
                    {
                        if (so.isValid)
                        {
                            return so.ValueId;
                        }
                    }

                    return 0;
                }
            }
            // The old and new values are taken through the getter. For a non-UI attribute the
            // getter ignores VALUE_ID, so both values come from the options, and the spec-out
            // rules below are not triggered by this write.
            set
            {
                // Clears the cached display text so ValueStr looks up the new value on its next
                // read.
                this._IsAttValueStrLoaded = false;

                this.tempOldValueId = this.ValueId;
                DLRow["VALUE_ID"] = value;
                this.tempNewValueId = this.ValueId;
                // Stops the fallback evaluation at the end of the setter from running the spec-out
                // rules a second time.
                bool specOutRuleEvaluated = false;

                if (SpecValueChanged != null)
                {
                    // Runs the rules only if there is a line item, rules are not suppressed, the
                    // value really changed, and the new value is not 0. Clearing a spec to 0
                    // therefore never triggers them.
                    if (this.LineItemBL != null && this.LineItemBL.SupperessSpecoutRule == false && this.tempOldValueId != this.tempNewValueId && this.tempNewValueId != 0)
                    {
                        SpecOutRuleEngine.EvaluateSpecOutRule(this.LineItemBL, this.SpecSet.IsConflictManagement);
                        specOutRuleEvaluated = true;
                    }
                    SpecValueChanged(this, new EventArgs());
                }
                // A DataRow indexer returns DBNull rather than null for an empty column, so this
                // outer test is the one that blocks sizing recalculation when VALUE_ID is empty.
                if (DLRow["VALUE_ID"] != DBNull.Value)
                {
                    if (DLRow["VALUE_ID"] != null)
                    {
                        if (RecalculatePricing != null && RecalculateSizing != null)
                        {
                            RecalculateSizing(this, new EventArgs());
                        }
                    }
                }
                // After each unsuppressed change, the shared line-item suppression flag is set
                // from this spec's HasSpecOutRules. A spec without spec-out rules turns
                // suppression on, and it stays on for later setters until someone sets it back to
                // false.
                if (this.LineItemBL != null && this.LineItemBL.SupperessSpecoutRule == false)
                {
                    if (this.HasSpecOutRules)
                    {
                        this.LineItemBL.SupperessSpecoutRule = false;
                    }
                    else
                    {
                        this.LineItemBL.SupperessSpecoutRule = true;
                    }
                }
                // Fallback for the case where SpecValueChanged has no subscribers. Because the
                // flag may have just been set to true at 220, a spec without spec-out rules skips
                // this path too.
                if (this.LineItemBL != null && this.LineItemBL.SupperessSpecoutRule == false && this.tempOldValueId != this.tempNewValueId && this.tempNewValueId != 0 && !specOutRuleEvaluated)
                {
                    SpecOutRuleEngine.EvaluateSpecOutRule(this.LineItemBL, this.SpecSet.IsConflictManagement);
                }
            }
        }
        /// <summary>
        /// Mirrors ValueId but reads PriceSimilarToValueId from the column and from the options.
        /// The setter only clears the value-string cache and records the values before and after
        /// the write; it raises no events and runs no rules.
        /// </summary>
        public int PricingValueId
        {
            get
            {
                if (this.IsUIAttribute)
                {
                    if (DLRow["PriceSimilarToValueId"] != DBNull.Value)
                    {
                        return Convert.ToInt32(DLRow["PriceSimilarToValueId"]);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {

                    if (this.SpecOptionSet.FirstOrDefault(s => s.isValid == false) == null)
                    {
                        if (this.SpecOptionSet.FirstOrDefault(sother => sother.PriceSimilarToValueId == 9999) != null)
                        {
                            // Same side effect as in ValueId, but applied to the IsPriceSimilarTo
                            // column.
                            this.IsSimilarToPricing = false;
                            return 9999;
                        }
                        else if (this.SpecOptionSet.Count > 0)
                        {
                        return ((ISpecOption)this.SpecOptionSet[0]).PriceSimilarToValueId;
                    }
                    }
                    foreach (SpecOption so in this.SpecOptionSet)
                    {
                        if (so.isValid)
                        {
                            return so.PriceSimilarToValueId;
                        }
                    }

                    return 0;
                }
            }
            set 
            {
                this._IsAttValueStrLoaded = false;

                this.tempOldPricingValueId = this.PricingValueId;
                DLRow["PriceSimilarToValueId"] = value;
                this.tempNewPricingValueId = this.PricingValueId;
            }
        }
        public CommonShared.SpecStatus Status
        {
            // STATUS holds the enum's integer value.
            get { return (CommonShared.SpecStatus)Convert.ToInt32(DLRow["STATUS"]); }
            set { DLRow["STATUS"] = value; }
        }
        public bool IsSpecial
        {
            get { return Convert.ToBoolean(DLRow["IsSpecial"]); }
            set { DLRow["IsSpecial"] = value; }
        }
        /// <summary>
        /// True for value ids 50277 and 9999. Each comparison calls the ValueId getter, which for
        /// non-UI attributes can trigger the option load.
        /// </summary>
        public bool IsOtherValue
        {
            get
            {              
                if (this.ValueId == 50277 || this.ValueId == 9999)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// The text is looked up once and prefixed with "***" if IsSpecial is true at load time. A
        /// later change to IsSpecial shows only after IsAttStrLoaded is reset, as Clear and
        /// ClearConflict do.
        /// </summary>
        public string AttribStr
        {
            get
            {
                if (!_IsAttStrLoaded)
                {
                    try
                    {
                        this._AttribStr = Shared.CommonShared.GetString(this.AttribId);

                        if (IsSpecial)
                        {
                            this._AttribStr = "***" + this._AttribStr;                          
                        }
                        _IsAttStrLoaded = true;

                    }
                    
                    catch (Exception ex) { throw ex; }
                }
                return _AttribStr;
            }
            // Stores the text without setting the loaded flag, so the next read replaces it while
            // the flag is false.
            set { this._AttribStr = value; }
        }
        /// <summary>
        /// Setting the old value also clears the value-string cache.
        /// </summary>
        public int OldValueId
        {
            get { return this._OldValueId; }
            set
            {
                _IsAttValueStrLoaded = false;
                this._OldValueId = value;
            }
        }
        public int OlPricingdValueId
        {
            get { return this._OlPricingdValueId; }
            set
            {
                this._OlPricingdValueId = value;
            }
        }
        public bool IsAttValueStrLoaded
        {
            get { return this._IsAttValueStrLoaded; }
            set { this._IsAttValueStrLoaded = value; }
        }
        public bool IsAttStrLoaded
        {
            get { return this._IsAttStrLoaded; }
            set { this._IsAttStrLoaded = value; }
        }
        /// <summary>
        /// Removes every occurrence of the " [Other]" marker from the display text.
        /// </summary>
        public string ValueStrWithoutOther
        {
            get
            {
                return ValueStr.Replace(" [Other]", "");
            }
        }
        /// <summary>
        /// Display text for the value. Detached and deleted rows give an empty string. Non-blank
        /// Other text wins and is returned untrimmed on every read. Otherwise the text for ValueId
        /// is looked up and cached.
        /// </summary>
        public string ValueStr
        {
            get
            {
                // Any column read on a Deleted or Detached row would throw, so the row state is
                // checked before anything else.
                if (this.DLRow.RowState != DataRowState.Detached && this.DLRow.RowState != DataRowState.Deleted)
                {
                    // The Other getter gives an empty string for DBNull, so Trim is safe even when
                    // the column is empty.
                    if (this.Other.Trim() == string.Empty)
                    {
                        if (!this.IsAttValueStrLoaded)
                        {
                            try
                            {
                                this._ValueStr = CommonShared.GetString(this.ValueId);


                                if (IsSpecial)
                                {
                                    this._ValueStr = "***" + this._ValueStr;
                                }
                                // Only for attributes 4015 and 1049: under a culture whose decimal
                                // separator is a comma, dots become commas, so "1.5" is shown as
                                // "1,5". Other separators leave the text unchanged.
                                if (this.AttribId == 4015 || this.AttribId == 1049)
                                {
                                    if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                                    this._ValueStr = this._ValueStr.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                }
                                this.IsAttValueStrLoaded = true;
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                        }
                    }
                    else
                    {
                        // Other text bypasses the cache flag entirely, so clearing Other brings
                        // back the cached lookup text if the flag is still set.
                        this._ValueStr = this.Other;
                    }

                    
                }
                else
                {
                    _ValueStr = string.Empty;
                }

                return _ValueStr;
            }
            // Like the AttribStr setter, this does not mark the cache loaded. Clear sets the value
            // to empty and then relies on the reset flag to force a new lookup.
            set { this._ValueStr = value; }
        }

        public string Other
        {
            get { return Convert.ToString(DLRow["OTHER"]); }
            set { DLRow["OTHER"] = value; }
        }
        public bool IsSimilarTo
        {
            get { return Convert.ToBoolean(DLRow["IsSimilarTo"]); }
            set { DLRow["IsSimilarTo"] = value; }
        }
        public bool IsSimilarToPricing
        {
            // An empty or DBNull column, whose ToString gives "", is treated as false instead of
            // being passed to Convert.
            get { return Convert.ToBoolean(DLRow["IsPriceSimilarTo"].ToString()==string.Empty ? false : DLRow["IsPriceSimilarTo"]); }
            set { DLRow["IsPriceSimilarTo"] = value; }
        }
        public string CustomerNote
        {
            get { return Convert.ToString(DLRow["CUSTNOTE"]); }
            set { DLRow["CUSTNOTE"] = value; }
        }
        public string EngineeringNote
        {
            get { return Convert.ToString(DLRow["ENGNOTE"]); }
            set { DLRow["ENGNOTE"] = value; }
        }

        public bool IsAttrShowOnlyValidValues
        {
            get { return this._IsAttrShowOnlyValidValues; }
            set { this._IsAttrShowOnlyValidValues = value; }
        }

        public int CompSeq
        {
            get { return this._compSeq; }
            set { this._compSeq = value; }
        }

        /// <summary>
        /// Defaults to true, so ValueId and PricingValueId read their columns unless this is set to
        /// false.
        /// </summary>
        private bool _IsUIAttribute = true;
        public bool IsUIAttribute
        {
            get { return this._IsUIAttribute; }
            set { this._IsUIAttribute = value; }
        }
        public bool IgnoreFromRule
        {
            get { return this._IgnoreFromRule; }
            set { this._IgnoreFromRule = value; }
        }
        public bool IsDrawing 
        {
            get { return this._IsDrawing; }
            set { this._IsDrawing = value; }
        }
        public bool IsNonEditable
        {
            get { return this._IsNonEditable; }
            set { this._IsNonEditable = value; }
        }
        public bool IsGroupMaster
        {
            get { return this._IsGroupMaster; }
            set { this._IsGroupMaster = value; }
        }
        public int GroupNameID
        {
            get { return this._GroupNameID; }
            set { this._GroupNameID = value; }
        }
        public int AttributeColor
        {
            get { return this._AttributeColor; }
            set { this._AttributeColor = value; }
        }
        /// <summary>
        /// These three Affects flags and AllowOther/AllowNA all default to true and are kept only
        /// in memory.
        /// </summary>
        private bool _AffectsValveSizing = true;
        public bool AffectsValveSizing
        {
            get { return this._AffectsValveSizing; }
            set { this._AffectsValveSizing = value; }
        }
        private bool _AffectsPricing = true;
        public bool AffectsPricing
        {
            get { return this._AffectsPricing; }
            set { this._AffectsPricing = value; }
        }

        private bool _AffectsActuatorSizing = true;
        public bool AffectsActuatorSizing
        {
            get { return this._AffectsActuatorSizing; }
            set { this._AffectsActuatorSizing = value; }
        }
        private bool _AllowOther = true;
        public bool AllowOther
        {
            get { return this._AllowOther; }
            set { this._AllowOther = value; }
        }
        private bool _AllowNA = true;
        public bool AllowNA
        {
            get { return this._AllowNA; }
            set { this._AllowNA = value; }
        }

        public bool ConvertDecimalSeperator
        {
            get { return this._ConvertDecimalSeperator; }
            set { this._ConvertDecimalSeperator = value; }
        }

        /// <summary>
        /// Created once per Spec. The lazy load appends to this same instance without clearing it
        /// first.
        /// </summary>
        private SpecOptionSet _SpecOptionSet = new SpecOptionSet();
        public ISpecOptionSet SpecOptionSet
        {
            get
            {
                // The query uses the product, the attribute, the project's date and the line
                // item's location, so LineItemBL and its ProjectBL must be set before the first
                // read.
                if (!this.IsSpecOptionLoaded)
                {
                    DataTable dt = DL.CPQ.RefDataDL.GetAttributeOptions(this.ProductId, this.AttribId, this.LineItemBL.ProjectBL.EnglishProjectDate, LineItemBL.LocationID);
                    if (dt.Rows.Count > 0)
                    {
                        // The validation message is built once per load, with the location's text
                        // substituted for @LOCATION.
                        string strSpecOptionValidationMessage = Shared.CommonShared.Translate("Spec value is invalid as it might be invalid for @LOCATION location and/or not if effect from/to date for this project date.").Replace("@LOCATION", Shared.CommonShared.GetString(LineItemBL.LocationStringID));
                        foreach (DataRow dr in dt.Rows)
                        {
                            SpecOption _SpecOption = new SpecOption();
                            _SpecOption.ValueId = Convert.ToInt32(dr["ValueID"]);
                            _SpecOption.ImageSource = Convert.ToString(dr["ImageSource"]);
                            _SpecOption.ShortPrintDesc = CommonShared.GetString(Convert.ToInt32(dr["PrintDescriptionStringID"]));
                            _SpecOption.DrawingShortPrintDesc = dr["DrawingShortDescriptionStringId"] == null || dr["DrawingShortDescriptionStringId"] == DBNull.Value ? string.Empty : CommonShared.GetString(Convert.ToInt32(dr["DrawingShortDescriptionStringId"]));

                            _SpecOption.DescStrID = Convert.ToInt32(dr["DescriptionStringID"]);
                            // isInEffect keeps the loaded state, while isValid starts equal to it
                            // and can be changed later. Clear uses isInEffect to restore isValid.
                            _SpecOption.isInEffect = Convert.ToBoolean(dr["IsInEffect"]);
                            _SpecOption.isValid = Convert.ToBoolean(dr["IsInEffect"]);
                            _SpecOption.Spec = this;
                            if (_SpecOption.isValid == false)
                            {
                                _SpecOption.InvalidReason = CommonShared.SpecOptionInvalidReason.InEffectDatesInvalid;
                                // Details are stored as "<reason code>:<message>:0".
                                _SpecOption.InvalidReasonDetails = Convert.ToInt32(CommonShared.SpecOptionInvalidReason.InEffectDatesInvalid) + ":" + strSpecOptionValidationMessage + ":0";
                            }
                            _SpecOptionSet.Add(_SpecOption);
                        }
                    }
                    IsSpecOptionLoaded = true;
                }
                return this._SpecOptionSet;
            }
        }

        /// <summary>
        /// Resets the spec to an empty value. Setting ValueId to 0 goes through the setter, which
        /// can raise SpecValueChanged and sizing, but spec-out rules never run for a new value of
        /// 0.
        /// </summary>
        public void Clear()
        {
            this.ValueId = 0;
            this.IsSpecial = false;
            this.IsAttStrLoaded = false;
            this.IsAttValueStrLoaded = false;
            // Together with the flag reset above, this forces ValueStr to look the text up again
            // on its next read.
            this.ValueStr = string.Empty;
            this.Status = CommonShared.SpecStatus.NONE;
            this.OldValueId = 0;
            this.IsSimilarTo = false;
            this.Other = string.Empty;
            // Options marked invalid by rules become valid again, but options that were out of
            // effect when loaded stay invalid.
            foreach (SpecOption so in this.SpecOptionSet)
            {
                if (so.isInEffect)
                {
                    so.isValid = true;
                }
            }
        }


        /// <summary>
        /// Before and after values captured in the ValueId setter; spec-out rules run only when
        /// they differ and the new value is not 0.
        /// </summary>
        private int tempOldValueId = 0;
        private int tempNewValueId = 0;

        private int tempOldPricingValueId = 0;
        private int tempNewPricingValueId = 0;

        public bool HasConfigRules { get; set; }
        /// <summary>
        /// Read by the ValueId setter to decide whether to turn on the line item's spec-out
        /// suppression.
        /// </summary>
        public bool HasSpecOutRules { get; set; }

        /// <summary>
        /// Checks, on a copy of the line item's specs, whether the selected invalid value becomes
        /// valid after rules run. If so, it rebuilds the copy around that value and records in
        /// dtConflictResolution each original spec whose value no longer fits. It returns true only
        /// when that value is valid in the copy.
        /// </summary>
        public bool FindConflict(Spec CurrentSpec, int pSelectedInvalidSpecOptionValueId)
        {
            bool ConflictFound = false;
            // Even if we find conflict we would like to resolve conflict from the scratch.
            try
            {
                // The table is created on first use and cleared on later calls, so rows from an
                // earlier check never mix with this one. Its columns match what
                // AddConflictResolutionRow writes and what ClearConflict and SetValues read.
                if (LineItemBL.dtConflictResolution == null)
                {
                    LineItemBL.dtConflictResolution = new DataTable();
                    LineItemBL.dtConflictResolution.Columns.Add("ComponentId");
                    LineItemBL.dtConflictResolution.Columns.Add("Component");
                    // Typed as the Attributes enum; readers convert it back with Convert.ToInt32
                    // for matching.
                    LineItemBL.dtConflictResolution.Columns.Add("AttributeId", typeof(CommonShared.Attributes));
                    LineItemBL.dtConflictResolution.Columns.Add("Attribute");
                    LineItemBL.dtConflictResolution.Columns.Add("ExistingValueId", typeof(int));
                    LineItemBL.dtConflictResolution.Columns.Add("ExistingValue");
                    LineItemBL.dtConflictResolution.Columns.Add("PreferredValueId");
                    LineItemBL.dtConflictResolution.Columns.Add("PreferredValue");

                    //Add here all attribute properties to resolve the conflict from scratch
                    LineItemBL.dtConflictResolution.Columns.Add("Status", typeof(CommonShared.SpecStatus));
                    LineItemBL.dtConflictResolution.Columns.Add("IsSpecial", typeof(bool));
                    LineItemBL.dtConflictResolution.Columns.Add("IsSimilarTo", typeof(bool));
                    LineItemBL.dtConflictResolution.Columns.Add("OtherText", typeof(string));
                    LineItemBL.dtConflictResolution.Columns.Add("IsUIAttribute", typeof(bool));
                }
                else
                {
                    LineItemBL.dtConflictResolution.Clear();
                }

                //In order to properly evaluate configuration rules, we have to have a copy of the Spec and treat that as the conflict managenent spec

                this.CopySpecSet();

                // Runs after CopySpecSet has replaced SpecSet_Conflict, so the validity check
                // below reads options from the fresh copy.
                RuleEngine.RuleEngine.EvaluateRules(this.LineItemBL, true, true);
                ISpecSet tsSpecSet = (ISpecSet)this.LineItemBL.SpecSet_Conflict;


                // Matches only on AttribId here, while the lookup below also requires the same
                // ProductId.
                if (tsSpecSet.Any(_spec => _spec.AttribId == CurrentSpec.AttribId && _spec.SpecOptionSet.Any(_so => _so.ValueId == pSelectedInvalidSpecOptionValueId && _so.isValid)))
                {
                    ConflictFound = true;
                    Spec _ConflictedSpec = (Spec)((ISpecSet)this.LineItemBL.SpecSet_Conflict).FirstOrDefault(_spec => _spec.ProductId == CurrentSpec.ProductId && _spec.AttribId == CurrentSpec.AttribId);
                    // Assigning on the copy runs the ValueId setter, which can evaluate spec-out
                    // rules because copies carry LineItemBL.
                    _ConflictedSpec.ValueId = pSelectedInvalidSpecOptionValueId;
                    // For every other attribute whose original status is DEFAULT, rules are re-run
                    // and the copy either keeps the original value, status and special flag, or
                    // drops to 0 when that value is no longer valid. This costs one rule
                    // evaluation per DEFAULT spec.
                    foreach (Spec Spec in this.LineItemBL.SpecSet_Conflict)
                    {
                        if (CurrentSpec.AttribId != Spec.AttribId)
                        {
                            // The copy was built from SpecSet, so each copied spec has an original
                            // with the same ProductId and AttribId.
                            ISpec TempSpecOriginal = this.LineItemBL.SpecSet.Where(_spec => _spec.ProductId == Spec.ProductId && _spec.AttribId == Spec.AttribId).FirstOrDefault();
                            if (TempSpecOriginal.Status == CommonShared.SpecStatus.DEFAULT)
                            {
                                RuleEngine.RuleEngine.EvaluateRules(LineItemBL, false, true);
                                ISpec tsp = LineItemBL.SpecSet_Conflict.Where(_spec => _spec.ProductId == Spec.ProductId && _spec.AttribId == Spec.AttribId).FirstOrDefault();
                                if (!tsp.SpecOptionSet.Any(_so => _so.ValueId == TempSpecOriginal.ValueId && _so.isValid))
                                {
                                    Spec.ValueId = 0;
                                }
                                else
                                {
                                    //Retore prev value
                                    Spec.ValueId = TempSpecOriginal.ValueId;
                                    Spec.Status = TempSpecOriginal.Status;
                                    Spec.IsSpecial = TempSpecOriginal.IsSpecial;
                                }
                            }
                        }
                    }
                    // Rules run once more after the defaults are restored, so the gap-filling pass
                    // below sees up-to-date validity.
                    RuleEngine.RuleEngine.EvaluateRules(this.LineItemBL, false, true);
                    ISpecOption conflictOption;
                    // Fills UI attributes that had a value originally but are now 0 in the copy
                    // with their first valid non-zero option. Before each fill except the first,
                    // rules are re-run so later specs see the effect of earlier fills.
                    for (int i = 0; i < this.LineItemBL.SpecSet_Conflict.Count; i++)
                    {
                        ISpec TempSpecOriginal = this.LineItemBL.SpecSet.Where(_spec => _spec.ProductId == this.LineItemBL.SpecSet_Conflict[i].ProductId && _spec.AttribId == this.LineItemBL.SpecSet_Conflict[i].AttribId).FirstOrDefault();
                        if (TempSpecOriginal.ValueId != 0)
                        {
                            if (LineItemBL.SpecSet_Conflict[i].ValueId == 0 && LineItemBL.SpecSet_Conflict[i].IsUIAttribute)
                            {
                                if (i > 0)
                                {
                                    RuleEngine.RuleEngine.EvaluateRules(this.LineItemBL, false, true);
                                }
                                //loop again in spec option & assign the valid value & exit the loop
                                for (int j = 0; j < this.LineItemBL.SpecSet_Conflict[i].SpecOptionSet.Count; j++)
                                {
                                    conflictOption = this.LineItemBL.SpecSet_Conflict[i].SpecOptionSet[j];
                                    if (conflictOption.isValid && conflictOption.ValueId != 0)
                                    {
                                        SetSpecFirstOrDefaultValue(LineItemBL.SpecSet_Conflict[i], (SpecOption)conflictOption);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Suppression is cleared before the final pass so that value changes on the
                    // copies can evaluate spec-out rules again.
                    this.LineItemBL.SupperessSpecoutRule = false;

                    // Final comparison: an original non-zero value that is not valid in the copy
                    // is first reset through the line item, and if it is still invalid it is
                    // replaced by the first valid option and recorded. An original value of 0
                    // forces the copy to 0.
                    foreach (Spec LineItemOriginalSpec in this.LineItemBL.SpecSet)
                    {
                        if (CurrentSpec.AttribId != LineItemOriginalSpec.AttribId)
                        {
                            ISpec Spec = this.LineItemBL.SpecSet_Conflict.Where(_spec =>  _spec.ProductId == LineItemOriginalSpec.ProductId  && _spec.AttribId == LineItemOriginalSpec.AttribId).FirstOrDefault();

                            if (LineItemOriginalSpec.ValueId != 0)
                            {
                                if (!Spec.SpecOptionSet.Any(tsp => tsp.ValueId == LineItemOriginalSpec.ValueId && tsp.isValid))
                                {
                                    this.LineItemBL.ResetSpecEvaluateRule((Spec)Spec, true, true); //Reset to NONE using RuleEngine and not configuration rule HasValidSetFromConfigurationRule= false
                                    if (!Spec.SpecOptionSet.Any(tsp => tsp.ValueId == LineItemOriginalSpec.ValueId && tsp.isValid))
                                    {
                                        // The status test does not depend on the option, so a copy
                                        // in NOTAPPLICABLE status gets no replacement and no
                                        // resolution row.
                                        ISpecOption TempSpecOption = Spec.SpecOptionSet.Where(_so => _so.isValid && Spec.Status != CommonShared.SpecStatus.NOTAPPLICABLE).FirstOrDefault();
                                        if (TempSpecOption != null)
                                        {
                                            Spec.ValueId = TempSpecOption.ValueId;
                                            // The row is written from the copy's new value, and
                                            // that value is then reset to 0 inside
                                            // AddConflictResolutionRow.
                                            AddConflictResolutionRow(LineItemOriginalSpec, Spec);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                Spec.ValueId = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ConflictFound;
        }

        /// <summary>
        /// Always marks the spec USERSELECTED, but leaves the value untouched when the option is
        /// 9999.
        /// </summary>
        private void SetSpecFirstOrDefaultValue(ISpec Spec, SpecOption SpecOption)
        {
            Spec.Status = CommonShared.SpecStatus.USERSELECTED;
            if (SpecOption.ValueId != 9999)
            {
                Spec.ValueId = SpecOption.ValueId;
            }
        }

        /// <summary>
        /// Clears every original spec named in dtConflictResolution, then returns the current spec
        /// to DEFAULT with no Other or similar-to state, and hands it to the line item with the
        /// selected value. dtConflictResolution must already exist, as FindConflict creates it.
        /// </summary>
        public void ClearConflict(Spec pCurrentSpec, int pSelectedInvalidSpecOptionValueId)
        {
            try{
            // Suppression keeps the ValueId writes inside Clear from changing the suppression flag
            // or running spec-out rules.
            LineItemBL.SupperessSpecoutRule = true;

            ISpec tempSpec;
            foreach (System.Data.DataRow dr in LineItemBL.dtConflictResolution.Rows)
            {
                // Rows are matched back to originals by ComponentId and AttributeId, which were
                // taken from the copy's ProductId and AttribId.
                tempSpec = LineItemBL.SpecSet.Where(_Spec => _Spec.ProductId == Convert.ToInt32(dr["ComponentId"]) && _Spec.AttribId == Convert.ToInt32(dr["AttributeId"])).FirstOrDefault();
                if (tempSpec != null)
                {
                    ((Spec)tempSpec).Clear();
                }
            }

            pCurrentSpec.Status = CommonShared.SpecStatus.DEFAULT;
            pCurrentSpec.IsSimilarTo = false;
            pCurrentSpec.Other = string.Empty;
            pCurrentSpec.IsAttStrLoaded = false;
            pCurrentSpec.IsAttValueStrLoaded = false;
            LineItemBL.CheckSizingPricingAttributeSetValue(pCurrentSpec, pSelectedInvalidSpecOptionValueId);

            LineItemBL.SupperessSpecoutRule = false;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Applies the recorded resolution: it runs ClearConflict first, then sets each listed
        /// original spec to its preferred value as USERSELECTED, but only when that value exists
        /// among the spec's options, whether or not that option is valid.
        /// </summary>
        public void SetValues(Spec pCurrentSpec, int pSelectedInvalidSpecOptionValueId)
        {
            try
            {
                LineItemBL.SupperessSpecoutRule = true;

                ClearConflict(pCurrentSpec, pSelectedInvalidSpecOptionValueId);
                // ClearConflict ends by setting suppression to false, so it must be turned on
                // again before the assignments below.
                LineItemBL.SupperessSpecoutRule = true;

                ISpec tempSpec;
                foreach (System.Data.DataRow dr in LineItemBL.dtConflictResolution.Rows)
                {
                    tempSpec = LineItemBL.SpecSet.Where(_Spec => _Spec.ProductId == Convert.ToInt32(dr["ComponentId"]) && _Spec.AttribId == Convert.ToInt32(dr["AttributeId"])).FirstOrDefault();
                    if (tempSpec != null)
                    {
                        if (tempSpec.SpecOptionSet.Any(_so => _so.ValueId == Convert.ToInt32(dr["PreferredValueId"])))
                        {
                            tempSpec.Status = CommonShared.SpecStatus.USERSELECTED;
                            // The old value is captured before the overwrite; this setter also
                            // clears the value-string cache.
                            tempSpec.OldValueId = tempSpec.ValueId;
                            tempSpec.ValueId = Convert.ToInt32(dr["PreferredValueId"]);
                            tempSpec.IsSimilarTo = false;
                            tempSpec.Other = string.Empty;
                            tempSpec.IsAttStrLoaded = false;
                            tempSpec.IsAttValueStrLoaded = false;
                        }
                    }
                }
                LineItemBL.SupperessSpecoutRule = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The set this spec belongs to. Its IsConflictManagement flag is passed to the spec-out
        /// rule engine from the ValueId setter.
        /// </summary>
        public ISpecSet SpecSet;

        /// <summary>
        /// Replaces SpecSet_Conflict with a new set flagged for conflict management. Each copy gets
        /// a dummy row from the LineItemSpecs relation and copies product, attribute, status and
        /// the UI, editability, rule and drawing flags, but starts with value 0 and not special.
        /// </summary>
        public void CopySpecSet()
        {
            this.LineItemBL.SpecSet_Conflict = new SpecSet();
            this.LineItemBL.SpecSet_Conflict.IsConflictManagement = true;
            Spec NewSpec;
            foreach (Spec Spec in LineItemBL.SpecSet)
            {
                NewSpec = new Spec(LineItemBL.BaseDL.relations["LineItemSpecs"].GetDummyRow(), this.LineItemBL.SpecSet_Conflict);
                NewSpec.ProductId = Spec.ProductId;
                NewSpec.AttribId = Spec.AttribId;
                // At this point LineItemBL is still null and IsUIAttribute still has its default
                // of true. The setter therefore reads only the row column, loads no options and
                // runs no spec-out rules.
                NewSpec.ValueId = 0;
                NewSpec.Status = Spec.Status;
                NewSpec.IsSpecial = false;
                NewSpec.IsUIAttribute = Spec.IsUIAttribute;
                NewSpec.IsNonEditable = Spec.IsNonEditable;
                NewSpec.IgnoreFromRule = Spec.IgnoreFromRule;
                NewSpec.IsDrawing = Spec.IsDrawing;
                NewSpec.LineItemBL = LineItemBL;

                this.LineItemBL.SpecSet_Conflict.Add(NewSpec);
            }
        }

        /// <summary>
        /// Records one replacement. Ids and text for component, attribute and preferred value come
        /// from the copy. The existing value, its text, status, special, similar-to, Other and UI
        /// flags come from the original.
        /// </summary>
        private void AddConflictResolutionRow(Spec pExistingSpec, ISpec pPreferredSpec)
        {
            DataRow drConflictResolution = LineItemBL.dtConflictResolution.NewRow();
            drConflictResolution["ComponentId"] = pPreferredSpec.ProductId;
            drConflictResolution["Component"] = CommonShared.GetString(pPreferredSpec.ProductId);
            drConflictResolution["AttributeId"] = pPreferredSpec.AttribId;
            // Requires the copy to be a Spec, since AttribStr is not reached through ISpec here.
            drConflictResolution["Attribute"] = ((Spec)pPreferredSpec).AttribStr;
            drConflictResolution["ExistingValueId"] = pExistingSpec.ValueId;
            drConflictResolution["ExistingValue"] = pExistingSpec.ValueStr;
            drConflictResolution["PreferredValueId"] = pPreferredSpec.ValueId;
            drConflictResolution["PreferredValue"] = CommonShared.GetString(pPreferredSpec.ValueId);

            drConflictResolution["Status"] = pExistingSpec.Status;
            drConflictResolution["IsSpecial"] = pExistingSpec.IsSpecial;
            drConflictResolution["IsSimilarTo"] = pExistingSpec.IsSimilarTo;
            drConflictResolution["OtherText"] = pExistingSpec.Other;
            drConflictResolution["IsUIAttribute"] = pExistingSpec.IsUIAttribute;

            LineItemBL.dtConflictResolution.Rows.Add(drConflictResolution);
            // Resets the copy after its preferred value has been recorded. With a new value of 0,
            // the setter does not run spec-out rules.
            pPreferredSpec.ValueId = 0;

        }
    }
}
