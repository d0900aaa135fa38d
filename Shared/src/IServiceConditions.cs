/*
 * Declares service-condition calculations: fluid properties looked up by fluid name at a
 * temperature and/or pressure, each value paired with a long unit code. It also declares a sizing
 * step and Cv data retrieval returned as a DataTable.
 */
using System.Data;

namespace Shared
{
    public interface IServiceConditions
    {
        double CalculateNIST_CompressibilityFactor(string strFluidName, double Temp, long TempUOM, double UpPress, long strUpPressUOM);
        double CalculateNIST_Density(string strFluidName, double Temp, long TempUOM, double UpPress, long strUpPressUOM);
        double CalculateSaturatedTemp(string strFluidName, double press, long pressUOM);
        double CalculateSaturatedPress(string strFluidName, double t1, long t1UOM);
        double CalculateNIST_SpecificHeatRatio(string strFluidName, double Temp, long TempUOM, double UpPress, long strUpPressUOM, int cpbycvMethod);
        double CalculateNIST_VaporPressure(string strFluidName, double temp, long tempUOM);
        double CalculateNIST_Viscosity(string strFluidName, double Temp, long TempUOM, double UpPress, long strUpPressUOM);
        /// <summary>
        /// CalculateSizing takes no arguments and returns nothing, so it works only on state held
        /// outside its signature.
        /// </summary>
        void CalculateSizing();
        DataTable GetCvData(int valveModelId, int lineNumber, int referenceNumber, int coeffID, int stageID);

    }

   
}
