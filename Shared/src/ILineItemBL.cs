/*
 * Declares a line item's state: its spec set and a conflict spec set, service conditions, rule-set
 * and spec-out headers, design, SRV and ambient limits, thresholds, and two methods that each map
 * one int ID to another.
 */
namespace Shared {
  public interface ILineItemBL {
    #region Properties
    
    IServiceConditions ServiceConditions { get; set; }
    ISpecSet SpecSet { get; set; }
    
    IRuleSetHdr[] arrRuleSetHdr {get; set;}
    /// <summary>
    /// Each pressure or temperature value comes with a separate int unit field, so a value means
    /// nothing without its matching unit property.
    /// </summary>
    double DesignDataPressureMax { get; set; }
    double DesignDataPressureMin { get; set; }
    int DesignDataPressureUnit { get; set; }
    double DesignDataShutOff { get; set; }
    double DesignDataTemperatureMax { get; set; }
    double DesignDataTemperatureMin { get; set; }
    int DesignDataTemperatureUnit { get; set; }
    double SRV_SetPressure { get; set; }
    double SRV_TotalBackPressure { get; set; }
    int SRV_SetPressureUnit { get; set; }
    int SRV_BuiltUpPressureUnit { get; set; }
    double MaximumAmbientTemp { get; set; }
    double MinimumAmbientTemp { get; set; }
    int MinAmbientTempUnit { get; set; }
    int MaxAmbientTempUnit { get; set; }
    int GetComponentIdOfCompType(int ComponentTypeID);
    int GetParentProductID(int valveModelID);
    /// <summary>
    /// The two thresholds are decimal while the design values are double, and C# has no implicit
    /// conversion between them, so any comparison needs an explicit cast.
    /// </summary>
    decimal ThresholdTemperature { get; set; }
    decimal ThresholdPressure { get; set; }
    bool CheckApplicableRuleSetHdr { get; set; }
    ISpecSet SpecSet_Conflict { get; set; }
    ISpecOutRuleSetHdr [] ArrSpecOutRuleSetHdr { get; set; }
    int FluidServices { get; set; }
    double OutletDesignDataPressureMax { get; set; }
    double OutletDesignDataTemperatureMax { get; set; } 
        
    #endregion
  }
}
