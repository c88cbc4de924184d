/*
 * Holds the file and storage handles for one GCMS raw data source, and passes stream lookups and
 * format-version checks on to other objects. The constructor keeps both handles and starts an
 * empty saturation list. The version check goes to the dynamic status field, so that field must be
 * set before the check is called.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.LSSDataLoadFormat;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.SYLEDOR.Data;
using Calvetix.MIVILIA.Data;
using System.Reflection;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        private const string STGN_LABSOLUTIONSGCMSRAWDATA = "GCMS Raw Data";
        private const string STGN_MASSDATALOADFORMAT = "Mass Data Load Format";

        private FileObject _fileObj = null;
        private LssStgObject _lssStgObject = null;
        private LSSDataLoadFormatObject _lssDataLoadFormat = null;
        private LabSolutionsGCMSParametersObject _labSolGcmsParameters = null;

        private Assembly _asm;

        internal LabSolutionsGCMSRawDataMain(FileObject fileObj, LssStgObject lssStgObject)
        {
            _fileObj = fileObj;
            _lssStgObject = lssStgObject;
            // Starts empty rather than null, so readers of this public list see zero entries.
            m_saturateAry = new List<byte>();
        }
        internal IoModuleResult GetStream(string streamName, out IStream stream)
        {
            // The result code and the out stream come straight from the storage object.
            return _lssStgObject.GetStream(streamName, out stream);
        }
        /// <summary>
        /// 現在のフォーマットバージョンかどうか
        /// </summary>
        /// <returns>現在のフォーマットバージョンかどうか</returns>
        internal bool IsCurrentFormatVersion()
        {
            // Bound at run time, so if m_pStatus is null this throws rather than returning false.
            return m_pStatus.IsCurrentFormatVersion();
        }

        #region Member Declaration

        private const int MSRAW_LOOP_TOP_EVENT = (-1);
        private const int MAX_MIC_LIST = 64;
        private const int MAX_MIC_LIST_SUB = 16;
        private const int COUNT_OF_PRECURSOR = 9;
        public List<byte> m_saturateAry;

        /// <summary>
        /// Calls on these dynamic fields are resolved only at run time, so a wrong member name
        /// fails only when that call runs.
        /// </summary>
        private dynamic m_pStatus;
        private dynamic m_pSpecIndex;
        private dynamic m_pScanIndex;
        private dynamic m_pRTime;
        private dynamic m_iomoduleGCMSRawDataRepository;
        private int m_delayTime;

        #endregion

    }
}
