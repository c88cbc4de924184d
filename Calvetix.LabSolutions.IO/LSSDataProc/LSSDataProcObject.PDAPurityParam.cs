using System;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject
    {
        /// <summary>
        /// Gets or sets PDAPurityParam.
        /// </summary>
        private PDAPurityParam PDAPurityParam
        {
            // Returns null when the purity serializer is not initialised. The setter silently
            // ignores assignments in that case.
            get { return this.ParamProc._pdaPurityParamSerializer?.PDAPurityParam; }

            set
            {
                if (this.ParamProc._pdaPurityParamSerializer != null)
                {
                    this.ParamProc._pdaPurityParamSerializer.PDAPurityParam = value;
                }
            }
        }

        /// <summary>
        /// Initialize PDAPurityParamSerializer.
        /// </summary>
        private void InitializePDAPurityParamSerializer()
        {
            this._pdaPurityParamSerializer = new PDAPurityParamSerializer(this, STMN_PDAPURITYPARAM);
            this.RegisterStreamSerializer(this._pdaPurityParamSerializer);
        }

        /// <summary>
        /// Get PDA Purity Parameter
        /// </summary>
        /// <param name="pdaPurityParam">Output : PDA purity param</param>
        /// <returns>Err Code</returns>
        public IoModuleResult GetPDAPurityParameter(out PDAPurityParam pdaPurityParam)
        {
            var moduleRet = IoModuleResult.S_OK;
            pdaPurityParam = null;

            if (this.PDAPurityParam == null)
            {
                // The pdaPurityParam is null.
                IoModuleLogger.Error("[Fail]:" + "PDAPurityParam is null.");
                return IoModuleResult.E_FAIL;
            }

            // A clone is returned so callers cannot change the stored parameters without going
            // through the setter.
            pdaPurityParam = this.PDAPurityParam.Clone();

            return moduleRet;
        }

        /// <summary>
        /// Set PDA Purity Parameter
        /// </summary>
        /// <param name="pdaPurityParam">Input : PDA purity param</param>
        /// <returns>Err Code</returns>
        public IoModuleResult SetPDAPurityParameter(PDAPurityParam pdaPurityParam)
        {
            this.PDAPurityParam = pdaPurityParam;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Set PDA Purity Parameter
        /// </summary>
        /// <param name="pdaPurityParam">Input : PDA purity param</param>
        internal void SetPDAPurityParameterToDataFile(PDAPurityParam pdaPurityParam)
        {
            // The stored parameters are force-loaded before comparing. They are replaced and
            // marked modified only when Compare returns true.
            this._pdaPurityParamSerializer.Load(true);
            if (this._pdaPurityParamSerializer.PDAPurityParam.Compare(pdaPurityParam))
            {
                this._pdaPurityParamSerializer.PDAPurityParam = pdaPurityParam.Clone();
                this._pdaPurityParamSerializer.IsModified = true;
            }
        }

        /// <summary>
        /// Get PDA Purity Mode
        /// </summary>
        /// <param name="pdaPurityMode">Output : PDA purity mode</param>
        /// <returns>Err Code</returns>
        internal IoModuleResult GetPDAPurityMode(out Int16 pdaPurityMode)
        {
            var moduleRet = IoModuleResult.S_OK;
            // This assumes the purity parameters exist. A null PDAPurityParam throws here.
            pdaPurityMode = PDAPurityParam.PurityMode;
            return moduleRet;
        }

        /// <summary>
        /// Set PDA Purity Mode
        /// </summary>
        /// <param name="pdaPurityMode">Input : PDA purity mode</param>
        /// <returns>Err Code</returns>
        internal IoModuleResult SetPDAPurityMode(Int16 pdaPurityMode)
        {
            var moduleRet = IoModuleResult.S_OK;
            // The purity mode is changed on a copy and then reassigned, so the stored object is
            // replaced as a whole.
            var pdaPurityParamWork = PDAPurityParam.Clone();
            pdaPurityParamWork.PurityMode = pdaPurityMode;
            PDAPurityParam = pdaPurityParamWork;
            return moduleRet;
        }
    }
}
