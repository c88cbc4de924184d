/*
 * Declares the nested enums of the partial LabSolutionsGCMSRawDataMain class, which give fixed
 * integer codes to raw-data modes, acquisition modes, detector kinds and chromatogram, spectrum
 * and subtraction types; only eRawMode is public, and the rest are internal to the assembly.
 */
using System;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        #region eRawMode

        public enum eRawMode
        {
            Single = 0,
            Average = 1,
        }

        #endregion
        #region eAcqMode

        internal enum eAcqMode
        {
            /// <summary>
            /// The sentinel members at int.MinValue and int.MaxValue are not acquisition modes, as
            /// their names say. The real codes have gaps (6–9, 17 and 19–39 are unassigned), so
            /// casting an arbitrary int can give an unnamed value.
            /// </summary>
            eAcqMode_INT_MIN_SENTINEL_DO_NOT_USE_ = int.MinValue,
            SCAN = 0,
            SIM = 1,
            ESCAN = 2,
            HPMF = 3,
            PROFILE = 4,
            MIXSCAN = 5,
            Q3SCAN = 10,
            Q3SIM = 11,
            Q1SCAN = 12,
            Q1SIM = 13,
            PRODUCTIONSCAN = 14,
            MRM = 15,
            PRECURSORIONSCAN = 16,
            NEUTRALLOSSSCAN = 18,
            TRIPLE = 40,
            eAcqMode_INT_MAX_SENTINEL_DO_NOT_USE_ = int.MaxValue,
        }

        #endregion
        #region eMsDetector

        internal enum eMsDetector
        {
            None = 0,
            LCMS = 16,
            GCMS = 17,
            ITTOF = 18,
        }

        #endregion
        #region eChromType

        internal enum eChromType
        {
            TIC = 0,
            MIC = 1,
            MC = 2,
            SIM = 3,
            PROFILE = 4,
            MSOTHER = 5,
            NO_CHRM = 6,
            LCRAW = 7,
            LCINTENSITY = 8,
            INSTPARAM = 9,
            TIC_OFFSET = 10,
            PDARAW = 20,
            PDAINTENSITY = 21,
            SUMTIC = 30,
            BPC = 31,
            /// <summary>
            /// RANGE and XIC share the value 32, so they compare equal, and ToString on 32 may
            /// print either name.
            /// </summary>
            RANGE = 32,
            XIC = 32,
            PIC = 33,
        }

        #endregion
        #region eSpecType

        internal enum eSpecType
        {
            Single = 0,
            Subtract = 1,
            Average = 2,
            AveSub = 3,
            AveAveSub = 4,
            Library = 5,
            Complex = 6,
            /// <summary>
            /// 0xFFFF is 65535, set well apart from the contiguous codes 0–6.
            /// </summary>
            NoSpec = 0xFFFF,
        }

        #endregion
        #region eSubMode
        internal enum eSubMode
        {
            None = 0,
            Start = 1,
            End = 2,
            Average = 3,
            PeakTop = 4,
            /// <summary>
            /// Code 5 is unassigned, so the codes run 0–4 and then 6.
            /// </summary>
            Complex = 6
        }

        #endregion
    }
}
