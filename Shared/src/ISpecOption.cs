/*
 * Declares one selectable option of a spec: its value ID and display strings, an image source,
 * validity and in-effect flags with an invalid reason and its details, and a back-reference to its
 * ISpec.
 */
using static Shared.CommonShared;

namespace Shared
{
    public interface ISpecOption
    {
        string Description
        {
            get;
            set;
        }

        int DescStrID
        {
            get;
            set;
        }

        string ImageSource
        {
            get;
            set;
        }

        SpecOptionInvalidReason InvalidReason
        {
            get;
            set;
        }

        string InvalidReasonDetails
        {
            get;
            set;
        }

        string ToString();
 
        int ValueId
        {
            get;
            set;
        }

        int PriceSimilarToValueId
        {
            get;
            set;
        }

        string ValueStr
        {
            get;
            set;
        }

        string ShortPrintDesc
        {
            get;
            set;
        }

        string DrawingShortPrintDesc
        {
            get;
            set;
        }

        bool isInEffect
        {
            get;
            set;
        }

        bool isValid
        {
            get;
            set;
        }

        /// <summary>
        /// Spec is settable, so an option and its ISpec can point at each other; the interface does
        /// not require the spec's SpecOptionSet to contain this option.
        /// </summary>
        ISpec Spec
        {
            get;
            set;
        }

    }
}
