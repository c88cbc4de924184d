/*
 * Fills a dynamically typed GCMS chromatogram object with the chromatogram type, mass range,
 * channel, segment and event used when there is no detection data.
 */
using System;
using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.SYLEDOR.Data;
using Calvetix.MIVILIA.Data;
namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        /// <summary>
        /// 検出データなし
        /// </summary>
        private void SetNoDataGCMSChromInfo(dynamic gcmsChromatogram, eChromType chromType, long lStartMass, long lEndMass, int nChannelNo, short nSegmentNo, short nEventNo)
        {
            // Members are bound at run time, so a missing member fails only when called.
            gcmsChromatogram.SetDetectorID(17);
            gcmsChromatogram.SetChromType((int)chromType);
            // Both mass bounds are narrowed from long to int.
            gcmsChromatogram.lStartMass = (int)lStartMass;
            gcmsChromatogram.lEndMass = (int)lEndMass;
            // A channel of -1 becomes 0, and other values are cast to short unchanged; for
            // example, 3 stays 3.
            gcmsChromatogram.nChannel = (-1 == nChannelNo) ? (short)0 : (short)nChannelNo;
            gcmsChromatogram.nSegment = nSegmentNo;
            gcmsChromatogram.nEvent = nEventNo;
    }
}
}
