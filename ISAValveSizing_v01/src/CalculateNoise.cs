/*
 * Declares overridable noise entry points for the liquid-noise and gas-noise parameter structures;
 * both bodies are empty, so calling either on this base class changes none of the ref arguments.
 */
using UOMConversion;
using static ISAValveSizing_v01.Sizing_DataStructures;


namespace ISAValveSizing_v01
{
    public class CalculateNoise
    {
        public const double Blank_Value = -777777.7777777;

        public virtual void Calculate_Noise(ref sizingDataFromUserInput _sizingDataFromUserInput, ref sizingParameters _sizingParameters, ref sizingParametersLiquidNoise _sizingParametersLiquidNoise)
        {
        }

        public virtual void Calculate_Noise(ref sizingDataFromUserInput _sizingDataFromUserInput, ref sizingParameters _sizingParameters, ref sizingParametersGasNoise _sizingParametersGasNoise)
        {
        }
    }
}
