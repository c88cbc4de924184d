using Calvetix.LabSolutions.IO.LSSDataProc;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// マルチ波長スペクトルデータ
    /// </summary>
    public class PDADeconvolutionSpectrum
    {
        /// <summary>
        /// 波長成分No
        /// </summary>
        public short dcnv_no;

        /// <summary>
        /// ピーク番号(パーコレーション終了時点)
        /// </summary>
        public short pk_no;

        /// <summary>
        /// UVのスペクトルデータ
        /// </summary>
        public UVSpectrumData spec;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDADeconvolutionSpectrum()
        {
            // spec starts as an empty object, not null, so a default slot can be read without a
            // null check.
            spec = new UVSpectrumData();
            dcnv_no = 0;
            pk_no = 0;
        }
    }
}
