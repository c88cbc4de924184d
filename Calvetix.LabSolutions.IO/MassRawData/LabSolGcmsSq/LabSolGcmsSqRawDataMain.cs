using Newtonsoft.Json;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.LSSDataLoadFormat;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassRawData;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolGcmsSq
{
    /// <summary>
    /// LabSolutions GCMS-SQ Raw Data Main class
    /// </summary>
    internal partial class LabSolGcmsSqRawDataMain : IDisposable
    {

        #region Const for SimpleStorage Stream name

        /// <summary>
        /// サブストレージGCMS Raw Data内stream名
        /// ステータスDataStream名
        /// </summary>
        private const string STMN_GCMSRAWDATA_STATUS = "Status";

        #endregion

        //サブストレージ名
        private const string STGN_LABSOLGCMSSQRAWDATA = "GCMS Raw Data";
        /// <summary>
        /// Sub-storage names are matched as exact strings, so they must keep this spelling and
        /// spacing.
        /// </summary>
        private const string STGN_LABSOLGCMSSQTUNINGDATA = "GCMSQP Tuning";
        private const string STGN_MASSDATALOADFORMAT = "Mass Data Load Format";

        /// <summary>
        /// RAWDATA_HEAD.MSRaw_Loop_Event_Num用Top-Eventラベル
        /// </summary>
        private const int MSRAW_LOOP_TOP_EVENT = -1;

        /// <summary>
        /// Mscal XMLの最大値
        /// </summary>
        private const int MAX_MIC_LIST = 64;

        /// <summary>
        /// Mscal XMLの最大値
        /// </summary>
        private const int MAX_MIC_LIST_SUB = 16;

        /// <summary>
        /// プリカーサーイオンの数
        /// </summary>
        private const int COUNT_OF_PRECURSOR = 9; //プリカーサーイオンの数

        #region メンバ変数(Ptr)

        /// <summary>
        /// Field pFileObj
        /// </summary>
        private FileObject _fileObj;

        /// <summary>
        /// Field pLssStgObj
        /// </summary>
        private LssStgObject _lssStgObject;

        /// <summary>
        /// Field _lssDataLoadFormat
        /// </summary>
        private LSSDataLoadFormatObject _lssDataLoadFormat;

        /// <summary>
        /// Field pLabSolGcmsSqParameters
        /// </summary>
        private LabSolutionsGCMSParametersObject _labSolGcmsSqParameters;

        #endregion

        /// <summary>
        /// Field _asm
        /// </summary>
        private System.Reflection.Assembly _asm;

        /// <summary>
        /// 飽和データ＋イベント（end-header部）
        /// </summary>
        public List<byte> m_saturateAry;

        /// <summary>
        /// ステータス
        /// </summary>
        private dynamic m_pStatus;

        /// <summary>
        /// スペクトルインデックス
        /// </summary>
        private object m_pSpecIndex;

        /// <summary>
        /// スキャンインデックス
        /// ダミー定義
        /// </summary>
        private object m_pScanIndex;

        /// <summary>
        /// Held as object, so every use has to cast it to its concrete log type.
        /// </summary>
        private object m_OperLog;

        private object m_ErrorLog;

        private object m_pRTime;

        #region GCMSRawData固有

        /// <summary>
        /// IoModuleGCMSRawDataRepository
        /// </summary>
        private object m_iomoduleGCMSRawDataRepository;

        /// <summary>
        /// DelayTime
        /// </summary>
        private int m_delayTime;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the LabSolGcmsSqRawDataMain class.
        /// </summary>
        /// <param name="fileObj">Field fileObj</param>
        /// <param name="lssStgObject">Field lssStgObject</param>
        internal  LabSolGcmsSqRawDataMain(FileObject fileObj, LssStgObject lssStgObject)
        {
            // The constructor only keeps the references it is given and opens no stream, so any
            // read failure shows up in later calls rather than here.
            _fileObj = fileObj;
            _lssStgObject = lssStgObject;
            // Starts as an empty list, never null, so callers can append saturation data and
            // events without checking first.
            m_saturateAry = new List<byte>();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Method GetStream
        /// </summary>
        /// <param name="streamName"><see cref="string"/></param>
        /// <param name="stream"><see cref="IStream"/></param>
        /// <returns><see cref="IoModuleResult"/></returns>
        internal IoModuleResult GetStream(string streamName, out IStream stream)
        {
            // Passes straight to the storage object, so the result code and the out stream are
            // exactly what that object gives back; nothing is checked or cached here.
            return _lssStgObject.GetStream(streamName, out stream);
        }

        /// <summary>
        /// Reports whether the file uses the current format version by asking the loaded status
        /// object; the answer comes entirely from that object.
        /// </summary>
        internal bool IsCurrentFormatVersion()
        {
            // m_pStatus is dynamic, so this call is bound at run time. It must be set before the
            // call, or the binder throws instead of returning false, and the result must convert
            // to bool at run time.
            return m_pStatus.IsCurrentFormatVersion();
        }
        #endregion
    }
}
