/*
 * Parses one acquisition record of the 8080 raw data into header fields plus either a scan
 * intensity array or a list of SIM/MRM channels, then exposes them through the base-class
 * accessors. LoadMSRawDataStream reads the record's bytes from the stream and inflates them when
 * they carry the compressed marker. It then picks one of two header layouts by format version, and
 * both layouts continue through ReadModeHeader and ReadAcqBody. The acquisition mode read in the
 * mode header decides which body container gets filled. Intensities keep a saturation flag bit,
 * which the accessors test or strip with the TlmDefine constants. A record must be loaded before
 * its accessors return meaningful values.
 */
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Define the AcqData class for the 8080 raw data.
    /// </summary>
    internal class Tlm8080AcqData : TlmAcqData
    {
        /// <summary>
        /// Header fields, declared in the order ConvertRawDataToAcq reads them; the reserved ones
        /// are read only so the reader keeps its position.
        /// </summary>
        internal uint _retTime;
        internal uint _retTimeAtEvent0;
        internal ushort _eventNo;
        /// <summary>
        /// Only the newer layout reads this field; ConvertRawDataToAcq_V200 leaves it at whatever
        /// value it held before.
        /// </summary>
        internal ushort _reserved1;
        internal uint _eventExecNo;
        internal uint _scanNo;
        internal AcqModes _acqMode;
        internal byte _reserved2;
        internal byte _autoMSMSEvent;
        internal byte _reserved3;
        internal ushort _dependentCondition;
        internal ushort _precursorPlace;
        internal uint _dependentPrecursor;
        internal uint _ionizerBMStatus;

        /// <summary>
        /// Gets the acquisition mode
        /// </summary>
        internal override AcqModes AcqMode
        {
            get { return this._acqMode; }
        }

        /// <summary>
        /// Holds one entry per channel, and only for SIM-type modes; each Convert method clears it
        /// before parsing.
        /// </summary>
        internal List<SLcms8080RawdataChanneldata> _slcms8080RawdataChanneldata = new List<SLcms8080RawdataChanneldata>();
        /// <summary>
        /// Filled only for scan-type modes; its m/z range fields back GetQ1ScanStartMz through
        /// GetQ3ScanEndMz.
        /// </summary>
        internal SLcms8080RawdataScanData _slcms8080RawdataScanData = new SLcms8080RawdataScanData();

        internal Tlm8080AcqData()
        {
        }

        /// <summary>
        /// Whether the SIM channel intensity is saturated.
        /// </summary>
        /// <param name="channelIndex"></param>
        /// <returns></returns>
        internal override bool IsSaturateSIMDataIntensity(uint channelIndex)
        {
            // An index past the channel count reports not saturated rather than throwing.
            if (channelIndex < this._slcms8080RawdataChanneldata.Count)
            {
                return (this._slcms8080RawdataChanneldata[(int)channelIndex]._intensity & TlmDefine.TLMRAWDATA_FLAG_SATURATE) != 0;
            }
            return false;
        }

        /// <summary>
        /// Gets the SIM channel intensity.
        /// </summary>
        /// <param name="channelIndex"></param>
        /// <param name="includeSaturateFlag"></param>
        /// <returns></returns>
        internal override uint GetSIMDataIntensity(uint channelIndex, bool includeSaturateFlag)
        {
            if (channelIndex < this._slcms8080RawdataChanneldata.Count)
            {
                SLcms8080RawdataChanneldata channel = this._slcms8080RawdataChanneldata[(int)channelIndex];
                if (includeSaturateFlag)
                {
                    return channel._intensity;
                }
                // The mask removes the flag bit and leaves only the count, so a saturated channel
                // still returns its measured value.
                return channel._intensity & TlmDefine.TLMRAWDATA_MASK_SATURATE;
            }
            return 0;
        }

        /// <summary>
        /// Gets the SIM channel Q1 m/z.
        /// </summary>
        /// <param name="channelIndex"></param>
        /// <returns></returns>
        internal override uint GetSIMDataQ1Mz(uint channelIndex)
        {
            if (channelIndex < this._slcms8080RawdataChanneldata.Count)
            {
                return this._slcms8080RawdataChanneldata[(int)channelIndex]._q1Mz;
            }
            return 0;
        }

        /// <summary>
        /// Gets the SIM channel Q3 m/z.
        /// </summary>
        /// <param name="channelIndex"></param>
        /// <returns></returns>
        internal override uint GetSIMDataQ3Mz(uint channelIndex)
        {
            if (channelIndex < this._slcms8080RawdataChanneldata.Count)
            {
                return this._slcms8080RawdataChanneldata[(int)channelIndex]._q3Mz;
            }
            return 0;
        }

        /// <summary>
        /// Gets the number of SIM channels.
        /// </summary>
        /// <returns></returns>
        internal override uint GetSIMDataCount()
        {
            // This is 0 after a scan-mode record, because the list is cleared on every parse.
            return (uint)this._slcms8080RawdataChanneldata.Count;
        }

        /// <summary>
        /// Load the raw data from the stream.
        /// </summary>
        /// <param name="streamAdapter"></param>
        /// <param name="format_ver"></param>
        /// <param name="size"></param>
        /// <param name="moveOffset"></param>
        /// <returns></returns>
        internal override IoModuleResult LoadMSRawDataStream(RawDataStreamAdapter streamAdapter, ushort format_ver, uint size, ulong moveOffset)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            byte[] data = null;
            try
            {
                // moveOffset is absolute from the start of the stream, so the record position does
                // not depend on earlier reads.
                streamAdapter.Seek((long)moveOffset, STREAM_SEEK.STREAM_SEEK_SET);
                int readSize = 0;
                // Any exception from the seek or read is caught below, which turns it into
                // E_INVALIDARG and skips all further steps.
                streamAdapter.Read(out data, (int)size, ref readSize);
            }
            catch
            {
                data = null;
                ret = IoModuleResult.E_INVALIDARG;
            }

            uint header = 0;
            // A buffer shorter than 4 bytes leaves header at 0, so it is treated as uncompressed
            // and handed to the parser, which then fails on its first read.
            if (ret == IoModuleResult.S_OK && data != null && data.Length >= sizeof(uint))
            {
                header = BitConverter.ToUInt32(data, 0);
            }

            // Compressed data
            if (ret == IoModuleResult.S_OK && header == uint.MaxValue)
            {
                // The whole buffer, including the all-ones marker, goes to ZlibUncompressAcqData;
                // on failure ret keeps that result and no conversion runs.
                byte[] uncompressed;
                ret = ZLibUtility.ZlibUncompressAcqData(data, out uncompressed);
                if (ret == IoModuleResult.S_OK)
                {
                    data = uncompressed;
                }
            }

            if (ret == IoModuleResult.S_OK)
            {
                // Versions up to and including 200 use the shorter header, where the execution
                // number is 16 bits and there is no reserved word.
                if (format_ver <= TlmDefine.TLM8080RAWDATA_FORMAT_VERSION_200)
                {
                    ret = this.ConvertRawDataToAcq_V200(data);
                }
                else
                {
                    ret = this.ConvertRawDataToAcq(data);
                }
            }
            return ret;
        }

        /// <summary>
        /// Convert the raw data to the acquisition data.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private IoModuleResult ConvertRawDataToAcq(byte[] data)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            // Both containers are cleared first so a record of a different mode does not keep the
            // previous record's body. If parsing fails later, the header fields already read keep
            // their new values.
            this._slcms8080RawdataChanneldata.Clear();
            this._slcms8080RawdataScanData.Clear();
            try
            {
                // A null buffer makes the MemoryStream constructor throw, and that exception lands
                // in the catch below like a truncated record.
                using (BinaryReader reader = new BinaryReader(new MemoryStream(data)))
                {
                    // Layout: 4+4+2+2+4+4 = 20 bytes of header, then 16 bytes of mode header, so
                    // the body starts at byte 36.
                    this._retTime = reader.ReadUInt32();
                    this._retTimeAtEvent0 = reader.ReadUInt32();
                    this._eventNo = reader.ReadUInt16();
                    this._reserved1 = reader.ReadUInt16();
                    this._eventExecNo = reader.ReadUInt32();
                    this._scanNo = reader.ReadUInt32();
                    this.ReadModeHeader(reader);
                    ret = this.ReadAcqBody(reader);
                }
            }
            catch
            {
                // Reading past the end of a short buffer throws EndOfStreamException, which is
                // reported as E_INVALIDARG.
                ret = IoModuleResult.E_INVALIDARG;
            }
            return ret;
        }

        /// <summary>
        /// Convert the raw data (format version 2.00 or older) to the acquisition data.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private IoModuleResult ConvertRawDataToAcq_V200(byte[] data)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            this._slcms8080RawdataChanneldata.Clear();
            this._slcms8080RawdataScanData.Clear();
            try
            {
                using (BinaryReader reader = new BinaryReader(new MemoryStream(data)))
                {
                    // Layout: 4+4+2+2+4 = 16 bytes, then the same 16-byte mode header, so the body
                    // starts at byte 32.
                    this._retTime = reader.ReadUInt32();
                    this._retTimeAtEvent0 = reader.ReadUInt32();
                    this._eventNo = reader.ReadUInt16();
                    // The 16-bit value is widened into the 32-bit field.
                    this._eventExecNo = reader.ReadUInt16();
                    this._scanNo = reader.ReadUInt32();
                    this.ReadModeHeader(reader);
                    ret = this.ReadAcqBody(reader);
                }
            }
            catch
            {
                ret = IoModuleResult.E_INVALIDARG;
            }
            return ret;
        }

        /// <summary>
        /// Read the acquisition mode and the dependent acquisition information.
        /// </summary>
        /// <param name="reader"></param>
        private void ReadModeHeader(BinaryReader reader)
        {
            // Layout is 1+1+1+1+2+2+4+4 = 16 bytes; the first byte is cast directly to AcqModes,
            // so any byte value is accepted here and checked only in ReadAcqBody.
            this._acqMode = (AcqModes)reader.ReadByte();
            this._reserved2 = reader.ReadByte();
            this._autoMSMSEvent = reader.ReadByte();
            this._reserved3 = reader.ReadByte();
            this._dependentCondition = reader.ReadUInt16();
            this._precursorPlace = reader.ReadUInt16();
            this._dependentPrecursor = reader.ReadUInt32();
            this._ionizerBMStatus = reader.ReadUInt32();
        }

        /// <summary>
        /// Read the scan data or the SIM channel data.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private IoModuleResult ReadAcqBody(BinaryReader reader)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            AcqModes dataKind = AcqModes.None;
            // Five scan modes map to a scan body and three to a SIM body. Any other mode gets
            // E_INVALIDARG and no body is read, although the header and mode fields are already
            // stored.
            switch (this._acqMode)
            {
                case AcqModes.Q1Scan:
                case AcqModes.PrecursorIonScan:
                case AcqModes.NeutralLosScan:
                case AcqModes.Q3Scan:
                case AcqModes.ProductIonScan:
                    dataKind = AcqModes.Scan;
                    break;
                case AcqModes.Q1Sim:
                case AcqModes.Q3Sim:
                case AcqModes.MRM:
                    dataKind = AcqModes.SIM;
                    break;
                default:
                    ret = IoModuleResult.E_INVALIDARG;
                    break;
            }

            if (dataKind == AcqModes.Scan)
            {
                // Scan body: a point count, four uint m/z limits, then count uints of intensity,
                // so 4 + 16 + 4·n bytes in total (100 points gives 420 bytes).
                uint pointCount = reader.ReadUInt32();
                this._slcms8080RawdataScanData._q1ScanStartMz = reader.ReadUInt32();
                this._slcms8080RawdataScanData._q1ScanEndMz = reader.ReadUInt32();
                this._slcms8080RawdataScanData._q3ScanStartMz = reader.ReadUInt32();
                this._slcms8080RawdataScanData._q3ScanEndMz = reader.ReadUInt32();
                // A count larger than the remaining data ends in an exception from the allocation
                // or the reads, and the Convert methods turn that into E_INVALIDARG.
                this._slcms8080RawdataScanData._intensity = new uint[(int)pointCount];
                for (int i = 0; i < pointCount; i++)
                {
                    this._slcms8080RawdataScanData._intensity[i] = reader.ReadUInt32();
                }
            }
            else if (dataKind == AcqModes.SIM)
            {
                // SIM body: a channel count, then 12 bytes per channel in the order Q1 m/z, Q3
                // m/z, intensity, so 3 channels take 4 + 36 = 40 bytes.
                uint channelCount = reader.ReadUInt32();
                for (int i = 0; i < channelCount; i++)
                {
                    SLcms8080RawdataChanneldata channel = new SLcms8080RawdataChanneldata();
                    channel._q1Mz = reader.ReadUInt32();
                    channel._q3Mz = reader.ReadUInt32();
                    channel._intensity = reader.ReadUInt32();
                    this._slcms8080RawdataChanneldata.Add(channel);
                }
            }
            return ret;
        }

        internal override uint GetEventNo()
        {
            return this._eventNo;
        }

        internal override uint GetQ1ScanStartMz()
        {
            return this._slcms8080RawdataScanData._q1ScanStartMz;
        }

        internal override uint GetQ1ScanEndMz()
        {
            return this._slcms8080RawdataScanData._q1ScanEndMz;
        }

        internal override uint GetQ3ScanStartMz()
        {
            return this._slcms8080RawdataScanData._q3ScanStartMz;
        }

        internal override uint GetQ3ScanEndMz()
        {
            return this._slcms8080RawdataScanData._q3ScanEndMz;
        }

        internal override uint GetScanDataCount()
        {
            // Reads the length of the array that ReadAcqBody allocates for scan modes.
            return (uint)this._slcms8080RawdataScanData._intensity.Length;
        }

        /// <summary>
        /// Whether the scan data intensity is saturated.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        internal override bool IsSaturateScanDataIntensity(uint index)
        {
            // The raw value keeps its flag bit, so the test sees saturation. An out-of-range index
            // yields 0 and therefore reports not saturated.
            uint intensity = this.GetScanDataIntensity(index, true);
            return (intensity & TlmDefine.TLMRAWDATA_FLAG_SATURATE) != 0;
        }

        /// <summary>
        /// Gets the scan data intensity.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="includeSaturateFlag"></param>
        /// <returns></returns>
        internal override uint GetScanDataIntensity(uint index, bool includeSaturateFlag = true)
        {
            // These null checks cover a record whose scan body was never read, for example a SIM
            // record, and return 0 in that case.
            if (this._slcms8080RawdataScanData != null && this._slcms8080RawdataScanData._intensity != null && index < this._slcms8080RawdataScanData._intensity.Length)
            {
                uint intensity = this._slcms8080RawdataScanData._intensity[(int)index];
                if (includeSaturateFlag)
                {
                    return intensity;
                }
                return intensity & TlmDefine.TLMRAWDATA_MASK_SATURATE;
            }
            return 0;
        }

        internal override uint GetAutoMSMSEvent()
        {
            return this._autoMSMSEvent;
        }

        internal override uint GetDependentPrecursor()
        {
            return this._dependentPrecursor;
        }

        /// <summary>
        /// Returns the value exactly as read from the header, with no unit conversion.
        /// </summary>
        internal override uint GetRetTime()
        {
            return this._retTime;
        }
    }
}
