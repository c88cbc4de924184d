using System;


namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Base class of the exchange
    /// </summary>
    internal abstract class CBaseTrans
    {
        /// <summary>
        /// m_WorkingCurveValid
        /// </summary>
        protected bool m_WorkingCurveValid;

        /// <summary>
        /// Constructor
        /// </summary>
        public CBaseTrans()
        {
            // Every new transformer starts with no usable curve until Create succeeds.
            m_WorkingCurveValid				= false;
        }

        /// <summary>
        /// Converting tY to tXValue
        /// </summary>
        /// <param name="tYValue">Enter the converted yavalue</param>
        /// <param name="ptXValue">Output destination of conversion results</param>
        /// <returns></returns>
        public abstract int tYtotX(double tYValue, ref double ptXValue);

        /// <summary>
        /// Convert the tX value to the Y value after conversion
        /// </summary>
        /// <param name="tXValue">Type in converted tX value</param>
        /// <param name="ptYValue">Output destination of conversion results</param>
        public abstract int tXtotY(double tXValue, ref double ptYValue);

        /// <summary>
        /// Returns whether the working curve is valid
        /// </summary>
        /// <returns>true: There is a working curve</returns>
        public virtual bool IsWorkingCurveValid()
        {
            return m_WorkingCurveValid;
        }

        /// <summary>
        /// and generates a work curve
        /// </summary>
        /// <returns>Processing error code</returns>
        /// <returns>0 No error</returns>
        /// <returns>1> Error system reserve</returns>
        /// <returns><0 Analysis of the error</returns>
        public abstract int Create();

        /// <summary>
        /// Initialize non-persistent parameters
        /// </summary>
        public virtual void InitNonPersistentParameters()
        {
            // Clearing the flag forces Create to run again before the curve is used.
            m_WorkingCurveValid				= false;
        }
    }
}
