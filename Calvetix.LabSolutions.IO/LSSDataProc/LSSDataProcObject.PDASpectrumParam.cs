/*
 * Exposes the PDA spectrum parameters through ParamProc's serializer, and creates the serializers
 * for the spectrum parameter and spectrum table streams. Both accessors call Load first, so the
 * stored values are in place before they are read or replaced.
 */
using Calvetix.LabSolutions.IO.Generic.Param.PDA;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject
    {
        /// <summary>
        /// Gets or sets PDASpectrumParam.
        /// </summary>
        public PDASpectrumParam PDASpectrumParam
        {
            get
            {
                PDASpectrumParam pdaSpecParam = null;
                // Returns null when the serializer has not been created.
                if (this.ParamProc._pdaSpectrumParamSerializer != null)
                {
                    this.ParamProc._pdaSpectrumParamSerializer.Load();
                    pdaSpecParam = this.ParamProc._pdaSpectrumParamSerializer.PDASpectrumParam;
                }
                return pdaSpecParam;
            }

            set
            {
                // Writes are ignored when the serializer is absent; otherwise the value is stored
                // and IsModified is set to record that the contents changed.
                if (this.ParamProc._pdaSpectrumParamSerializer != null)
                {
                    this.ParamProc._pdaSpectrumParamSerializer.Load();
                    this.ParamProc._pdaSpectrumParamSerializer.PDASpectrumParam = value;
                    this.ParamProc._pdaSpectrumParamSerializer.IsModified = true;
                }
            }
        }

        /// <summary>
        /// Initialize PDASpectrumParamSerializer.
        /// </summary>
        private void InitializePDASpectrumParamSerializer()
        {
            // Each serializer is tied to its stream name constant and registered with this
            // object's stream serializers.
            this._pdaSpectrumParamSerializer = new PDASpectrumParamSerializer(this, STMN_PDASPECPARAM);
            this.RegisterStreamSerializer(this._pdaSpectrumParamSerializer);
        }

        /// <summary>
        /// Initialize PDASpectrumTableSerializer.
        /// </summary>
        private void InitializePDASpectrumTableSerializer()
        {
            this._pdaSpectrumTableSerializer = new PDASpectrumTableSerializer(this, STMN_PDASPCTABLE);
            this.RegisterStreamSerializer(this._pdaSpectrumTableSerializer);
        }
    }
}
