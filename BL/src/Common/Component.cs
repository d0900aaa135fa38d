using System;
namespace BL.Common {
	using BL.CPQ;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq;
	using Shared;
	
	
	/// <summary>
	/// Wraps one component row of a line item, with its specs filtered from the line item's shared
	/// spec set by ProductId.
	/// </summary>
	public class Component {
		
		public IModelCodeHdr[] ArrModelCodeHdr {
			get {return this._ArrModelCodeHdr;}
			set {this._ArrModelCodeHdr = value;}
		}
		
		public int ProjectRevNo {
			get {return System.Convert.ToInt32(this.DLRow["ProjectRevNo"]);}
			set {this.DLRow["ProjectRevNo"] = value;}
		}
		
		public int ProjectID {
			get {return System.Convert.ToInt32(this.DLRow["ProjectID"]);}
			set {this.DLRow["ProjectID"] = value;}
		}
		
		public int LineItemID {
			get {return System.Convert.ToInt32(this.DLRow["LineItemID"]);}
			set {this.DLRow["LineItemID"] = value;}
		}
		
		public string LineItemGUID {
			get {return System.Convert.ToString(this.DLRow["LineItemGUID"]);}
			set {this.DLRow["LineItemGUID"] = value;}
		}
		
		public string ProjectGUID {
			get {return System.Convert.ToString(this.DLRow["ProjectGUID"]);}
			set {this.DLRow["ProjectGUID"] = value;}
		}
		
		public int RevNo {
			get {return System.Convert.ToInt32(this.DLRow["RevNo"]);}
			set {this.DLRow["RevNo"] = value;}
		}
		
		public int UserID {
			get {return System.Convert.ToInt32(this.DLRow["UserID"]);}
			set {this.DLRow["UserID"] = value;}
		}
		
		public int ProductId {
			get {return System.Convert.ToInt32(this.DLRow["ProductId"]);}
			set {this.DLRow["ProductId"] = value;}
		}
		
		public int SEQ {
			get {return System.Convert.ToInt32(this.DLRow["SEQ"]);}
			set {this.DLRow["SEQ"] = value;}
		}

		private System.Data.DataRow DLRow;
		
		public string ModelCode {
			get {return System.Convert.ToString(this.DLRow["ModelCode"]);}
			set {this.DLRow["ModelCode"] = value;}
		}
		
		public string ComponentName {
			get {
				return CommonShared.GetString(this.ProductId);
			}
		}
		
		/// <summary>
		/// Builds a new filtered list on every read, so indexing it in a loop filters the spec set
		/// again each time.
		/// </summary>
		public List<ISpec> ComponentSpecSet {
			get {
				return this.SpecSet.ToList<ISpec>().FindAll(delegate(ISpec tTemp) {
							return (tTemp.ProductId == this.ProductId);
						});
			}
		}
		
		/// <summary>
		/// Returns null when the component has no spec for the attribute.
		/// </summary>
		public Spec this[CommonShared.Attributes AttId] {
			get {
				return (Spec) this.ComponentSpecSet.FirstOrDefault<ISpec>(delegate(ISpec tTemp) {
							return (tTemp.AttribId == ((int) (AttId)));
						});
			}
		}
		
		private bool _CanGenerateModelCode = true;
		
		public LineItemBL LineItemBL;
		
		public SpecSet SpecSet;
		
		public bool CanGenerateModelCode {
			get {return this._CanGenerateModelCode;}
			set {this._CanGenerateModelCode = value;}
		}
		
		public Component(System.Data.DataRow dr, LineItemBL LineItemBL) {
			this.DLRow = dr;
			this.LineItemBL = LineItemBL;
		}
		
		public void DeleteRow() {
			this.DLRow.Delete();
		}
		
		/// <summary>
		/// CanGenerateModelCode stays false while specs are cleared, so clearing them one by one
		/// does not rebuild the model code part way through.
		/// </summary>
		public void Clear() {
			this.CanGenerateModelCode = false;
			foreach (Spec _Spec in this.ComponentSpecSet) {
				// A spec with this attribute keeps its value when the configurator set it; every
				// other spec is always cleared.
				if ((_Spec.AttribId != 61268)) {
					_Spec.Clear();
				}
				else {
					if ((_Spec.Status != CommonShared.SpecStatus.Configurator)) {
						_Spec.Clear();
					}
				}
			}
			this.CanGenerateModelCode = true;
		}
		
		/// <summary>
		/// Clears only specs whose status is in the given list; an empty list clears nothing.
		/// </summary>
		public void Clear(params CommonShared.SpecStatus[] pSpecStatus) {
			this.CanGenerateModelCode = false;
			CommonShared.SpecStatus[] Arr_CommonShared_SpecStatus = pSpecStatus;
			for (int i_CommonShared_SpecStatus = 0; (i_CommonShared_SpecStatus < Arr_CommonShared_SpecStatus.Length); i_CommonShared_SpecStatus = (i_CommonShared_SpecStatus + 1)) {
				CommonShared.SpecStatus SpecStatus = Arr_CommonShared_SpecStatus[i_CommonShared_SpecStatus];
				foreach (Spec _Spec in this.ComponentSpecSet.Where<ISpec>(delegate(ISpec _spec) {
							return (_spec.Status == SpecStatus);
						})) {
					_Spec.Clear();
				}
			}
			this.CanGenerateModelCode = true;
		}
		
		public bool IsProductCompatible(Component comp) {
			bool IsComponentCompatible = true;
			// A line item with no specs counts as compatible. Otherwise rules run first so isValid
			// reflects current values, and one spec with no valid option makes the whole component
			// incompatible.
			if ((comp.LineItemBL.SpecSet.Count > 0)) {
				RuleEngine.RuleEngine.EvaluateRules(comp.LineItemBL, true,false);
				foreach (Spec _Spec in comp.ComponentSpecSet) {
					int SpecCount = _Spec.SpecOptionSet.Where<ISpecOption>(delegate(ISpecOption _so) {
								return _so.isValid;
							}).Count<ISpecOption>();
					if ((SpecCount == 0)) {
						IsComponentCompatible = false;
						break;
					}
				}
			}
			return IsComponentCompatible;
		}
		
		/// <summary>
		/// Fills each empty UI, non-drawing spec with its first valid option whose ValueId is not
		/// 0; specs that already have a value are left alone.
		/// </summary>
		public void SetDefault(bool FullRefreshRequired = false) {
			this.CanGenerateModelCode = false;
			RuleEngine.RuleEngine.EvaluateRules(this.LineItemBL, FullRefreshRequired, false);
			for (int iSpec = 0; (iSpec < this.ComponentSpecSet.Count); iSpec = (iSpec + 1)) {
				this.LineItemBL.SupperessSpecoutRule = false;
				if (((this.ComponentSpecSet[iSpec].ValueId == 0) 
							&& (this.ComponentSpecSet[iSpec].IsUIAttribute && (this.ComponentSpecSet[iSpec].IsDrawing == false)))) {
					// Rules are run again before a later spec with config rules, because defaults
					// chosen for earlier specs can change which of its options are valid.
					if (((iSpec > 0) 
								&& this.ComponentSpecSet[iSpec].HasConfigRules)) {
						RuleEngine.RuleEngine.EvaluateRules(this.LineItemBL, false, false);
					}      


							for (int iSpecOption = 0; (iSpecOption < this.ComponentSpecSet[iSpec].SpecOptionSet.Count); iSpecOption = (iSpecOption + 1)) {
								SpecOption _SpecOption = ((SpecOption) (this.ComponentSpecSet[iSpec].SpecOptionSet[iSpecOption]));
								if (((_SpecOption.isValid == true) 
											&& (_SpecOption.ValueId != 0))) {
									// A configurator-set status is kept; any other status becomes
									// UserInput once a default is picked.
									if ((this.ComponentSpecSet[iSpec].Status == CommonShared.SpecStatus.Configurator)) {
										this.ComponentSpecSet[iSpec].Status = CommonShared.SpecStatus.Configurator;
									}
									else {
										this.ComponentSpecSet[iSpec].Status = CommonShared.SpecStatus.UserInput;
									}
									this.ComponentSpecSet[iSpec].ValueId = _SpecOption.ValueId;
									this.ComponentSpecSet[iSpec].IsAttStrLoaded = false;
									this.ComponentSpecSet[iSpec].IsAttValueStrLoaded = false;
									// OldValueId is set to the new value so the default is not
									// seen as a pending change.
									this.ComponentSpecSet[iSpec].OldValueId = this.ComponentSpecSet[iSpec].ValueId;
									this.ComponentSpecSet[iSpec].IsSimilarTo = false;
									this.ComponentSpecSet[iSpec].Other = string.Empty;
									break;
								}
							}
				}
			}
			this.CanGenerateModelCode = true;
		}
		
		public void GenerateModelCode() {
			string ModelCode = string.Empty;
			this.ModelCode = string.Empty;
			bool IsModelCodeGenRequired = true;
			string modelcodeString = string.Empty;
			string _modelPrefix = string.Empty;
			// Only the first header is used; the code is built from its details in their stored
			// order.
			if ((this.ArrModelCodeHdr.Length > 0)) {
				
				IModelCodeHdr mh = this.ArrModelCodeHdr.FirstOrDefault();
				if ((mh != null)) {
					_modelPrefix = mh.ModelPrefix;
					foreach (ModelAttributeCodeDtl ModelCodeDtl in mh.ArrModelAttributeCodeDtl) {

						// Any detail whose product is not a component of the line item, or whose
						// spec value has no code, clears the whole model code rather than giving a
						// partial one.
						if ((this.LineItemBL.Components.Any(delegate(Component _com){return (_com.ProductId == ModelCodeDtl.IProdAttrPair.ProductAlias);}) == true)) {
							
							SpecSet AllSpecs = this.LineItemBL.SpecSet;
							if ((AllSpecs.Any(delegate(ISpec _spec) {
											if ((_spec.ProductId == ModelCodeDtl.IProdAttrPair.ProductAlias)) {
												return ModelCodeDtl.ArrModelAttributeValueCode.Any(delegate(IModelAttributeValueCode _cd) {
														return ((_cd.IProdAttrPair.ProductAlias == _spec.ProductId) 
																	&& ((_cd.IProdAttrPair.AttributeID == _spec.AttribId) 
																	&& (_cd.ValueId == _spec.ValueId)));
													});
											}
											return false;
										}) == true)) {
								IModelAttributeValueCode CurrentValueModelCode;
								
								ISpec Spec = AllSpecs.Where(delegate(ISpec _x){return ((_x.ProductId == ModelCodeDtl.IProdAttrPair.ProductAlias)
												&& (_x.AttribId == ModelCodeDtl.IProdAttrPair.AttributeID));}).FirstOrDefault();
								if ((Spec != null)) {
									CurrentValueModelCode = ModelCodeDtl.ArrModelAttributeValueCode.Where(delegate (IModelAttributeValueCode _x){
										return ((_x.IProdAttrPair.ProductAlias == Spec.ProductId) 
													&& ((_x.IProdAttrPair.AttributeID == Spec.AttribId) 
													&& (_x.ValueId == Spec.ValueId)));}).FirstOrDefault();

									if ((CurrentValueModelCode != null)) {
										modelcodeString = (CurrentValueModelCode.Code);

										// A separator is added before every code that asks for
										// one, including the first, so the result can begin with
										// "-" right after the prefix. Example: prefix "AB", code
										// "1" without a separator, then "2" with one, gives
										// "AB12"? No, it gives "AB1-2"; if "1" also asked for one
										// it gives "AB-1-2".
										if (ModelCode == string.Empty) {
											if (CurrentValueModelCode.IsSeperatorRequired) {
												ModelCode = ("-" + modelcodeString);
											}
											else {
												ModelCode = modelcodeString;
											}
										}
										else {
											if (CurrentValueModelCode.IsSeperatorRequired) {
												ModelCode = ((ModelCode + "-") 
															+ modelcodeString);
											}
											else {
												ModelCode = (ModelCode + modelcodeString);
											}
										}
									}
									else {
										IsModelCodeGenRequired = false;
										break;
									}
								}
								else {
									IsModelCodeGenRequired = false;
									break;
								}
							}
							else {
								IsModelCodeGenRequired = false;
								break;
							}
						}
						else {
							IsModelCodeGenRequired = false;
							break;
						}
					}
				}
			}
			
			if ((IsModelCodeGenRequired == false)) {
				ModelCode = string.Empty;
			}
			
			if ((ModelCode != string.Empty)) {
				this.ModelCode = _modelPrefix + ModelCode;
			}
			
			// The ModelCode spec always receives the result, even when it is empty, so a stale
			// code does not stay in its Other text.
			if ((this[Shared.CommonShared.Attributes.ModelCode] != null)) {
				this[Shared.CommonShared.Attributes.ModelCode].AllowOther = true;
				this[Shared.CommonShared.Attributes.ModelCode].Other = this.ModelCode;
			}
		}
		
		private int _TypeID;

		private bool _IsTypeIDLoaded = false;
		
		public int TypeID {
			get {
				// A failed lookup stores -1 but leaves the loaded flag false, so the next read
				// tries the lookup again.
				if ((this._IsTypeIDLoaded == false)) {
					try {
						this._TypeID = this.GetProductTypeID(this.ProductId);
						this._IsTypeIDLoaded = true;
					}
					catch (Exception) {
						this._TypeID = -1;
					}
				}
				return this._TypeID;
			}
			set {this._TypeID = value;}
		}
		
		private bool _IsParentProductIdLoaded = false;
		
		private int _ParentProductID;
		
		public int ParentProductID {
			get {
				if ((this._IsParentProductIdLoaded == false)) {
					
					try {
						// gets parent prodcut id from product hierarchy table
						_ParentProductID = 0;
						DataRow[] drs = CommonShared.dtProductHierarchy.Select("ProductID=" + ProductId);
						// The parent is taken only when exactly one hierarchy row matches; no row
						// or several rows leave it at 0.
						if (drs.Length == 1)
						{
							_ParentProductID = Convert.ToInt32(drs[0]["ParentProductID"]);
						}
						this._IsParentProductIdLoaded = true;
					}
					catch (Exception) {
						// As with TypeID, -1 is not cached, so a later read retries.
						this._ParentProductID = -1;
					}
				}
				return this._ParentProductID;
			}
			set {this._ParentProductID = value;}
		}

		private IModelCodeHdr[] _ArrModelCodeHdr;
		
		/// <summary>
		/// Gets closest ancestor of type: Controller, Transmitter, Regulator
		/// </summary>
		int GetProductTypeID(int pProductID) {
			// Returns the first ancestor that is a Controller, Transmitter or Regulator, or 0 when
			// the product has no hierarchy row.
			int ParentID = 0;

            while (ParentID == 0)            
            { 
                DataRow[] drs = CommonShared.dtProductHierarchy.Select("ProductID=" + pProductID);
                if (drs.Length != 1) break;
                if (drs.Length == 1)
                {
                    ParentID = Convert.ToInt32(drs[0]["ParentProductID"]);

                    // Each step looks up the parent's own row, so the walk climbs one level per
                    // call until a matching type or a product with no row is reached.
                    if ((ParentID == Convert.ToInt32(CommonShared.ProductType.Controller) || (ParentID == Convert.ToInt32(CommonShared.ProductType.Transmitter)) || (ParentID == Convert.ToInt32(CommonShared.ProductType.Regulator))))                        return ParentID;
                    else                    
                        return GetProductTypeID(ParentID);                    
                }
            }
            return ParentID;
        }

		private static System.Func<Shared.ISpecOption, bool> fx;
	}
}
