/*
 * Declares one specification entry: an attribute ID and string, the selected ValueId and ValueStr,
 * the option set available for it, and a SpecStatus. It also carries many flags for rule, UI,
 * drawing, pricing and spare-part handling.
 */
using static Shared.CommonShared;

namespace Shared
{
    public interface ISpec
    {
        int AttribId
        {
            get;
            set;
        }
        
        string AttribStr
        {
            get;
            set;
        }

        /// <summary>
        /// IsAttStrLoaded and IsAttValueStrLoaded are separate settable flags, so a string and its
        /// loaded state can disagree unless implementers keep them in step.
        /// </summary>
        bool IsAttStrLoaded
        {
            get;
            set;
        }

        bool IsAttValueStrLoaded
        {
            get;
            set;
        }

        bool IsSimilarTo
        {
            get;
            set;
        }

        bool IsSpecial
        {
            get;
            set;
        }

        bool IsUIAttribute
        {
            get;
            set;
        }

        bool IgnoreFromRule
        {
            get;
            set;
        }

        bool IsNonEditable
        {
            get;
            set;
        }

        bool HasConfigRules
        {
            get;
            set;
        }

        bool HasSpecOutRules
        {
            get;
            set;
        }

        bool IsDrawing
        {
            get;
            set;
        }

        int OldValueId
        {
            get;
            set;
        }

        string Other
        {
            get;
            set;
        }

      

        int ProductId
        {
            get;
            set;
        }

        int ParentProductId
        {
            get;
            set;
        }

        /// <summary>
        /// SpecOptionSet, ValueStrWithoutOther and IsOtherValue have getters only, so the
        /// implementer supplies or derives them and they cannot be assigned through this interface.
        /// </summary>
        ISpecOptionSet SpecOptionSet
        {
            get;
        }

        SpecStatus Status
        {
            get;
            set;
        }

        int ValueId
        {
            get;
            set;
        }

        string ValueStr
        {
            get;
            set;
        }

        string ValueStrWithoutOther
        {
            get;
        }

        bool IsOtherValue
        {
            get;
        }

        int SpecScrSeq
        {
            get;
            set;
        }
        int CompSeq
        {
            get;
            set;
        }
      

        int MaterialpopulationonDrawingAttId
        {
            get;
            set;
        }

        bool AffectsPricing
        {
            get;
            set;
        }
        /// <summary>
        /// CostingPartId and SparePartId are plain ints; no link to AffectsPricing or to any part
        /// record is declared here.
        /// </summary>
        int CostingPartId
        {
            get;
            set;
        }

         int SparePartId 
         {
             get;
             set;
         } 
         /// <summary>
         /// ConvertDecimalSeperator is only a flag; no conversion happens in this interface.
         /// </summary>
         bool ConvertDecimalSeperator 
         {
             get;
             set;
         } 


    }
}
