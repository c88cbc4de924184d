/*
 * Turns PDA detector XML parameters into typed, nullable settings. SetParamData loads each node's
 * Type and Val into a dictionary keyed by stream name and item ID, and for SPDM30A and LC2030_PDA
 * in 2D mode it also creates channel-set and event-program helpers that share that dictionary.
 * Each property getter first checks per-device tables of items the device lacks and returns null
 * for those: SPDM10Avp and SPDM20A have one list each, and SPDM30A and LC2030_PDA have one list
 * per acquisition mode. Otherwise the getter reads and converts the stored value, giving null when
 * it is missing or cannot be converted. SetEventProgramParamData needs the event-program helper,
 * so SetParamData must run first.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// PDA パラメータのデータ解釈クラス (デバイス依存分)
    /// </summary>
    public class PDAParam : PDAParamData
    {
        /// <summary>
        /// Each value must match the ID attribute of a parameter node, because SetParamData keys
        /// the dictionary by that text. DEVICEID is looked up under the config stream and every
        /// other ID under the method stream. Eight of these IDs also appear in the disabled-item
        /// lists that the constructor builds.
        /// </summary>
        private const string DEVICEID = "DevID";                // PDA ID
        /// <summary>
        /// LAMPMODE is in no disabled list, so Lamp is read for every device and mode.
        /// </summary>
        private const string LAMPMODE = "LampMd";               // Dデータ収集モード
        private const string POLARITY = "3DPolarity";           // ポラリティ
        private const string STWAVE = "StWav";                  // 開始波長設定 (300 - 630)
        private const string EDWAVE = "EdWav";                  // 終了波長設定 (300 - 630)
        private const string USECTMP = "UseCTmp";               // セルテンプ有効
        private const string CTMP = "CTmp";                     // セルテンプ設定値
        private const string SPECTRUMRESOLUTION = "SpectrumResolution";     // スペクトル分解能(Category)
        private const string SLIT = "Slit";                     // Dスリット
        /// <summary>
        /// REF, REFWAVE and REFBNDWIDTH are in no disabled list either, so the three reference
        /// getters never return null because of the device.
        /// </summary>
        private const string REF = "Ref";                       // リファレンス補正
        private const string REFWAVE = "RefWav";                // 参照波長
        private const string REFBNDWIDTH = "RefBndWid";         // 参照波長幅(step/nm)
        /// <summary>
        /// RAWDATALIMIT is disabled for SPDM10Avp, for SPDM20A and for the 2D mode of SPDM30A and
        /// LC2030_PDA. MaxDataSize can therefore be non-null only in 3D mode on those two models,
        /// or for a device that is in neither table.
        /// </summary>
        private const string RAWDATALIMIT = "3DRawDataLimit";   // LC-2040の最大記録データ点数

        // TPLD
        private List<LC_DeviceID_Detector> _supportedPDAList =
            new List<LC_DeviceID_Detector>
            {
                LC_DeviceID_Detector.SPDM10Avp,
                LC_DeviceID_Detector.SPDM20A,
                LC_DeviceID_Detector.SPDM30A,
                LC_DeviceID_Detector.LC2030_PDA
            };

        /// <summary>
        /// Support is decided by DeviceID. Model reads the DevID key separately and can differ from
        /// it.
        /// </summary>
        internal bool IsSupported => this._supportedPDAList.Contains(this.DeviceID);

        #region パブリックプロパティ
        /// <summary>
        /// デバイス名 (SPDM10Avp, SPDM20A, or SPDM30A)
        /// </summary>
        public LC_DeviceID_Detector Model
        {
            get
            {
                // NoDevice is both the starting value and the failure value.
                LC_DeviceID_Detector re = LC_DeviceID_Detector.NoDevice;

                // The key uses CONFIGSTREAM, so DevID is found only if SetParamData was called
                // with that stream name for the node that holds it. Entries from the method stream
                // are never consulted here.
                if (ParamDictionary.TryGetValue(new ParameterKey(CONFIGSTREAM, DEVICEID), out var value))
                {
                    try
                    {
                        // Any failure to turn the stored device ID into the enum is reported as
                        // NoDevice. A missing key gives NoDevice too, so callers cannot tell the
                        // two apart.
                        re = (LC_DeviceID_Detector)Enum.ToObject(typeof(LC_DeviceID_Detector), value.paramValue);
                    }
                    catch (Exception)
                    {
                        re = LC_DeviceID_Detector.NoDevice;
                    }
                }

                return re;
            }
        }

        /// <summary>
        /// Dバー点灯モード
        /// </summary>
        public PDA_LAMP? Lamp
        {
            get
            {
                // Every getter below follows the same three steps: check the disabled tables, look
                // up the method-stream key, then convert inside a try. A device in neither table,
                // such as NoDevice, skips the first step, and the stored value is read as it is.
                PDA_LAMP? re = null;

                // デバイスの無効設定
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                {
                    // For SPDM10Avp and SPDM20A the list does not depend on the acquisition mode.
                    // LAMPMODE is in none of the lists the constructor builds, so this branch does
                    // not return null with those lists.
                    if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(LAMPMODE))
                    {
                        return null;
                    }
                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                {
                    // Both mode keys are indexed directly below. Any device added to the per-mode
                    // table therefore needs both a MODE_2D list and a MODE_3D list, or the lookup
                    // throws KeyNotFoundException.
                    var listItem = InvalidItem_Device_Dictionary_2D[DeviceID];
                    // If the acquisition mode is neither 2D nor 3D, no disabled check applies and
                    // the stored value is returned as is.
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_2D].Contains(LAMPMODE))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_3D].Contains(LAMPMODE))
                        {
                            return null;
                        }
                    }
                }

                // A missing key leaves re at null, which is the same result as a disabled item.
                if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, LAMPMODE), out var value))
                {
                    try
                    {
                        // Enum.ToObject accepts numbers that match no named member, so an
                        // undefined lamp code comes back as a non-null value. Only a conversion
                        // failure gives null.
                        re = (PDA_LAMP)Enum.ToObject(typeof(PDA_LAMP), value.paramValue);

                    }
                    catch (Exception)
                    {
                        re = null;
                    }
                }
                return re;
            }
        }

        /// <summary>
        /// 表示偏光(極性)
        /// </summary>
        public PDA_POLARITY? Polarity
        {
            get
            {
                // Polarity is disabled on SPDM10Avp and SPDM20A, and in 2D mode on SPDM30A and
                // LC2030_PDA. The value is read only in 3D mode on those two models, or for a
                // device that is in neither table.
                PDA_POLARITY? re = null;

                // デバイスの無効設定
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(POLARITY))
                    {
                        return null;
                    }
                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                {
                    var listItem = InvalidItem_Device_Dictionary_2D[DeviceID];
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_2D].Contains(POLARITY))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_3D].Contains(POLARITY))
                        {
                            return null;
                        }
                    }
                }

                // As with Lamp, a number that has no named PDA_POLARITY member comes back as a
                // value, not as null.
                if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, POLARITY), out var value))
                {
                    try
                    {
                        //SPDM30A以降の定義
                        re = (PDA_POLARITY)Enum.ToObject(typeof(PDA_POLARITY), value.paramValue);

                    }
                    catch (Exception)
                    {
                        re = null;
                    }
                }
                return re;
            }
        }

        /// <summary>
        /// 取り込み開始波長
        /// </summary>
        public int? StartWaveLength
        {
            get
            {
                // STWAVE is disabled only in 2D mode on SPDM30A and LC2030_PDA. SPDM10Avp,
                // SPDM20A, both 3D modes and unlisted devices all report it.
                int? re = null;

                // デバイスの無効設定
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(STWAVE))
                    {
                        return null;
                    }
                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                {
                    var listItem = InvalidItem_Device_Dictionary_2D[DeviceID];
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_2D].Contains(STWAVE))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_3D].Contains(STWAVE))
                        {
                            return null;
                        }
                    }
                }

                if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, STWAVE), out var value))
                {
                    try
                    {
                        // The stored value is the raw setting scaled by 100. Integer division
                        // drops the fraction, so 190200 and 190299 both give 1902.
                        re = Convert.ToInt32(value.paramValue);     //取得値は各装置での実行値 ex) 190200=> 1902.00nm/190202=> 1902.02nm
                        re = re / 100;                              //シングルキーからの取得なので開始波長表示値に変換
                    }
                    catch (Exception)
                    {
                        // A value that is not an integer, or that lies outside the int range,
                        // lands here and gives null.
                        re = null;
                    }
                }
                return re;
            }
        }

        /// <summary>
        /// 取り込み終了波長
        /// </summary>
        public int? EndWaveLength
        {
            get
            {
                // EDWAVE is in exactly the same lists as STWAVE, so the start and end wavelengths
                // are always either both disabled or both read.
                int? re = null;

                // デバイスの無効設定
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(EDWAVE))
                    {
                        return null;
                    }
                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                {
                    var listItem = InvalidItem_Device_Dictionary_2D[DeviceID];
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_2D].Contains(EDWAVE))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_3D].Contains(EDWAVE))
                        {
                            return null;
                        }
                    }
                }

                if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, EDWAVE), out var value))
                {
                    try
                    {
                        re = Convert.ToInt32(value.paramValue);     //取得値は各装置での実行値 ex) 630200=> 6302.00nm/630201=> 6302.01nm
                        // For a raw value of 630299, 630299 / 100 gives 6302, so the start and end
                        // values can each lose up to .99 of their stored value.
                        re = re / 100;                              //シングルキーからの取得なので終了波長表示値に変換

                    }
                    catch (Exception)
                    {
                        re = null;
                    }
                }
                return re;
            }
        }

        /// <summary>
        /// セルテンプを使用する／しない
        /// </summary>
        public bool? UseCTemp
        {
            get
            {
                // USECTMP is disabled on SPDM10Avp and in both modes on SPDM30A. The setting is
                // therefore read on SPDM20A, on LC2030_PDA in either mode and on unlisted devices.
                bool? re = null;

                // デバイスの無効設定
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(USECTMP))
                    {
                        return null;
                    }
                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                {
                    var listItem = InvalidItem_Device_Dictionary_2D[DeviceID];
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_2D].Contains(USECTMP))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_3D].Contains(USECTMP))
                        {
                            return null;
                        }
                    }
                }

                if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, USECTMP), out var value))
                {
                    try
                    {
                        // Convert.ToInt16 returns a value or throws, so tmp is never null here.
                        // Only exactly 1 means enabled, and any other number gives false.
                        int? tmp = Convert.ToInt16(value.paramValue);
                        if (tmp.HasValue)
                        {
                            re = tmp == 1 ? true : false;
                        }
                    }
                    catch (Exception)
                    {
                        // A value outside the short range, such as 40000, throws OverflowException
                        // here and gives null rather than false.
                        re = null;
                    }
                }
                return re;
            }
        }

        /// <summary>
        /// セルテンプ値
        /// </summary>
        public float? CellTemplature
        {
            get
            {
                // This getter calls UseCTemp, so its result also depends on the USECTMP item and
                // the lists that disable it.
                float? re = null;

                // The temperature is reported only when the cell-temperature switch reads true.
                // When the switch is off, disabled or missing, this returns null even if a CTmp
                // value is stored.
                if (this.UseCTemp != null)
                {
                    // UseCTemp is evaluated a second time here, and each evaluation repeats its
                    // table checks and its dictionary lookup.
                    if (this.UseCTemp == true)
                    {
                        // デバイスの無効設定
                        if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                        {
                            // CTMP is in the same disabled lists as USECTMP, so this check passes
                            // once UseCTemp has returned true. Keep the two items paired when
                            // editing the lists.
                            if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(CTMP))
                            {
                                return null;
                            }
                        }
                        else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                        {
                            var listItem = InvalidItem_Device_Dictionary_2D[DeviceID];
                            if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                            {
                                if (listItem[PDA_ACQUISITIONMODE.MODE_2D].Contains(CTMP))
                                {
                                    return null;
                                }
                            }
                            else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                            {
                                if (listItem[PDA_ACQUISITIONMODE.MODE_3D].Contains(CTMP))
                                {
                                    return null;
                                }
                            }
                        }

                        if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, CTMP), out var value))
                        {
                            try
                            {
                                // The stored temperature is returned without scaling, unlike the
                                // wavelengths.
                                re = Convert.ToSingle(value.paramValue);
                            }
                            catch (Exception)
                            {
                                re = null;
                            }
                        }
                    }
                }
                return re;
            }
        }

        /// <summary>
        /// スペクトル分解能 (Diode数?
        /// </summary>
        public int? SpectrumResolution
        {
            get
            {
                // SPECTRUMRESOLUTION has the same availability as Polarity: it is read only in 3D
                // mode on SPDM30A and LC2030_PDA, or for a device that is in neither table.
                int? re = null;

                // デバイスの無効設定
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(SPECTRUMRESOLUTION))
                    {
                        return null;
                    }
                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                {
                    var listItem = InvalidItem_Device_Dictionary_2D[DeviceID];
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_2D].Contains(SPECTRUMRESOLUTION))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_3D].Contains(SPECTRUMRESOLUTION))
                        {
                            return null;
                        }
                    }
                }

                if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, SPECTRUMRESOLUTION), out var value))
                {
                    try
                    {
                        // The value is returned as stored, with no scaling.
                        re = Convert.ToInt32(value.paramValue);
                    }
                    catch (Exception)
                    {
                        re = null;
                    }
                }
                return re;
            }
        }

        /// <summary>
        /// スリット幅
        /// </summary>
        public PDA_SLITWIDTH? SlitWidth
        {
            get
            {
                // SLIT is disabled only on SPDM10Avp, so SPDM20A and both modes of SPDM30A and
                // LC2030_PDA read it.
                PDA_SLITWIDTH? re = null;

                // デバイスの無効設定
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(SLIT))
                    {
                        return null;
                    }
                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                {
                    var listItem = InvalidItem_Device_Dictionary_2D[DeviceID];
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_2D].Contains(SLIT))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_3D].Contains(SLIT))
                        {
                            return null;
                        }
                    }
                }

                if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, SLIT), out var value))
                {
                    try
                    {
                        // The conversion runs before the switch, so a value that is not an integer
                        // is caught below and gives null, never UNKNOWN.
                        int val = Convert.ToInt32(value.paramValue);
                        switch (val)
                        {
                            // The same raw value 0 means a different slit on different models.
                            // SPDM30A maps it to WIDTH_1 and every other model to WIDTH_1_2. This
                            // comparison uses Model, read from the config stream, not DeviceID.
                            case 0:
                                // Model does its own config-stream lookup on each call. If DevID
                                // is missing there, Model is NoDevice and a raw 0 maps to
                                // WIDTH_1_2, even when DeviceID is SPDM30A.
                                if (this.Model == LC_DeviceID_Detector.SPDM30A)
                                {
                                    re = PDA_SLITWIDTH.WIDTH_1;
                                }
                                else
                                {
                                    re = PDA_SLITWIDTH.WIDTH_1_2;
                                }
                                break;
                            case 1:
                                // A raw 1 maps to WIDTH_8 on every model, with no check of Model.
                                re = PDA_SLITWIDTH.WIDTH_8;
                                break;
                            // A numeric value other than 0 or 1 gives UNKNOWN, not null. Only a
                            // missing key, a disabled item or a conversion failure gives null.
                            default:
                                re = PDA_SLITWIDTH.UNKNOWN;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        re = null;
                    }
                }
                return re;
            }
        }

        /// <summary>
        /// リファレンス補正設定： true：有り false：なし
        /// </summary>
        public bool? RefCorrectSetting
        {
            get
            {
                // sVal holds only the converted number, and the result is returned through re.
                short? sVal = null;
                bool? re = null;

                // デバイスの無効設定
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(REF))
                    {
                        return null;
                    }
                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                {
                    var listItem = InvalidItem_Device_Dictionary_2D[DeviceID];
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_2D].Contains(REF))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_3D].Contains(REF))
                        {
                            return null;
                        }
                    }
                }

                if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, REF), out var value))
                {
                    try
                    {
                        // Convert.ToInt16 throws OverflowException for values above 32767, so such
                        // a value leaves re null.
                        sVal = Convert.ToInt16(value.paramValue);
                        if (sVal.HasValue == true)
                        {
                            // Only exactly 1 means reference correction is on. If the conversion
                            // fails, re stays null, because the catch resets only sVal.
                            re = sVal == 1 ? true : false;
                        }
                    }
                    catch (Exception)
                    {
                        sVal = null;
                    }
                }

                return re;
            }
        }

        /// <summary>
        /// リファレンス波長（/nm)
        /// </summary>
        public int? RefWaveLength
        {
            get
            {
                // REFWAVE is in no disabled list, so the value is read for every device and mode.
                int? re = null;

                // デバイスの無効設定
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(REFWAVE))
                    {
                        return null;
                    }
                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                {
                    var listItem = InvalidItem_Device_Dictionary_2D[DeviceID];
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_2D].Contains(REFWAVE))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_3D].Contains(REFWAVE))
                        {
                            return null;
                        }
                    }
                }

                if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, REFWAVE), out var value))
                {
                    try
                    {
                        re = Convert.ToInt32(value.paramValue);  //取得値は各装置での実行値 ex) 630200=> 6302.00nm/630201=> 6302.01nm
                        // Same scale as the start and end wavelengths: 630201 / 100 gives 6302,
                        // and the .01 is lost.
                        re = re / 100;                           //シングルキーからの取得なので波長表示値に変換
                    }
                    catch (Exception)
                    {
                        re = null;
                    }
                }
                return re;
            }
        }

        /// <summary>
        /// リファレンス波長幅（/nm)
        /// </summary>
        public short? RefBandWidth
        {
            get
            {
                // Like REFWAVE, REFBNDWIDTH is in no disabled list, so the table checks below
                // never return null with the lists the constructor builds.
                short? re = null;

                // デバイスの無効設定
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(REFBNDWIDTH))
                    {
                        return null;
                    }
                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                {
                    var listItem = InvalidItem_Device_Dictionary_2D[DeviceID];
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_2D].Contains(REFBNDWIDTH))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_3D].Contains(REFBNDWIDTH))
                        {
                            return null;
                        }
                    }
                }

                if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, REFBNDWIDTH), out var value))
                {
                    try
                    {
                        // The value is returned unscaled, unlike the wavelengths, and a value
                        // outside the short range gives null.
                        re = Convert.ToInt16(value.paramValue);
                    }
                    catch (Exception)
                    {
                        re = null;
                    }
                }
                return re;
            }
        }

        /// <summary>
        /// LC-2040：最大記録データ点数
        /// </summary>
        public int? MaxDataSize
        {
            get
            {
                // For SPDM10Avp, for SPDM20A, and for 2D mode on SPDM30A or LC2030_PDA, this
                // returns null before it looks at the stored value.
                int? re = null;

                // デバイスの無効設定
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[DeviceID].Contains(RAWDATALIMIT))
                    {
                        return null;
                    }
                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(DeviceID))
                {
                    var listItem = InvalidItem_Device_Dictionary_2D[DeviceID];
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_2D].Contains(RAWDATALIMIT))
                        {
                            return null;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (listItem[PDA_ACQUISITIONMODE.MODE_3D].Contains(RAWDATALIMIT))
                        {
                            return null;
                        }
                    }
                }

                if (ParamDictionary.TryGetValue(new ParameterKey(METHODSTREAM, RAWDATALIMIT), out var value))
                {
                    try
                    {
                        // The value is returned as stored, with no scaling.
                        re = Convert.ToInt32(value.paramValue);
                    }
                    catch (Exception)
                    {
                        re = null;
                    }
                }
                return re;
            }
        }

        /// <summary>
        /// PDAチャネルセット パラメータ
        /// </summary>
        public PDAChannelSetParam ChannelSetParamData { get; private set; }

        /// <summary>
        /// PDAアナログ出力1/2 パラメータ
        /// </summary>
        public PDAAnalogOutputParam AnalogOutputParamData { get; private set; }

        /// <summary>
        /// PDAイベントプログラム パラメータ
        /// </summary>
        public PDAEventProgParam PDAEventProgParamData { get; private set; }
        #endregion

        /// <summary>
        /// XmlNodeからTypeとValを抜き出す
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        internal PDAParamData.ParameterValue GetParamValue(XmlNode node)
        {
            // Only direct children are read, and InnerText joins the text of any nested elements
            // into one string.
            string strVal = "";
            int intType = 0;
            // ValとTypeを格納したデータが来る前提
            foreach (XmlNode childNode in node.ChildNodes)
            {
                // When Val or Type appears more than once, the last one wins. A missing Val leaves
                // an empty string, and a missing or non-numeric Type leaves 0.
                if (childNode.Name == "Val")
                {
                    strVal = childNode.InnerText;
                }
                if (childNode.Name == "Type")
                {
                    // TryParse writes 0 to intType when it fails. A later Type that cannot be
                    // parsed therefore replaces an earlier valid one with 0.
                    int.TryParse(childNode.InnerText, out intType);
                }
            }

            return new ParameterValue(intType, strVal);
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        internal PDAParam()
        {
            // メンバ変数の初期化
            ParamDictionary = new Dictionary<ParameterKey, PDAParamData.ParameterValue>();

            // The tables and lists are fields of the base class. PDAEventProgParam fills the same
            // fields on its own instance with event-program item names, so its tables and these
            // are different objects.
            InvalidItem_Device_Dictionary_3D = new Dictionary<LC_DeviceID_Detector, List<string>>();
            InvalidItem_Device_Dictionary_2D
                = new Dictionary<LC_DeviceID_Detector, Dictionary<PDA_ACQUISITIONMODE, List<string>>>();

            // Six lists are made: one each for SPDM10Avp and SPDM20A, and a 2D list and a 3D list
            // each for SPDM30A and LC2030_PDA. The dictionaries hold these same list objects, so
            // adding to a field later also changes what the getters see.
            InvalidItemList_Device_SPDM10Avp = new List<string>();
            InvalidItemList_Device_SPDM20A = new List<string>();
            InvalidItemList_Device_SPDM30A_3D = new List<string>();
            InvalidItemList_Device_SPDM30A_2D = new List<string>();
            InvalidItemList_Device_LC2030_2040PDADetector_3D = new List<string>();
            InvalidItemList_Device_LC2030_2040PDADetector_2D = new List<string>();

            // SPDM10Avp
            InvalidItemList_Device_SPDM10Avp.Add(POLARITY);
            // This leaves SPDM10Avp with Lamp, the start and end wavelengths and the three
            // reference items.
            InvalidItemList_Device_SPDM10Avp.Add(USECTMP);
            InvalidItemList_Device_SPDM10Avp.Add(CTMP);
            InvalidItemList_Device_SPDM10Avp.Add(SPECTRUMRESOLUTION);
            InvalidItemList_Device_SPDM10Avp.Add(SLIT);
            InvalidItemList_Device_SPDM10Avp.Add(RAWDATALIMIT);

            // SPDM20A
            InvalidItemList_Device_SPDM20A.Add(POLARITY);
            // SPDM20A keeps the SPDM10Avp items and also has the cell temperature and the slit
            // width.
            InvalidItemList_Device_SPDM20A.Add(SPECTRUMRESOLUTION);
            InvalidItemList_Device_SPDM20A.Add(RAWDATALIMIT);

            //SPDM30A3D
            InvalidItemList_Device_SPDM30A_3D.Add(USECTMP);
            // In 3D mode SPDM30A lacks only the cell-temperature pair.
            InvalidItemList_Device_SPDM30A_3D.Add(CTMP);

            // SPDM30A
            InvalidItemList_Device_SPDM30A_2D.Add(POLARITY);
            // The SPDM30A 2D list repeats the 3D items and adds polarity, the wavelength range,
            // spectrum resolution and the data limit. That leaves Lamp, the slit and the reference
            // items.
            InvalidItemList_Device_SPDM30A_2D.Add(STWAVE);
            InvalidItemList_Device_SPDM30A_2D.Add(EDWAVE);
            InvalidItemList_Device_SPDM30A_2D.Add(USECTMP);
            InvalidItemList_Device_SPDM30A_2D.Add(CTMP);
            InvalidItemList_Device_SPDM30A_2D.Add(SPECTRUMRESOLUTION);
            InvalidItemList_Device_SPDM30A_2D.Add(RAWDATALIMIT);

            // LC2030_2040PDADetector
            InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(POLARITY);
            // In 2D mode LC2030_PDA matches SPDM30A in 2D mode, except that the cell temperature
            // stays available.
            InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(STWAVE);
            InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(EDWAVE);
            InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(SPECTRUMRESOLUTION);
            InvalidItemList_Device_LC2030_2040PDADetector_2D.Add(RAWDATALIMIT);

            // Devices with one list for every mode go in the 3D table, and devices whose list
            // depends on 2D/3D go in the per-mode table. The property getters check the 3D table
            // first, so a device must be in only one of them.
            InvalidItem_Device_Dictionary_3D.Add(
                LC_DeviceID_Detector.SPDM10Avp, this.InvalidItemList_Device_SPDM10Avp);

            // Dictionary.Add throws ArgumentException on a repeated key, so each device can be
            // registered only once here.
            InvalidItem_Device_Dictionary_3D.Add(
                LC_DeviceID_Detector.SPDM20A, this.InvalidItemList_Device_SPDM20A);

            // tmp3 ties both acquisition modes of SPDM30A to their lists, and the getters index
            // both mode keys without checking that they exist.
            var tmp3 = new Dictionary<PDA_ACQUISITIONMODE, List<string>>();
            tmp3.Add(PDA_ACQUISITIONMODE.MODE_2D, InvalidItemList_Device_SPDM30A_2D);
            tmp3.Add(PDA_ACQUISITIONMODE.MODE_3D, InvalidItemList_Device_SPDM30A_3D);

            InvalidItem_Device_Dictionary_2D.Add(
                LC_DeviceID_Detector.SPDM30A, tmp3);

            var tmp4 = new Dictionary<PDA_ACQUISITIONMODE, List<string>>();
            tmp4.Add(PDA_ACQUISITIONMODE.MODE_2D, InvalidItemList_Device_LC2030_2040PDADetector_2D);
            // The LC2030 3D list is left empty, so in 3D mode every item is reported for this
            // device.
            tmp4.Add(PDA_ACQUISITIONMODE.MODE_3D, InvalidItemList_Device_LC2030_2040PDADetector_3D);

            InvalidItem_Device_Dictionary_2D.Add(
                LC_DeviceID_Detector.LC2030_PDA, tmp4);
        }

        /// <summary>
        /// パラメータデータを設定する
        /// </summary>
        /// <param name="node"></param>
        /// <param name="streamType"></param>
        internal void SetParamData(XmlNode node, string streamType)
        {
            // Each child becomes one dictionary entry, keyed by streamType and the child's ID
            // attribute. A child with no ID attribute, or a non-element child such as a comment
            // whose Attributes is null, throws NullReferenceException. An ID repeated within the
            // same stream, including one loaded by an earlier call, makes Dictionary.Add throw
            // ArgumentException, and the earlier children stay added.
            foreach (XmlNode childMasterNode in node.ChildNodes)
            {
                // <Type></Type>
                // <Val></Val>
                // 情報が得られる
                ParamDictionary.Add(
                    new ParameterKey(streamType, childMasterNode.Attributes["ID"].InnerText),
                    GetParamValue(childMasterNode)
                    );
            }

            // アナログ出力1/2を設定する
            AnalogOutputParamData = new PDAAnalogOutputParam();
            // These helpers share this dictionary object rather than a copy, so keys added later
            // through this instance are visible to them too.
            AnalogOutputParamData.ParamDictionary = this.ParamDictionary;

            // SPDM-30Aの場合はチャネルセットも解釈
            if (this.DeviceID == LC_DeviceID_Detector.SPDM30A || this.DeviceID == LC_DeviceID_Detector.LC2030_PDA)
            {
                // The channel-set and event-program helpers are created only for SPDM30A or
                // LC2030_PDA in 2D mode. For any other device or mode they keep their previous
                // value, which is null on a first call.
                if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                {
                    // Each call makes new helpers, so the EventProgramDataList entries from an
                    // earlier SetEventProgramParamData call are dropped.
                    ChannelSetParamData = new PDAChannelSetParam();
                    PDAEventProgParamData = new PDAEventProgParam();

                    // パラメータをコピー
                    ChannelSetParamData.ParamDictionary = this.ParamDictionary;
                    PDAEventProgParamData.ParamDictionary = this.ParamDictionary;

                    // XMLタグを設定
                    ChannelSetParamData.SetXmlTag();
                }
            }
        }

        /// <summary>
        /// パラメータデータ(EventProgram)を設定する
        /// それぞれの型に合わせて設定
        /// </summary>
        /// <param name="node"></param>
        /// <param name="streamType"></param>
        internal void SetEventProgramParamData(XmlNode node, string streamType)
        {
            // いったん辞書に保持しておく
            var paramDic = new Dictionary<ParameterKey, ParameterValue>();

            // PDAEventProgParamData is used for every node, so SetParamData must already have
            // created it, and it does so only for SPDM30A or LC2030_PDA in 2D mode. Otherwise the
            // first node throws NullReferenceException. Each child node is one timed event, and
            // the lookups below use IDs with the trailing '#'.
            foreach (XmlNode childMasterNode in node.ChildNodes)
            {
                // TPLD Time
                // まずはTPLDタイムを取得
                // なければ
                var time = 0.0f;
                // Every skip path clears paramDic before continuing, because the next node adds
                // the same IDs again and a leftover key would make Dictionary.Add throw.
                if (this.PDAEventProgParamData.CheckValidItem("TPLD Time"))
                {
                    // The null-conditional covers only a missing Time attribute. A non-element
                    // node has a null Attributes, so the indexer throws before the
                    // null-conditional is reached.
                    var HexStr = childMasterNode.Attributes["Time"]?.InnerText;
                    if (HexStr != null)
                    {
                        // The Time attribute holds a float as a hex string. A node without it is
                        // dropped rather than given time 0.
                        time = ToolConverter.HexStringToFloat(HexStr);
                    }
                    else
                    {
                        paramDic.Clear();
                        continue;
                    }
                }
                else
                {
                    // TPLD Time is on the helper's disabled list for SPDM10Avp, for SPDM20A and
                    // for 3D mode on SPDM30A or LC2030_PDA. When the helper's DeviceID and
                    // DetaAcquisitionMode match one of these, every node is skipped and the list
                    // stays empty.
                    paramDic.Clear();
                    continue;
                }

                // TPLD番号 1～
                foreach (XmlNode childNode in childMasterNode.ChildNodes)
                {
                    // TPLD番号、TPLDタイム
                    // <TPLDTime ID="2DCH_TP_Channel">
                    //     <Type>1</Type>
                    //     <Val>1</Val>
                    // </TPLDTime>

                    // <TPLD ID="2DCH_Mode#">
                    //     <Type>1</Type>
                    //     <Val>0</Val>
                    // </TPLD>
                    paramDic.Add(new ParameterKey(streamType, childNode.Attributes["ID"].InnerText),
                        GetParamValue(childNode));
                }

                // チャネル番号 1～4
                var chmode = paramDic[new ParameterKey(streamType, "2DCH_TP_Channel")].paramValue;
                // chnum stays null only on the skip path, so every stored entry has a channel.
                short? chnum = null;
                // The lookup above uses the indexer, so a node with no 2DCH_TP_Channel child
                // throws KeyNotFoundException out of the method. Every later lookup in this loop
                // behaves the same way.
                if (chmode != null && this.PDAEventProgParamData.CheckValidItem("2DCH_TP_Channel"))
                {
                    // This conversion sits outside any try block, so a non-numeric or out-of-range
                    // channel value throws out of the method. Entries already added to
                    // EventProgramDataList stay in the list.
                    chnum = Convert.ToInt16(chmode);
                }
                else
                {
                    paramDic.Clear();
                    continue;
                }

                // モード
                var tpldmode = paramDic[new ParameterKey(streamType, "2DCH_Mode#")].paramValue;
                // The mode is required, because it decides which wavelength items are read.
                // Without a usable mode the entry is skipped.
                PDA_CHROMMODE? tpldmodeEnum = null;
                if (tpldmode != null && this.PDAEventProgParamData.CheckValidItem("2DCH_Mode#"))
                {
                    try
                    {
                        // A mode number with no named member is kept here. SetXmlTag then changes
                        // no tag, so the wavelength fields are read with the previous entry's
                        // tags, or with no tags at all for the first entry.
                        tpldmodeEnum = (PDA_CHROMMODE)Enum.ToObject(typeof(PDA_CHROMMODE), tpldmode);
                    }
                    catch (Exception)
                    {
                        paramDic.Clear();
                        continue;
                    }
                }
                else
                {
                    paramDic.Clear();
                    continue;
                }

                // モードでイベント転送するTagを選択する
                this.PDAEventProgParamData.SetXmlTag(tpldmodeEnum);

                // Dual WL
                int? wavelength = null;
                // Wavelength, range and band width are optional: a null tag or an invalid item
                // leaves the value null and the entry is still added. Polarity, Ref and ZeroAdjust
                // are required, and the entry is skipped without them.
                if (this.PDAEventProgParamData.WaveLengthTag != null)
                {
                    // WaveLengthTag is only checked for null here. SetXmlTag sets it only for
                    // ABSORBANCE, and it sets it to the same ID that this line uses.
                    var waveStr = paramDic[new ParameterKey(streamType, "2DCH_Wavelength#")].paramValue;
                    if (waveStr != null && this.PDAEventProgParamData.CheckValidItem("2DCH_Wavelength#"))
                    {
                        // Unlike StartWaveLength on PDAParam, the event wavelength is not divided
                        // by 100. This conversion is outside any try, so a value that is not an
                        // integer throws out of the method.
                        wavelength = Convert.ToInt32(waveStr);
                    }
                }

                // WL1描画開始
                int? beginWL = null;
                if (this.PDAEventProgParamData.BeginWaveTag != null)
                {
                    // The key comes from the mode: MAXPLOT reads 2DCH_PaxPlot_Begin_Wavelength#
                    // and AVERAGE reads 2DCH_Begin_Wavelength#.
                    var beginWLStr = paramDic[new ParameterKey(streamType, this.PDAEventProgParamData.BeginWaveTag)].paramValue;
                    if (beginWLStr != null && this.PDAEventProgParamData.CheckValidItem(this.PDAEventProgParamData.BeginWaveTag))
                    {
                        beginWL = Convert.ToInt32(beginWLStr);
                    }
                }

                // WL1描画終了
                int? endWL = null;
                if (this.PDAEventProgParamData.EndWaveTag != null)
                {
                    // This pairs with the begin tag: MAXPLOT reads 2DCH_PaxPlot_End_Wavelength#
                    // and AVERAGE reads 2DCH_End_Wavelength#.
                    var endWLStr = paramDic[new ParameterKey(streamType, this.PDAEventProgParamData.EndWaveTag)].paramValue;
                    if (endWLStr != null && this.PDAEventProgParamData.CheckValidItem(this.PDAEventProgParamData.EndWaveTag))
                    {
                        endWL = Convert.ToInt32(endWLStr);
                    }
                }

                // WL1帯域幅
                short? WL1bw = null;
                // ABSORBANCE reads 2DCH_Bandwidth#, MAXPLOT reads 2DCH_MaxPlot_Bandwidth#, and
                // AVERAGE leaves the band width null.
                if (this.PDAEventProgParamData.BandWidthTag != null)
                {
                    var WL1bwstr = paramDic[new ParameterKey(streamType, this.PDAEventProgParamData.BandWidthTag)].paramValue;
                    if (WL1bwstr != null && this.PDAEventProgParamData.CheckValidItem(this.PDAEventProgParamData.BandWidthTag))
                    {
                        // Like the wavelength conversions, this one has no try, so a value outside
                        // the short range throws OverflowException out of the method.
                        WL1bw = Convert.ToInt16(WL1bwstr);
                    }
                }

                // ポラリティ
                var polaritystr =
                    paramDic[new ParameterKey(streamType, "2DCH_Polarity#")].paramValue;
                // A polarity that cannot become a PDA_POLARITY drops the whole entry through the
                // catch below. PDAParam.Polarity returns null in that case instead.
                PDA_POLARITY? polarity = null;
                if (polaritystr != null && this.PDAEventProgParamData.CheckValidItem("2DCH_Polarity#"))
                {
                    try
                    {
                        polarity = (PDA_POLARITY)Enum.ToObject(typeof(PDA_POLARITY), polaritystr);
                    }
                    catch (Exception)
                    {
                        paramDic.Clear();
                        continue;
                    }
                }
                else
                {
                    paramDic.Clear();
                    continue;
                }

                // Refあり
                var refEnable =
                    paramDic[new ParameterKey(streamType, "2DCH_Ref#")].paramValue;
                // refEnableBool is set on the only path that reaches the Add, so it is never null
                // in a stored entry.
                bool? refEnableBool = null;
                // Convert.ToInt32 here is outside any try, so a Ref value that is not an integer
                // throws out of the method rather than skipping the entry.
                if (refEnable != null && this.PDAEventProgParamData.CheckValidItem("2DCH_Ref#"))
                {
                    // Only the value 1 means enabled. Any other number, such as 0 or 2, gives
                    // false.
                    if (Convert.ToInt32(refEnable) == 1)
                    {
                        refEnableBool = true;
                    }
                    else
                    {
                        refEnableBool = false;
                    }
                }
                else
                {
                    paramDic.Clear();
                    continue;
                }

                // ゼロ補正あり
                var zeroEnable =
                    paramDic[new ParameterKey(streamType, "2DCH_ZeroAdjust#")].paramValue;
                bool? zeroEnableBool = null;
                // ZeroAdjust follows the same rule as Ref: exactly 1 gives true, any other number
                // gives false, and a value that is not an integer throws.
                if (zeroEnable != null && this.PDAEventProgParamData.CheckValidItem("2DCH_ZeroAdjust#"))
                {
                    if (Convert.ToInt32(zeroEnable) == 1)
                    {
                        zeroEnableBool = true;
                    }
                    else
                    {
                        zeroEnableBool = false;
                    }
                }
                else
                {
                    paramDic.Clear();
                    continue;
                }

                // An entry is added only after time, channel, mode, polarity, Ref and ZeroAdjust
                // have all been read and checked. Any missing one skips the whole entry.
                this.PDAEventProgParamData.EventProgramDataList.Add(new PDAEventProgParam.EventProgramData(
                    time,
                    chnum,
                    tpldmodeEnum,
                    wavelength,
                    beginWL,
                    endWL,
                    WL1bw,
                    polarity,
                    refEnableBool,
                    zeroEnableBool
                ));

                // 次の処理のために初期化
                paramDic.Clear();
            }
        }
    }
}
