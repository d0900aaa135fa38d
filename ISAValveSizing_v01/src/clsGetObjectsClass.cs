/*
 * Lazily builds and hands out one shared instance each of the sizing, thermodynamic-property and
 * NIST fluid library objects. Each accessor takes the same lock, creates its object on the first
 * call, and returns that same object on every later call. The objects live in static fields, so
 * every clsGetObjectsClass instance hands back the same objects.
 */
namespace ISAValveSizing_v01
{
    /// <summary>
    /// Summary description for clsGetObjectsClass.
    /// </summary>
    //--------------------------------------
    // class to get single ton object
    //--------------------------------------    
    public class clsGetObjectsClass
    {

        //-------------------------------------------
        // creating static object of required classes
        //-------------------------------------------
        public static Sizing_CalculateThermoDynamicProperties objclsPvCalculation;
        /// <summary>
        /// These public static fields start null and are only filled by their matching accessor.
        /// Setting one back to null makes the next accessor call build a fresh object.
        /// </summary>
        public static Sizing_LiquidSizingCalculations objclsLiquidSizingCalculations;
        public static Sizing_GasSizingCalculations objclsGasSizingCalculations;
        public static Sizing_TwoPhaseCalculations objclsTwoPhaseSizing;
        public static Sizing_CommonFunctions objSizingCommon;
        public static NISTFluidLibrary objNISTFluidLibrary;

        /// <summary>
        /// One lock guards all six accessors, so first calls to different accessors from different
        /// threads also wait for each other. Being readonly, the lock object cannot be swapped out
        /// between calls.
        /// </summary>
        private static readonly object objInstanceLock = new object();

        //--------------------------
        // get single instance
        //--------------------------
        public Sizing_CommonFunctions Sizing_CommonFunctions_Instance()
        {
            lock (objInstanceLock)
            {
                // The null check sits inside the lock, so two threads calling at once build only
                // one object: the second thread sees the field already set and returns the first
                // thread's object.
                if (objSizingCommon == null)
                {
                    // If the constructor throws, the field stays null and the lock is released, so
                    // the next call tries construction again.
                    objSizingCommon = new Sizing_CommonFunctions();
                }
                return (objSizingCommon);
            }

        }

        //--------------------------
        // get single instance
        //--------------------------
        public Sizing_LiquidSizingCalculations clsLiquidSizingCalculations_Instance()
        {
            lock (objInstanceLock)
            {
                if (objclsLiquidSizingCalculations == null)
                {
                    objclsLiquidSizingCalculations = new Sizing_LiquidSizingCalculations();
                }
                return (objclsLiquidSizingCalculations);
            }

        }

        //--------------------------
        // get single instance
        //--------------------------
        public Sizing_CalculateThermoDynamicProperties clsPvCalculation_Instance()
        {
            lock (objInstanceLock)
            {
                if (objclsPvCalculation == null)
                {
                    objclsPvCalculation = new Sizing_CalculateThermoDynamicProperties();
                }
                return (objclsPvCalculation);
            }

        }

        //--------------------------
        // get single instance
        //--------------------------
        public Sizing_GasSizingCalculations clsGasSizingCalculations_Instance()
        {
            lock (objInstanceLock)
            {
                if (objclsGasSizingCalculations == null)
                {
                    objclsGasSizingCalculations = new Sizing_GasSizingCalculations();
                }
                return (objclsGasSizingCalculations);
            }

        }

        //--------------------------
        // get single instance
        //--------------------------
        public Sizing_TwoPhaseCalculations clsTwoPhaseSizingCalculation_Instance()
        {
            lock (objInstanceLock)
            {
                if (objclsTwoPhaseSizing == null)
                {
                    objclsTwoPhaseSizing = new Sizing_TwoPhaseCalculations();
                }
                return (objclsTwoPhaseSizing);
            }

        }

        /// <summary>
        /// Follows the same lazy, locked pattern for the NIST fluid library. Its construction runs
        /// while the shared lock is held, so a slow constructor delays every other accessor.
        /// </summary>
        public NISTFluidLibrary clsNISTFluidLibrary_Instance()
        {
            lock (objInstanceLock)
            {
                if (objNISTFluidLibrary == null)
                {
                    objNISTFluidLibrary = new NISTFluidLibrary();
                }
                return (objNISTFluidLibrary);
            }
        }



    }
}
