/*
 * Holds the spectrum and chromatogram managers built from an opened file, together with the
 * data-processing object taken from that file. OnLoadData builds one spectrum manager and two
 * chromatogram managers, one per raw-data type name. It then hands each chromatogram manager to
 * the processing object under the same type name. OnCloseData drops the three managers again.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.LSSDataProc;

namespace Calvetix.LabSolutions.IO.Data
{
    /// <summary>
    /// LSSDataオブジェクトを定義する。
    /// </summary>
    public class LSSDataObject
    {
        /// <summary>
        /// Assigned only by OnLoadData with a non-null file; OnCloseData leaves it set, so
        /// GetDataProcObject still returns it after close.
        /// </summary>
        private LSSDataProcObject _LSSDataProc;

        #region Property

        public PDASpectrumMng PDASpectrum { get; internal set; }
        public LSSChromatogramMng LCChromatogram { get; internal set; }
        public LSSChromatogramMng PDAChromatogram { get; internal set; }

        #endregion

        #region Constructor
        internal LSSDataObject()
        { }
        #endregion


        #region Method

        internal void OnCloseData()
        {
            PDASpectrum = null;
            LCChromatogram = null;
            PDAChromatogram = null;
        }

        internal void OnLoadData(FileObject fileObj)
        {
            // ===== データ構造体の格納 =====
            if (fileObj != null)
            {
                PDASpectrum = new PDASpectrumMng(fileObj);
                LCChromatogram = new LSSChromatogramMng(fileObj, "Calvetix.LabSolutions.IO.LSSRawData.LCRawDataObject");
                PDAChromatogram = new LSSChromatogramMng(fileObj, "Calvetix.LabSolutions.IO.LSSRawData.PDARawDataObject");

                // The cast throws if the stored object has another type, and a null result would
                // make the calls below throw.
                LSSDataProcObject dp = (LSSDataProcObject)fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.LSSDataProc.LSSDataProcObject");
                this._LSSDataProc = dp;

                // Each type name matches the one used to build that manager, which pairs the LC
                // and PDA managers with their own raw data.
                dp.ConnectChromatogramMng(LCChromatogram, "Calvetix.LabSolutions.IO.LSSRawData.LCRawDataObject");
                dp.ConnectChromatogramMng(PDAChromatogram, "Calvetix.LabSolutions.IO.LSSRawData.PDARawDataObject");
            }
        }

        #endregion

        #region "メソッド"

        /// <summary> LSSDataProcObjectを返却する </summary>
        public LSSDataProcObject GetDataProcObject()
        {
            return this._LSSDataProc;
        }
        #endregion
    }

}
