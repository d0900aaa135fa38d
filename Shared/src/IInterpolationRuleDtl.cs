/*
 * Declares one interpolation rule detail: two attribute IDs, each paired with a double value, plus
 * the InterpolationSetID it belongs to and an SrNo. Implementers supply all storage.
 */
namespace Shared
{
    #region InterpolationRuleDtl Interface

    public interface IInterpolationRuleDtl
    {
        int InterpolationSetID 
        {
            get;
            set;
        }

        int Attribute1ID
        {
            get;
            set;
        }

        int Attribute2ID
        {
            get;
            set;
        }

        double Attribute1Value
        {
            get;
            set;
        }

        double Attribute2Value
        {
            get;
            set;
        }

        int SrNo
        {
            get;
            set;
        }
    }
    #endregion
}
