namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// Mlb file parameters.
    /// </summary>
    public class MassMlbFile
    {

        /// <summary>
        /// MLD INIT_MZ_TOLERANCE_BAND.
        /// </summary>
        private readonly float MlbInitMzToleranceBand = (float)0.5;


        /// <summary>
        /// Mlb file path
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// MS library search minimum SI.
        /// </summary>
        public int MinSi { get; set; }

        /// <summary>
        /// mz total band
        /// </summary>
        public float MzTotalBand { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MassMlbFile()
        {
            // Defaults go through Initialize so that FilePath never starts as null and the m/z
            // band starts at the fixed 0.5 value.
            Initialize();
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone object</returns>
        internal MassMlbFile Clone()
        {
            // All members are a string or value types, so a shallow copy is already independent.
            return (MassMlbFile)this.MemberwiseClone();
        }

        /// <summary>
        /// Compare.
        /// </summary>
        /// <param name="srcObj">Source of the comparison</param>
        /// <returns>Result of the comparison</returns>
        /// True = 不一致。
        /// False = 一致
        internal bool Compare(MassMlbFile srcObj)
        {
            // True means the two differ; the float band is compared exactly.
            if((srcObj.FilePath != this.FilePath) ||
                (srcObj.MinSi != this.MinSi) ||
                (srcObj.MzTotalBand != this.MzTotalBand))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Initialize.
        /// </summary>
        private void Initialize()
        {
            // 各パラメータを設定する。
            // Parameters Setting
            FilePath = "";
            MinSi = 0;
            MzTotalBand = MlbInitMzToleranceBand;
        }
    }
}
