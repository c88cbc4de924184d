namespace Calvetix.LabSolutions.IO.Generic.Param
{
    /// <summary>
    /// Class that memorizes the quantitation check parameter per sample type
    /// </summary>
    public class QCCheckSample
    {
        /// <summary> Quantitative value accuracy check flag ( true : Check, false : Uncheck ) </summary>
        public short UseAccuracyPerc { get; internal set; }
        /// <summary> Quantitative value standard deviations division granted (%) check flag ( true : Check, false : Uncheck ) </summary>
        public short UseDevPerc { get; internal set; }
        /// <summary> Quantitative value accuracy permissible range (%) − </summary>
        public float AccuracyDownLimit { get; internal set; }
        /// <summary> Quantitative value accuracy permissible range (%) + </summary>
        public float AccuracyUpLimit { get; internal set; }
        /// <summary> Quantitative value standard deviation division permissible range (%)  </summary>
        public float DevPercRange { get; internal set; }

        /// <summary>The presence or absence of quantitative value accuracy check ( true : Check, false : Uncheck ) </summary>
        public bool IsUseAccurary
        {
            get
            {
                // Any non-zero value means enabled, not only 1.
                return ( UseAccuracyPerc == 0 ) ? false : true;
            }
        }
        /// <summary> The presence or absence of quantitative value standard deviation check ( true : Check, false : Uncheck ) </summary>
        public bool IsUseDevPerc
        {
           get
           {
               // Any non-zero value means enabled, not only 1.
               return ( UseDevPerc == 0 ) ? false : true;
           }
        }

        internal QCCheckSample()
        {
        }

        /// <summary>
        /// Every field is a value type, so a memberwise copy is already independent.
        /// </summary>
        internal QCCheckSample Clone()
        {
            return (QCCheckSample)MemberwiseClone();
        }

        /// <summary>
        /// True means the two differ. Floats are compared exactly, so a tiny rounding gap still
        /// counts as a change.
        /// </summary>
        internal bool Compare( QCCheckSample trgParam )
        {
            if( ( UseAccuracyPerc != trgParam.UseAccuracyPerc ) ||
                ( UseDevPerc != trgParam.UseDevPerc ) ||
                ( AccuracyDownLimit != trgParam.AccuracyDownLimit ) ||
                ( AccuracyUpLimit != trgParam.AccuracyUpLimit  ) ||
                ( DevPercRange != trgParam.DevPercRange  ) )
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
