using Calvetix.LabSolutions.IO.LSSDataProc;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// PDAマルチ波長クロマトグラムデータ
    /// </summary>
    public class PDADeconvolutionChromatogram
    {
        /// <summary>
        /// 波長成分No
        /// </summary>
        public short dcnv_no;

        /// <summary>
        /// 規格波長
        /// </summary>
        public LSSChromatogramObject chrom;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDADeconvolutionChromatogram()
        {
            // dcnv_no 0 marks an empty slot; SetChrom and SetSpec only reset entries whose number
            // is above 0.
            dcnv_no = 0;
        }
    }
}
