/*
 * Stores collision energy settings for data dependent acquisition: a mode value, quadratic, linear
 * and offset factors, a fixed value, and a spread with its sign. The class only holds these as
 * settable properties and performs no calculation.
 */
namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// DDA (Data Depend Acquisition) parameter
    /// </summary>
    public class QtflDdaConfig
    {
        #region  Enum define

        /// <summary>
        /// Explicit numbers tie each member to a fixed value, so the numeric value behind DdaCeMode
        /// or CeSpreadSign stays the same even if the members are reordered.
        /// </summary>
        public enum QtflDdaCeMode
        {
            QtflDdaCeModeFixed = 0,
            QtflDdaCeModeCalc = 1
        }

        public enum QtflCeSpread
        {
            QtflCeSpreadPlusMinus = 0,  //0: +/- 
            QtflCeSpreadPlus = 1,       //1: +
            QtflCeSpreadMinus = 2,      //2: -
        }

        #endregion

        public QtflDdaCeMode DdaCeMode
        {
            get;
            set;
        }

        /// <summary>
        /// (mV)
        /// </summary>
        public int CeQuadraticFactormV
        {
            get;
            set;
        }

        /// <summary>
        /// (mV)
        /// </summary>
        public int CeLinearFactormV
        {
            get;
            set;
        }

        /// <summary>
        /// (mV)
        /// </summary>
        public int CeOffsetFactormV
        {
            get;
            set;
        }

        /// <summary>
        /// (mV)
        /// </summary>
        public int CeFixedmV
        {
            get;
            set;
        }

        public QtflCeSpread CeSpreadSign
        {
            get;
            set;
        }

        /// <summary>
        /// (mV)
        /// </summary>
        public int CeSpreadmV
        {
            get;
            set;
        }
    }
}
