namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// Peak select method.
    /// </summary>
    public static class PeakSelectLCGC
    {        
        /// <summary>
        /// Default peak select.
        /// </summary>
        public const int LSS_PEAK_SELECT_DEFAULT = 0;

        /// <summary>
        /// Select all peaks.
        /// </summary>
        public const int LSS_PEAK_SELECT_ALL = 1;

        /// <summary>
        /// select peak near retention time of component
        /// </summary>
        public const int LSS_PEAK_SELECT_RT = 2;

        /// <summary>
        /// select peak near intensity of component
        /// </summary>
        public const int LSS_PEAK_SELECT_INTENSITY = 3;

        /// <summary>
        /// select peak near similarity of component
        /// </summary>
        public const int LSS_PEAK_SELECT_SIMILARITY = 4;

        /// <summary>
        /// select all peaks satisfying similarity condition (no intensity condition.)
        /// </summary>
        public const int LSS_PEAK_SELECT_ALL_SIMILARITY = 5;

        /// <summary>
        /// select peak near retention time of component and similarity
        /// </summary>
        public const int LSS_PEAK_SELECT_RT_SIMILARITY = 6;

        /// <summary>
        /// select peak near similarity of component and intensity
        /// </summary>
        public const int LSS_PEAK_SELECT_INTENSITY_SIMILARITY = 7;

        /// <summary>
        /// select peak near retention time of component (relative)
        /// </summary>
        public const int LSS_PEAK_SELECT_RT_RELATIVE = 8;

        /// <summary>
        /// Select the main peak in the region around the peaks, with a relative retention time limit.
        /// </summary>
        public const int LSS_PEAK_SELECT_RT_RELATIVE_SIMILARITY = 9;

    }
}
