using System.Linq;
using ISAValveSizing_v01;
using UOMConversion;

using static ISAValveSizing_v01.Sizing_DataStructures;

namespace BL.CPQ
{
    public class CalculateCavitation_Custom : CalculateCavitation
    {
        public override void Calculate_Cavitation(ref ISAValveSizing_v01.Sizing_DataStructures.sizingDataFromUserInput _sizingDataFromUserInput, ref sizingParameters _sizingParameters)
        {
            //calculate Cavitation and update the cavitation interface component associated with sizing engine
            //The status corresponds to the flow conditions obtained from 'FlowState' enuemrator

            double sigmaC = 0.0;
            double sigmaD = 0.0;
            // Sigma limit 0.67*FL^2; e.g. FL 0.9 gives about 0.543.
            sigmaC = 0.67 * (_sizingParameters.FL * _sizingParameters.FL);
            // Pressure-drop ratio (P1-P2)/(P1-Pv); it divides by zero when P1 equals Pv.
            sigmaD = (_sizingParameters.P1_InStandardUnit - _sizingParameters.P2_InStandardUnit) / (_sizingParameters.P1_InStandardUnit - _sizingParameters.Pv_InStandardUnit);

            // Status is set to 8 only when the ratio exceeds the limit; otherwise it keeps its
            // previous value.
            if ((sigmaD > sigmaC) && (sigmaC > 0))
            {
                _sizingParameters.Status = 8;
            }
        }
    }
}
