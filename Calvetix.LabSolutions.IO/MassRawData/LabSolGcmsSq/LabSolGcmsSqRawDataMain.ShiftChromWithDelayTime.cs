/*
 * Shifts a chromatogram's retention-time window in place by the stored delay time, changing the
 * object passed in.
 */
using System;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolGcmsSq {
    internal partial class LabSolGcmsSqRawDataMain : IDisposable {

        /// <summary>
        /// QTF, GCMSデータのクロマトグラム算出時にはディレイタイムを反映しないため
        /// LC/MSのデータ取得時に、LCMSアナリシスのディレイタイムをこのメソッドで反映
        /// </summary>
        /// <param name="chrom">Generic.MassChromatogramObject</param>
        internal void ShiftChromWithDelayTime(MassChromatogramObject chrom)
        {
            if (m_delayTime != 0) {
                // Both ends move by the same delay, so the window width is kept: a window of 1.0
                // to 5.0 with a delay of 0.5 becomes 1.5 to 5.5.
                chrom.StartRT = chrom.StartRT + m_delayTime;
                chrom.EndRT = chrom.EndRT + m_delayTime;
            }
        }
    }
}
