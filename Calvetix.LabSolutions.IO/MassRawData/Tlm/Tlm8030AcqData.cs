/*
 * Parses one acquisition record of a mass raw data stream and exposes its header values and either
 * scan or SIM channel data through the TlmAcqData accessors. LoadMSRawDataStream reads a byte
 * block at an absolute offset, inflates it when it starts with the marker word 0xFFFFFFFF, and
 * passes the bytes to one of two parsers chosen by format version. Both parsers first clear the
 * shared scan container and channel list, then fill the header fields, then read a body whose
 * shape depends on the acquisition mode. The getters only read what the last load left, so a
 * mode's data is present only after a load of that mode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.IO.Compression;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    internal class Tlm8030AcqData : TlmAcqData
    {
        #region constructor
        #endregion

        #region method
        /// <summary>
        /// Set by the last parse, even when that parse went on to reject the mode as unsupported,
        /// because the field is assigned before the mode switch runs.
        /// </summary>
        internal override Calvetix.LabSolutions.IO.Generic.AcqModes AcqMode
        {
            get { return _acqMode; }
        }

        /// <summary>
        /// An out-of-range index returns false instead of throwing. Bit 31 of the stored word is
        /// the saturation flag, so a stored 0x80000010 reports true and 0x00000010 reports false.
        /// Only a SIM-mode load fills the list, so after a scan-mode load every index is out of
        /// range.
        /// </summary>
        internal override bool IsSaturateSIMDataIntensity(uint channelIndex)
        {
            if (0 <= channelIndex && channelIndex < _slcms8030RawdataChanneldata.Count)
            {
                if ((_slcms8030RawdataChanneldata[(int)channelIndex]._intensity & TlmDefine.TLMRAWDATA_FLAG_SATURATE) == 0)
                    return false;
                else
                    return true;
            }
            return false;
        }

        /// <summary>
        /// With includeSaturateFlag false the flag bit is masked off: a stored 0x80000010 yields
        /// 0x10 (16), while with it true the raw 0x80000010 comes back. An out-of-range index gives
        /// 0, the same value as a real zero reading.
        /// </summary>
        internal override uint GetSIMDataIntensity(uint channelIndex, bool includeSaturateFlag)
        {
            if (0 <= channelIndex && channelIndex < _slcms8030RawdataChanneldata.Count)
            {
                SLcms8030RawdataChanneldata e1 = _slcms8030RawdataChanneldata[(int)channelIndex];
                if (includeSaturateFlag)
                    return e1._intensity;
                else
                    return e1._intensity & TlmDefine.TLMRAWDATA_MASK_SATURATE;
            }
            return 0;
        }

        /// <summary>
        /// An out-of-range index gives 0. The stored word is returned as read, with no scaling
        /// here.
        /// </summary>
        internal override uint GetSIMDataQ1Mz(uint channelIndex)
        {
            if (0 <= channelIndex && channelIndex < _slcms8030RawdataChanneldata.Count)
                return _slcms8030RawdataChanneldata[(int)channelIndex]._q1Mz;
            return 0;
        }

        /// <summary>
        /// Same range rule as GetSIMDataQ1Mz: an out-of-range index gives 0.
        /// </summary>
        internal override uint GetSIMDataQ3Mz(uint channelIndex)
        {
            if (0 <= channelIndex && channelIndex < _slcms8030RawdataChanneldata.Count)
                return _slcms8030RawdataChanneldata[(int)channelIndex]._q3Mz;
            return 0;
        }

        /// <summary>
        /// Zero after a scan-mode load or a rejected mode, because each parse clears the list
        /// before reading.
        /// </summary>
        internal override uint GetSIMDataCount()
        {
            return (uint)(_slcms8030RawdataChanneldata.Count);
        }

        /// <summary>
        /// Reports failure through the returned code. If an exception is thrown during the seek or
        /// the read, the result is E_INVALIDARG, and neither parser runs, so every field keeps the
        /// values from the previous successful load.
        /// </summary>
        internal override Calvetix.LabSolutions.IO.Generic.IoModuleResult LoadMSRawDataStream(RawDataStreamAdapter streamAdapter, ushort format_ver, uint size, ulong moveOffset)
        {
            Calvetix.LabSolutions.IO.Generic.IoModuleResult ret = Calvetix.LabSolutions.IO.Generic.IoModuleResult.S_OK;
            //  データ読込み
            byte[] byteArray = null;
            try
            {
                // The offset is taken from the start of the stream, not from the current position.
                streamAdapter.Seek((long)moveOffset, Calvetix.LabSolutions.IO.Generic.STREAM_SEEK.STREAM_SEEK_SET);
                int readSize = 0;
                // readSize is not checked afterwards, so the parsers see whatever array Read
                // returned. A short array surfaces later as a parse error.
                streamAdapter.Read(out byteArray, (int)size, ref readSize);
            }
            catch
            {
                byteArray = null;
                ret = Calvetix.LabSolutions.IO.Generic.IoModuleResult.E_INVALIDARG;
            }
            // The marker word is read only when at least four bytes arrived. BitConverter uses the
            // platform byte order.
            var top = (uint)0;
            if (byteArray != null && byteArray.Length >= sizeof(uint))
                top = BitConverter.ToUInt32(byteArray, 0);//先頭4byteを取得
            // A leading 0xFFFFFFFF marks a compressed block, and the whole buffer, marker
            // included, goes to the zlib helper. If inflating fails, its code becomes the result
            // and no parser runs.
            if (ret == Calvetix.LabSolutions.IO.Generic.IoModuleResult.S_OK && top == uint.MaxValue)
            {
                byte[] acqDataUnzip;
                ret = ZLibUtility.ZlibUncompressAcqData(byteArray, out acqDataUnzip);
                if (ret == Calvetix.LabSolutions.IO.Generic.IoModuleResult.S_OK)
                {
                    byteArray = acqDataUnzip;
                }
            }

            if (ret == Calvetix.LabSolutions.IO.Generic.IoModuleResult.S_OK)
            {
                //  radiate to class data
                if (format_ver <= TlmDefine.TLMRAWDATA_FORMAT_VERSION_201)
                {
                    ret = FromMSRawDataV201(byteArray);
                }
                else
                {
                    ret = ConvertRawDataToAcq(byteArray);
                }
            }

            return ret;
        }

        #region ConvertRawDataToAcq
        /// <summary>
        /// Parses the packed layout: a 40-byte header (4+4+2+2+4+4+1+1+1+1+2+2+4+4+1+3) followed by
        /// a mode-specific body. A read past the end or a failed length check is caught and becomes
        /// E_INVALIDARG, and fields assigned before the failure keep their new values. Bytes after
        /// the body are ignored.
        /// </summary>
        private Calvetix.LabSolutions.IO.Generic.IoModuleResult ConvertRawDataToAcq(byte[] data)
        {

            var ret = Calvetix.LabSolutions.IO.Generic.IoModuleResult.S_OK;
            // Both containers are emptied first, so data from an earlier record in the other mode
            // cannot show through this record's getters.
            _slcms8030RawdataChanneldata.Clear();
            _slcms8030RawdataScanData.Clear();

            try
            {
                using (BinaryReader br = new BinaryReader(new MemoryStream(data)))
                {
                    _retTime = br.ReadUInt32();
                    _retTimeAtEvent0 = br.ReadUInt32();
                    _eventNo = br.ReadUInt16();
                    _reserved1 = br.ReadUInt16();
                    _eventExecNo = br.ReadUInt32();
                    _scanNo = br.ReadUInt32();
                    _acqMode = (Calvetix.LabSolutions.IO.Generic.AcqModes)br.ReadByte();
                    _reserved2 = br.ReadByte();
                    _autoMSMSEvent = br.ReadByte();
                    _reserved3 = br.ReadByte();
                    _dependentCondition = br.ReadUInt16();
                    _precursorPlace = br.ReadUInt16();
                    _dependentPrecursor = br.ReadUInt32();
                    _ionizerBMStatus = br.ReadUInt32();
                    _polarity = br.ReadByte();
                    // Reads as many bytes as _reserved4 holds (3 from its initializer), then
                    // replaces the array with the bytes read.
                    _reserved4 = br.ReadBytes(_reserved4.Length);

                    var acqModeOverSampling = Calvetix.LabSolutions.IO.Generic.AcqModes.None;
                    // Collapses the detailed mode into two body shapes. Q1Scan, PrecursorIonScan,
                    // NeutralLosScan, Q3Scan and ProductIonScan read a range header and an
                    // intensity array. Q1Sim, Q3Sim and MRM read per-channel records. Any other
                    // mode sets E_INVALIDARG without throwing, so the header stays filled while
                    // both containers stay empty.
                    switch (_acqMode)
                    {
                        case Calvetix.LabSolutions.IO.Generic.AcqModes.Q1Scan:
                        case Calvetix.LabSolutions.IO.Generic.AcqModes.PrecursorIonScan:
                        case Calvetix.LabSolutions.IO.Generic.AcqModes.NeutralLosScan:
                            acqModeOverSampling = Calvetix.LabSolutions.IO.Generic.AcqModes.Scan;
                            break;
                        case Calvetix.LabSolutions.IO.Generic.AcqModes.Q3Scan:
                        case Calvetix.LabSolutions.IO.Generic.AcqModes.ProductIonScan:
                            acqModeOverSampling = Calvetix.LabSolutions.IO.Generic.AcqModes.Scan;
                            break;
                        case Calvetix.LabSolutions.IO.Generic.AcqModes.Q1Sim:
                            acqModeOverSampling = Calvetix.LabSolutions.IO.Generic.AcqModes.SIM;
                            break;
                        case Calvetix.LabSolutions.IO.Generic.AcqModes.Q3Sim:
                        case Calvetix.LabSolutions.IO.Generic.AcqModes.MRM:
                            acqModeOverSampling = Calvetix.LabSolutions.IO.Generic.AcqModes.SIM;
                            break;
                        default:
                            ret = Calvetix.LabSolutions.IO.Generic.IoModuleResult.E_INVALIDARG;
                            break;
                    }
                    if (acqModeOverSampling == Calvetix.LabSolutions.IO.Generic.AcqModes.Scan)
                    {
                        // In this layout the point count comes before the four range words, so the
                        // first intensity starts 20 bytes into the body.
                        UInt32 dataCount = br.ReadUInt32();
                        //  SCAN Wave1 Info
                        _slcms8030RawdataScanData._q1ScanStartMz = br.ReadUInt32();
                        _slcms8030RawdataScanData._q1ScanEndMz = br.ReadUInt32();
                        //  SCAN Wave2 Info
                        _slcms8030RawdataScanData._q3ScanStartMz = br.ReadUInt32();
                        _slcms8030RawdataScanData._q3ScanEndMz = br.ReadUInt32();
                        //  SCAN DATA
                        if ((ulong)dataCount * sizeof(uint) > (ulong)(br.BaseStream.Length - br.BaseStream.Position))
                            throw new EndOfStreamException();
                        // The check just above widens the byte need to ulong, so count times 4
                        // cannot overflow, and compares it with what is left in the buffer before
                        // anything is allocated. For example, a dataCount of 1000 needs 4000
                        // remaining bytes. Passing the check also keeps the count small enough for
                        // this int cast.
                        _slcms8030RawdataScanData._intensity = new uint[(int)dataCount];
                        for (int i1 = 0; i1 < dataCount; i1++)
                            _slcms8030RawdataScanData._intensity[i1] = br.ReadUInt32();
                    }
                    else if (acqModeOverSampling == Calvetix.LabSolutions.IO.Generic.AcqModes.SIM)
                    {
                        // SIM records are 12 bytes each (Q1 word, Q3 word, intensity), and no
                        // length check is made first. A short buffer throws partway, the catch
                        // returns E_INVALIDARG, and channels read before the throw stay in the
                        // list.
                        UInt32 dataCount = br.ReadUInt32();
                        for (int i1 = 0; i1 < dataCount; i1++)
                        {
                            SLcms8030RawdataChanneldata kk = new SLcms8030RawdataChanneldata();
                            kk._q1Mz = br.ReadUInt32();
                            kk._q3Mz = br.ReadUInt32();
                            kk._intensity = br.ReadUInt32();
                            _slcms8030RawdataChanneldata.Add(kk);
                        }
                    }
                }
            }
            catch
            {
                ret = Calvetix.LabSolutions.IO.Generic.IoModuleResult.E_INVALIDARG;
            }

            return ret;
        }
        #endregion

        #region FromMSRawDataV201
        /// <summary>
        /// Parses the older layout, where every header value takes four bytes. It has a 288-byte
        /// header: 15 identification words, 12 temperature and voltage words, 2 words, 28 timer
        /// words, 3 words, then three groups of 4 floats. The mode body follows the header. Only
        /// the values the accessors expose are kept, and the rest are read just to move the reader
        /// forward. Error handling matches ConvertRawDataToAcq.
        /// </summary>
        private Calvetix.LabSolutions.IO.Generic.IoModuleResult FromMSRawDataV201(byte[] data)
        {

            var ret = Calvetix.LabSolutions.IO.Generic.IoModuleResult.S_OK;
            _slcms8030RawdataChanneldata.Clear();
            _slcms8030RawdataScanData.Clear();

            try
            {
                using (BinaryReader br = new BinaryReader(new MemoryStream(data)))
                {
                    _retTime = br.ReadUInt32();
                    _retTimeAtEvent0 = br.ReadUInt32();
                    var time = br.ReadUInt32();
                    var event_no = br.ReadUInt32();
                    // Wide values are narrowed by plain casts that keep only the low bits. For
                    // example, an event word 0x00010002 becomes 2. The auto MS/MS, condition,
                    // place and polarity fields below are narrowed the same way.
                    _eventNo = (ushort)event_no;
                    _eventExecNo = br.ReadUInt32();
                    // The _reserved fields have no counterpart in this layout, so a V201 parse
                    // leaves them as the previous load set them.
                    _scanNo = br.ReadUInt32();
                    var acq_mode = br.ReadUInt32();
                    _acqMode = (Calvetix.LabSolutions.IO.Generic.AcqModes)acq_mode;
                    var autoMsMsEvent = br.ReadUInt32();
                    _autoMSMSEvent = (byte)autoMsMsEvent;
                    var dependentCondition = br.ReadUInt32();
                    _dependentCondition = (ushort)dependentCondition;
                    var precursorPlace = br.ReadUInt32();
                    _precursorPlace = (ushort)precursorPlace;
                    _dependentPrecursor = br.ReadUInt32();
                    _ionizerBMStatus = br.ReadUInt32();
                    var polarity = br.ReadUInt32();
                    _polarity = (byte)polarity;
                    var column_state = br.ReadUInt32();
                    var collision_energy = br.ReadUInt32();
                    //  RFFT(16)
                    var temp_ico = br.ReadUInt32();
                    var temp_envb = br.ReadUInt32();
                    var temp_inlet_pump = br.ReadUInt32();
                    var temp_ccp = br.ReadUInt32();
                    var temp_htb = br.ReadUInt32();
                    var temp_ana_mani = br.ReadUInt32();
                    var temp_s_energy = br.ReadUInt32();
                    var temp_gc_main = br.ReadUInt32();
                    var se_vc = br.ReadInt32();
                    var se_v1 = br.ReadInt32();
                    var se_v2 = br.ReadInt32();
                    var se_v3 = br.ReadInt32();
                    //  ANODE VOL(2)
                    var current = br.ReadUInt32();
                    var gain = br.ReadUInt32();
                    // The 28 timer words are read only to skip 112 bytes.
                    var event_timer_array = new int[28];
                    for (int i = 0; i < event_timer_array.Length; i++)
                    {
                        event_timer_array[i] = br.ReadInt32();
                    }
                    //  SCAN/MS STATUS(8)
                    var dac12 = br.ReadUInt32();
                    var pos_grid_shift = br.ReadUInt32();
                    var neg_grid_shift = br.ReadUInt32();
                    //  SCAN/MS CHANGE INFO
                    var dis_vol_monitor_pos_int = br.ReadSingle();
                    var dis_vol_monitor_neg_int = br.ReadSingle();
                    var mc_bias_vol_int = br.ReadSingle();
                    var mc_bias_vol_mon_int = br.ReadSingle();
                    //  M/Z CALIB(4*8=32)
                    var mz_calb_array = new float[4];
                    for (int i = 0; i < mz_calb_array.Length; i++)
                    {
                        mz_calb_array[i] = br.ReadSingle();
                    }
                    //  MON CALC COEFF(4*8=32)
                    var mon_calc_coeff_array = new float[4];
                    for (int i = 0; i < mon_calc_coeff_array.Length; i++)
                    {
                        mon_calc_coeff_array[i] = br.ReadSingle();
                    }

                    var acqModeOverSampling = Calvetix.LabSolutions.IO.Generic.AcqModes.None;
                    // Same mode grouping and rejection rule as ConvertRawDataToAcq.
                    switch (_acqMode)
                    {
                        case Calvetix.LabSolutions.IO.Generic.AcqModes.Q1Scan:
                        case Calvetix.LabSolutions.IO.Generic.AcqModes.PrecursorIonScan:
                        case Calvetix.LabSolutions.IO.Generic.AcqModes.NeutralLosScan:
                            acqModeOverSampling = Calvetix.LabSolutions.IO.Generic.AcqModes.Scan;
                            break;
                        case Calvetix.LabSolutions.IO.Generic.AcqModes.Q3Scan:
                        case Calvetix.LabSolutions.IO.Generic.AcqModes.ProductIonScan:
                            acqModeOverSampling = Calvetix.LabSolutions.IO.Generic.AcqModes.Scan;
                            break;
                        case Calvetix.LabSolutions.IO.Generic.AcqModes.Q1Sim:
                            acqModeOverSampling = Calvetix.LabSolutions.IO.Generic.AcqModes.SIM;
                            break;
                        case Calvetix.LabSolutions.IO.Generic.AcqModes.Q3Sim:
                        case Calvetix.LabSolutions.IO.Generic.AcqModes.MRM:
                            acqModeOverSampling = Calvetix.LabSolutions.IO.Generic.AcqModes.SIM;
                            break;
                        default:
                            ret = Calvetix.LabSolutions.IO.Generic.IoModuleResult.E_INVALIDARG;
                            break;
                    }
                    if (acqModeOverSampling == Calvetix.LabSolutions.IO.Generic.AcqModes.Scan)
                    {
                        // The V201 scan body starts with a leading word, four range words and
                        // three timing words, then the count, so the first intensity sits 36 bytes
                        // into the body instead of 20.
                        var st1 = br.ReadUInt32();
                        //  SCAN Wave1 Info
                        _slcms8030RawdataScanData._q1ScanStartMz = br.ReadUInt32();
                        _slcms8030RawdataScanData._q1ScanEndMz = br.ReadUInt32();
                        //  SCAN Wave2 Info
                        _slcms8030RawdataScanData._q3ScanStartMz = br.ReadUInt32();
                        _slcms8030RawdataScanData._q3ScanEndMz = br.ReadUInt32();
                        //  SCAN ST/ED/STEP TIME
                        var st1_start = br.ReadUInt32();
                        var st1_end = br.ReadUInt32();
                        var st1_step = br.ReadUInt32();
                        UInt32 dataCount = br.ReadUInt32();
                        //  SCAN DATA
                        if ((ulong)dataCount * sizeof(uint) > (ulong)(br.BaseStream.Length - br.BaseStream.Position))
                            throw new EndOfStreamException();
                        // Same overflow-proof remaining-length check as the packed layout, made
                        // before allocating.
                        _slcms8030RawdataScanData._intensity = new uint[(int)dataCount];
                        for (int i1 = 0; i1 < dataCount; i1++)
                            _slcms8030RawdataScanData._intensity[i1] = br.ReadUInt32();
                    }
                    else if (acqModeOverSampling == Calvetix.LabSolutions.IO.Generic.AcqModes.SIM)
                    {
                        // The V201 SIM body is a leading word, the count, then 20-byte records. In
                        // each record the two words between the Q3 word and the intensity are read
                        // and discarded. As in the packed layout there is no length check, so a
                        // truncated buffer leaves the channels read so far in the list.
                        var st1 = br.ReadUInt32();
                        UInt32 dataCount = br.ReadUInt32();
                        for (int i1 = 0; i1 < dataCount; i1++)
                        {
                            SLcms8030RawdataChanneldata kk = new SLcms8030RawdataChanneldata();
                            kk._q1Mz = br.ReadUInt32();
                            kk._q3Mz = br.ReadUInt32();
                            //  WAVE3 START/END(8)
                            var wave3Start = br.ReadUInt32();
                            var wave3End = br.ReadUInt32();
                            kk._intensity = br.ReadUInt32();
                            _slcms8030RawdataChanneldata.Add(kk);
                        }
                    }
                }
            }
            catch
            {
                ret = Calvetix.LabSolutions.IO.Generic.IoModuleResult.E_INVALIDARG;
            }

            return ret;
        }
        #endregion

        /// <summary>
        /// _eventNo is 16 bits wide, so for V201 data only the low half of the stored event word
        /// reaches callers.
        /// </summary>
        internal override uint GetEventNo()
        {
            return _eventNo;
        }

        /// <summary>
        /// These four range getters read the scan container, which holds zeros after a SIM-mode or
        /// rejected load because each parse clears it.
        /// </summary>
        internal override uint GetQ1ScanStartMz()
        {
            return _slcms8030RawdataScanData._q1ScanStartMz;
        }

        internal override uint GetQ1ScanEndMz()
        {
            return _slcms8030RawdataScanData._q1ScanEndMz;
        }

        internal override uint GetQ3ScanStartMz()
        {
            return _slcms8030RawdataScanData._q3ScanStartMz;
        }

        internal override uint GetQ3ScanEndMz()
        {
            return _slcms8030RawdataScanData._q3ScanEndMz;
        }

        /// <summary>
        /// Length of the intensity array allocated by the scan branch of either parser.
        /// </summary>
        internal override uint GetScanDataCount()
        {
            return (uint)(_slcms8030RawdataScanData._intensity.Length);
        }

        /// <summary>
        /// Reads the word with the flag kept and tests bit 31. An out-of-range index yields 0 and
        /// so reports false.
        /// </summary>
        internal override bool IsSaturateScanDataIntensity(uint index)
        {
            var intensity = GetScanDataIntensity(index, true);
            return ((intensity & TlmDefine.TLMRAWDATA_FLAG_SATURATE) != 0);
        }

        /// <summary>
        /// Same bit layout as the SIM intensities. The null check covers loads that never reached
        /// the scan branch, and an out-of-range index returns 0.
        /// </summary>
        internal override uint GetScanDataIntensity(uint index, bool includeSaturateFlag = true)
        {
            if (_slcms8030RawdataScanData != null && _slcms8030RawdataScanData._intensity != null && 0 <= index && index < _slcms8030RawdataScanData._intensity.Length)
            {
                var intensity = _slcms8030RawdataScanData._intensity[(int)index];
                if (includeSaturateFlag) return intensity;
                else return intensity & TlmDefine.TLMRAWDATA_MASK_SATURATE;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Stored in a byte by both parsers, so a V201 value above 255 arrives with only its low 8
        /// bits.
        /// </summary>
        internal override uint GetAutoMSMSEvent()
        {
            return _autoMSMSEvent;
        }

        /// <summary>
        /// Kept at full 32-bit width in both layouts.
        /// </summary>
        internal override uint GetDependentPrecursor()
        {
            return _dependentPrecursor;
        }
        #endregion

        #region get for Common Method
        /// <summary>
        /// The first header word of the record in both layouts, returned unscaled.
        /// </summary>
        internal override uint GetRetTime()
        {
            return _retTime;
        }
        #endregion

        #region field
        /// <summary>
        /// Each parse overwrites these header values. Their narrow types match the packed layout,
        /// and V201 values are cast down into them.
        /// </summary>
        internal uint _retTime;
        internal uint _retTimeAtEvent0;
        internal ushort _eventNo;
        internal ushort _reserved1;
        internal uint _eventExecNo;
        internal uint _scanNo;
        internal Calvetix.LabSolutions.IO.Generic.AcqModes _acqMode;
        internal byte _reserved2;
        internal byte _autoMSMSEvent;
        internal byte _reserved3;
        internal ushort _dependentCondition;
        internal ushort _precursorPlace;
        internal uint _dependentPrecursor;
        internal uint _ionizerBMStatus;
        internal byte _polarity;
        /// <summary>
        /// Its length, 3, sets how many bytes ConvertRawDataToAcq reads for the last header gap,
        /// and that read replaces the array.
        /// </summary>
        internal byte[] _reserved4 = new byte[3];
        /// <summary>
        /// Filled only by SIM-mode parses and cleared at the start of each parse.
        /// </summary>
        internal List<SLcms8030RawdataChanneldata> _slcms8030RawdataChanneldata = new List<SLcms8030RawdataChanneldata>();
        /// <summary>
        /// Filled only by scan-mode parses. It is created once here and reset through Clear, never
        /// replaced.
        /// </summary>
        internal SLcms8030RawdataScanData _slcms8030RawdataScanData = new SLcms8030RawdataScanData();
        #endregion
    }
}
