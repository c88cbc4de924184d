using Calvetix.LabSolutions.IO.Generic.Param.PDA;

namespace Calvetix.LabSolutions.IO.Generic.Param.LSS
{
    /// <summary>
    /// One peak of a PDA peak table: the peak and its purity results.
    /// NativeStructures.S_PDA_PEAK_DATA converts into these members by name.
    /// </summary>
    public class PDAPeakTableData
    {
        public LSSPeakData peak_data { get; internal set; } = new LSSPeakData();
        public double min_purity_index { get; internal set; }
        public double purity_index { get; internal set; }
        public double sim_pt_threshold { get; internal set; }
        public double _3pt_purity_index { get; internal set; }
        public double _3pt_sim { get; internal set; }
        public double _3pt_threshold { get; internal set; }
        public double upslope_purity_index { get; internal set; }
        public double upslope_sim { get; internal set; }
        public double upslope_theshold { get; internal set; }
        public double downslope_purity_index { get; internal set; }
        public double downslope_sim { get; internal set; }
        public double downslope_theshold { get; internal set; }
        public PDALamdaInfo PdaLamdaInfo { get; internal set; } = new PDALamdaInfo();

        /// <summary>Clears the purity results of a peak that is not evaluated.</summary>
        internal void ResetPurity()
        {
            min_purity_index = purity_index = sim_pt_threshold = 0;
            _3pt_purity_index = _3pt_sim = _3pt_threshold = 0;
            upslope_purity_index = upslope_sim = upslope_theshold = 0;
            downslope_purity_index = downslope_sim = downslope_theshold = 0;
        }
    }
}
