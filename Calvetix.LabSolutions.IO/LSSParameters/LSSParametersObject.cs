namespace Calvetix.LabSolutions.IO.LSSParameters
{
    using System.Collections.Generic;

    using Calvetix.LabSolutions.IO.Generic;
    using Calvetix.LabSolutions.IO.Generic.Param;
    using Calvetix.LabSolutions.IO.Generic.Param.Instrument;

    //The adapter interface with LabSolutions (CS) data. 
    /// <summary>
    /// The adapter interface with LabSolutions (CS) data. 
    /// </summary>
    public abstract class LSSParametersObject : LssStgObject
    {
        // The key under which the file object holds this storage object (GetLssStgObject).
        internal const string FileTag = FileObject.LSSPARAMETERSOBJ;

        #region Const Definition

        /// <summary>
        /// The name of an DtS file object's "Method" stream object.
        /// </summary>
        /// <remarks></remarks>
        protected const string METHODSTREAM = "Method";

        /// <summary>
        /// The name of an DtS file object's "Config" stream object.
        /// </summary>
        /// <remarks></remarks>
        protected const string CONFIGSTREAM = "Config";

        #endregion
        #region Protected Member Var.
        //LCTP --------------------------------------------
        //SystemController
        internal LCSystemControllerParam LCSystemControllerParamData;
        /// <summary>
        /// These LC fields start null and stay null until a derived class fills them, so a getter
        /// that returns them directly can hand back null with a success result.
        /// </summary>
        internal LCDataAcquisitionParam LCDataAcquisitionParamData;
        internal LCAutosamplerParam LCAutosamplerParamData;
        internal LCTimeProgram LCTimeProgramData;
        internal LCPumpParam LCPumpParamData;
        //3 Ovens
        internal LCOvenParam LCOvenParamData1;
        /// <summary>
        /// Ovens 1 to 3 and the oven in field 4 are held apart, but GetLCOvenParameters returns
        /// them as one list in the order Oven1 to Oven4.
        /// </summary>
        internal LCOvenParam LCOvenParamData2;
        internal LCOvenParam LCOvenParamData3;
        //CTO
        internal LCOvenParam LCOvenParamData4;
        //Detectors
        internal LCDetectorParam LCDetectorAParamData;
        /// <summary>
        /// Detector A and B are returned together by GetLCDetectorParameters as a list, A first.
        /// </summary>
        internal LCDetectorParam LCDetectorBParamData;
        internal LCSubControllerParam LCSubControllerAParamData;
        internal LCSubControllerParam LCSubControllerBParamData;
        internal LCColumnParam LCColumnParamData;
        internal SFCParam SFCParamData;

        //GCTP -----------------------------------------------
        internal GCSystemControllerParam GCSystemControllerParamData;
        /// <summary>
        /// GC dictionaries are keyed by the 0-origin line number that the lineNo getters take; a
        /// line with no entry has no parameters of that kind.
        /// </summary>
        internal Dictionary<int, GCAutosamplerParam> GCAutosamplerParamDataDic = new Dictionary<int, GCAutosamplerParam>();
        internal Dictionary<int, GCHS20Param> GCHS20ParamDataDic = new Dictionary<int, GCHS20Param>();
        internal Dictionary<int, GCHS10Param> GCHS10ParamDataDic = new Dictionary<int, GCHS10Param>();
        internal Dictionary<int, GCInjectionPortParam> GCInjectionPortParamDataDic = new Dictionary<int, GCInjectionPortParam>();
        internal Dictionary<int, GCColumnOvenParam> GCColumnOvenParamDataDic = new Dictionary<int, GCColumnOvenParam>();
        /// <summary>
        /// Each line maps to a detector list whose index follows the detector letter, A=0, B=1,
        /// C=2.
        /// </summary>
        internal Dictionary<int, List<GCDetectorParam>> GCDetectorParamDataListDic = new Dictionary<int, List<GCDetectorParam>>();
        internal Dictionary<int, GCAFTParam> GCAFTParamDataDic = new Dictionary<int, GCAFTParam>();
        internal Dictionary<int, GCInterfaceParam> GCInterfaceParamDataDic = new Dictionary<int, GCInterfaceParam>();
        internal Dictionary<int, GC2ndColumnParam> GC2ndColumnParamDataDic = new Dictionary<int, GC2ndColumnParam>();
        /// <summary>
        /// Unlike the dictionaries, these lists have no initializer and are null until a derived
        /// class assigns them.
        /// </summary>
        internal List<GCAdditionalHeaterParam> GCAdditionalHeaterParamDataList;
        internal List<GCAdditionalFlowParam> GCAdditionalFlowParamDataList;
        #endregion
        #region Abstract Method
        /// <summary>
        /// Called with the raw bytes of the "Method" stream; the derived class decodes them into
        /// the LC or GC fields above for the matching getters to return.
        /// </summary>
        internal abstract IoModuleResult SetMethodStreamData(byte[] methodStreamBuf);

        /// <summary>
        /// Called with the raw bytes of the "Config" stream; how the buffer is split into fields is
        /// left to the derived class.
        /// </summary>
        internal abstract IoModuleResult SetConfigStreamData(byte[] configStreamBuf);

        #endregion

        #region Public Method
        #region LCTP Parameter Get

        /// <summary>
        /// Get LC System Controller Parameter
        /// </summary>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetLCSystemControllerParameters(out LCSystemControllerParam paramObj)
        {
            // Every getter in this base class fails with E_NOTIMPL and sets its out value to null;
            // a derived class overrides only the parameters its instrument type supports, so
            // callers must check the result before using the value.
            paramObj = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get LC Data Acquisition Parameter
        /// </summary>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetLCDataAcquisitionParameters(out LCDataAcquisitionParam paramObj)
        {
            paramObj = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get Oven Parameter list  (order Oven1-4 )
        /// </summary>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetLCOvenParameters(out List<LCOvenParam> paramObj)
        {
            // The base class returns null here rather than an empty list, so callers cannot count
            // on a list even after a failure.
            paramObj = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get Pump Parameter
        /// </summary>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetLCPumpParameters(out LCPumpParam paramObj)
        {
            paramObj = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get Autosampler Parameter
        /// </summary>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetLCAutosamplerParameters(out LCAutosamplerParam paramObj)
        {
            paramObj = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get Time Program Parameters
        /// </summary>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetLCTimeProgramParameters(out LCTimeProgram paramObj)
        {
            paramObj = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get Detector A/B Parameter List
        /// </summary>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetLCDetectorParameters(out List<LCDetectorParam> paramObj)
        {
            paramObj = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get Column Parameter
        /// </summary>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetLCColumnParameters(out LCColumnParam paramObj)
        {
            paramObj = null;
            return IoModuleResult.E_NOTIMPL;
        }

        //Add SFC parameters for CO2
        /// <summary>
        /// Get SFC Parameter
        /// </summary>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetSFCParameters(out SFCParam paramObj)
        {
            paramObj = null;
            return IoModuleResult.E_NOTIMPL;
        }

        #endregion

        #region GCTP Parameter Get

        /// <summary>
        /// Get GC System Controller Parameter
        /// </summary>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetGCSystemControllerParameters(out GCSystemControllerParam paramObj)
        {
            paramObj = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get GC Autosampler Parameter
        /// </summary>
        /// <param name="lineNo">0 origin</param>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetGCAutosamplerParameters(int lineNo, out GCAutosamplerParam paramObj)
        {
            // lineNo is 0 origin; the base class ignores it and always fails.
            paramObj = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get GC HS-20 Parameter
        /// </summary>
        /// <param name="lineNo">0 origin</param>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetGCHS20Parameters(int lineNo, out GCHS20Param paramObj)
        {
            paramObj = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get GC HS-10 Parameter
        /// </summary>
        /// <param name="lineNo">0 origin</param>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetGCHS10Parameters(int lineNo, out GCHS10Param paramObj)
        {
            paramObj = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get GC Injection Port Parameter
        /// </summary>
        /// <param name="lineNo">0 origin</param>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetGCInjectionPortParameters(int lineNo, out GCInjectionPortParam paramObj)
        {
            paramObj = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get GC Column Oven Parameter
        /// </summary>
        /// <param name="lineNo">0 origin</param>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetGCColumnOvenParameters(int lineNo, out GCColumnOvenParam paramObj)
        {
            paramObj = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get GC Detector Parameter
        /// </summary>
        /// <param name="lineNo">0 origin</param>
        /// <param name="paramObjList">Parameter List. Letter corresponds to the index. A=0,B=1,C=2,....</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetGCDetectorParameters(int lineNo, out List<GCDetectorParam> paramObjList)
        {
            // On success the list index matches the detector letter, A=0, B=1, C=2.
            paramObjList = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get GC AFT Parameter
        /// </summary>
        /// <param name="lineNo">0 origin</param>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetGCAFTParameters(int lineNo, out GCAFTParam paramObj)
        {
            paramObj = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get GC Additional Heater Parameter
        /// </summary>
        /// <param name="paramObjList">Parameter List. Letter corresponds to the index. A=0,B=1,C=2,....</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetGCAdditionalHeaterParameters(out List<GCAdditionalHeaterParam> paramObjList)
        {
            // List index matches the heater letter, A=0, B=1; null until overridden.
            paramObjList = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get GC Additional Flow Parameter
        /// </summary>
        /// <param name="paramObjList">Parameter List. Letter corresponds to the index. A=0,B=1,C=2,....</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetGCAdditionalFlowParameters(out List<GCAdditionalFlowParam> paramObjList)
        {
            paramObjList = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get GC INterface Parameter
        /// </summary>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetGCInterfaceParameters(out GCInterfaceParam paramObj)
        {
            paramObj = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get GC Second ColumnParameter 
        /// </summary>
        /// <param name="paramObj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual IoModuleResult GetGC2ndColumnParamParameters(out GC2ndColumnParam paramObj)
        {
            paramObj = null;
            return IoModuleResult.E_NOTIMPL;
        }
        #endregion



        #endregion
    }
}
