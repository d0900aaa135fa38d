/*
 * Holds one fluid's identity and property values as a mutable record. Every property is a plain
 * get/set over its own private field, with no validation, conversion or computed value. No field
 * is linked to another, so setting one never changes another. A new instance starts with zeros and
 * a null FluidName until a caller fills it.
 */
namespace Shared
{
    public class FluidData
    {
        #region Private Variablesa
        /// <summary>
        /// Backing fields default to 0, 0.0 and null, and the class never checks that an ID or Rank
        /// has been assigned, so 0 cannot be told apart from unset.
        /// </summary>
        private int fluidID;
        private string fluidName;
        private int fluidStateID;
        /// <summary>
        /// The psia and rankine suffixes exist only in these field names, and nothing here converts
        /// units, so a value given in other units is stored exactly as given.
        /// </summary>
        private double fluidpc_psia;
        private double fluidtc_rankine;
        /// <summary>
        /// FluidType, FluidStateID and FluidEqType are bare ints; no enum or range check ties them
        /// to allowed values.
        /// </summary>
        private int fluidType;
        private double fluidmw;
        private double fluidk;
        private double fluiddensity;
        private double fluidz;
        private double fluidviscosity;
        private int fluideqtype;
        /// <summary>
        /// The five Antoine coefficients and FluidRefTemp are only stored; no equation is evaluated
        /// in this class, so their meaning and units depend on whichever code reads them.
        /// </summary>
        private double fluidantoineA;
        private double fluidantoineB;
        private double fluidantoineC;
        private double fluidantoineD;
        private double fluidantoineE;
        private double fluidRefTemp;
        private int rank;
        #endregion

        #region Public Properites
        public int FluidID
        {
            get
            {
                return fluidID;
            }
            set
            {
                fluidID = value;
            }
        }

        public string FluidName
        {
            get
            {
                return fluidName;
            }
            set
            {
                fluidName = value;
            }
        }

        public int FluidStateID
        {
            get
            {
                return fluidStateID;
            }
            set
            {
                fluidStateID = value;
            }
        }

        /// <summary>
        /// FluidPC maps to fluidpc_psia, but the public name drops the unit suffix, so readers of
        /// the property see no unit.
        /// </summary>
        public double FluidPC
        {
            get
            {
                return fluidpc_psia;
            }
            set
            {
                fluidpc_psia = value;
            }
        }

        /// <summary>
        /// Like FluidPC, FluidTC exposes fluidtc_rankine without its unit suffix.
        /// </summary>
        public double FluidTC
        {
            get
            {
                return fluidtc_rankine;
            }
            set
            {
                fluidtc_rankine = value;
            }
        }

        public int FluidType
        {
            get
            {
                return fluidType;
            }
            set
            {
                fluidType = value;
            }
        }

        public double FluidMW
        {
            get
            {
                return fluidmw;
            }
            set
            {
                fluidmw = value;
            }
        }

        public double FluidK
        {
            get
            {
                return fluidk;
            }
            set
            {
                fluidk = value;
            }
        }

        public double FluidDensity
        {
            get
            {
                return fluiddensity;
            }
            set
            {
                fluiddensity = value;
            }
        }

        public double FluidZ
        {
            get
            {
                return fluidz;
            }
            set
            {
                fluidz = value;
            }
        }

        public double FluidViscosity
        {
            get
            {
                return fluidviscosity;
            }
            set
            {
                fluidviscosity = value;
            }
        }

        public int FluidEqType
        {
            get
            {
                return fluideqtype;
            }
            set
            {
                fluideqtype = value;
            }
        }

        public double FluidAntoineA
        {
            get
            {
                return fluidantoineA;
            }
            set
            {
                fluidantoineA = value;
            }
        }

        public double FluidAntoineB
        {
            get
            {
                return fluidantoineB;
            }
            set
            {
                fluidantoineB = value;
            }
        }

        public double FluidAntoineC
        {
            get
            {
                return fluidantoineC;
            }
            set
            {
                fluidantoineC = value;
            }
        }

        public double FluidAntoineD
        {
            get
            {
                return fluidantoineD;
            }
            set
            {
                fluidantoineD = value;
            }
        }

        /// <summary>
        /// FluidRefTemp sits between FluidAntoineD and FluidAntoineE in the property list, while
        /// its field follows fluidantoineE; the order has no effect on behaviour.
        /// </summary>
        public double FluidRefTemp
        {
            get
            {
                return fluidRefTemp;
            }
            set
            {
                fluidRefTemp = value;
            }
        }

        public double FluidAntoineE
        {
            get
            {
                return fluidantoineE;
            }
            set
            {
                fluidantoineE = value;
            }
        }

        /// <summary>
        /// Rank is a plain int; no comparison or sorting inside this class uses it.
        /// </summary>
        public int Rank
        {
            get
            {
                return rank;
            }
            set
            {
                rank = value;
            }
        }
        #endregion

    }


    
}
