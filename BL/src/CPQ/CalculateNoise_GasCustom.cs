/*
 * Gas noise calculator that inherits all of its behavior from CalculateNoise.
 */
using ISAValveSizing_v01;

namespace BL.CPQ
{
    public class CalculateNoise_GasCustom : CalculateNoise
    {
    }
}
