/*
 * Describes one chromatogram as read-only data, the element type that IAcquisitionStatusCurve
 * enumerates and indexes by block: metadata placing it in mass, scan and retention time,
 * acquisition settings, and the ChromatogramPoint sequence. ErrorDetail is a separate
 * error-category enum.
 */
using System.Collections.Generic;

using Calvetix.SYLEDOR;

namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// プロファイルデータインタフェース
    /// </summary>
    public interface IChromatogram
    {
        /// <summary>
        /// A value of 0 reads as Invalid, which is also what an unset type gives.
        /// </summary>
        ChromatogramType ChromType
        {
            get;
        }

        uint StartMass10mu
        {
            get;
        }

        uint EndMass10mu
        {
            get;
        }

        int SegmentNo
        {
            get;
        }

        uint EventNo
        {
            get;
        }

        int ChannelNo
        {
            get;
        }

        uint StartScanNo
        {
            get;
        }

        uint EndScanNo
        {
            get;
        }

        int StartRetentionTimeMsec
        {
            get;
        }

        int EndRetentionTimeMsec
        {
            get;
        }

        Polarity Polarity
        {
            get;
        }

        int MinInterval
        {
            get;
        }

        bool IsSameInterval
        {
            get;
        }

        short IntensityFactor
        {
            get;
        }

        /// <summary>
        /// Q1Scan and Unknown are both 0, so this value alone cannot mark the mode as unknown.
        /// </summary>
        EventAcqMode AcqMode
        {
            get;
        }

        /// <summary>
        /// Points come only as an IEnumerable, so no count or index is promised.
        /// </summary>
        IEnumerable<ChromatogramPoint> ChromPointList {
            get;
        }
    }
    public enum ErrorDetail
    {
        None,TooBig,TooSmall,UnitWrong,InvalidCast,Reverse,Other,
    }
}
