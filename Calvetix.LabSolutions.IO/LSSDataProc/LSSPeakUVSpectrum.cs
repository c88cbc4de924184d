/*
 * Holds the UV spectra of one channel's peaks; IdentificationRun reads spec_data by peak number
 * minus one, and total_peaks is the list's count cast to short.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    [Serializable]
    public class LSSPeakUVSpectrum
    {
        public short total_peaks
        {
            get { return (short)this.spec_data.Count; }
        }
        // total_peaks個分繰り返し
        public List<UVSpectrumData> spec_data { get; set; } = new List<UVSpectrumData>();

        public LSSPeakUVSpectrum()
        {
        }

        public LSSPeakUVSpectrum Clone()
        {
            return Tool.DeepCopy(this);
        }
    }
}
