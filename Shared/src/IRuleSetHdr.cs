/*
 * Describes a rule set for a product line: its attribute pairs and rules, flags for PT and
 * interpolation content, an enabled flag, decimal temperature and pressure thresholds, and a name.
 */
namespace Shared
{
    #region RuleSetHdr Interface

    public interface IRuleSetHdr
    {
        int ProductLineId 
        {
            get;
            set;
        }
        int RuleSetId 
        {
            get;
            set;
        }

        /// <summary>
        /// AttCnt and RulescCnt are separate settable ints; nothing here ties them to the lengths
        /// of AttributeIDs or Rules.
        /// </summary>
        int AttCnt 
        {
            get;
            set;
        }

        int RulescCnt
        {
            get;
            set;
        }

        IProdAttrPair[] AttributeIDs
        {
            get;
            set;
        }
        IRule[] Rules 
        {
            get;
            set;
        }     

        bool HasPTRules
        {
            get;
            set;
        }

        bool HasInterpolationRules
        {
            get;
            set;
        }

        string RuleSetName
        {
            get;
            set;
        }

        bool IsEnabled
        {
            get;
            set;
        }
        decimal TemperatureThreshold
        {
           get;
           set;
        }

        decimal PressureThreshold
        {
           get;
           set;
        }
        /// <summary>
        /// UseOutletDesignTempPress is only a flag here; the implementer decides which design
        /// values it selects.
        /// </summary>
        bool UseOutletDesignTempPress
        {
            get;
            set;
        }


        void Clear();
        string ToString();
    }
    #endregion
}
