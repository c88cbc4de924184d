/*
 * Reads a PDA detector's analog-output settings as nullable read-only properties: one channel-link
 * flag plus settings for channels 1 to 4, all taken from the inherited ParamDictionary using
 * METHODSTREAM and a fixed key string. Each getter first checks two device tables built by the
 * constructor. One is keyed by device alone, the other by device and acquisition mode, and the
 * getter returns null if the current DeviceID hides its key. The wavelength and bandwidth getters
 * then also check the same channel's chromatogram mode. A missing key or a failed conversion also
 * yields null, so callers cannot tell these causes apart.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// Declares no fields of its own: ParamDictionary, DeviceID, DetaAcquisitionMode, METHODSTREAM,
    /// both device tables and the six InvalidItemList fields are inherited. The constructor is
    /// internal, so instances can only be created inside this assembly. Getters never cache
    /// anything. WaveLength, StartWaveLength, EndWaveLength and BandWidth each call the matching
    /// ChromMode getter, which repeats its own device check and dictionary lookup on every read.
    /// </summary>
    public class PDAAnalogOutputParam : PDAParamData
    {
        #region メソッドストリーム

        /// <summary>
        /// Key read by UseDataAcquisitionChannelSetting. Every constant in this region is used
        /// twice, as the ParamDictionary key name and as an entry in the hidden-key lists, so both
        /// uses stay in step only because they share the constant. This key is hidden for SPDM10Avp
        /// and SPDM20A in every mode, and for SPDM30A and LC2030_PDA in MODE_3D.
        /// </summary>
        private const string CH_DA_LINK = "2DCH_DA_Link";

        /// <summary>
        /// Chromatogram-mode keys for channels 1 to 4, parsed into PDA_CHROMMODE by ChromMode1 to
        /// ChromMode4. All four are hidden for SPDM10Avp and SPDM20A; channels 3 and 4 are also
        /// hidden for LC2030_PDA in both acquisition modes. The wavelength and bandwidth getters
        /// branch on these modes, so hiding a mode key also changes which of those getters read
        /// their values.
        /// </summary>
        private const string AN_MODE_1 = "AN$Mode#1";
        private const string AN_MODE_2 = "AN$Mode#2";
        private const string AN_MODE_3 = "AN$Mode#3";
        private const string AN_MODE_4 = "AN$Mode#4";

        /// <summary>
        /// Single-wavelength keys. They are read only while the channel's mode is null or
        /// ABSORBANCE, and the getters divide the stored number by 100. Unlike the begin and end
        /// keys, they are not hidden for SPDM10Avp or SPDM20A; only LC2030_PDA hides channels 3 and
        /// 4.
        /// </summary>
        private const string AN_WAVE_1 = "AN$Wave#1";
        private const string AN_WAVE_2 = "AN$Wave#2";
        private const string AN_WAVE_3 = "AN$Wave#3";
        private const string AN_WAVE_4 = "AN$Wave#4";

        /// <summary>
        /// Range-start keys, read by StartWaveLength1 to 4 when the channel's mode is MAXPLOT or
        /// AVERAGE, and divided by 100 like the single wavelength.
        /// </summary>
        private const string AN_WAVELENGTHBEGIN_1 = "AN$WavelengthBegin#1";
        private const string AN_WAVELENGTHBEGIN_2 = "AN$WavelengthBegin#2";
        private const string AN_WAVELENGTHBEGIN_3 = "AN$WavelengthBegin#3";
        private const string AN_WAVELENGTHBEGIN_4 = "AN$WavelengthBegin#4";

        /// <summary>
        /// Range-end keys, paired with the start keys above. The same table entries hide both, and
        /// the same MAXPLOT-or-AVERAGE gate applies to both, so a start and its end pass or fail
        /// the device and mode checks together.
        /// </summary>
        private const string AN_WAVELENGTHEND_1 = "AN$WavelengthEnd#1";
        private const string AN_WAVELENGTHEND_2 = "AN$WavelengthEnd#2";
        private const string AN_WAVELENGTHEND_3 = "AN$WavelengthEnd#3";
        private const string AN_WAVELENGTHEND_4 = "AN$WavelengthEnd#4";

        /// <summary>
        /// Bandwidth keys, returned as a short with no scaling and not read when the channel's mode
        /// is AVERAGE.
        /// </summary>
        private const string AN_BNDWID_1 = "AN$BndWid#1";
        private const string AN_BNDWID_2 = "AN$BndWid#2";
        private const string AN_BNDWID_3 = "AN$BndWid#3";
        private const string AN_BNDWID_4 = "AN$BndWid#4";


        /// <summary>
        /// Output-range keys, converted to PDA_OUTPUTRANGE with no mode gate; only LC2030_PDA hides
        /// any of them (channels 3 and 4).
        /// </summary>
        private const string AN_OUTRNG_1 = "AN$OutRng#1";
        private const string AN_OUTRNG_2 = "AN$OutRng#2";
        private const string AN_OUTRNG_3 = "AN$OutRng#3";
        private const string AN_OUTRNG_4 = "AN$OutRng#4";

        /// <summary>
        /// Polarity keys, converted to PDA_POLARITY with no mode gate; like the output-range keys,
        /// only channels 3 and 4 on LC2030_PDA are hidden.
        /// </summary>
        private const string AN_POL_1 = "AN$Pol#1";
        private const string AN_POL_2 = "AN$Pol#2";
        private const string AN_POL_3 = "AN$Pol#3";
        private const string AN_POL_4 = "AN$Pol#4";

        #endregion

        #region データ取得設定
        /// <summary>
        /// Three possible results. It is true when the stored value converts to the short 1, and
        /// false for any other short such as 0, 2 or -1. It is null when the device hides the key,
        /// the key is absent, or conversion throws. Example: a stored 1 gives true, a stored 0
        /// gives false, and a non-numeric string or a number above 32767 makes Convert.ToInt16
        /// throw, which ends as null.
        /// </summary>
        public bool? UseDataAcquisitionChannelSetting {
            get
            {

                // Set only inside the try. Every path out of the getter returns a literal, so this
                // local never reaches the caller.
                short? chdalink = null;

                #region 設定を持たない機種のチェック

                // A device keyed in this table hides the key whatever DetaAcquisitionMode is. The
                // mode-specific table is consulted only when the device is absent here, so a
                // device listed in this table never gets a per-mode check.
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.CH_DA_LINK))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    // The constructor registers both MODE_2D and MODE_3D for each device it adds
                    // to this table. That is what lets the indexers below run without a
                    // KeyNotFoundException; a device entry with only one mode would make them
                    // throw.
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        // Neither MODE_2D list the constructor fills contains CH_DA_LINK (the
                        // SPDM30A one is empty), so in 2D mode this check passes and the stored
                        // value is read.
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.CH_DA_LINK))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        // Reached only for MODE_3D. For any other DetaAcquisitionMode value
                        // neither list is checked and the getter goes straight to the lookup. The
                        // SPDM30A and LC2030_PDA 3D lists both contain CH_DA_LINK, so those
                        // devices return null here.
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.CH_DA_LINK))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                // The key pairs the inherited METHODSTREAM section with the constant name.
                // Matching follows ParameterKey's equality, so both the section and the name must
                // agree with the key the entry was added under.
                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.CH_DA_LINK), out ParameterValue value))
                {
                    try
                    {
                        // Convert.ToInt16 throws on text that is not an integer and on values
                        // outside -32768 to 32767; both cases land in the catch below.
                        chdalink = Convert.ToInt16(value.paramValue);
                        // A switch on short? with only case 1 and default: a converted 1 matches,
                        // and every other value, including 0, falls to default and yields false.
                        switch (chdalink)
                        {
                            case 1:
                                return true;
                            default:
                                return false;
                        }
                    }
                    catch (Exception)
                    {
                        chdalink = null;
                    }
                }

                // Reached when the key is absent or conversion failed; the caller sees the same
                // null in both cases.
                return null;
            }
        }
        #endregion

        #region モードと波長

        /// <summary>
        /// クロマトモード1
        /// </summary>
        public PDA_CHROMMODE? ChromMode1
        {
            // Returns the channel-1 mode, or null when the device hides AN$Mode#1, the key is
            // missing, or Enum.ToObject throws. Enum.ToObject does not check that the number is a
            // defined member, so a stored 99 comes back as an undefined PDA_CHROMMODE, not null.
            // Such a value makes WaveLength1 and the range getters return null, while BandWidth1
            // still reads its value.
            get
            {
                PDA_CHROMMODE? _ChromMode = null;

                #region 設定を持たない機種のチェック

                // SPDM10Avp and SPDM20A list AN$Mode#1 in this table, so ChromMode1 is null for
                // them in every acquisition mode. That null is what lets WaveLength1 and
                // BandWidth1 still read their keys for those devices.
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_MODE_1))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    // With the lists as the constructor builds them, neither SPDM30A nor
                    // LC2030_PDA hides AN$Mode#1 in either mode, so channel 1's mode is read from
                    // storage for both devices.
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_MODE_1))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_MODE_1))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_MODE_1), out ParameterValue value))
                {
                    try
                    {
                        // Enum.ToObject accepts only integral values; a paramValue of another
                        // type, such as a string, raises ArgumentException, which the catch turns
                        // into null. Once ToObject succeeds, the cast that unboxes its result
                        // cannot fail.
                        _ChromMode = (PDA_CHROMMODE)Enum.ToObject(typeof(PDA_CHROMMODE), value.paramValue);
                    }
                    catch (Exception)
                    {
                        _ChromMode = null;
                    }
                }

                // Null here means the key was absent or conversion threw.
                return _ChromMode;

            }
        }

        /// <summary>
        /// クロマトモード2
        /// </summary>
        public PDA_CHROMMODE? ChromMode2
        {
            // Same steps as ChromMode1, for AN$Mode#2. The tables hide channel 2 only for
            // SPDM10Avp and SPDM20A, so LC2030_PDA still reports a channel-2 mode. WaveLength2,
            // StartWaveLength2, EndWaveLength2 and BandWidth2 all branch on this result.
            get
            {
                PDA_CHROMMODE? _ChromMode = null;

                #region 設定を持たない機種のチェック
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_MODE_2))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_MODE_2))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_MODE_2))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_MODE_2), out ParameterValue value))
                {
                    try
                    {
                        // As in ChromMode1, an integral stored number with no matching enum member
                        // passes through unchecked.
                        _ChromMode = (PDA_CHROMMODE)Enum.ToObject(typeof(PDA_CHROMMODE), value.paramValue);
                    }
                    catch (Exception)
                    {
                        _ChromMode = null;
                    }
                }


                return _ChromMode;
            }
        }

        /// <summary>
        /// クロマトモード3
        /// </summary>
        public PDA_CHROMMODE? ChromMode3
        {
            // Same steps as ChromMode1, for AN$Mode#3. Besides SPDM10Avp and SPDM20A, LC2030_PDA
            // hides this key in both MODE_2D and MODE_3D, so for that device the channel-3 mode is
            // null whatever is stored.
            get
            {
                PDA_CHROMMODE? _ChromMode = null;

                #region 設定を持たない機種のチェック
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_MODE_3))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID];

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        // Both LC2030_PDA mode lists contain AN$Mode#3, so this branch and the
                        // MODE_3D branch below both return null for it. The SPDM30A lists do not
                        // contain it, so that device falls through to the lookup.
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_MODE_3))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_MODE_3))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_MODE_3), out ParameterValue value))
                {
                    try
                    {
                        _ChromMode = (PDA_CHROMMODE)Enum.ToObject(typeof(PDA_CHROMMODE), value.paramValue);
                    }
                    catch (Exception)
                    {
                        _ChromMode = null;
                    }
                }


                return _ChromMode;
            }
        }

        /// <summary>
        /// クロマトモード4
        /// </summary>
        public PDA_CHROMMODE? ChromMode4
        {
            // Channel-4 counterpart of ChromMode3 with the same coverage: hidden for SPDM10Avp and
            // SPDM20A through the mode-independent table, and for LC2030_PDA through both of its
            // mode lists.
            get
            {
                PDA_CHROMMODE? _ChromMode = null;

                #region 設定を持たない機種のチェック
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_MODE_4))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_MODE_4))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_MODE_4))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_MODE_4), out ParameterValue value))
                {
                    try
                    {
                        _ChromMode = (PDA_CHROMMODE)Enum.ToObject(typeof(PDA_CHROMMODE), value.paramValue);
                    }
                    catch (Exception)
                    {
                        _ChromMode = null;
                    }
                }


                // Because nothing is cached, ChromMode4 is evaluated again each time WaveLength4,
                // StartWaveLength4, EndWaveLength4 or BandWidth4 is read.
                return _ChromMode;
            }
        }


        /// <summary>
        /// 波長1
        /// </summary>
        public int? WaveLength1
        {
            // Returns the channel-1 single wavelength in whole units. The stored integer is
            // divided by 100 with integer division, so 25400 gives 254 and 25499 also gives 254,
            // because the remainder is dropped, not rounded. It is null when the device hides
            // AN$Wave#1, when ChromMode1 is neither null nor ABSORBANCE, when the key is absent,
            // or when Convert.ToInt32 throws.
            get
            {
                int? _WaveLength = null;

                #region 設定を持たない機種のチェック

                // No list the constructor builds contains AN$Wave#1, so for every registered
                // device this check passes and the mode gate below decides.
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_WAVE_1))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_WAVE_1))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_WAVE_1))
                        {
                            return null;
                        }
                    }
                }

                #endregion
                //AbsorbanceでなければNULL
                switch (this.ChromMode1)
                {
                    // A null mode is accepted. For SPDM10Avp and SPDM20A the mode key is hidden,
                    // so ChromMode1 is null and the wavelength is still read; a missing or
                    // unparsable mode value behaves the same way.
                    case null:
                    case PDA_CHROMMODE.ABSORBANCE:
                        break;
                    // Any other mode, such as MAXPLOT, AVERAGE or an undefined value, returns null
                    // without reading ParamDictionary.
                    default:
                        return null;
                }

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_WAVE_1), out ParameterValue value))
                {
                    try
                    {
                        // Convert.ToInt32 throws on non-integer text and on values outside the int
                        // range; both cases become null below.
                        _WaveLength = Convert.ToInt32(value.paramValue);
                        // The lifted division keeps a non-null value non-null. For example, 19000
                        // becomes 190, and a stored value below 100 becomes 0, not null.
                        _WaveLength = _WaveLength / 100;
                    }
                    catch (Exception)
                    {
                        _WaveLength = null;
                    }
                }

                return _WaveLength;
            }
        }
        /// <summary>
        /// 波長2
        /// </summary>
        public int? WaveLength2
        {
            // Same steps as WaveLength1 for channel 2, gated on ChromMode2. No list hides
            // AN$Wave#2, so only the mode, the presence of the key and the conversion decide the
            // result.
            get
            {
                int? _WaveLength = null;

                #region 設定を持たない機種のチェック

                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_WAVE_2))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_WAVE_2))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_WAVE_2))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                // Mode gate for channel 2: null or ABSORBANCE goes on to the lookup, so a device
                // whose mode key is hidden still gets its wavelength; any other mode returns null.
                switch (this.ChromMode2)
                {
                    case null:
                    case PDA_CHROMMODE.ABSORBANCE:
                        break;
                    default:
                        return null;
                }

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_WAVE_2), out ParameterValue value))
                {
                    try
                    {
                        _WaveLength = Convert.ToInt32(value.paramValue);
                        // Truncating division by 100 again: 21050 gives 210.
                        _WaveLength = _WaveLength / 100;
                    }
                    catch (Exception)
                    {
                        _WaveLength = null;
                    }
                }

                return _WaveLength;
            }
        }
        /// <summary>
        /// 波長3
        /// </summary>
        public int? WaveLength3
        {
            // Channel-3 single wavelength, divided by 100 like channel 1. LC2030_PDA lists
            // AN$Wave#3 in both of its mode lists, so it returns null before ChromMode3 is read.
            // For other devices, ChromMode3 must be null or ABSORBANCE.
            get
            {
                int? _WaveLength = null;

                #region 設定を持たない機種のチェック

                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_WAVE_3))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_WAVE_3))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_WAVE_3))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                // For SPDM10Avp and SPDM20A, ChromMode3 is null, so this gate passes and channel
                // 3's wavelength is read.
                switch (this.ChromMode3)
                {
                    case null:
                    case PDA_CHROMMODE.ABSORBANCE:
                        break;
                    default:
                        return null;
                }

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_WAVE_3), out ParameterValue value))
                {
                    try
                    {
                        _WaveLength = Convert.ToInt32(value.paramValue);
                        _WaveLength = _WaveLength / 100;
                    }
                    catch (Exception)
                    {
                        _WaveLength = null;
                    }
                }

                return _WaveLength;
            }
        }
        /// <summary>
        /// 波長4
        /// </summary>
        public int? WaveLength4
        {
            // Channel-4 counterpart of WaveLength3, with the same LC2030_PDA exclusion and the
            // same null-or-ABSORBANCE gate, applied to ChromMode4.
            get
            {
                int? _WaveLength = null;

                #region 設定を持たない機種のチェック

                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_WAVE_4))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_WAVE_4))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_WAVE_4))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                switch (this.ChromMode4)
                {
                    case null:
                    case PDA_CHROMMODE.ABSORBANCE:
                        break;
                    default:
                        return null;
                }

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_WAVE_4), out ParameterValue value))
                {
                    try
                    {
                        _WaveLength = Convert.ToInt32(value.paramValue);
                        // The division applies to the converted int, so a stored 25400 reads as
                        // 254.
                        _WaveLength = _WaveLength / 100;
                    }
                    catch (Exception)
                    {
                        _WaveLength = null;
                    }
                }

                return _WaveLength;
            }
        }

        #endregion

        #region 開始波長

        /// <summary>
        /// 開始波長1
        /// </summary>
        public int? StartWaveLength1
        {
            // Returns the start of the channel-1 wavelength range in whole units, dividing the
            // stored value by 100 and truncating, so 20025 gives 200. Unlike WaveLength1, it needs
            // ChromMode1 to be MAXPLOT or AVERAGE, so a null mode, ABSORBANCE or an undefined
            // value returns null. SPDM10Avp and SPDM20A hide AN$WavelengthBegin#1 and return null
            // before the mode is consulted.
            get
            {
                int? _WaveLength = null;

                #region 設定を持たない機種のチェック

                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_1))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_1))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_1))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                // The mode is read after the device check, so for devices that hide the begin key
                // ChromMode1 is never evaluated here.
                switch (this.ChromMode1)
                {
                    // Null is not listed, so when the mode key is missing or hidden the range
                    // start is null. This is the opposite of the single-wavelength getters, which
                    // accept a null mode.
                    case PDA_CHROMMODE.MAXPLOT:
                    case PDA_CHROMMODE.AVERAGE:
                        break;
                    default:
                        return null;
                }

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_1), out ParameterValue value))
                {
                    try
                    {
                        _WaveLength = Convert.ToInt32(value.paramValue);
                        // Same integer division as the single wavelength: 80000 gives 800.
                        _WaveLength = _WaveLength / 100;
                    }
                    catch (Exception)
                    {
                        _WaveLength = null;
                    }
                }

                return _WaveLength;
            }
        }
        /// <summary>
        /// 開始波長2
        /// </summary>
        public int? StartWaveLength2
        {
            // Channel-2 range start, with the same steps as StartWaveLength1 but gated on
            // ChromMode2. Only SPDM10Avp and SPDM20A hide its key.
            get
            {
                int? _WaveLength = null;

                #region 設定を持たない機種のチェック

                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_2))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 
                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_2))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_2))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                // The key is read only when ChromMode2 is MAXPLOT or AVERAGE, and WaveLength2
                // returns null in exactly those modes. So at most one of WaveLength2 and
                // StartWaveLength2 can be non-null for the same reading of the mode.
                switch (this.ChromMode2)
                {
                    case PDA_CHROMMODE.MAXPLOT:
                    case PDA_CHROMMODE.AVERAGE:
                        break;
                    default:
                        return null;
                }

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_2), out ParameterValue value))
                {
                    try
                    {
                        _WaveLength = Convert.ToInt32(value.paramValue);
                        _WaveLength = _WaveLength / 100;
                    }
                    catch (Exception)
                    {
                        _WaveLength = null;
                    }
                }

                return _WaveLength;
            }
        }
        /// <summary>
        /// 開始波長3
        /// </summary>
        public int? StartWaveLength3
        {
            // Channel-3 range start. LC2030_PDA hides AN$WavelengthBegin#3 in both mode lists, and
            // SPDM10Avp and SPDM20A hide it in the mode-independent table. Among registered
            // devices, only SPDM30A reaches the mode gate; devices in neither table also reach it.
            get
            {
                int? _WaveLength = null;

                #region 設定を持たない機種のチェック

                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_3))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_3))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_3))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                switch (this.ChromMode3)
                {
                    case PDA_CHROMMODE.MAXPLOT:
                    case PDA_CHROMMODE.AVERAGE:
                        break;
                    default:
                        return null;
                }

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_3), out ParameterValue value))
                {
                    try
                    {
                        // Truncating division by 100, as in the other wavelength getters.
                        _WaveLength = Convert.ToInt32(value.paramValue);
                        _WaveLength = _WaveLength / 100;
                    }
                    catch (Exception)
                    {
                        _WaveLength = null;
                    }
                }

                return _WaveLength;
            }
        }
        /// <summary>
        /// 開始波長4
        /// </summary>
        public int? StartWaveLength4
        {
            // Channel-4 range start, with the same device exclusions as channel 3 and ChromMode4
            // as the gate.
            get
            {
                int? _WaveLength = null;

                #region 設定を持たない機種のチェック

                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_4))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 
                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_4))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_4))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                // For SPDM30A, ChromMode4 comes from storage; if it is null because the key is
                // absent or unparsable, this getter returns null.
                switch (this.ChromMode4)
                {
                    case PDA_CHROMMODE.MAXPLOT:
                    case PDA_CHROMMODE.AVERAGE:
                        break;
                    default:
                        return null;
                }

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_4), out ParameterValue value))
                {
                    try
                    {
                        _WaveLength = Convert.ToInt32(value.paramValue);
                        _WaveLength = _WaveLength / 100;
                    }
                    catch (Exception)
                    {
                        _WaveLength = null;
                    }
                }

                return _WaveLength;
            }
        }

        #endregion

        #region 終了波長

        /// <summary>
        /// 終了波長1
        /// </summary>
        public int? EndWaveLength1
        {
            // Range end for channel 1, mirroring StartWaveLength1 for AN$WavelengthEnd#1: hidden
            // for SPDM10Avp and SPDM20A, read only for MAXPLOT or AVERAGE, and divided by 100.
            // Start and end are read independently, and the getters do not compare them.
            get
            {
                int? _WaveLength = null;

                #region 設定を持たない機種のチェック

                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_WAVELENGTHEND_1))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_WAVELENGTHEND_1))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_WAVELENGTHEND_1))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                // Same mode gate as StartWaveLength1, so when one of the pair is null because of
                // the mode, the other is too.
                switch (this.ChromMode1)
                {
                    case PDA_CHROMMODE.MAXPLOT:
                    case PDA_CHROMMODE.AVERAGE:
                        break;
                    default:
                        return null;
                }

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_WAVELENGTHEND_1), out ParameterValue value))
                {
                    try
                    {
                        _WaveLength = Convert.ToInt32(value.paramValue);
                        // Example: a stored 40000 reads back as 400.
                        _WaveLength = _WaveLength / 100;
                    }
                    catch (Exception)
                    {
                        _WaveLength = null;
                    }
                }

                return _WaveLength;
            }
        }
        /// <summary>
        /// 終了波長2
        /// </summary>
        public int? EndWaveLength2
        {
            // Channel-2 range end, the counterpart of StartWaveLength2, gated on ChromMode2.
            get
            {
                int? _WaveLength = null;

                #region 設定を持たない機種のチェック

                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_WAVELENGTHEND_2))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_WAVELENGTHEND_2))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_WAVELENGTHEND_2))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                switch (this.ChromMode2)
                {
                    case PDA_CHROMMODE.MAXPLOT:
                    case PDA_CHROMMODE.AVERAGE:
                        break;
                    default:
                        return null;
                }

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_WAVELENGTHEND_2), out ParameterValue value))
                {
                    try
                    {
                        _WaveLength = Convert.ToInt32(value.paramValue);
                        _WaveLength = _WaveLength / 100;
                    }
                    catch (Exception)
                    {
                        _WaveLength = null;
                    }
                }

                return _WaveLength;
            }
        }
        /// <summary>
        /// 終了波長3
        /// </summary>
        public int? EndWaveLength3
        {
            // Channel-3 range end. It is hidden for LC2030_PDA in both modes and for SPDM10Avp and
            // SPDM20A; otherwise it is gated on ChromMode3.
            get
            {
                int? _WaveLength = null;

                #region 設定を持たない機種のチェック

                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_WAVELENGTHEND_3))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_WAVELENGTHEND_3))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_WAVELENGTHEND_3))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                switch (this.ChromMode3)
                {
                    case PDA_CHROMMODE.MAXPLOT:
                    case PDA_CHROMMODE.AVERAGE:
                        break;
                    default:
                        return null;
                }

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_WAVELENGTHEND_3), out ParameterValue value))
                {
                    try
                    {
                        _WaveLength = Convert.ToInt32(value.paramValue);
                        _WaveLength = _WaveLength / 100;
                    }
                    catch (Exception)
                    {
                        _WaveLength = null;
                    }
                }

                return _WaveLength;
            }
        }
        /// <summary>
        /// 終了波長4
        /// </summary>
        public int? EndWaveLength4
        {
            // Channel-4 range end, with the same exclusions as channel 3 and ChromMode4 as the
            // gate.
            get
            {
                int? _WaveLength = null;

                #region 設定を持たない機種のチェック
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_WAVELENGTHEND_4))
                    {
                        return null;
                    }
                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 
                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_WAVELENGTHEND_4))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_WAVELENGTHEND_4))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                // ChromMode4 is evaluated again here, repeating its own device check and lookup.
                switch (this.ChromMode4)
                {
                    case PDA_CHROMMODE.MAXPLOT:
                    case PDA_CHROMMODE.AVERAGE:
                        break;
                    default:
                        return null;
                }

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_WAVELENGTHEND_4), out ParameterValue value))
                {
                    try
                    {
                        _WaveLength = Convert.ToInt32(value.paramValue);
                        _WaveLength = _WaveLength / 100;
                    }
                    catch (Exception)
                    {
                        _WaveLength = null;
                    }
                }

                return _WaveLength;
            }
        }
        #endregion

        #region バンド幅
        /// <summary>
        /// バンド幅1
        /// </summary>
        public short? BandWidth1
        {
            // Returns the channel-1 bandwidth as stored, with no division by 100, so a stored 4
            // reads as 4. It is null when the device hides AN$BndWid#1, when ChromMode1 is
            // AVERAGE, when the key is absent, or when Convert.ToInt16 throws. Every other mode,
            // including null, ABSORBANCE, MAXPLOT and undefined values, lets the value be read.
            get
            {
                short? _BndWid = null;

                #region 設定を持たない機種のチェック

                // With the lists as the constructor builds them, no device hides AN$BndWid#1, so
                // for channel 1 the mode decides.
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_BNDWID_1))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_BNDWID_1))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_BNDWID_1))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                switch (this.ChromMode1)
                {
                    // AVERAGE is the only mode that suppresses the bandwidth. StartWaveLength1 and
                    // EndWaveLength1 do return values in AVERAGE, so in that mode a range is
                    // reported without a bandwidth.
                    case PDA_CHROMMODE.AVERAGE:
                        break;
                    default:
                        // The lookup sits in the default section, so ParamDictionary is not read
                        // in AVERAGE mode; the out variable is scoped to the switch block.
                        if (this.ParamDictionary.TryGetValue(
                            new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_BNDWID_1), out ParameterValue value))
                        {
                            try
                            {
                                // Values outside -32768 to 32767, or text that is not an integer,
                                // throw and become null.
                                _BndWid = Convert.ToInt16(value.paramValue);
                            }
                            catch (Exception)
                            {
                                _BndWid = null;
                            }
                        }
                        break;
                }
                return _BndWid;
            }
        }
        /// <summary>
        /// バンド幅2
        /// </summary>
        public short? BandWidth2
        {
            // Channel-2 bandwidth, with the same steps as BandWidth1 but using ChromMode2: read
            // unscaled unless the mode is AVERAGE.
            get
            {
                short? _BndWid = null;

                #region 設定を持たない機種のチェック
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_BNDWID_2))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_BNDWID_2))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_BNDWID_2))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                // When the mode key is hidden, as for SPDM10Avp and SPDM20A, ChromMode2 is null
                // and falls to the default section, so the bandwidth is still read.
                switch (this.ChromMode2)
                {
                    case PDA_CHROMMODE.AVERAGE:
                        break;
                    default:
                        if (this.ParamDictionary.TryGetValue(
                            new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_BNDWID_2), out ParameterValue value))
                        {
                            try
                            {
                                _BndWid = Convert.ToInt16(value.paramValue);
                            }
                            catch (Exception)
                            {
                                _BndWid = null;
                            }
                        }
                        break;
                }
                return _BndWid;
            }
        }
        /// <summary>
        /// バンド幅3
        /// </summary>
        public short? BandWidth3
        {
            // Channel-3 bandwidth. LC2030_PDA hides AN$BndWid#3 in both of its mode lists and
            // returns null before ChromMode3 is read.
            get
            {
                short? _BndWid = null;

                #region 設定を持たない機種のチェック
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_BNDWID_3))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_BNDWID_3))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_BNDWID_3))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                switch (this.ChromMode3)
                {
                    case PDA_CHROMMODE.AVERAGE:
                        break;
                    default:
                        if (this.ParamDictionary.TryGetValue(
                            new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_BNDWID_3), out ParameterValue value))
                        {
                            try
                            {
                                _BndWid = Convert.ToInt16(value.paramValue);
                            }
                            catch (Exception)
                            {
                                _BndWid = null;
                            }
                        }
                        break;
                }
                return _BndWid;
            }
        }
        /// <summary>
        /// バンド幅4
        /// </summary>
        public short? BandWidth4
        {
            // Channel-4 bandwidth, with the same LC2030_PDA exclusion as channel 3 and the same
            // suppression in AVERAGE mode.
            get
            {
                short? _BndWid = null;

                #region 設定を持たない機種のチェック
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_BNDWID_4))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_BNDWID_4))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_BNDWID_4))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                switch (this.ChromMode4)
                {
                    case PDA_CHROMMODE.AVERAGE:
                        break;
                    default:
                        if (this.ParamDictionary.TryGetValue(
                            new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_BNDWID_4), out ParameterValue value))
                        {
                            try
                            {
                                _BndWid = Convert.ToInt16(value.paramValue);
                            }
                            catch (Exception)
                            {
                                _BndWid = null;
                            }
                        }
                        break;
                }
                // Null here means the mode was AVERAGE, the key was absent, or conversion threw.
                return _BndWid;
            }
        }

        #endregion

        #region 出力レンジ
        /// <summary>
        /// 出力レンジ1
        /// </summary>
        public PDA_OUTPUTRANGE? OutputRange1
        {
            // Returns the channel-1 output range, converted with Enum.ToObject. There is no
            // chromatogram-mode gate, so the value is read in every mode. No registered device
            // hides AN$OutRng#1, so null comes only from an absent key or a paramValue that
            // Enum.ToObject rejects. An integral number with no matching PDA_OUTPUTRANGE member is
            // returned unchecked.
            get
            {
                PDA_OUTPUTRANGE? _ret = null;

                #region 設定を持たない機種のチェック

                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_OUTRNG_1))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_OUTRNG_1))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_OUTRNG_1))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_OUTRNG_1), out ParameterValue value))
                {
                    try
                    {
                        // Enum.ToObject requires an integral paramValue; a string or any other
                        // type raises ArgumentException and ends as null.
                        _ret = (PDA_OUTPUTRANGE)Enum.ToObject(typeof(PDA_OUTPUTRANGE), value.paramValue);
                    }
                    catch (Exception)
                    {
                        _ret = null;
                    }
                }
                return _ret;
            }
        }
        /// <summary>
        /// 出力レンジ2
        /// </summary>
        public PDA_OUTPUTRANGE? OutputRange2
        {
            // Channel-2 output range, with the same steps as OutputRange1; no registered device
            // hides its key.
            get
            {
                PDA_OUTPUTRANGE? _ret = null;

                #region 設定を持たない機種のチェック

                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_OUTRNG_2))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_OUTRNG_2))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_OUTRNG_2))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_OUTRNG_2), out ParameterValue value))
                {
                    try
                    {
                        _ret = (PDA_OUTPUTRANGE)Enum.ToObject(typeof(PDA_OUTPUTRANGE), value.paramValue);
                    }
                    catch (Exception)
                    {
                        _ret = null;
                    }
                }
                return _ret;
            }
        }
        /// <summary>
        /// 出力レンジ3
        /// </summary>
        public PDA_OUTPUTRANGE? OutputRange3
        {
            // Channel-3 output range. LC2030_PDA hides AN$OutRng#3 in both acquisition modes,
            // while SPDM10Avp, SPDM20A and SPDM30A read it.
            get
            {
                PDA_OUTPUTRANGE? _ret = null;

                #region 設定を持たない機種のチェック

                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_OUTRNG_3))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_OUTRNG_3))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_OUTRNG_3))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_OUTRNG_3), out ParameterValue value))
                {
                    try
                    {
                        _ret = (PDA_OUTPUTRANGE)Enum.ToObject(typeof(PDA_OUTPUTRANGE), value.paramValue);
                    }
                    catch (Exception)
                    {
                        _ret = null;
                    }
                }
                return _ret;
            }
        }
        /// <summary>
        /// 出力レンジ4
        /// </summary>
        public PDA_OUTPUTRANGE? OutputRange4
        {
            // Channel-4 output range, with the same LC2030_PDA exclusion as channel 3.
            get
            {
                PDA_OUTPUTRANGE? _ret = null;

                #region 設定を持たない機種のチェック

                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_OUTRNG_4))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_OUTRNG_4))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_OUTRNG_4))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_OUTRNG_4), out ParameterValue value))
                {
                    try
                    {
                        _ret = (PDA_OUTPUTRANGE)Enum.ToObject(typeof(PDA_OUTPUTRANGE), value.paramValue);
                    }
                    catch (Exception)
                    {
                        _ret = null;
                    }
                }
                return _ret;
            }
        }
        #endregion

        #region 出力極性
        /// <summary>
        /// 出力極性1
        /// </summary>
        public PDA_POLARITY? Polarity1
        {
            // Returns the channel-1 polarity, converted with Enum.ToObject, with no mode gate. No
            // registered device hides AN$Pol#1, so null comes from an absent key or a non-integral
            // paramValue. A number with no matching PDA_POLARITY member passes through unchecked.
            get
            {
                PDA_POLARITY? _ret = null;

                #region 設定を持たない機種のチェック

                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_POL_1))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_POL_1))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_POL_1))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_POL_1), out ParameterValue value))
                {
                    try
                    {
                        // Enum.ToObject boxes the number as a PDA_POLARITY and the cast unboxes
                        // it, so only ToObject itself can throw here.
                        _ret = (PDA_POLARITY)Enum.ToObject(typeof(PDA_POLARITY), value.paramValue);
                    }
                    catch (Exception)
                    {
                        _ret = null;
                    }
                }
                return _ret;
            }
        }
        /// <summary>
        /// 出力極性2
        /// </summary>
        public PDA_POLARITY? Polarity2
        {
            // Channel-2 polarity, with the same steps as Polarity1 and no device hiding it.
            get
            {
                PDA_POLARITY? _ret = null;

                #region 設定を持たない機種のチェック

                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_POL_2))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_POL_2))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_POL_2))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_POL_2), out ParameterValue value))
                {
                    try
                    {
                        _ret = (PDA_POLARITY)Enum.ToObject(typeof(PDA_POLARITY), value.paramValue);
                    }
                    catch (Exception)
                    {
                        _ret = null;
                    }
                }
                return _ret;
            }
        }
        /// <summary>
        /// 出力極性3
        /// </summary>
        public PDA_POLARITY? Polarity3
        {
            // Channel-3 polarity, hidden for LC2030_PDA in both modes through its per-mode lists.
            get
            {
                PDA_POLARITY? _ret = null;

                #region 設定を持たない機種のチェック

                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_POL_3))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_POL_3))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_POL_3))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_POL_3), out ParameterValue value))
                {
                    try
                    {
                        _ret = (PDA_POLARITY)Enum.ToObject(typeof(PDA_POLARITY), value.paramValue);
                    }
                    catch (Exception)
                    {
                        _ret = null;
                    }
                }
                return _ret;
            }
        }
        /// <summary>
        /// 出力極性4
        /// </summary>
        public PDA_POLARITY? Polarity4
        {
            // Channel-4 polarity, with the same LC2030_PDA exclusion as channel 3.
            get
            {
                PDA_POLARITY? _ret = null;

                #region 設定を持たない機種のチェック

                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(
                        PDAAnalogOutputParam.AN_POL_4))
                    {
                        return null;
                    }

                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    var dic_AcquisitionMode = InvalidItem_Device_Dictionary_2D[this.DeviceID]; 

                    //取得方法により検出器で指定されているモードにしたがって
                    //未使用設定項目の確認を行う。
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_2D].Contains(PDAAnalogOutputParam.AN_POL_4))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (dic_AcquisitionMode[PDA_ACQUISITIONMODE.MODE_3D].Contains(PDAAnalogOutputParam.AN_POL_4))
                        {
                            return null;
                        }
                    }
                }

                #endregion

                if (this.ParamDictionary.TryGetValue(
                    new ParameterKey(METHODSTREAM, PDAAnalogOutputParam.AN_POL_4), out ParameterValue value))
                {
                    try
                    {
                        _ret = (PDA_POLARITY)Enum.ToObject(typeof(PDA_POLARITY), value.paramValue);
                    }
                    catch (Exception)
                    {
                        _ret = null;
                    }
                }
                return _ret;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Builds the device tables that every getter consults, and starts with an empty
        /// ParamDictionary. Each instance creates new dictionaries, so the Add calls below cannot
        /// clash with another instance's entries. Adding the same key twice to one dictionary would
        /// throw ArgumentException. The tables hold references to the list fields, so later changes
        /// to those lists show up in the getters.
        /// </summary>
        internal PDAAnalogOutputParam()
        {
            // Starts empty: until entries are added, every getter that passes its device and mode
            // checks finds no key and returns null.
            this.ParamDictionary = new Dictionary<ParameterKey, ParameterValue>();
            // Maps a device to the keys it hides, regardless of acquisition mode.
            this.InvalidItem_Device_Dictionary_3D = new Dictionary<LC_DeviceID_Detector, List<string>>();
            // Maps a device, then an acquisition mode, to the keys it hides. Each device added
            // here needs both MODE_2D and MODE_3D entries, because the getters index the inner
            // dictionary directly.
            this.InvalidItem_Device_Dictionary_2D = new Dictionary<LC_DeviceID_Detector, Dictionary<PDA_ACQUISITIONMODE, List<string>>>();

            // The lists are filled first and placed in the tables afterwards. List.Contains
            // compares strings ordinally and case-sensitively, so entries match the getters'
            // lookups only because both use the same constants.
            this.InvalidItemList_Device_SPDM10Avp = new List<string>();
            
            // Separate instance from the SPDM10Avp list, although the contents end up the same, so
            // editing one list does not affect the other.
            this.InvalidItemList_Device_SPDM20A = new List<string>();

            // SPDM30A gets one list per mode. The 3D list receives only CH_DA_LINK and the 2D list
            // stays empty, so in 2D mode every key is readable for that device.
            this.InvalidItemList_Device_SPDM30A_3D = new List<string>();
            this.InvalidItemList_Device_SPDM30A_2D = new List<string>();

            // These lists are registered below under the LC2030_PDA key.
            this.InvalidItemList_Device_LC2030_2040PDADetector_3D = new List<string>();
            this.InvalidItemList_Device_LC2030_2040PDADetector_2D = new List<string>();

            #region 未使用項目の登録
            
            // SPDM10Avp hides 13 keys: CH_DA_LINK, all four mode keys, and all begin and end keys.
            // Its single wavelengths, bandwidths, output ranges and polarities stay readable, and
            // because its modes read as null, both the wavelength gate and the bandwidth gate let
            // those values through.
            this.InvalidItemList_Device_SPDM10Avp.Add(PDAAnalogOutputParam.CH_DA_LINK);

            // Hiding the modes makes ChromMode1 to ChromMode4 null for this device, which would
            // make its range getters null even without the begin and end entries.
            this.InvalidItemList_Device_SPDM10Avp.Add(PDAAnalogOutputParam.AN_MODE_1);
            this.InvalidItemList_Device_SPDM10Avp.Add(PDAAnalogOutputParam.AN_MODE_2);
            this.InvalidItemList_Device_SPDM10Avp.Add(PDAAnalogOutputParam.AN_MODE_3);
            this.InvalidItemList_Device_SPDM10Avp.Add(PDAAnalogOutputParam.AN_MODE_4);

            this.InvalidItemList_Device_SPDM10Avp.Add(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_1);
            this.InvalidItemList_Device_SPDM10Avp.Add(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_2);
            this.InvalidItemList_Device_SPDM10Avp.Add(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_3);
            this.InvalidItemList_Device_SPDM10Avp.Add(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_4);

            this.InvalidItemList_Device_SPDM10Avp.Add(PDAAnalogOutputParam.AN_WAVELENGTHEND_1);
            this.InvalidItemList_Device_SPDM10Avp.Add(PDAAnalogOutputParam.AN_WAVELENGTHEND_2);
            this.InvalidItemList_Device_SPDM10Avp.Add(PDAAnalogOutputParam.AN_WAVELENGTHEND_3);
            this.InvalidItemList_Device_SPDM10Avp.Add(PDAAnalogOutputParam.AN_WAVELENGTHEND_4);

            // SPDM20A gets the same 13 keys as SPDM10Avp; their order does not matter, because
            // lookups use Contains.
            this.InvalidItemList_Device_SPDM20A.Add(PDAAnalogOutputParam.CH_DA_LINK);
            this.InvalidItemList_Device_SPDM20A.Add(PDAAnalogOutputParam.AN_MODE_1);
            this.InvalidItemList_Device_SPDM20A.Add(PDAAnalogOutputParam.AN_MODE_2);
            this.InvalidItemList_Device_SPDM20A.Add(PDAAnalogOutputParam.AN_MODE_3);
            this.InvalidItemList_Device_SPDM20A.Add(PDAAnalogOutputParam.AN_MODE_4);

            this.InvalidItemList_Device_SPDM20A.Add(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_1);
            this.InvalidItemList_Device_SPDM20A.Add(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_2);
            this.InvalidItemList_Device_SPDM20A.Add(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_3);
            this.InvalidItemList_Device_SPDM20A.Add(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_4);

            this.InvalidItemList_Device_SPDM20A.Add(PDAAnalogOutputParam.AN_WAVELENGTHEND_1);
            this.InvalidItemList_Device_SPDM20A.Add(PDAAnalogOutputParam.AN_WAVELENGTHEND_2);
            this.InvalidItemList_Device_SPDM20A.Add(PDAAnalogOutputParam.AN_WAVELENGTHEND_3);
            this.InvalidItemList_Device_SPDM20A.Add(PDAAnalogOutputParam.AN_WAVELENGTHEND_4);

            //SPDM30Aのデータ取得コードを使う機種は、設定を持たない項目追加。
            this.InvalidItemList_Device_SPDM30A_3D.Add(PDAAnalogOutputParam.CH_DA_LINK);


            // LC2030_PDA in 3D mode hides CH_DA_LINK and the channel-3 and channel-4 keys of all
            // seven kinds, 15 entries in all; channels 1 and 2 stay fully readable.
            this.InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAAnalogOutputParam.CH_DA_LINK);
            this.InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAAnalogOutputParam.AN_MODE_3);
            this.InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAAnalogOutputParam.AN_MODE_4);

            this.InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAAnalogOutputParam.AN_WAVE_3);
            this.InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAAnalogOutputParam.AN_WAVE_4);
            this.InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_3);
            this.InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_4);

            this.InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAAnalogOutputParam.AN_WAVELENGTHEND_3);
            this.InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAAnalogOutputParam.AN_WAVELENGTHEND_4);
            this.InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAAnalogOutputParam.AN_BNDWID_3);
            this.InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAAnalogOutputParam.AN_BNDWID_4);
            this.InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAAnalogOutputParam.AN_OUTRNG_3);
            this.InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAAnalogOutputParam.AN_OUTRNG_4);
            this.InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAAnalogOutputParam.AN_POL_3);
            this.InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAAnalogOutputParam.AN_POL_4);




            // The 2D list repeats the channel-3 and channel-4 entries but leaves out CH_DA_LINK,
            // giving 14 entries, so UseDataAcquisitionChannelSetting is read for this device only
            // in 2D mode.
            this.InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(PDAAnalogOutputParam.AN_MODE_3);
            this.InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(PDAAnalogOutputParam.AN_MODE_4);

            this.InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(PDAAnalogOutputParam.AN_WAVE_3);
            this.InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(PDAAnalogOutputParam.AN_WAVE_4);
            this.InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_3);
            this.InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(PDAAnalogOutputParam.AN_WAVELENGTHBEGIN_4);

            this.InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(PDAAnalogOutputParam.AN_WAVELENGTHEND_3);
            this.InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(PDAAnalogOutputParam.AN_WAVELENGTHEND_4);
            this.InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(PDAAnalogOutputParam.AN_BNDWID_3);
            this.InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(PDAAnalogOutputParam.AN_BNDWID_4);
            this.InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(PDAAnalogOutputParam.AN_OUTRNG_3);
            this.InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(PDAAnalogOutputParam.AN_OUTRNG_4);
            this.InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(PDAAnalogOutputParam.AN_POL_3);
            this.InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(PDAAnalogOutputParam.AN_POL_4);


            // SPDM10Avp and SPDM20A go in the mode-independent table, so DetaAcquisitionMode has
            // no effect on which keys they hide.
            this.InvalidItem_Device_Dictionary_3D.Add(LC_DeviceID_Detector.SPDM10Avp, this.InvalidItemList_Device_SPDM10Avp);
            this.InvalidItem_Device_Dictionary_3D.Add(LC_DeviceID_Detector.SPDM20A, this.InvalidItemList_Device_SPDM20A);

            // Both modes are added for SPDM30A, as the getters' direct indexing of the inner
            // dictionary requires.
            Dictionary<PDA_ACQUISITIONMODE, List<string>> ad = new Dictionary<PDA_ACQUISITIONMODE, List<string>>();
            ad.Add(PDA_ACQUISITIONMODE.MODE_2D, this.InvalidItemList_Device_SPDM30A_2D);
            ad.Add(PDA_ACQUISITIONMODE.MODE_3D, this.InvalidItemList_Device_SPDM30A_3D);

            // A device in neither table, or an acquisition mode other than MODE_2D and MODE_3D,
            // gets no hiding: the getters go straight to their mode gates and lookups.
            this.InvalidItem_Device_Dictionary_2D.Add(LC_DeviceID_Detector.SPDM30A, ad);

            // Same shape for LC2030_PDA: both modes are present, each pointing at its own list.
            Dictionary<PDA_ACQUISITIONMODE, List<string>> ad1 = new Dictionary<PDA_ACQUISITIONMODE, List<string>>();
            ad1.Add(PDA_ACQUISITIONMODE.MODE_2D, this.InvalidItemList_Device_LC2030_2040PDADetector_2D);
            ad1.Add(PDA_ACQUISITIONMODE.MODE_3D, this.InvalidItemList_Device_LC2030_2040PDADetector_3D);

            // LC2030_PDA is placed only in the per-mode table. The getters check the
            // mode-independent table first and reach this one only because the device is missing
            // there.
            this.InvalidItem_Device_Dictionary_2D.Add(LC_DeviceID_Detector.LC2030_PDA, ad1);

            #endregion
        }

        #endregion
    }
}
