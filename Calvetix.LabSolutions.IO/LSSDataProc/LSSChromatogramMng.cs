using System;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.LSSRawData;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// Facade over one data file's raw chromatogram storage. The raw-data and data-processing
    /// objects are fetched lazily on first use and cached, so every public getter returns E_FAIL
    /// (or false) when neither a file object nor a storage object is available.
    /// </summary>
    public class LSSChromatogramMng
    {
        // Private data
        readonly FileObject _fileObj;
        /// <summary>
        /// Cached after the first successful lookup. A null result is not cached, so each later
        /// call retries the lookup.
        /// </summary>
        LSSRawDataObject _lssRawDataObj;
        LSSDataProcObject _lssDataProcObj;
        /// <summary>
        /// Name of the storage class to request from the file object. It is fixed at construction
        /// and used for every raw-data lookup.
        /// </summary>
        readonly string _ClassName = String.Empty;

        /// <summary>
        /// Scale factor for LC intensities. For example, a stored value of 12345 becomes 123.45.
        /// </summary>
        public const double LC_INTENSITY_MULTIPLIER = 0.01;

        /// <summary>
        /// コンストラクタ(リストからのコールでリストのメンバとして作成する場合)
        /// </summary>
        /// <param name="fileObj"></param>
        internal LSSChromatogramMng(FileObject fileObj, string ClassName)
        {
            _fileObj = fileObj;
            _ClassName = ClassName;
        }

        /// <summary>
        /// クロマトグラム数（Isoconcentricも含む数）を取得する
        /// </summary>
        /// <returns>クロマトグラム数</returns>
        public int GetChromatogramCount()
        {
            int chromatogramCount = 0;
            // If no raw data object is found, the count is zero rather than an error.
            LSSRawDataObject rawDataObj = GetLSSRawDataObj(_ClassName);
            if (rawDataObj != null)
            {
                chromatogramCount = rawDataObj.GetChromatogramCount();
            }
            return chromatogramCount;
        }

        /// <summary>
        /// LSSRawDataObj取得関数
        /// </summary>
        /// <returns></returns>
        private LSSRawDataObject GetLSSRawDataObj(string className)
        {
            // The lookup only runs while nothing is cached. Once a non-null object is stored, the
            // className argument of later calls is ignored.
            if (_lssRawDataObj == null && _fileObj != null)
            {
                // The cast throws if the storage returns an object of another type under this
                // name. A null result passes through unchanged.
                _lssRawDataObj = (LSSRawDataObject)_fileObj.GetLssStgObject(className);
            }

            return _lssRawDataObj;
        }

        private LSSDataProcObject GetLSSDataProcObj()
        {
            if (_lssDataProcObj == null && _fileObj != null)
            {
                // Uses a fixed storage name, independent of _ClassName, so this object is shared
                // by name rather than by the manager's class.
                _lssDataProcObj = (LSSDataProcObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.LSSDataProc.LSSDataProcObject");
            }

            return _lssDataProcObj;
        }

        #region /*-- MS以降のRaw Data取得用 --*/

        /// <summary>
        /// ChromatogramNumberで指定したChromatogramを取得する
        /// </summary>
        /// <param name="lssChrom"></param>
        /// <param name="ChromatogramNumber"></param>
        /// <param name="useDelayTime">Time parameter of returned Chromatogram uses delay time in LSS(Raw data in LSS contains delay time).</param>
        /// <returns></returns>
        [Obsolete]
        private IoModuleResult GetLSSChromatogram(out LSSChromatogramObject lssChrom, int ChromatogramNumber, bool useDelayTime)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            lssChrom = null;

            // Both branches below make the same call; the first one only runs after a lazy load
            // has succeeded.
            if (this._lssRawDataObj == null)
            {
                this.GetLSSRawDataObj(_ClassName);

                if (this._lssRawDataObj == null)
                {
                    return IoModuleResult.E_FAIL;
                }

                result = _lssRawDataObj.GetLSSChromatoByChromatoNumber(out lssChrom, ChromatogramNumber, useDelayTime);
            }
            else
            {
                result = _lssRawDataObj.GetLSSChromatoByChromatoNumber(out lssChrom, ChromatogramNumber, useDelayTime);
            }

            return result;
        }

        /// <summary>
        /// ChromatogramNumberで指定したChromatogramを取得する
        /// </summary>
        /// <param name="lssChrom"></param>
        /// <param name="ChromatogramNumber"></param>
        /// <returns></returns>
        [Obsolete]
        public IoModuleResult GetLSSChromatogram(out LSSChromatogramObject lssChrom, int ChromatogramNumber)
        {
            // The default keeps delay time in the returned times, since the stored raw data
            // already contains it.
            return this.GetLSSChromatogram(out lssChrom, ChromatogramNumber, true);
        }

        /// <summary>
        /// ChromatogramNumberで指定したChromatogramを取得する
        /// </summary>
        /// <param name="lssChrom"></param>
        /// <param name="useDelayTime">Time parameter of returned Chromatogram uses delay time in LSS(Raw data in LSS contains delay time).</param>
        /// <param name="ChromatogramNumber"></param>
        /// <returns></returns>
        [Obsolete]
        public IoModuleResult GetLSSChromatogramAdvanced(out LSSChromatogramObject lssChrom, int ChromatogramNumber, bool useDelayTime = true)
        {
            return this.GetLSSChromatogram(out lssChrom, ChromatogramNumber, useDelayTime);
        }

        /// <summary>
        /// IDとPropertyIDで指定したChromatogramを取得する
        /// </summary>
        /// <param name="lssChrom"></param>
        /// <param name="parameterId">IDとPropertyIDを含んでいる</param>
        /// <param name="useDelayTime">Time parameter of returned Chromatogram uses delay time in LSS(Raw data in LSS contains delay time).</param>
        /// <returns></returns>
        private IoModuleResult GetLSSChromatogramFromParameterID(out LSSChromatogramObject lssChrom, ChromatogramParameterId parameterId, bool useDelayTime)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            lssChrom = null;

            // Check the argument before touching storage so that a null id reports E_INVALIDARG,
            // not E_FAIL.
            if (parameterId == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (this._lssRawDataObj == null)
            {
                this.GetLSSRawDataObj(_ClassName);

                if (this._lssRawDataObj == null)
                {
                    return IoModuleResult.E_FAIL;
                }
            }

            // Exact type match, so subclasses of LCGCRawDataObject also get E_UNSUPPORTEDFILE.
            if (this._lssRawDataObj.GetType().Equals(typeof(LCGCRawDataObject)))
            {
                result = ((LCGCRawDataObject)_lssRawDataObj).GetLSSChromatoByChromatogramParameterID(out lssChrom, parameterId, useDelayTime);

                // Fallback for a missing wavelength. It applies only when the chromatogram's Wave
                // is not positive (zero, negative or NaN) and the id carries a wavelength in its
                // additional data name. A positive stored Wave always wins.
                if (lssChrom != null && !(lssChrom.Wave > 0) && parameterId.GetNumericalDataInAdditionalDataName().ContainsKey(ChromatogramParameterId.NumericalDataType.WaveLength))
                {
                    lssChrom.Wave = parameterId.GetNumericalDataInAdditionalDataName()[ChromatogramParameterId.NumericalDataType.WaveLength];
                }
            }
            else
            {
                result = IoModuleResult.E_UNSUPPORTEDFILE;
            }

            return result;
        }

        /// <summary>
        /// IDとPropertyIDで指定したChromatogramを取得する
        /// </summary>
        /// <param name="lssChrom"></param>
        /// <param name="parameterId">IDとPropertyIDを含んでいるChromatogramParameterId型の変数</param>
        /// <returns></returns>
        public IoModuleResult GetLSSChromatogramFromParameterID(out LSSChromatogramObject lssChrom, ChromatogramParameterId parameterId)
        {
            return GetLSSChromatogramFromParameterID(out lssChrom, parameterId, true);
        }

        /// <summary>
        /// IDとPropertyIDで指定したChromatogramを取得する
        /// </summary>
        /// <param name="lssChrom"></param>
        /// <param name="useDelayTime">Time parameter of returned Chromatogram uses delay time in LSS(Raw data in LSS contains delay time).</param>
        /// <param name="parameterId">IDとPropertyIDを含んでいるChromatogramParameterId型の変数</param>
        /// <returns></returns>
        public IoModuleResult GetLSSChromatogramFromParameterIDAdvanced(out LSSChromatogramObject lssChrom, ChromatogramParameterId parameterId, bool useDelayTime = true)
        {
            return this.GetLSSChromatogramFromParameterID(out lssChrom, parameterId, useDelayTime);
        }


        /// <summary>
        /// ChannelNumberで指定したChromatogramを取得する
        /// </summary>
        /// <param name="lssChrom"></param>
        /// <param name="useDelayTime">Time parameter of returned Chromatogram uses delay time in LSS(Raw data in LSS contains delay time).</param>
        /// <param name="ChannelNumber"></param>
        /// <returns></returns>
        private IoModuleResult GetLSSChromatogramByChannelNumber(out LSSChromatogramObject lssChrom, short ChannelNumber, bool useDelayTime)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            lssChrom = null;

            if (this._lssRawDataObj == null)
            {
                this.GetLSSRawDataObj(_ClassName);

                if (this._lssRawDataObj == null)
                {
                    return IoModuleResult.E_FAIL;
                }

                // The channel number is looked up as a conventional channel id.
                result = _lssRawDataObj.GetLSSChromatoByConventionalChannelID(out lssChrom, ChannelNumber, useDelayTime);
            }
            else
            {
                result = _lssRawDataObj.GetLSSChromatoByConventionalChannelID(out lssChrom, ChannelNumber, useDelayTime);
            }

            return result;
        }

        /// <summary>
        /// ChannelNumberで指定したChromatogramを取得する
        /// </summary>
        /// <param name="lssChrom"></param>
        /// <param name="ChannelNumber"></param>
        /// <returns></returns>
        public IoModuleResult GetLSSChromatogramByChannelNumber(out LSSChromatogramObject lssChrom, short ChannelNumber)
        {
            return this.GetLSSChromatogramByChannelNumber(out lssChrom, ChannelNumber, true);
        }

        /// <summary>
        /// ChannelNumberで指定したChromatogramを取得する
        /// </summary>
        /// <param name="lssChrom"></param>
        /// <param name="useDelayTime">Time parameter of returned Chromatogram uses delay time in LSS(Raw data in LSS contains delay time).</param>
        /// <param name="ChannelNumber"></param>
        /// <returns></returns>
        public IoModuleResult GetLSSChromatogramByChannelNumberAdvanced(out LSSChromatogramObject lssChrom, short ChannelNumber, bool useDelayTime = true)
        {
            return this.GetLSSChromatogramByChannelNumber(out lssChrom, ChannelNumber, useDelayTime);
        }

        /// <summary> 
        /// /*-- StatusNumberで指定したChromatogramを取得する --*/ 
        /// </summary> 
        /// <param name="lssChrom"></param> 
        /// <param name="StatusNumber"></param> 
        /// <param name="useDelayTime">Time parameter of returned Chromatogram uses delay time in LSS(Raw data in LSS contains delay time).</param>
        /// <returns></returns> 
        private IoModuleResult GetLSSStatusChromatogram(out LSSChromatogramObject lssChrom, int StatusNumber, bool useDelayTime)
        {
            lssChrom = null;

            // The short-circuit means the lookup only runs when nothing is cached, and its return
            // value is also the success test.
            if (this._lssRawDataObj == null && this.GetLSSRawDataObj(_ClassName) == null)
            {
                return IoModuleResult.E_FAIL;
            }

            return _lssRawDataObj.GetLSSStatusChromatoByStatusNumber(out lssChrom, StatusNumber, useDelayTime);
        }

        /// <summary> 
        /// /*-- StatusNumberで指定したChromatogramを取得する --*/ 
        /// </summary> 
        /// <param name="lssChrom"></param> 
        /// <param name="StatusNumber"></param> 
        /// <returns></returns> 
        public IoModuleResult GetLSSStatusChromatogram(out LSSChromatogramObject lssChrom, int StatusNumber)
        {
            return this.GetLSSStatusChromatogram(out lssChrom, StatusNumber, true);
        }

        /// <summary>
        /// /*-- StatusNumberで指定したChromatogramを取得する --*/
        /// </summary>
        /// <param name="lssChrom"></param>
        /// <param name="useDelayTime">Time parameter of returned Chromatogram uses delay time in LSS(Raw data in LSS contains delay time).</param>
        /// <param name="StatusNumber"></param>
        /// <returns></returns>
        public IoModuleResult GetLSSStatusChromatogramAdvanced(out LSSChromatogramObject lssChrom, int StatusNumber, bool useDelayTime = true)
        {
            return this.GetLSSStatusChromatogram(out lssChrom, StatusNumber, useDelayTime);
        }

        #endregion /*-- MS以降のRaw Data取得用 --*/


        #region /*-- PDA Raw Data取得用 --*/

        /// <summary>
        /// (Wavelength, BandWidth)で指定したChromatogramを取得する
        /// </summary>
        /// <param name="lssChrom"></param>
        /// <param name="Wavelength"></param>
        /// <param name="BandWidth"></param>
        /// <param name="useDelayTime">Time parameter of returned Chromatogram uses delay time in LSS(Raw data in LSS contains delay time).</param>
        /// <returns></returns>
        private IoModuleResult GetPDAChromatogram(out LSSChromatogramObject lssChrom, int Wavelength, short BandWidth, bool useDelayTime)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            lssChrom = null;

            if (this._lssRawDataObj == null)
            {
                this.GetLSSRawDataObj(_ClassName);

                if (this._lssRawDataObj == null)
                {
                    return IoModuleResult.E_FAIL;
                }

                result = _lssRawDataObj.GetPDAChromatogram(out lssChrom, Wavelength, BandWidth, useDelayTime);
            }
            else
            {
                result = _lssRawDataObj.GetPDAChromatogram(out lssChrom, Wavelength, BandWidth, useDelayTime);
            }

            return result;
        }

        /// <summary>
        /// (Wavelength, BandWidth)で指定したChromatogramを取得する
        /// </summary>
        /// <param name="lssChrom"></param>
        /// <param name="Wavelength"></param>
        /// <param name="BandWidth"></param>
        /// <returns></returns>
        public IoModuleResult GetPDAChromatogram(out LSSChromatogramObject lssChrom, int Wavelength, short BandWidth)
        {
            return this.GetPDAChromatogram(out lssChrom, Wavelength, BandWidth, true);
        }

        /// <summary>
        /// (Wavelength, BandWidth)で指定したChromatogramを取得する
        /// </summary>
        /// <param name="lssChrom"></param>
        /// <param name="useDelayTime">Time parameter of returned Chromatogram uses delay time in LSS(Raw data in LSS contains delay time).</param>
        /// <param name="Wavelength"></param>
        /// <param name="BandWidth"></param>
        /// <returns></returns>
        public IoModuleResult GetPDAChromatogramAdvanced(out LSSChromatogramObject lssChrom, int Wavelength, short BandWidth, bool useDelayTime = true)
        {
            return this.GetPDAChromatogram(out lssChrom, Wavelength, BandWidth, useDelayTime);
        }

        /// <summary> 
        /// /*-- ConventionalChannelIDで指定したChromatogramを取得する --*/ 
        /// </summary> 
        /// <param name="lssChrom"></param> 
        /// <param name="ConventionalChannelID"></param> 
        /// <returns></returns> 
        internal IoModuleResult GetPDAChromatogramData(out LSSChromatogramObject lssChrom, short ConventionalChannelID, PDAChromatogramBranchType branchType = PDAChromatogramBranchType.Normal)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            lssChrom = null;

            if (_lssRawDataObj == null)
            {
                this.GetLSSRawDataObj(_ClassName);

                if (_lssRawDataObj == null)
                {
                    // This path logs the failure; the sibling getters return E_FAIL silently.
                    IoModuleLogger.Error("Can't get LSSRawDataObj.");
                    return IoModuleResult.E_FAIL;
                }
                // Uses the Auto flag on both paths, so callers can choose the branch type but not
                // the flag.
                result = _lssRawDataObj.GetPDAChromatogramData(out lssChrom, ConventionalChannelID, branchType, PDAChromatogramFlag.Auto);
            }
            else
            {
                result = _lssRawDataObj.GetPDAChromatogramData(out lssChrom, ConventionalChannelID, branchType, PDAChromatogramFlag.Auto);
            }

            return result;
        }

        /// <summary> 
        /// /*-- 3D Dataを含むかどうか --*/ 
        /// </summary> 
        /// <returns></returns>
        public bool Contain3DRawData()
        {
            if (_lssRawDataObj == null)
            {
                GetLSSRawDataObj(_ClassName);
                if (_lssRawDataObj == null)
                {
                    // Having no raw data counts as "no 3D data", not as an error.
                    return false;
                }
            }

            // Only PDA raw data can hold 3D data; every other raw data type answers false.
            if (!(_lssRawDataObj is PDARawDataObject))
            {
                return false;
            }

            return ((PDARawDataObject)_lssRawDataObj).Contain3DRawData();
        }
        
        /// <summary>
        /// /*-- StartWavelengthからEndWavelengthの間でマックスプロットを作成 --*/ 
        /// (MS/PDA/IR)Xaxis:Time Yaxis:Max Intensity
        /// </summary>
        /// <param name="lssChrom"></param>
        /// <param name="StartWavelength"></param>
        /// <param name="EndWavelength"></param>
        /// <param name="BandWidth"></param>
        /// <param name="useDelayTime">Time parameter of returned Chromatogram uses delay time in LSS(Raw data in LSS contains delay time).</param>
        /// <returns></returns>
        private IoModuleResult GetPDAMaxPlotChromatogram(out LSSChromatogramObject lssChrom, int StartWavelength, int EndWavelength, short BandWidth, bool useDelayTime)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            lssChrom = null;

            if (this._lssRawDataObj == null)
            {
                this.GetLSSRawDataObj(_ClassName);

                if (this._lssRawDataObj == null)
                {
                    return IoModuleResult.E_FAIL;
                }

                // The wavelength range and bandwidth are passed through unchecked; range
                // validation, if any, happens in the raw data object.
                result = _lssRawDataObj.GetPDAMaxPlotChromatogram(out lssChrom, StartWavelength, EndWavelength, BandWidth, useDelayTime);
            }
            else
            {
                result = _lssRawDataObj.GetPDAMaxPlotChromatogram(out lssChrom, StartWavelength, EndWavelength, BandWidth, useDelayTime);
            }

            return result;
        }

        /// <summary> 
        /// /*-- StartWavelengthからEndWavelengthの間でマックスプロットを作成 --*/ 
        /// (MS/PDA/IR)Xaxis:Time Yaxis:Max Intensity
        /// </summary> 
        /// <param name="lssChrom"></param> 
        /// <param name="StartWavelength"></param> 
        /// <param name="EndWavelength"></param> 
        /// <param name="BandWidth"></param> 
        /// <returns></returns> 
        public IoModuleResult GetPDAMaxPlotChromatogram(out LSSChromatogramObject lssChrom, int StartWavelength, int EndWavelength, short BandWidth)
        {
            return this.GetPDAMaxPlotChromatogram(out lssChrom, StartWavelength, EndWavelength, BandWidth, true);
        }

        /// <summary>
        /// /*-- StartWavelengthからEndWavelengthの間でマックスプロットを作成 --*/ 
        /// (MS/PDA/IR)Xaxis:Time Yaxis:Max Intensity
        /// </summary>
        /// <param name="lssChrom"></param>
        /// <param name="useDelayTime">Time parameter of returned Chromatogram uses delay time in LSS(Raw data in LSS contains delay time).</param>
        /// <param name="StartWavelength"></param>
        /// <param name="EndWavelength"></param>
        /// <param name="BandWidth"></param>
        /// <returns></returns>
        public IoModuleResult GetPDAMaxPlotChromatogramAdvanced(out LSSChromatogramObject lssChrom, int StartWavelength, int EndWavelength, short BandWidth, bool useDelayTime = true)
        {
            return this.GetPDAMaxPlotChromatogram(out lssChrom, StartWavelength, EndWavelength, BandWidth, useDelayTime);
        }

        #endregion /*-- PDA Raw Data取得用 --*/

        /// <summary>
        /// 背景スペクトルの適応
        /// </summary>
        /// <param name="dataObj"></param>
        /// <param name="backgroundFileName"></param>
        /// <returns></returns>
        public IoModuleResult SetAllBackChromData(DataObject dataObj, string backgroundFileName)
        {
            // Background is applied to all chromatograms through the raw data object; E_FAIL if
            // none can be loaded.
            if (this._lssRawDataObj == null && this.GetLSSRawDataObj(_ClassName) == null)
            {
                return IoModuleResult.E_FAIL;
            }

            return _lssRawDataObj.SetAllBackChromData(dataObj, backgroundFileName);
        }

        /// <summary>
        /// 背景スペクトルの適応の解除
        /// </summary>
        /// <returns></returns>
        public IoModuleResult ClearAllBackChromData()
        {
            // Clearing needs the raw data object too, so it fails the same way when nothing can be
            // loaded.
            if (this._lssRawDataObj == null && this.GetLSSRawDataObj(_ClassName) == null)
            {
                return IoModuleResult.E_FAIL;
            }

            return _lssRawDataObj.ClearAllBackChromData();
        }
    }
}
