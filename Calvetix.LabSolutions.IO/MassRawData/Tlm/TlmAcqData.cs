/*
 * Declares the accessors a raw-data record must offer: one load call from a stream, then read-only
 * getters for the mode, SIM channels, scan ranges and intensities, and header values.
 */
namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    internal abstract class TlmAcqData
    {
        #region constructor
        protected TlmAcqData()
        {
        }
        #endregion
        internal abstract Calvetix.LabSolutions.IO.Generic.AcqModes AcqMode { get; }
        /// <summary>
        /// The format version is passed in, so one implementation can parse several record layouts.
        /// The shown implementation reports failures through the returned code.
        /// </summary>
        internal abstract Calvetix.LabSolutions.IO.Generic.IoModuleResult LoadMSRawDataStream(RawDataStreamAdapter streamAdapter, ushort format_ver, uint size, ulong moveOffset);

        #region GetSIMDataCount
        internal abstract bool IsSaturateSIMDataIntensity(uint channelIndex);
        /// <summary>
        /// C# takes default argument values from the static type, so these defaults apply to calls
        /// made through a TlmAcqData reference. An override that declares no default needs the
        /// argument when called through the subclass type.
        /// </summary>
        internal abstract uint GetSIMDataIntensity(uint channelIndex, bool includeSaturateFlag = true);
        internal abstract uint GetSIMDataQ1Mz(uint channelIndex);
        internal abstract uint GetSIMDataQ3Mz(uint channelIndex);
        internal abstract uint GetSIMDataCount();
        #endregion

        #region GetScanDataCount
        internal abstract uint GetEventNo();
        internal abstract uint GetQ1ScanStartMz();
        internal abstract uint GetQ1ScanEndMz();
        internal abstract uint GetQ3ScanStartMz();
        internal abstract uint GetQ3ScanEndMz();
        internal abstract uint GetScanDataCount();
        internal abstract bool IsSaturateScanDataIntensity(uint index);
        internal abstract uint GetScanDataIntensity(uint index, bool includeSaturateFlag = true);
        #endregion

        #region AutoMSMS
        internal abstract uint GetAutoMSMSEvent();
        internal abstract uint GetDependentPrecursor();
        #endregion

        #region get for Common Method
        internal abstract uint GetRetTime();
        #endregion
    }
}
