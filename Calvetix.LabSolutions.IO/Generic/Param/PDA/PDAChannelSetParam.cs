using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// 2D or 3Dゲートウェイ条件パラメータ（PDA拡張用）
    /// </summary>
    public class PDAChannelSetParam : PDAParamData
    {

        /// <summary>
        /// Chromatogram mode of channel 1, decoded from the "2DCH_Mode#1" entry; XmlSerializer
        /// skips this property. A null result covers four cases: the channel lies beyond
        /// NumberOfChannels, the tag is blocked for the device, the entry is missing, or conversion
        /// failed. WaveLength1, StartWaveLength1, EndWaveLength1, BandWidth1 and SetXmlTag all
        /// branch on this value, so a null here also makes each of them yield null or leave tags
        /// untouched.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public PDA_CHROMMODE? ChromMode1
        {
            get
            {
                // Starts as null and is only replaced after every guard below passes and the
                // conversion succeeds; the early returns inside the invalid-item checks bypass it
                // entirely.
                PDA_CHROMMODE? tempChromMode1 = null;
                // A null channel count ends the getter with null straight away, so an object whose
                // count was never set reports no mode for any channel.
                if (NumberOfChannels != null)
                {
                    // Channel 1 is read only when at least one channel is configured; with
                    // NumberOfChannels = 0 or a negative value the getter falls through and
                    // returns null. The invalid-item test that follows checks the 3D dictionary
                    // first and uses the 2D dictionary only for devices not keyed there.
                    if ((NumberOfChannels ?? 0) >= 1)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_MODE_1))
                            {
                                // Reached when DeviceID is keyed in the 3D dictionary and its list
                                // holds CH_MODE_1. For such a device that single list applies
                                // whatever DetaAcquisitionMode is, and because of the else-if the
                                // 2D dictionary is never consulted for it.
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_MODE_1))
                                {
                                    // The device is keyed in the 2D dictionary and is acquiring in
                                    // 2D, so the MODE_2D sub-list decides. The constructor adds
                                    // both MODE_2D and MODE_3D keys for every device it registers
                                    // there, so the indexer finds the key. It also leaves those
                                    // MODE_2D lists empty, so with those lists nothing is blocked
                                    // in 2D mode.
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_MODE_1))
                                {
                                    // In 3D acquisition the MODE_3D sub-list applies, and the
                                    // constructor fills it with all 28 channel tags, so the mode
                                    // is blocked here. If DetaAcquisitionMode is neither MODE_2D
                                    // nor MODE_3D, neither sub-list is checked and the lookup
                                    // below goes ahead.
                                    return null;
                                }
                            }
                        }

                        ParameterValue _chromMode1;
                        // A missing entry is not an error: TryGetValue returns false and the
                        // result stays null.
                        if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_MODE_1), out _chromMode1))
                        {
                            try
                            {
                                // Enum.ToObject accepts any integral value and does not check that
                                // it names a defined member. A stored 99 with no matching member
                                // therefore comes back as (PDA_CHROMMODE)99 and matches none of
                                // the ABSORBANCE, MAXPLOT or AVERAGE tests elsewhere. A null or
                                // non-integral paramValue, such as a string, throws instead.
                                tempChromMode1 = (PDA_CHROMMODE)Enum.ToObject(typeof(PDA_CHROMMODE), _chromMode1.paramValue);
                            }
                            catch (Exception)
                            {
                                // Any failed conversion is reported as null rather than thrown, so
                                // callers see the same result for a bad value and for an absent
                                // entry.
                                tempChromMode1 = null;
                            }
                        }
                    }
                }
                // Single exit for the normal path: it holds the decoded mode, or null if the count
                // check failed, the entry was missing, or conversion threw.
                return tempChromMode1;
            }
        }

        /// <summary>
        /// Same decoding as ChromMode1, but for channel 2 with the "2DCH_Mode#2" tag. It needs
        /// NumberOfChannels of at least 2, so with NumberOfChannels = 1 it returns null even when
        /// the entry exists in ParamDictionary.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public PDA_CHROMMODE? ChromMode2
        {
            get
            {
                PDA_CHROMMODE? tempChromMode2 = null;
                if (NumberOfChannels != null)
                {
                    // The channel-number threshold is the only structural difference from
                    // ChromMode1; a count of 2, 3 or 4 admits this channel.
                    if ((NumberOfChannels ?? 0) >= 2)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_MODE_2))
                            {
                                // Devices keyed in the 3D dictionary block every mode tag in the
                                // constructor's lists, so for them this property returns null.
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_MODE_2))
                                {
                                    // 2D acquisition on a device from the 2D dictionary checks the
                                    // MODE_2D list, which starts empty, so channel 2's mode is
                                    // normally readable there.
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_MODE_2))
                                {
                                    // The MODE_3D list holds CH_MODE_2, so a 2D-dictionary device
                                    // acquiring in 3D gets null here.
                                    return null;
                                }
                            }
                        }

                        ParameterValue _chromMode2;
                        // The key pairs METHODSTREAM with the channel-2 mode tag; the ParameterKey
                        // is built fresh for each read.
                        if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_MODE_2), out _chromMode2))
                        {
                            try
                            {
                                // Undefined integers convert without error, just as in ChromMode1;
                                // only non-integral or null values throw.
                                tempChromMode2 = (PDA_CHROMMODE)Enum.ToObject(typeof(PDA_CHROMMODE), _chromMode2.paramValue);
                            }
                            catch (Exception)
                            {
                                tempChromMode2 = null;
                            }
                        }
                    }
                }
                // Null unless channel 2 is configured, unblocked, present and integral.
                return tempChromMode2;
            }
        }

        /// <summary>
        /// Channel 3 mode from "2DCH_Mode#3", readable only when NumberOfChannels is 3 or more. For
        /// example, a two-channel set returns null here, and SetXmlTag then leaves the channel-3
        /// tag fields as they were.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public PDA_CHROMMODE? ChromMode3
        {
            get
            {
                PDA_CHROMMODE? tempChromMode3 = null;
                // Both the null check and the count test must pass before the invalid-item lists
                // are even consulted, so a short channel count hides blocked and unblocked tags
                // alike.
                if (NumberOfChannels != null)
                {
                    // 無効項目はリストになければ取得する
                    if ((NumberOfChannels ?? 0) >= 3)
                    {
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_MODE_3))
                            {
                                // A match in the device's 3D-dictionary list ends the getter at
                                // once, without touching ParamDictionary.
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_MODE_3))
                                {
                                    // Reached only for devices keyed in the 2D dictionary while
                                    // DetaAcquisitionMode is MODE_2D.
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_MODE_3))
                                {
                                    // The full MODE_3D list built in the constructor makes this
                                    // return fire for channel 3 in 3D acquisition.
                                    return null;
                                }
                            }
                        }

                        ParameterValue _chromMode3;
                        // Only an entry whose ParameterKey equals METHODSTREAM plus "2DCH_Mode#3"
                        // counts; entries under any other stream or tag are ignored.
                        if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_MODE_3), out _chromMode3))
                        {
                            try
                            {
                                // The cast needs the boxed value to be integral; any exception
                                // from ToObject is caught below.
                                tempChromMode3 = (PDA_CHROMMODE)Enum.ToObject(typeof(PDA_CHROMMODE), _chromMode3.paramValue);
                            }
                            catch (Exception)
                            {
                                tempChromMode3 = null;
                            }
                        }
                    }
                }
                // Returns the decoded channel-3 mode or null.
                return tempChromMode3;
            }
        }

        /// <summary>
        /// Channel 4 mode from "2DCH_Mode#4", the last of the four channels. It needs
        /// NumberOfChannels of at least 4; a count above 4 still exposes only these four channels,
        /// since there is no fifth property.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public PDA_CHROMMODE? ChromMode4
        {
            get
            {
                PDA_CHROMMODE? tempChromMode4 = null;
                if (NumberOfChannels != null)
                {
                    // For example, NumberOfChannels = 4 admits all four ChromMode getters, while 3
                    // stops at ChromMode3.
                    if ((NumberOfChannels ?? 0) >= 4)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_MODE_4))
                            {
                                // Blocked for every device in the 3D dictionary, as its list
                                // contains all four mode tags.
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_MODE_4))
                                {
                                    // The empty MODE_2D list lets channel 4 through in 2D
                                    // acquisition.
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_MODE_4))
                                {
                                    // Blocked in 3D acquisition for devices in the 2D dictionary.
                                    return null;
                                }
                            }
                        }
                        ParameterValue _chromMode4;
                        // The mode entry for channel 4 is optional; absence simply yields null.
                        if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_MODE_4), out _chromMode4))
                        {
                            try
                            {
                                // Converted the same way as the other three channels; see
                                // ChromMode1 for how undefined and non-integral values behave.
                                tempChromMode4 = (PDA_CHROMMODE)Enum.ToObject(typeof(PDA_CHROMMODE), _chromMode4.paramValue);
                            }
                            catch (Exception)
                            {
                                tempChromMode4 = null;
                            }
                        }
                    }
                }
                // Returns channel 4's mode or null.
                return tempChromMode4;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイのモードが吸光度の波長を取得します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int? WaveLength1
        {
            // Channel 1 wavelength from "2DCH_Wavelength#1", returned only when ChromMode1 is
            // ABSORBANCE. The stored number is divided by 100 with integer division before it is
            // returned.
            get
            {
                // Stays null in every non-absorbance mode, even if a wavelength entry exists in
                // ParamDictionary.
                int? tempWaveLength1 = null;
                if (NumberOfChannels != null)
                {
                    // Same count gate as ChromMode1; with NumberOfChannels = 0 this returns null
                    // before any lookup.
                    if ((NumberOfChannels ?? 0) >= 1)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_WAVELENGTH_1))
                            {
                                // Devices in the 3D dictionary list CH_WAVELENGTH_1 as invalid, so
                                // they never get a wavelength here.
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_WAVELENGTH_1))
                                {
                                    // In 2D acquisition the empty MODE_2D list lets the wavelength
                                    // through to the mode test below.
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_WAVELENGTH_1))
                                {
                                    // The 3D acquisition list blocks the wavelength tag as well.
                                    return null;
                                }
                            }
                        }
                        // Calls the ChromMode1 getter, which repeats the count and invalid-item
                        // checks for the mode tag. A null mode compares unequal to ABSORBANCE, so
                        // a missing, blocked or unconvertible mode entry also yields a null
                        // wavelength.
                        if (ChromMode1 == PDA_CHROMMODE.ABSORBANCE)
                        {
                            ParameterValue _waveLength1;
                            // The wavelength tag is a constant, unlike the start, end and
                            // band-width tags, so no SetXmlTag call is needed before this lookup.
                            if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_WAVELENGTH_1), out _waveLength1))
                            {
                                try
                                {
                                    // Convert.ToInt32 handles whatever runtime type paramValue
                                    // has. A null paramValue gives 0, and therefore a wavelength
                                    // of 0, while non-numeric text or a value beyond the Int32
                                    // range throws and is caught below.
                                    tempWaveLength1 = Convert.ToInt32(_waveLength1.paramValue);
                                    // The integer division truncates toward zero. For example, a
                                    // stored 25400 becomes 254, a stored 25499 also becomes 254,
                                    // and a stored 99 becomes 0.
                                    tempWaveLength1 /= 100;
                                }
                                catch (Exception)
                                {
                                    // A format or overflow failure is reported as null instead of
                                    // a partial result.
                                    tempWaveLength1 = null;
                                }
                            }
                        }
                    }
                }
                // Holds the divided wavelength, or null when any step above did not complete.
                return tempWaveLength1;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイのモードが吸光度の波長を取得します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int? WaveLength2
        {
            // Channel 2 wavelength, gated by NumberOfChannels of at least 2 and by ChromMode2
            // being ABSORBANCE. For example, with a stored 32000 it returns 320.
            get
            {
                int? tempWaveLength2 = null;
                if (NumberOfChannels != null)
                {
                    // Channel 2 needs a count of two or more, mirroring ChromMode2, so both
                    // getters agree on when the channel exists.
                    if ((NumberOfChannels ?? 0) >= 2)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_WAVELENGTH_2))
                            {
                                // A 3D-dictionary device stops here because CH_WAVELENGTH_2 is in
                                // its list.
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_WAVELENGTH_2))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_WAVELENGTH_2))
                                {
                                    // A 2D-dictionary device in 3D acquisition stops here.
                                    return null;
                                }
                            }
                        }
                        // Runs the whole ChromMode2 getter again; only ABSORBANCE leads on to
                        // reading the wavelength entry.
                        if (ChromMode2 == PDA_CHROMMODE.ABSORBANCE)
                        {
                            ParameterValue _waveLength2;
                            if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_WAVELENGTH_2), out _waveLength2))
                            {
                                try
                                {
                                    // Null input gives 0, and bad text or overflow throws into the
                                    // catch.
                                    tempWaveLength2 = Convert.ToInt32(_waveLength2.paramValue);
                                    // Divided by 100 and truncated, just like channel 1.
                                    tempWaveLength2 /= 100;
                                }
                                catch (Exception)
                                {
                                    tempWaveLength2 = null;
                                }
                            }
                        }
                    }
                }
                // Returns the channel 2 wavelength or null.
                return tempWaveLength2;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイのモードが吸光度の波長を取得します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int? WaveLength3
        {
            // Channel 3 wavelength, which needs NumberOfChannels of at least 3 and ChromMode3
            // equal to ABSORBANCE.
            get
            {
                int? tempWaveLength3 = null;
                if (NumberOfChannels != null)
                {
                    // A two-channel set returns null here even if "2DCH_Wavelength#3" has an
                    // entry.
                    if ((NumberOfChannels ?? 0) >= 3)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_WAVELENGTH_3))
                            {
                                // The wavelength tag is blocked for every device keyed in the 3D
                                // dictionary.
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_WAVELENGTH_3))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_WAVELENGTH_3))
                                {
                                    return null;
                                }
                            }
                        }
                        // Depends on ChromMode3, which itself depends on the "2DCH_Mode#3" entry,
                        // so both entries must be present and valid.
                        if (ChromMode3 == PDA_CHROMMODE.ABSORBANCE)
                        {
                            ParameterValue _waveLength3;
                            if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_WAVELENGTH_3), out _waveLength3))
                            {
                                try
                                {
                                    // The conversion can throw for non-numeric or out-of-range
                                    // values; those cases become null.
                                    tempWaveLength3 = Convert.ToInt32(_waveLength3.paramValue);
                                    // For example, a stored 21050 becomes 210 after the integer
                                    // division.
                                    tempWaveLength3 /= 100;
                                }
                                catch (Exception)
                                {
                                    tempWaveLength3 = null;
                                }
                            }
                        }
                    }
                }
                // Returns the channel 3 wavelength or null.
                return tempWaveLength3;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイのモードが吸光度の波長を取得します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int? WaveLength4
        {
            // Channel 4 wavelength, read when NumberOfChannels is at least 4 and ChromMode4 is
            // ABSORBANCE.
            get
            {
                int? tempWaveLength4 = null;
                if (NumberOfChannels != null)
                {
                    // Count gate for the fourth channel; any count below 4 yields null here.
                    if ((NumberOfChannels ?? 0) >= 4)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_WAVELENGTH_4))
                            {
                                // Blocked for devices keyed in the 3D dictionary.
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_WAVELENGTH_4))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_WAVELENGTH_4))
                                {
                                    return null;
                                }
                            }
                        }
                        // MAXPLOT and AVERAGE channels skip the wavelength; they expose
                        // StartWaveLength4 and EndWaveLength4 instead.
                        if (ChromMode4 == PDA_CHROMMODE.ABSORBANCE)
                        {
                            ParameterValue _waveLength4;
                            if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_WAVELENGTH_4), out _waveLength4))
                            {
                                try
                                {
                                    // A null paramValue gives 0, and unconvertible values throw
                                    // into the catch.
                                    tempWaveLength4 = Convert.ToInt32(_waveLength4.paramValue);
                                    // Integer division by 100, with the fraction discarded.
                                    tempWaveLength4 /= 100;
                                }
                                catch (Exception)
                                {
                                    tempWaveLength4 = null;
                                }
                            }
                        }
                    }
                }
                // Returns the channel 4 wavelength or null.
                return tempWaveLength4;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイのモードが、フォトダイオードアレイ検出器(最大吸収)の場合もしくは4波長同時取り込みの場合の測定波長の開始波長を設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int? StartWaveLength1
        {
            // Channel 1 start wavelength, read only when ChromMode1 is MAXPLOT or AVERAGE. The tag
            // comes from the CH_BeginWave1 field, so the result depends on SetXmlTag having chosen
            // a tag for the current mode.
            get
            {
                // Stays null in ABSORBANCE mode, where SetXmlTag clears CH_BeginWave1.
                int? tempWaveLength1 = null;
                if (NumberOfChannels != null)
                {
                    // Channel 1 is admitted by any positive NumberOfChannels.
                    if ((NumberOfChannels ?? 0) >= 1)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_BeginWave1))
                            {
                                // The constructor stored the value CH_BeginWave1 had at that
                                // moment, not a reference to the field. Once SetXmlTag assigns a
                                // tag, this test compares the new string with that earlier value.
                                // For the devices whose lists also hold the mode tags, ChromMode1
                                // is null anyway, so the mode test below still ends in null.
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_BeginWave1))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_BeginWave1))
                                {
                                    // In 3D acquisition, a device keyed in the 2D dictionary is
                                    // checked against the MODE_3D list, which the constructor
                                    // filled with the start-wavelength slots too.
                                    return null;
                                }
                            }
                        }
                        // The non-short-circuit | evaluates both sides, so the ChromMode1 getter
                        // and its dictionary lookups run twice. Only MAXPLOT and AVERAGE continue;
                        // these are exactly the modes for which SetXmlTag gives CH_BeginWave1 a
                        // tag.
                        if ((ChromMode1 == PDA_CHROMMODE.MAXPLOT) | (ChromMode1 == PDA_CHROMMODE.AVERAGE))
                        {
                            ParameterValue _waveLength1;
                            // With MAXPLOT the key uses "2DCH_PaxPlot_Begin_Wavelength#1", and
                            // with AVERAGE it uses "2DCH_Begin_Wavelength#1". If SetXmlTag has not
                            // run since the mode was stored, the field holds whatever it had
                            // before, which may be a tag for a different mode.
                            if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_BeginWave1), out _waveLength1))
                            {
                                try
                                {
                                    // Same conversion rules as the wavelength getters: a null
                                    // value gives 0, and bad text or overflow throws.
                                    tempWaveLength1 = Convert.ToInt32(_waveLength1.paramValue);
                                    // Divided by 100 and truncated, so a stored 19000 becomes 190.
                                    tempWaveLength1 /= 100;
                                }
                                catch (Exception)
                                {
                                    // Conversion errors surface as null, never as an exception to
                                    // the caller.
                                    tempWaveLength1 = null;
                                }
                            }
                        }
                    }
                }
                // Returns the channel 1 start wavelength or null.
                return tempWaveLength1;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイのモードが、フォトダイオードアレイ検出器(最大吸収)の場合もしくは4波長同時取り込みの場合の測定波長の開始波長を設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int? StartWaveLength2
        {
            // Channel 2 start wavelength, read only for MAXPLOT or AVERAGE on channel 2, with the
            // tag taken from CH_BeginWave2.
            get
            {
                int? tempWaveLength2 = null;
                if (NumberOfChannels != null)
                {
                    // Needs NumberOfChannels of 2 or more.
                    if ((NumberOfChannels ?? 0) >= 2)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_BeginWave2))
                            {
                                // Blocked for devices keyed in the 3D dictionary, through the
                                // value CH_BeginWave2 had when their list was built.
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_BeginWave2))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_BeginWave2))
                                {
                                    return null;
                                }
                            }
                        }
                        // Evaluates ChromMode2 twice because of the | operator. Both results come
                        // from the same ParamDictionary entry unless it changes in between.
                        if ((ChromMode2 == PDA_CHROMMODE.MAXPLOT) | (ChromMode2 == PDA_CHROMMODE.AVERAGE))
                        {
                            ParameterValue _waveLength2;
                            // The key tag is whatever SetXmlTag last stored in CH_BeginWave2,
                            // chosen from MAXPLOT or AVERAGE.
                            if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_BeginWave2), out _waveLength2))
                            {
                                try
                                {
                                    tempWaveLength2 = Convert.ToInt32(_waveLength2.paramValue);
                                    // The stored value is divided by 100 with truncation.
                                    tempWaveLength2 /= 100;
                                }
                                catch (Exception)
                                {
                                    tempWaveLength2 = null;
                                }
                            }
                        }
                    }
                }
                // Returns the channel 2 start wavelength or null.
                return tempWaveLength2;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイのモードが、フォトダイオードアレイ検出器(最大吸収)の場合もしくは4波長同時取り込みの場合の測定波長の開始波長を設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int? StartWaveLength3
        {
            // Channel 3 start wavelength for MAXPLOT or AVERAGE, with the tag taken from
            // CH_BeginWave3.
            get
            {
                int? tempWaveLength3 = null;
                if (NumberOfChannels != null)
                {
                    // Needs NumberOfChannels of 3 or more.
                    if ((NumberOfChannels ?? 0) >= 3)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_BeginWave3))
                            {
                                // 3D-dictionary devices stop here or at the mode test, since their
                                // mode tag is blocked as well.
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_BeginWave3))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_BeginWave3))
                                {
                                    return null;
                                }
                            }
                        }
                        // Any other mode, including ABSORBANCE and null, skips the lookup and
                        // returns null.
                        if ((ChromMode3 == PDA_CHROMMODE.MAXPLOT) | (ChromMode3 == PDA_CHROMMODE.AVERAGE))
                        {
                            ParameterValue _waveLength3;
                            // Looks up the tag SetXmlTag chose for channel 3.
                            if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_BeginWave3), out _waveLength3))
                            {
                                try
                                {
                                    tempWaveLength3 = Convert.ToInt32(_waveLength3.paramValue);
                                    // For example, a stored 40075 becomes 400 after the integer
                                    // division.
                                    tempWaveLength3 /= 100;
                                }
                                catch (Exception)
                                {
                                    tempWaveLength3 = null;
                                }
                            }
                        }
                    }
                }
                // Returns the channel 3 start wavelength or null.
                return tempWaveLength3;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイのモードが、フォトダイオードアレイ検出器(最大吸収)の場合もしくは4波長同時取り込みの場合の測定波長の開始波長を設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int? StartWaveLength4
        {
            // Channel 4 start wavelength for MAXPLOT or AVERAGE, with the tag taken from
            // CH_BeginWave4.
            get
            {
                int? tempWaveLength4 = null;
                if (NumberOfChannels != null)
                {
                    // Needs NumberOfChannels of 4.
                    if ((NumberOfChannels ?? 0) >= 4)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_BeginWave4))
                            {
                                // Blocked for 3D-dictionary devices.
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_BeginWave4))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_BeginWave4))
                                {
                                    return null;
                                }
                            }
                        }
                        // Requires ChromMode4 to be one of the two ranged modes.
                        if ((ChromMode4 == PDA_CHROMMODE.MAXPLOT) | (ChromMode4 == PDA_CHROMMODE.AVERAGE))
                        {
                            ParameterValue _waveLength4;
                            // The CH_BeginWave4 tag must have been set by SetXmlTag for this
                            // lookup to find the intended entry.
                            if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_BeginWave4), out _waveLength4))
                            {
                                try
                                {
                                    tempWaveLength4 = Convert.ToInt32(_waveLength4.paramValue);
                                    // Divided by 100 and truncated.
                                    tempWaveLength4 /= 100;
                                }
                                catch (Exception)
                                {
                                    tempWaveLength4 = null;
                                }
                            }
                        }
                    }
                }
                // Returns the channel 4 start wavelength or null.
                return tempWaveLength4;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイのモードが、フォトダイオードアレイ検出器(最大吸収)の場合もしくは4波長同時取り込みの場合の測定波長の終了波長を設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int? EndWaveLength1
        {
            // Channel 1 end wavelength, read under the same mode and tag rules as StartWaveLength1
            // but through CH_EndWave1. With MAXPLOT that field names
            // "2DCH_PaxPlot_End_Wavelength#1", and with AVERAGE it names "2DCH_End_Wavelength#1".
            get
            {
                int? tempWaveLength1 = null;
                if (NumberOfChannels != null)
                {
                    // Admitted by any positive NumberOfChannels.
                    if ((NumberOfChannels ?? 0) >= 1)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_EndWave1))
                            {
                                // As with the start tag, the list entry is the value CH_EndWave1
                                // held when the constructor ran.
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_EndWave1))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_EndWave1))
                                {
                                    return null;
                                }
                            }
                        }
                        // Both sides of | run, so ChromMode1 is decoded twice here.
                        if ((ChromMode1 == PDA_CHROMMODE.MAXPLOT) | (ChromMode1 == PDA_CHROMMODE.AVERAGE))
                        {
                            ParameterValue _waveLength1;
                            // Uses the end tag that SetXmlTag selected; in ABSORBANCE mode the
                            // field is null and the branch is not reached.
                            if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_EndWave1), out _waveLength1))
                            {
                                try
                                {
                                    tempWaveLength1 = Convert.ToInt32(_waveLength1.paramValue);
                                    // For example, a stored 40000 becomes 400, which pairs with a
                                    // start of 190 for a 190–400 range.
                                    tempWaveLength1 /= 100;
                                }
                                catch (Exception)
                                {
                                    tempWaveLength1 = null;
                                }
                            }
                        }
                    }
                }
                // Returns the channel 1 end wavelength or null.
                return tempWaveLength1;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイのモードが、フォトダイオードアレイ検出器(最大吸収)の場合もしくは4波長同時取り込みの場合の測定波長の終了波長を設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int? EndWaveLength2
        {
            // Channel 2 end wavelength, read for MAXPLOT or AVERAGE through CH_EndWave2.
            get
            {
                int? tempWaveLength2 = null;
                if (NumberOfChannels != null)
                {
                    // Needs at least two channels.
                    if ((NumberOfChannels ?? 0) >= 2)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_EndWave2))
                            {
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_EndWave2))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_EndWave2))
                                {
                                    return null;
                                }
                            }
                        }
                        // Skips the read for ABSORBANCE, null and any undefined mode value.
                        if ((ChromMode2 == PDA_CHROMMODE.MAXPLOT) | (ChromMode2 == PDA_CHROMMODE.AVERAGE))
                        {
                            ParameterValue _waveLength2;
                            // The key tag comes from SetXmlTag's choice for channel 2.
                            if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_EndWave2), out _waveLength2))
                            {
                                try
                                {
                                    tempWaveLength2 = Convert.ToInt32(_waveLength2.paramValue);
                                    // Integer division by 100.
                                    tempWaveLength2 /= 100;
                                }
                                catch (Exception)
                                {
                                    tempWaveLength2 = null;
                                }
                            }
                        }
                    }
                }
                // Returns the channel 2 end wavelength or null.
                return tempWaveLength2;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイのモードが、フォトダイオードアレイ検出器(最大吸収)の場合もしくは4波長同時取り込みの場合の測定波長の終了波長を設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int? EndWaveLength3
        {
            // Channel 3 end wavelength, read for MAXPLOT or AVERAGE through CH_EndWave3.
            get
            {
                int? tempWaveLength3 = null;
                if (NumberOfChannels != null)
                {
                    // Needs at least three channels.
                    if ((NumberOfChannels ?? 0) >= 3)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_EndWave3))
                            {
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_EndWave3))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_EndWave3))
                                {
                                    return null;
                                }
                            }
                        }
                        // ChromMode3 is evaluated on both sides of |.
                        if ((ChromMode3 == PDA_CHROMMODE.MAXPLOT) | (ChromMode3 == PDA_CHROMMODE.AVERAGE))
                        {
                            ParameterValue _waveLength3;
                            // Looks up the channel 3 end tag set by SetXmlTag.
                            if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_EndWave3), out _waveLength3))
                            {
                                try
                                {
                                    tempWaveLength3 = Convert.ToInt32(_waveLength3.paramValue);
                                    // The stored value is divided by 100 with truncation.
                                    tempWaveLength3 /= 100;
                                }
                                catch (Exception)
                                {
                                    tempWaveLength3 = null;
                                }
                            }
                        }
                    }
                }
                // Returns the channel 3 end wavelength or null.
                return tempWaveLength3;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイのモードが、フォトダイオードアレイ検出器(最大吸収)の場合もしくは4波長同時取り込みの場合の測定波長の終了波長を設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int? EndWaveLength4
        {
            // Channel 4 end wavelength, read for MAXPLOT or AVERAGE through CH_EndWave4.
            get
            {
                int? tempWaveLength4 = null;
                if (NumberOfChannels != null)
                {
                    // Needs four channels.
                    if ((NumberOfChannels ?? 0) >= 4)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_EndWave4))
                            {
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_EndWave4))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_EndWave4))
                                {
                                    return null;
                                }
                            }
                        }
                        // Only the two ranged modes proceed.
                        if ((ChromMode4 == PDA_CHROMMODE.MAXPLOT) | (ChromMode4 == PDA_CHROMMODE.AVERAGE))
                        {
                            ParameterValue _waveLength4;
                            // The lookup uses the channel 4 end tag chosen by SetXmlTag.
                            if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_EndWave4), out _waveLength4))
                            {
                                try
                                {
                                    tempWaveLength4 = Convert.ToInt32(_waveLength4.paramValue);
                                    // Integer division by 100.
                                    tempWaveLength4 /= 100;
                                }
                                catch (Exception)
                                {
                                    tempWaveLength4 = null;
                                }
                            }
                        }
                    }
                }
                // Returns the channel 4 end wavelength or null.
                return tempWaveLength4;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイのモードが、フォトダイオードアレイ検出器(最大吸収)の場合もしくは4波長同時取り込みの場合の測定波長の波長帯域を設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public short? BandWidth1
        {
            // Channel 1 band width, read when ChromMode1 is ABSORBANCE or MAXPLOT, with the tag
            // taken from CH_BandWidth1. SetXmlTag points that field at "2DCH_Bandwidth#1" for
            // ABSORBANCE and at "2DCH_MaxPlot_Bandwidth#1" for MAXPLOT.
            get
            {
                // Stays null for AVERAGE, where SetXmlTag sets CH_BandWidth1 to null.
                short? tempBandWidth1 = null;
                if (NumberOfChannels != null)
                {
                    // Admitted by any positive NumberOfChannels.
                    if ((NumberOfChannels ?? 0) >= 1)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_BandWidth1))
                            {
                                // The list entry for this slot is the value CH_BandWidth1 had at
                                // construction, not the tag SetXmlTag assigns later.
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_BandWidth1))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_BandWidth1))
                                {
                                    return null;
                                }
                            }
                        }
                        // The mode set differs from the start and end getters: ABSORBANCE and
                        // MAXPLOT qualify here, AVERAGE does not. The | operator still evaluates
                        // ChromMode1 twice.
                        if ((ChromMode1 == PDA_CHROMMODE.ABSORBANCE) | (ChromMode1 == PDA_CHROMMODE.MAXPLOT))
                        {
                            ParameterValue _bandWidth1;
                            // The lookup key depends on the mode-specific tag in CH_BandWidth1.
                            if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_BandWidth1), out _bandWidth1))
                            {
                                try
                                {
                                    // Unlike the wavelength getters, the value is not divided by
                                    // 100. Values outside -32768 to 32767 throw OverflowException,
                                    // and a null paramValue gives 0.
                                    tempBandWidth1 = Convert.ToInt16(_bandWidth1.paramValue);
                                }
                                catch (Exception)
                                {
                                    // Overflow and format errors both turn into null.
                                    tempBandWidth1 = null;
                                }
                            }
                        }
                    }
                }
                // Returns the channel 1 band width or null.
                return tempBandWidth1;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイのモードが、フォトダイオードアレイ検出器(最大吸収)の場合もしくは4波長同時取り込みの場合の測定波長の波長帯域を設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public short? BandWidth2
        {
            // Channel 2 band width for ABSORBANCE or MAXPLOT, with the tag taken from
            // CH_BandWidth2.
            get
            {
                short? tempBandWidth2 = null;
                if (NumberOfChannels != null)
                {
                    // Needs at least two channels.
                    if ((NumberOfChannels ?? 0) >= 2)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_BandWidth2))
                            {
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_BandWidth2))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_BandWidth2))
                                {
                                    return null;
                                }
                            }
                        }
                        // AVERAGE and null modes skip the lookup.
                        if ((ChromMode2 == PDA_CHROMMODE.ABSORBANCE) | (ChromMode2 == PDA_CHROMMODE.MAXPLOT))
                        {
                            ParameterValue _bandWidth2;
                            // The CH_BandWidth2 tag must match the current mode for the intended
                            // entry to be found.
                            if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_BandWidth2), out _bandWidth2))
                            {
                                try
                                {
                                    // Returned as stored, narrowed to a short.
                                    tempBandWidth2 = Convert.ToInt16(_bandWidth2.paramValue);
                                }
                                catch (Exception)
                                {
                                    tempBandWidth2 = null;
                                }
                            }
                        }
                    }
                }
                // Returns the channel 2 band width or null.
                return tempBandWidth2;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイのモードが、フォトダイオードアレイ検出器(最大吸収)の場合もしくは4波長同時取り込みの場合の測定波長の波長帯域を設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public short? BandWidth3
        {
            // Channel 3 band width for ABSORBANCE or MAXPLOT, with the tag taken from
            // CH_BandWidth3.
            get
            {
                short? tempBandWidth3 = null;
                if (NumberOfChannels != null)
                {
                    // Needs at least three channels.
                    if ((NumberOfChannels ?? 0) >= 3)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_BandWidth3))
                            {
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_BandWidth3))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_BandWidth3))
                                {
                                    return null;
                                }
                            }
                        }
                        // ChromMode3 is decoded on both sides of |.
                        if ((ChromMode3 == PDA_CHROMMODE.ABSORBANCE) | (ChromMode3 == PDA_CHROMMODE.MAXPLOT))
                        {
                            ParameterValue _bandWidth3;
                            if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_BandWidth3), out _bandWidth3))
                            {
                                try
                                {
                                    // For example, a stored 4 gives 4, while 40000 overflows a
                                    // short and gives null.
                                    tempBandWidth3 = Convert.ToInt16(_bandWidth3.paramValue);
                                }
                                catch (Exception)
                                {
                                    tempBandWidth3 = null;
                                }
                            }
                        }
                    }
                }
                // Returns the channel 3 band width or null.
                return tempBandWidth3;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイのモードが、フォトダイオードアレイ検出器(最大吸収)の場合もしくは4波長同時取り込みの場合の測定波長の波長帯域を設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public short? BandWidth4
        {
            // Channel 4 band width for ABSORBANCE or MAXPLOT, with the tag taken from
            // CH_BandWidth4.
            get
            {
                short? tempBandWidth4 = null;
                if (NumberOfChannels != null)
                {
                    // Needs four channels.
                    if ((NumberOfChannels ?? 0) >= 4)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_BandWidth4))
                            {
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_BandWidth4))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_BandWidth4))
                                {
                                    return null;
                                }
                            }
                        }
                        // Only ABSORBANCE and MAXPLOT lead to the lookup.
                        if ((ChromMode4 == PDA_CHROMMODE.ABSORBANCE) | (ChromMode4 == PDA_CHROMMODE.MAXPLOT))
                        {
                            ParameterValue _bandWidth4;
                            if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_BandWidth4), out _bandWidth4))
                            {
                                try
                                {
                                    // Converted to a short without scaling.
                                    tempBandWidth4 = Convert.ToInt16(_bandWidth4.paramValue);
                                }
                                catch (Exception)
                                {
                                    tempBandWidth4 = null;
                                }
                            }
                        }
                    }
                }
                // Returns the channel 4 band width or null.
                return tempBandWidth4;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイの極性を設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public PDA_POLARITY? Polarity1
        {
            // Channel 1 polarity, decoded from "2DCH_Polarity#1" in the same way as ChromMode1. It
            // does not depend on the chromatogram mode, so it is read whenever the channel exists
            // and the tag is not blocked.
            get
            {
                // Stays null unless the entry is present and integral.
                PDA_POLARITY? tempPolarity1 = null;
                if (NumberOfChannels != null)
                {
                    // Admitted by any positive NumberOfChannels.
                    if ((NumberOfChannels ?? 0) >= 1)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_POLARITY_1))
                            {
                                // 3D-dictionary devices list CH_POLARITY_1, so they get null here.
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_POLARITY_1))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_POLARITY_1))
                                {
                                    return null;
                                }
                            }
                        }

                        ParameterValue _polarity1;
                        // No mode test precedes this lookup, unlike the wavelength and band-width
                        // getters.
                        if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_POLARITY_1), out _polarity1))
                        {
                            try
                            {
                                // Enum.ToObject accepts undefined integers, so an unexpected
                                // stored number comes back as an unnamed PDA_POLARITY value rather
                                // than null.
                                tempPolarity1 = (PDA_POLARITY)Enum.ToObject(typeof(PDA_POLARITY), _polarity1.paramValue);
                            }
                            catch (Exception)
                            {
                                // Non-integral or null values become null.
                                tempPolarity1 = null;
                            }
                        }
                    }
                }
                // Returns channel 1's polarity or null.
                return tempPolarity1;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイの極性を設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public PDA_POLARITY? Polarity2
        {
            // Channel 2 polarity from "2DCH_Polarity#2", read whenever channel 2 exists and the
            // tag is not blocked.
            get
            {
                PDA_POLARITY? tempPolarity2 = null;
                if (NumberOfChannels != null)
                {
                    // Needs at least two channels.
                    if ((NumberOfChannels ?? 0) >= 2)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_POLARITY_2))
                            {
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_POLARITY_2))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_POLARITY_2))
                                {
                                    return null;
                                }
                            }
                        }

                        ParameterValue _polarity2;
                        // Independent of ChromMode2.
                        if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_POLARITY_2), out _polarity2))
                        {
                            try
                            {
                                // Undefined integers are passed through as they are.
                                tempPolarity2 = (PDA_POLARITY)Enum.ToObject(typeof(PDA_POLARITY), _polarity2.paramValue);
                            }
                            catch (Exception)
                            {
                                tempPolarity2 = null;
                            }
                        }
                    }
                }
                // Returns channel 2's polarity or null.
                return tempPolarity2;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイの極性を設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public PDA_POLARITY? Polarity3
        {
            // Channel 3 polarity from "2DCH_Polarity#3".
            get
            {
                PDA_POLARITY? tempPolarity3 = null;
                if (NumberOfChannels != null)
                {
                    // Needs at least three channels.
                    if ((NumberOfChannels ?? 0) >= 3)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_POLARITY_3))
                            {
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_POLARITY_3))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_POLARITY_3))
                                {
                                    return null;
                                }
                            }
                        }

                        ParameterValue _polarity3;
                        // Looks up the constant tag under METHODSTREAM.
                        if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_POLARITY_3), out _polarity3))
                        {
                            try
                            {
                                // Same Enum.ToObject conversion as the other channels.
                                tempPolarity3 = (PDA_POLARITY)Enum.ToObject(typeof(PDA_POLARITY), _polarity3.paramValue);
                            }
                            catch (Exception)
                            {
                                tempPolarity3 = null;
                            }
                        }
                    }
                }
                // Returns channel 3's polarity or null.
                return tempPolarity3;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイの極性を設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public PDA_POLARITY? Polarity4
        {
            // Channel 4 polarity from "2DCH_Polarity#4".
            get
            {
                PDA_POLARITY? tempPolarity4 = null;
                if (NumberOfChannels != null)
                {
                    // Needs four channels.
                    if ((NumberOfChannels ?? 0) >= 4)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_POLARITY_4))
                            {
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_POLARITY_4))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_POLARITY_4))
                                {
                                    return null;
                                }
                            }
                        }

                        ParameterValue _polarity4;
                        // Looks up the constant tag under METHODSTREAM.
                        if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_POLARITY_4), out _polarity4))
                        {
                            try
                            {
                                // Integral values convert, defined or not.
                                tempPolarity4 = (PDA_POLARITY)Enum.ToObject(typeof(PDA_POLARITY), _polarity4.paramValue);
                            }
                            catch (Exception)
                            {
                                tempPolarity4 = null;
                            }
                        }
                    }
                }
                // Returns channel 4's polarity or null.
                return tempPolarity4;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイがリファレンス波長補正で使用する波長を指定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool? RefCorrect1
        {
            // Channel 1 reference-correction flag from "2DCH_Ref#1", mapped to a bool. A stored 1
            // is true, any other integer is false, and null means the entry was unavailable or
            // could not be converted.
            get
            {
                // Holds the converted integer only long enough to map it to a bool; the getter
                // never returns it.
                int? tempRefCorrect1 = null;
                if (NumberOfChannels != null)
                {
                    // Admitted by any positive NumberOfChannels.
                    if ((NumberOfChannels ?? 0) >= 1)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_REF_1))
                            {
                                // Devices keyed in the 3D dictionary list CH_REF_1 as invalid.
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_REF_1))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_REF_1))
                                {
                                    return null;
                                }
                            }
                        }

                        ParameterValue _refCorrect1;
                        // Not tied to any chromatogram mode.
                        if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_REF_1), out _refCorrect1))
                        {
                            try
                            {
                                // Convert.ToInt32 returns a plain int, so once it succeeds the
                                // null test below passes. A null paramValue gives 0 and thus
                                // false.
                                tempRefCorrect1 = Convert.ToInt32(_refCorrect1.paramValue);
                                if (tempRefCorrect1 != null)
                                {
                                    // Only an exact 1 counts as enabled; for example, 2 or -1 give
                                    // false.
                                    if (tempRefCorrect1 == 1)
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        // Every successfully converted value other than 1 ends
                                        // here.
                                        return false;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // After a conversion failure control falls through to the final
                                // return null.
                                tempRefCorrect1 = null;
                            }
                        }
                    }
                }
                // Reached when the channel is missing, the entry is absent, or conversion failed;
                // all of these report null.
                return null;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイがリファレンス波長補正で使用する波長を指定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool? RefCorrect2
        {
            // Channel 2 reference-correction flag from "2DCH_Ref#2", with 1 meaning true and any
            // other integer meaning false.
            get
            {
                int? tempRefCorrect2 = null;
                if (NumberOfChannels != null)
                {
                    // Needs at least two channels.
                    if ((NumberOfChannels ?? 0) >= 2)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_REF_2))
                            {
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_REF_2))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_REF_2))
                                {
                                    return null;
                                }
                            }
                        }
                        ParameterValue _refCorrect2;
                        if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_REF_2), out _refCorrect2))
                        {
                            try
                            {
                                // The conversion result is never null, so success always leads to
                                // a true or false return.
                                tempRefCorrect2 = Convert.ToInt32(_refCorrect2.paramValue);
                                if (tempRefCorrect2 != null)
                                {
                                    // For example, a stored 0 returns false and a stored 1 returns
                                    // true.
                                    if (tempRefCorrect2 == 1)
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                tempRefCorrect2 = null;
                            }
                        }
                    }
                }
                // Reports null when the flag could not be read.
                return null;
            }
        }

        /// <summary>
        ///     2Dまたは3Dゲートウェイがリファレンス波長補正で使用する波長を指定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool? RefCorrect3
        {
            // Channel 3 reference-correction flag from "2DCH_Ref#3".
            get
            {
                int? tempRefCorrect3 = null;
                if (NumberOfChannels != null)
                {
                    // Needs at least three channels.
                    if ((NumberOfChannels ?? 0) >= 3)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_REF_3))
                            {
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_REF_3))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_REF_3))
                                {
                                    return null;
                                }
                            }
                        }
                        ParameterValue _refCorrect3;
                        if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_REF_3), out _refCorrect3))
                        {
                            try
                            {
                                // A stored 1 gives true; other integers, including 0, give false.
                                tempRefCorrect3 = Convert.ToInt32(_refCorrect3.paramValue);
                                if (tempRefCorrect3 != null)
                                {
                                    if (tempRefCorrect3 == 1)
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                tempRefCorrect3 = null;
                            }
                        }
                    }
                }
                // Reports null when the channel or entry is unavailable or unconvertible.
                return null;
            }
        }


        /// <summary>
        ///     2Dまたは3Dゲートウェイがリファレンス波長補正で使用する波長を指定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool? RefCorrect4
        {
            // Channel 4 reference-correction flag from "2DCH_Ref#4".
            get
            {
                int? tempRefCorrect4 = null;
                if (NumberOfChannels != null)
                {
                    // Needs four channels.
                    if ((NumberOfChannels ?? 0) >= 4)
                    {
                        // 無効項目はリストになければ取得する
                        // Device_Dictionaryに該当デバイスがあるか
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // 無効項目か
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CH_REF_4))
                            {
                                return null;
                            }
                        }// Device_Dictionaryに該当デバイスがあるか
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            // 該当デバイス内のDictionaryを取得
                            Dictionary<PDA_ACQUISITIONMODE, List<string>> deviceDic = InvalidItem_Device_Dictionary_2D[DeviceID];
                            // モードが2Dか
                            if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_2D].Contains(CH_REF_4))
                                {
                                    return null;
                                }
                            }// モードが3Dか
                            else if (DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                // 無効リストにあるか
                                if (deviceDic[PDA_ACQUISITIONMODE.MODE_3D].Contains(CH_REF_4))
                                {
                                    return null;
                                }
                            }
                        }
                        ParameterValue _refCorrect4;
                        if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CH_REF_4), out _refCorrect4))
                        {
                            try
                            {
                                // Maps 1 to true and every other converted integer to false.
                                tempRefCorrect4 = Convert.ToInt32(_refCorrect4.paramValue);
                                if (tempRefCorrect4 != null)
                                {
                                    if (tempRefCorrect4 == 1)
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                tempRefCorrect4 = null;
                            }
                        }
                    }
                }
                // Reports null when the value could not be read.
                return null;
            }
        }

        /// <summary>
        /// Tag names the StartWaveLength getters use, one per channel; SetXmlTag assigns them from
        /// ChromModeN. Until SetXmlTag runs they hold their default, and ABSORBANCE sets them to
        /// null.
        /// </summary>
        internal string CH_BeginWave1;
        internal string CH_BeginWave2;
        internal string CH_BeginWave3;
        internal string CH_BeginWave4;
        /// <summary>
        /// Tag names the EndWaveLength getters use, one per channel, set by SetXmlTag under the
        /// same rules as the start tags.
        /// </summary>
        internal string CH_EndWave1;
        internal string CH_EndWave2;
        internal string CH_EndWave3;
        internal string CH_EndWave4;
        /// <summary>
        /// Tag names the BandWidth getters use, one per channel; SetXmlTag sets them for ABSORBANCE
        /// and MAXPLOT and clears them for AVERAGE.
        /// </summary>
        internal string CH_BandWidth1;
        internal string CH_BandWidth2;
        internal string CH_BandWidth3;
        internal string CH_BandWidth4;

        /// <summary>
        /// Builds a new empty ParamDictionary and the invalid-item structures, replacing any the
        /// base constructor may have assigned. It then fills four device lists with all 28 channel
        /// tags and registers them in the 3D and 2D dictionaries. Dictionary.Add would throw on a
        /// repeated key, and each key is added once here.
        /// </summary>
        internal PDAChannelSetParam() : base()
        {
            // パラメータ用ディクショナリの初期化
            ParamDictionary = new Dictionary<ParameterKey, ParameterValue>();
            // 確認正常系
            InvalidItem_Device_Dictionary_3D = new Dictionary<LC_DeviceID_Detector, List<string>>();
            // 確認正常系
            InvalidItem_Device_Dictionary_2D = new Dictionary<LC_DeviceID_Detector, Dictionary<PDA_ACQUISITIONMODE, List<string>>>();
            // One list per detector setting; the 3D dictionary later keys two of these lists
            // directly by device.
            InvalidItemList_Device_SPDM10Avp = new List<string>();
            InvalidItemList_Device_SPDM20A = new List<string>();
            // Becomes the MODE_3D sub-list of a device registered in the 2D dictionary.
            InvalidItemList_Device_SPDM30A_3D = new List<string>();
            // Its MODE_2D counterpart; nothing is added to it, so in 2D acquisition that device
            // has no blocked tags.
            InvalidItemList_Device_SPDM30A_2D = new List<string>();
            // MODE_3D sub-list for the second device in the 2D dictionary.
            InvalidItemList_Device_LC2030_2040PDADetector_3D = new List<string>();
            // Left empty as well, so the second 2D-dictionary device has no blocked tags in 2D
            // acquisition.
            InvalidItemList_Device_LC2030_2040PDADetector_2D = new List<string>();
            //--------------------------------------------------------------------
            //             無効項目
            //--------------------------------------------------------------------

            //-----Device_SPDM10Avp-----
            InvalidItemList_Device_SPDM10Avp.Add(CH_MODE_1);
            // The mode tags are constants, so they enter the list with their real text and the
            // ChromMode getters' Contains tests match them exactly.
            InvalidItemList_Device_SPDM10Avp.Add(CH_MODE_2);
            InvalidItemList_Device_SPDM10Avp.Add(CH_MODE_3);
            InvalidItemList_Device_SPDM10Avp.Add(CH_MODE_4);
            InvalidItemList_Device_SPDM10Avp.Add(CH_WAVELENGTH_1);
            InvalidItemList_Device_SPDM10Avp.Add(CH_WAVELENGTH_2);
            InvalidItemList_Device_SPDM10Avp.Add(CH_WAVELENGTH_3);
            InvalidItemList_Device_SPDM10Avp.Add(CH_WAVELENGTH_4);
            // CH_BandWidth1–4 here, and the CH_BeginWave and CH_EndWave fields below, are instance
            // fields with no initializer. Nothing earlier in this constructor sets them, so the
            // list stores the value each holds at this moment, and SetXmlTag's later assignments
            // do not change these entries.
            InvalidItemList_Device_SPDM10Avp.Add(CH_BandWidth1);
            InvalidItemList_Device_SPDM10Avp.Add(CH_BandWidth2);
            InvalidItemList_Device_SPDM10Avp.Add(CH_BandWidth3);
            InvalidItemList_Device_SPDM10Avp.Add(CH_BandWidth4);
            // Start-wavelength slots, captured at their current field values as explained for the
            // band-width slots.
            InvalidItemList_Device_SPDM10Avp.Add(CH_BeginWave1);
            InvalidItemList_Device_SPDM10Avp.Add(CH_BeginWave2);
            InvalidItemList_Device_SPDM10Avp.Add(CH_BeginWave3);
            InvalidItemList_Device_SPDM10Avp.Add(CH_BeginWave4);
            InvalidItemList_Device_SPDM10Avp.Add(CH_EndWave1);
            InvalidItemList_Device_SPDM10Avp.Add(CH_EndWave2);
            InvalidItemList_Device_SPDM10Avp.Add(CH_EndWave3);
            InvalidItemList_Device_SPDM10Avp.Add(CH_EndWave4);
            // Polarity tags are constants and match the Polarity getters exactly.
            InvalidItemList_Device_SPDM10Avp.Add(CH_POLARITY_1);
            InvalidItemList_Device_SPDM10Avp.Add(CH_POLARITY_2);
            InvalidItemList_Device_SPDM10Avp.Add(CH_POLARITY_3);
            InvalidItemList_Device_SPDM10Avp.Add(CH_POLARITY_4);
            // Reference tags complete the 28 entries: seven settings for each of four channels.
            InvalidItemList_Device_SPDM10Avp.Add(CH_REF_1);
            InvalidItemList_Device_SPDM10Avp.Add(CH_REF_2);
            InvalidItemList_Device_SPDM10Avp.Add(CH_REF_3);
            InvalidItemList_Device_SPDM10Avp.Add(CH_REF_4);
            //-----Device_SPDM20A-----
            InvalidItemList_Device_SPDM20A.Add(CH_MODE_1);
            // This second device's list repeats the same 28 tags, so it blocks the same properties
            // as the first.
            InvalidItemList_Device_SPDM20A.Add(CH_MODE_2);
            InvalidItemList_Device_SPDM20A.Add(CH_MODE_3);
            InvalidItemList_Device_SPDM20A.Add(CH_MODE_4);
            InvalidItemList_Device_SPDM20A.Add(CH_WAVELENGTH_1);
            InvalidItemList_Device_SPDM20A.Add(CH_WAVELENGTH_2);
            InvalidItemList_Device_SPDM20A.Add(CH_WAVELENGTH_3);
            InvalidItemList_Device_SPDM20A.Add(CH_WAVELENGTH_4);
            InvalidItemList_Device_SPDM20A.Add(CH_BandWidth1);
            InvalidItemList_Device_SPDM20A.Add(CH_BandWidth2);
            InvalidItemList_Device_SPDM20A.Add(CH_BandWidth3);
            InvalidItemList_Device_SPDM20A.Add(CH_BandWidth4);
            InvalidItemList_Device_SPDM20A.Add(CH_BeginWave1);
            InvalidItemList_Device_SPDM20A.Add(CH_BeginWave2);
            InvalidItemList_Device_SPDM20A.Add(CH_BeginWave3);
            InvalidItemList_Device_SPDM20A.Add(CH_BeginWave4);
            InvalidItemList_Device_SPDM20A.Add(CH_EndWave1);
            InvalidItemList_Device_SPDM20A.Add(CH_EndWave2);
            InvalidItemList_Device_SPDM20A.Add(CH_EndWave3);
            InvalidItemList_Device_SPDM20A.Add(CH_EndWave4);
            InvalidItemList_Device_SPDM20A.Add(CH_POLARITY_1);
            InvalidItemList_Device_SPDM20A.Add(CH_POLARITY_2);
            InvalidItemList_Device_SPDM20A.Add(CH_POLARITY_3);
            InvalidItemList_Device_SPDM20A.Add(CH_POLARITY_4);
            InvalidItemList_Device_SPDM20A.Add(CH_REF_1);
            InvalidItemList_Device_SPDM20A.Add(CH_REF_2);
            InvalidItemList_Device_SPDM20A.Add(CH_REF_3);
            InvalidItemList_Device_SPDM20A.Add(CH_REF_4);
            //-----Device_SPDM30A(3D)-----
            InvalidItemList_Device_SPDM30A_3D.Add(CH_MODE_1);
            // Used only as the MODE_3D list of its device, so these blocks apply only in 3D
            // acquisition.
            InvalidItemList_Device_SPDM30A_3D.Add(CH_MODE_2);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_MODE_3);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_MODE_4);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_WAVELENGTH_1);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_WAVELENGTH_2);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_WAVELENGTH_3);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_WAVELENGTH_4);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_BandWidth1);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_BandWidth2);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_BandWidth3);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_BandWidth4);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_BeginWave1);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_BeginWave2);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_BeginWave3);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_BeginWave4);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_EndWave1);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_EndWave2);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_EndWave3);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_EndWave4);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_POLARITY_1);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_POLARITY_2);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_POLARITY_3);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_POLARITY_4);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_REF_1);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_REF_2);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_REF_3);
            InvalidItemList_Device_SPDM30A_3D.Add(CH_REF_4);
            //-----Device_SPDM30A(2D)-----
            //-----Device_LC2030_2040PDADetector(3D)-----
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_MODE_1);
            // The same 28 tags again, blocking every property for the second 2D-dictionary device
            // when it acquires in 3D.
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_MODE_2);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_MODE_3);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_MODE_4);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_WAVELENGTH_1);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_WAVELENGTH_2);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_WAVELENGTH_3);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_WAVELENGTH_4);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_BandWidth1);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_BandWidth2);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_BandWidth3);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_BandWidth4);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_BeginWave1);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_BeginWave2);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_BeginWave3);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_BeginWave4);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_EndWave1);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_EndWave2);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_EndWave3);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_EndWave4);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_POLARITY_1);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_POLARITY_2);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_POLARITY_3);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_POLARITY_4);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_REF_1);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_REF_2);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_REF_3);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(CH_REF_4);
            //-----Device_LC2030_2040PDADetector(2D)-----
            //--禁止項目集合作成
            InvalidItem_Device_Dictionary_3D.Add(LC_DeviceID_Detector.SPDM10Avp, InvalidItemList_Device_SPDM10Avp);
            // Devices keyed here get one list regardless of acquisition mode, and the getters
            // check this dictionary before the 2D one. If a device were keyed in both, only this
            // entry would be consulted.
            InvalidItem_Device_Dictionary_3D.Add(LC_DeviceID_Detector.SPDM20A, InvalidItemList_Device_SPDM20A);
            // Mode-to-list map for a device whose blocked tags depend on DetaAcquisitionMode. Both
            // MODE_2D and MODE_3D keys are added, which the getters' indexers rely on.
            Dictionary<PDA_ACQUISITIONMODE, List<string>> InvalidItem_Device_Dictionary_2D_List = new Dictionary<PDA_ACQUISITIONMODE, List<string>>();
            // Empty list, so nothing is blocked for this device in 2D acquisition.
            InvalidItem_Device_Dictionary_2D_List.Add(PDA_ACQUISITIONMODE.MODE_2D, InvalidItemList_Device_SPDM30A_2D);
            // Full list, so everything is blocked for this device in 3D acquisition.
            InvalidItem_Device_Dictionary_2D_List.Add(PDA_ACQUISITIONMODE.MODE_3D, InvalidItemList_Device_SPDM30A_3D);
            // Registers that mode map under LC_DeviceID_Detector.SPDM30A.
            InvalidItem_Device_Dictionary_2D.Add(LC_DeviceID_Detector.SPDM30A, InvalidItem_Device_Dictionary_2D_List);
            // A separate map for the second device, so changes to one device's lists do not affect
            // the other's.
            Dictionary<PDA_ACQUISITIONMODE, List<string>> InvalidItem_Device_Dictionary_2D_List_1 = new Dictionary<PDA_ACQUISITIONMODE, List<string>>();
            // Empty MODE_2D list for the second device.
            InvalidItem_Device_Dictionary_2D_List_1.Add(PDA_ACQUISITIONMODE.MODE_2D, InvalidItemList_Device_LC2030_2040PDADetector_2D);
            InvalidItem_Device_Dictionary_2D_List_1.Add(PDA_ACQUISITIONMODE.MODE_3D, InvalidItemList_Device_LC2030_2040PDADetector_3D);
            // Registers the second map under LC_DeviceID_Detector.LC2030_PDA; that key is what
            // DeviceID must equal for these lists to apply.
            InvalidItem_Device_Dictionary_2D.Add(LC_DeviceID_Detector.LC2030_PDA, InvalidItem_Device_Dictionary_2D_List_1);
        }

        /// <summary>
        ///     クロマトグラムのプロットモードに応じてxmlのタグの値を切り替えます。
        /// </summary>
        internal void SetXmlTag()
        {
            // Reads ChromMode1 once, through all its count and invalid-item checks. A null mode,
            // or a value matching none of the three cases, leaves the three channel-1 tag fields
            // unchanged, possibly still holding tags from an earlier call.
            switch (ChromMode1)
            {
                // 吸光度
                case PDA_CHROMMODE.ABSORBANCE:
                    {
                        // In absorbance mode the start and end tags are cleared; StartWaveLength1
                        // and EndWaveLength1 skip this mode anyway.
                        CH_BeginWave1 = null;
                        CH_EndWave1 = null;
                        // Absorbance band width is stored under the plain "2DCH_Bandwidth#1" tag.
                        CH_BandWidth1 = CH_BANDWIDTH_1;
                        break;
                    }
                // フォトダイオードアレイ検出器(最大吸収)
                case PDA_CHROMMODE.MAXPLOT:
                    {
                        // MAXPLOT uses the PaxPlot-prefixed start and end tags, so a channel in
                        // this mode reads different entries from one in AVERAGE mode.
                        CH_BeginWave1 = CH_PAXPLOT_BEGIN_WAVELENGTH_1;
                        CH_EndWave1 = CH_PAXPLOT_END_WAVELENGTH_1;
                        // The MAXPLOT band width has its own tag, distinct from the absorbance
                        // one.
                        CH_BandWidth1 = CH_MAXPLOT_BANDWIDTH_1;
                        break;
                    }
                // 四波長同時取り込み
                case PDA_CHROMMODE.AVERAGE:
                    {
                        // AVERAGE uses the plain start and end tags.
                        CH_BeginWave1 = CH_BEGIN_WAVELENGTH_1;
                        CH_EndWave1 = CH_END_WAVELENGTH_1;
                        // No band width in AVERAGE mode; BandWidth1 also skips this mode, so the
                        // null tag is never looked up.
                        CH_BandWidth1 = null;
                        break;
                    }
            }
            // Same three-way selection for channel 2; a null ChromMode2, for example when
            // NumberOfChannels is 1, leaves the channel-2 fields unchanged.
            switch (ChromMode2)
            {
                // 吸光度
                case PDA_CHROMMODE.ABSORBANCE:
                    {
                        // Absorbance on channel 2 clears the range tags and selects
                        // "2DCH_Bandwidth#2".
                        CH_BeginWave2 = null;
                        CH_EndWave2 = null;
                        CH_BandWidth2 = CH_BANDWIDTH_2;
                        break;
                    }
                // フォトダイオードアレイ検出器(最大吸収)
                case PDA_CHROMMODE.MAXPLOT:
                    {
                        // MAXPLOT on channel 2 selects the PaxPlot range tags and the MaxPlot
                        // band-width tag.
                        CH_BeginWave2 = CH_PAXPLOT_BEGIN_WAVELENGTH_2;
                        CH_EndWave2 = CH_PAXPLOT_END_WAVELENGTH_2;
                        CH_BandWidth2 = CH_MAXPLOT_BANDWIDTH_2;
                        break;
                    }
                // 四波長同時取り込み
                case PDA_CHROMMODE.AVERAGE:
                    {
                        // AVERAGE on channel 2 selects the plain range tags and no band width.
                        CH_BeginWave2 = CH_BEGIN_WAVELENGTH_2;
                        CH_EndWave2 = CH_END_WAVELENGTH_2;
                        CH_BandWidth2 = null;
                        break;
                    }
            }
            // Channel 3 selection; skipped in effect when fewer than three channels are
            // configured.
            switch (ChromMode3)
            {
                // 吸光度
                case PDA_CHROMMODE.ABSORBANCE:
                    {
                        // Absorbance on channel 3 keeps only the band-width tag.
                        CH_BeginWave3 = null;
                        CH_EndWave3 = null;
                        CH_BandWidth3 = CH_BANDWIDTH_3;
                        break;
                    }
                // フォトダイオードアレイ検出器(最大吸収)
                case PDA_CHROMMODE.MAXPLOT:
                    {
                        // MAXPLOT on channel 3 sets all three tags.
                        CH_BeginWave3 = CH_PAXPLOT_BEGIN_WAVELENGTH_3;
                        CH_EndWave3 = CH_PAXPLOT_END_WAVELENGTH_3;
                        CH_BandWidth3 = CH_MAXPLOT_BANDWIDTH_3;
                        break;
                    }
                // 四波長同時取り込み
                case PDA_CHROMMODE.AVERAGE:
                    {
                        // AVERAGE on channel 3 sets the range tags and clears the band width.
                        CH_BeginWave3 = CH_BEGIN_WAVELENGTH_3;
                        CH_EndWave3 = CH_END_WAVELENGTH_3;
                        CH_BandWidth3 = null;
                        break;
                    }
            }
            // Channel 4 selection, the last one, following the same pattern.
            switch (ChromMode4)
            {
                // 吸光度
                case PDA_CHROMMODE.ABSORBANCE:
                    {
                        // Absorbance on channel 4 keeps only the band-width tag.
                        CH_BeginWave4 = null;
                        CH_EndWave4 = null;
                        CH_BandWidth4 = CH_BANDWIDTH_4;
                        break;
                    }
                // フォトダイオードアレイ検出器(最大吸収)
                case PDA_CHROMMODE.MAXPLOT:
                    {
                        // MAXPLOT on channel 4 uses the PaxPlot range tags and the MaxPlot band
                        // width.
                        CH_BeginWave4 = CH_PAXPLOT_BEGIN_WAVELENGTH_4;
                        CH_EndWave4 = CH_PAXPLOT_END_WAVELENGTH_4;
                        CH_BandWidth4 = CH_MAXPLOT_BANDWIDTH_4;
                        break;
                    }
                // 四波長同時取り込み
                case PDA_CHROMMODE.AVERAGE:
                    {
                        // AVERAGE on channel 4 uses the plain range tags with no band width.
                        CH_BeginWave4 = CH_BEGIN_WAVELENGTH_4;
                        CH_EndWave4 = CH_END_WAVELENGTH_4;
                        CH_BandWidth4 = null;
                        break;
                    }
            }
        }

        #region パラメータ用タグの値（デバイスによって有り無しがあったり、書式が異なるので注意して変更する）

        // 3Dでモードの指定
        private const string CH_MODE_1 = "2DCH_Mode#1";

        /// <summary>
        /// Mode tags for channels 2–4, read by ChromMode2–4 and listed in every full invalid-item
        /// list.
        /// </summary>
        private const string CH_MODE_2 = "2DCH_Mode#2";
        private const string CH_MODE_3 = "2DCH_Mode#3";
        private const string CH_MODE_4 = "2DCH_Mode#4";

        // 測定波長の波長指定
        private const string CH_WAVELENGTH_1 = "2DCH_Wavelength#1";

        /// <summary>
        /// Wavelength tags, read directly by WaveLength2–4 without going through SetXmlTag.
        /// </summary>
        private const string CH_WAVELENGTH_2 = "2DCH_Wavelength#2";
        private const string CH_WAVELENGTH_3 = "2DCH_Wavelength#3";
        private const string CH_WAVELENGTH_4 = "2DCH_Wavelength#4";

        // 測定波長の開始波長（PaxPlot）
        private const string CH_PAXPLOT_BEGIN_WAVELENGTH_1 = "2DCH_PaxPlot_Begin_Wavelength#1";

        /// <summary>
        /// MAXPLOT start tags, copied into CH_BeginWaveN by SetXmlTag.
        /// </summary>
        private const string CH_PAXPLOT_BEGIN_WAVELENGTH_2 = "2DCH_PaxPlot_Begin_Wavelength#2";
        private const string CH_PAXPLOT_BEGIN_WAVELENGTH_3 = "2DCH_PaxPlot_Begin_Wavelength#3";
        private const string CH_PAXPLOT_BEGIN_WAVELENGTH_4 = "2DCH_PaxPlot_Begin_Wavelength#4";

        // 測定波長の開始波長（四波長同時取り込み）
        private const string CH_BEGIN_WAVELENGTH_1 = "2DCH_Begin_Wavelength#1";

        /// <summary>
        /// AVERAGE start tags, copied into CH_BeginWaveN by SetXmlTag.
        /// </summary>
        private const string CH_BEGIN_WAVELENGTH_2 = "2DCH_Begin_Wavelength#2";
        private const string CH_BEGIN_WAVELENGTH_3 = "2DCH_Begin_Wavelength#3";
        private const string CH_BEGIN_WAVELENGTH_4 = "2DCH_Begin_Wavelength#4";

        // 測定波長の終了波長（PaxPlot）
        private const string CH_PAXPLOT_END_WAVELENGTH_1 = "2DCH_PaxPlot_End_Wavelength#1";

        /// <summary>
        /// MAXPLOT end tags, copied into CH_EndWaveN.
        /// </summary>
        private const string CH_PAXPLOT_END_WAVELENGTH_2 = "2DCH_PaxPlot_End_Wavelength#2";
        private const string CH_PAXPLOT_END_WAVELENGTH_3 = "2DCH_PaxPlot_End_Wavelength#3";
        private const string CH_PAXPLOT_END_WAVELENGTH_4 = "2DCH_PaxPlot_End_Wavelength#4";

        // 測定波長の終了波長（四波長同時取り込み）
        private const string CH_END_WAVELENGTH_1 = "2DCH_End_Wavelength#1";

        /// <summary>
        /// AVERAGE end tags, copied into CH_EndWaveN.
        /// </summary>
        private const string CH_END_WAVELENGTH_2 = "2DCH_End_Wavelength#2";
        private const string CH_END_WAVELENGTH_3 = "2DCH_End_Wavelength#3";
        private const string CH_END_WAVELENGTH_4 = "2DCH_End_Wavelength#4";

        // 測定波長の波長帯域（吸光度）
        private const string CH_BANDWIDTH_1 = "2DCH_Bandwidth#1";

        /// <summary>
        /// Absorbance band-width tags, copied into CH_BandWidthN.
        /// </summary>
        private const string CH_BANDWIDTH_2 = "2DCH_Bandwidth#2";
        private const string CH_BANDWIDTH_3 = "2DCH_Bandwidth#3";
        private const string CH_BANDWIDTH_4 = "2DCH_Bandwidth#4";

        // 測定波長の波長帯域（PaxPlot）
        private const string CH_MAXPLOT_BANDWIDTH_1 = "2DCH_MaxPlot_Bandwidth#1";

        /// <summary>
        /// MAXPLOT band-width tags, copied into CH_BandWidthN.
        /// </summary>
        private const string CH_MAXPLOT_BANDWIDTH_2 = "2DCH_MaxPlot_Bandwidth#2";
        private const string CH_MAXPLOT_BANDWIDTH_3 = "2DCH_MaxPlot_Bandwidth#3";
        private const string CH_MAXPLOT_BANDWIDTH_4 = "2DCH_MaxPlot_Bandwidth#4";

        // 2Dまたは3Dゲートウェイの極性を設定します。
        private const string CH_POLARITY_1 = "2DCH_Polarity#1";

        /// <summary>
        /// Polarity tags, read directly by Polarity2–4.
        /// </summary>
        private const string CH_POLARITY_2 = "2DCH_Polarity#2";
        private const string CH_POLARITY_3 = "2DCH_Polarity#3";
        private const string CH_POLARITY_4 = "2DCH_Polarity#4";

        // 2,3Dゲートウェイがリファレンス波長補正で使用する波長を指定　0:無効　1:有効
        private const string CH_REF_1 = "2DCH_Ref#1";

        /// <summary>
        /// Reference tags read by RefCorrect2–4, which treat any stored value other than 1 as
        /// false.
        /// </summary>
        private const string CH_REF_2 = "2DCH_Ref#2";
        private const string CH_REF_3 = "2DCH_Ref#3";
        private const string CH_REF_4 = "2DCH_Ref#4";
        #endregion
    }
}
