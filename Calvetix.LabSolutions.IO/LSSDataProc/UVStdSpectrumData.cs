using System;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// UV標準スペクトルデータクラスです。
    /// </summary>
    [Serializable]
    public class UVStdSpectrumData
    {
        /// <summary>
        /// Specifier data.
        /// </summary>
        public UVSpectrumData SpecData { get; set; }
        /// <summary>
        /// Name of the file.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Compares the specified target parameter.
        /// </summary>
        /// <param name="trgParam">The target parameter.</param>
        /// <returns></returns>
        public bool Compare(UVStdSpectrumData trgParam)
        {
            // Returns true when they differ; the file name is checked before the spectrum.
            if (FileName != trgParam.FileName) { return true; }
            // SpecData must be non-null on both objects.
            if (SpecData.Compare(trgParam.SpecData)) { return true; }
            return false;
        }
        public UVStdSpectrumData Clone()
        {
            return Tool.DeepCopy(this);
        }
    }
}
