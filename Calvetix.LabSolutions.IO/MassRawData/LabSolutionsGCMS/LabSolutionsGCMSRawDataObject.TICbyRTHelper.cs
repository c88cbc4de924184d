/*
 * Builds a TIC chromatogram for a retention-time range by opening six named raw-data streams,
 * wrapping each in a "GCMSStreamLoader" object, and passing all six wrappers to the main data
 * object's GetTICbyRT. Each stream is opened only while the running result code is still a
 * success. The first failing open or wrap therefore skips every later step, and its code is
 * returned. Opened streams are closed and created wrappers disposed whether or not the computation
 * ran. Every path past event validation then sets the chromatogram's ionization kind.
 */
using System;
using System.Runtime.InteropServices.ComTypes;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS {
    /// <summary>
    /// LabSolutions GC-MS Main File I/O
    /// Provides Raw Data data
    /// </summary>

    internal partial class LabSolutionsGCMSRawDataObject : MassRawDataObject {
        /// <summary>
        /// TIC chromatogram generation processing according to specification
        /// (Technical support function for old GC-MS correspondence)
        /// </summary>
        /// <param name="chrom">Chromatogram object</param>
        /// <param name="startRT">Analysis range retention time start position (1000 times value)</param>
        /// <param name="endRT">Analysis range retention time end position (1000 times value)
        /// If the start RT and end RT are both 0, all data within the Event range will be analyzed.</param>
        /// <param name="rt">Retention time to obtain (value x 1000)</param>
        /// <param name="eventNo">Event number</param>
        /// <returns>IO module result</returns>
        private IoModuleResult GetTICbyRTHelper(MassChromatogramObject chrom, int startRT, int endRT, int rt, short eventNo) {
            // Negative event numbers are rejected before any stream is opened, so nothing needs
            // cleanup and chrom.IfKind is left untouched on this path.
            if (eventNo < 0) {
                return IoModuleResult.E_INVALIDARG;
            }
            else if (eventNo == 0) {
                // Event number 0 (old version measurement data)
                // Processes the same as not specifying an Event.
                eventNo = 1;
            }

            // The wrappers are dynamic, so calls such as Dispose are bound at run time. Each stays
            // null unless its stream was obtained and wrapped, and the later null check relies on
            // that.
            dynamic wrapperClassStatus = null;
            dynamic wrapperClassRetentionTime = null;
            dynamic wrapperClassTICData = null;
            dynamic wrapperClassMSRawData = null;
            dynamic wrapperClassScanGroupIndex = null;
            dynamic wrapperClassSpectrumIndex = null;

            IoModuleResult ret;
            // Streams start as null so the cleanup below closes only the ones GetStream actually
            // returned.
            IStream streamStatus = null;
            IStream streamRetentionTime = null;
            IStream streamTICData = null;
            IStream streamMSRawData = null;
            IStream streamScanGroupIndex = null;
            IStream streamSpectrumIndex = null;

            #region [Get Stream]
            // If GetStream succeeds but yields a null stream, no wrapper is made and ret stays a
            // success. The chain goes on, but the null check before the computation then skips
            // GetTICbyRT.
            ret = GetStream(STMN_GCMSRAWDATA_STATUS, out streamStatus);
            if (Tool.Succeeded(ret)) {
                if (streamStatus != null) {
                    ret = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref wrapperClassStatus, streamStatus);
                }
            }

            // This and each following block run only while ret is still a success. After a
            // failure, the remaining streams stay null and that failure code is what the method
            // returns.
            if (Tool.Succeeded(ret)) {
                ret = GetStream(STMN_GCMSRAWDATA_RETENTIONTIME, out streamRetentionTime);
                if (Tool.Succeeded(ret)) {
                    if (streamRetentionTime != null) {
                        ret = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref wrapperClassRetentionTime, streamRetentionTime);
                    }
                }
            }

            if (Tool.Succeeded(ret)) {
                ret = GetStream(STMN_GCMSRAWDATA_TICDATA, out streamTICData);
                if (Tool.Succeeded(ret)) {
                    if (streamTICData != null) {
                        ret = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref wrapperClassTICData, streamTICData);
                    }
                }
            }

            if (Tool.Succeeded(ret)) {
                ret = GetStream(STMN_GCMSRAWDATA_MSRAWDATA, out streamMSRawData);
                if (Tool.Succeeded(ret)) {
                    if (streamMSRawData != null) {
                        ret = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref wrapperClassMSRawData, streamMSRawData);
                    }
                }
            }

            if (Tool.Succeeded(ret)) {
                ret = GetStream(STMN_GCMSRAWDATA_SCANGROUPINDEX, out streamScanGroupIndex);
                if (Tool.Succeeded(ret)) {
                    if (streamScanGroupIndex != null) {
                        ret = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref wrapperClassScanGroupIndex, streamScanGroupIndex);
                    }
                }
            }

            if (Tool.Succeeded(ret)) {
                ret = GetStream(STMN_GCMSRAWDATA_SPECTRUMINDEX, out streamSpectrumIndex);
                if (Tool.Succeeded(ret)) {
                    if (streamSpectrumIndex != null) {
                        ret = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref wrapperClassSpectrumIndex, streamSpectrumIndex);
                    }
                }
            }
            #endregion

            if (Tool.Succeeded(ret)) {
                // All six wrappers must exist. If any is missing while ret is a success,
                // GetTICbyRT is not called and the earlier success code is returned as the result.
                if (null != wrapperClassStatus &&
                    null != wrapperClassRetentionTime &&
                    null != wrapperClassTICData &&
                    null != wrapperClassMSRawData &&
                    null != wrapperClassScanGroupIndex &&
                    null != wrapperClassSpectrumIndex) {
                    // eventNo is at least 1 here because 0 was mapped to 1 above. The RT arguments
                    // are thousandths, so an rt of 1500 stands for 1.5. When startRT and endRT are
                    // both 0, the whole Event range is analysed.
                    ret = _labsolutionsgcmsRawDataMain.GetTICbyRT(wrapperClassStatus,
                                                                  wrapperClassRetentionTime,
                                                                  wrapperClassTICData,
                                                                  wrapperClassMSRawData,
                                                                  wrapperClassScanGroupIndex,
                                                                  wrapperClassSpectrumIndex,
                                                                  chrom,
                                                                  startRT,
                                                                  endRT,
                                                                  rt,
                                                                  eventNo);
                }
            }

            // Cleanup runs on every path past validation, including failures partway through
            // opening. All streams that were opened are closed first, then the wrappers are
            // disposed.
            if (streamStatus != null) {
                CloseStream(streamStatus);
                streamStatus = null;
            }

            if (streamRetentionTime != null) {
                CloseStream(streamRetentionTime);
                streamRetentionTime = null;
            }

            if (streamTICData != null) {
                CloseStream(streamTICData);
                streamTICData = null;
            }

            if (streamMSRawData != null) {
                CloseStream(streamMSRawData);
                streamMSRawData = null;
            }

            if (streamScanGroupIndex != null) {
                CloseStream(streamScanGroupIndex);
                streamScanGroupIndex = null;
            }

            if (streamSpectrumIndex != null) {
                CloseStream(streamSpectrumIndex);
                streamSpectrumIndex = null;
            }

            // A wrapper is disposed only if CreateWrapperClass filled it. Nulling each reference
            // after disposal keeps these blocks from acting on the same object twice.
            if (wrapperClassStatus != null) {
                wrapperClassStatus.Dispose();
                wrapperClassStatus = null;
            }

            if (wrapperClassRetentionTime != null) {
                wrapperClassRetentionTime.Dispose();
                wrapperClassRetentionTime = null;
            }

            if (wrapperClassTICData != null) {
                wrapperClassTICData.Dispose();
                wrapperClassTICData = null;
            }

            if (wrapperClassMSRawData != null) {
                wrapperClassMSRawData.Dispose();
                wrapperClassMSRawData = null;
            }

            if (wrapperClassScanGroupIndex != null) {
                wrapperClassScanGroupIndex.Dispose();
                wrapperClassScanGroupIndex = null;
            }

            if (wrapperClassSpectrumIndex != null) {
                wrapperClassSpectrumIndex.Dispose();
                wrapperClassSpectrumIndex = null;
            }

            // The ionization kind is assigned even when ret is a failure or the computation was
            // skipped. Callers therefore see chrom.IfKind set whenever eventNo was not negative.
            chrom.IfKind = GetIonizationType();
            return ret;
        }
    }
}
