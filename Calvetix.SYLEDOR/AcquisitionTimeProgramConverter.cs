/*
 * Translates an acquisition time program into a device time program, appending device items in the
 * same order as the source items. Each recognised source command maps to one device item that
 * keeps the source time unchanged. Setting commands divide the stored value by ten to the power of
 * the decimal places defined for that parameter, and on/off commands send the uint constants 1 or
 * 0. The relative detector voltage command adds its scaled offset to the detector voltage in the
 * tuning parameter's initial setting. An unrecognised command is reported through DebugLog and, if
 * that call returns, is replaced by a default item.
 */
using System;
using System.Collections.Generic;
using Calvetix.SYLEDOR.Debugger;
using Calvetix.SYLEDOR.Device;

namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// AcquisitionTimeProgramからステータスを作成するコンバーターです。
    /// </summary>
    public static class AcquisitionTimeProgramConverter
    {
        /// <summary>
        /// Payload written to UintType by every switch-off command.
        /// </summary>
        private static readonly uint _uint_OFF = 0;
        /// <summary>
        /// Payload written to UintType by every switch-on command. It is paired with _uint_OFF on
        /// the same device command code.
        /// </summary>
        private static readonly uint _uint_ON = 1;

        /// <summary>
        /// デバイスコマンドに変換して返します。
        /// </summary>
        /// <param name="timeProgram">変換するタイムプログラム。</param>
        /// <param name="tuningParameter">チューニングパラメータ。</param>
        /// <returns>変換結果。</returns>
        public static Device.TimeProgram ConvertToDeviceTimeProgram(this AcquisitionTimeProgram timeProgram, TuningParameter tuningParameter)
        {
            // A new device program is built each call, and the source program is only read.
            var result = new Device.TimeProgram();
            // Walks Item by index, so device items keep the source order. Times are copied as they
            // are, not sorted.
            for (var i = 0; i < timeProgram.Item.Count; i++)
            {
                // Each call to the helper returns one device item per source item, appended here
                // with AddRange.
                result.ItemList.AddRange(TimeProgramCommandToMannualCommand(timeProgram.Item[i], tuningParameter));
            }
            return result;
        }

        /// <summary>
        /// Maps one source item to device commands. Numeric cases write FloatType, and switch cases
        /// write UintType. Every case adds exactly one item, and TimeMsec always takes
        /// srcItem.Time.
        /// </summary>
        private static List<Device.TimeProgramItem> TimeProgramCommandToMannualCommand(TimeProgramItem srcItem, TuningParameter tuningParameter)
        {
            var result = new List<Device.TimeProgramItem>();

            switch (srcItem.Code)
            {
                // Positive and negative probe voltages use separate device commands but the same
                // scaling. For example, a Data of 35 with 1 decimal place gives 3.5.
                case TimeProgramItem.Types.TimeProgramCommand.IfhvPosi:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SetEventVolProbePositive,
                        Data = new UnionType_32bit
                        {
                            FloatType = srcItem.Data / GetScaleForRevert(srcItem.Code)
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.IfhvNega:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SetEventVolProbeNegative,
                        Data = new UnionType_32bit
                        {
                            FloatType = srcItem.Data / GetScaleForRevert(srcItem.Code)
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.NebuGasFlowrate:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SetNebulizingGasFlow,
                        Data = new UnionType_32bit
                        {
                            FloatType = srcItem.Data / GetScaleForRevert(srcItem.Code)
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                // Heating gas on and off share the SwitchHeatingGasFlow command and differ only in
                // the payload constant.
                case TimeProgramItem.Types.TimeProgramCommand.HexionGasOn:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SwitchHeatingGasFlow,
                        Data = new UnionType_32bit
                        {
                            UintType = _uint_ON
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.HexionGasOff:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SwitchHeatingGasFlow,
                        Data = new UnionType_32bit
                        {
                            UintType = _uint_OFF
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.HexiongasFlowrate:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SetHeatingGasFlow,
                        Data = new UnionType_32bit
                        {
                            FloatType = srcItem.Data / GetScaleForRevert(srcItem.Code)
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                // The heater switch follows the same on/off pattern, using
                // SwitchHeatingGasHeaterPower.
                case TimeProgramItem.Types.TimeProgramCommand.IfHeaterOn:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SwitchHeatingGasHeaterPower,
                        Data = new UnionType_32bit
                        {
                            UintType = _uint_ON
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.IfHeaterOff:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SwitchHeatingGasHeaterPower,
                        Data = new UnionType_32bit
                        {
                            UintType = _uint_OFF
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.DesolvationTemperature:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SetHeatingGasTemperature,
                        Data = new UnionType_32bit
                        {
                            FloatType = srcItem.Data / GetScaleForRevert(srcItem.Code)
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                // The drying gas switch uses SwitchDryingGasFlow with the shared on/off constants.
                case TimeProgramItem.Types.TimeProgramCommand.DrygasOn:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SwitchDryingGasFlow,
                        Data = new UnionType_32bit
                        {
                            UintType = _uint_ON
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.DrygasOff:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SwitchDryingGasFlow,
                        Data = new UnionType_32bit
                        {
                            UintType = _uint_OFF
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.DrygasFlowrate:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SetDryingGasFlow,
                        Data = new UnionType_32bit
                        {
                            FloatType = srcItem.Data / GetScaleForRevert(srcItem.Code)
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.DlTemperature:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SetDlTemperature,
                        Data = new UnionType_32bit
                        {
                            FloatType = srcItem.Data / GetScaleForRevert(srcItem.Code)
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                // The absolute detector voltage is sent as its scaled value alone, without the
                // tuning base.
                case TimeProgramItem.Types.TimeProgramCommand.DetectorHvAbsolute:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SetDetectorVoltage,
                        Data = new UnionType_32bit
                        {
                            FloatType = srcItem.Data / GetScaleForRevert(srcItem.Code)
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                // The scaled offset is added to the tuning InitialSetting.DetectorHVkV and sent as
                // the same absolute command. With a base of 1.2, a Data of -10 and 2 decimal
                // places, the result is 1.2 + (-0.1) = 1.1.
                case TimeProgramItem.Types.TimeProgramCommand.DetectorHvRelative:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SetDetectorVoltage,
                        Data = new UnionType_32bit
                        {
                            FloatType = tuningParameter.TuningCondition.InitialSetting.DetectorHVkV + (srcItem.Data / GetScaleForRevert(srcItem.Code))
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                // Signals 1 and 2 map to SwitchEvent1 and SwitchEvent2 with the shared on/off
                // payloads.
                case TimeProgramItem.Types.TimeProgramCommand.Signal1On:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SwitchEvent1,
                        Data = new UnionType_32bit
                        {
                            UintType = _uint_ON
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.Signal1Off:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SwitchEvent1,
                        Data = new UnionType_32bit
                        {
                            UintType = _uint_OFF
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.Signal2On:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SwitchEvent2,
                        Data = new UnionType_32bit
                        {
                            UintType = _uint_ON
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.Signal2Off:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SwitchEvent2,
                        Data = new UnionType_32bit
                        {
                            UintType = _uint_OFF
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                // When Option is 1, Data is sent unchanged; otherwise it is reduced by one. For
                // example, a Data of 3 with an Option of 0 sends 2.
                case TimeProgramItem.Types.TimeProgramCommand.Fcv:
                    result.Add(new Device.TimeProgramItem
                    {
                        CommandCode = ManualCommand.SwitchFcv,
                        Data = new UnionType_32bit
                        {
                            UintType = (uint)(srcItem.Option == 1 ? srcItem.Data : (srcItem.Data - 1))
                        },
                        TimeMsec = srcItem.Time
                    });
                    break;
                default:
                    // Reports the invalid command with an ArgumentException. If the call returns,
                    // an empty default item is added so the one-item-per-source pattern still
                    // holds.
                    DebugLog.OutputErrorAndThrowExIfFalse(false, "Invalid timeprogram command", new ArgumentException());
                    result.Add(new Device.TimeProgramItem());
                    break;
            }

            return result;
        }

        /// <summary>
        /// 設定したコマンドに対するスケールを取得する
        /// </summary>
        /// <param name="command">設定項目</param>
        /// <returns>設定項目に対するスケール</returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// 温度、流量、電圧以外のコマンドが設定された場合</exception>
        private static float GetScaleForRevert(TimeProgramItem.Types.TimeProgramCommand command)
        {
            // Only commands that carry a numeric value have a ParameterID here. Switch and signal
            // commands would fall to default and throw, and the converter above calls this method
            // only from numeric cases.
            ParameterID paramId;
            switch (command)
            {
                // None maps to ParameterID.None and still goes on to the range lookup instead of
                // throwing.
                case TimeProgramItem.Types.TimeProgramCommand.None:
                    paramId = ParameterID.None;
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.IfhvPosi:
                    paramId = ParameterID.TimeProgIfhvPosi;
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.IfhvNega:
                    paramId = ParameterID.TimeProgIfhvNega;
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.NebuGasFlowrate:
                    paramId = ParameterID.TimeProgNebuGasFlowrate;
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.HexiongasFlowrate:
                    paramId = ParameterID.TimeProgHexiongasFlowrate;
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.DesolvationTemperature:
                    paramId = ParameterID.TimeProgDesolvationTemperature;
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.DrygasFlowrate:
                    paramId = ParameterID.TimeProgDrygasFlowrate;
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.DlTemperature:
                    paramId = ParameterID.TimeProgDlTemperature;
                    break;
                case TimeProgramItem.Types.TimeProgramCommand.DetectorHvAbsolute:
                    paramId = ParameterID.TimeProgDetectorHvAbsolute;
                    break;
                // The relative detector voltage has its own ParameterID, so its decimal places are
                // looked up separately from the absolute setting.
                case TimeProgramItem.Types.TimeProgramCommand.DetectorHvRelative:
                    paramId = ParameterID.TimeProgDetectorHvRelative;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(string.Format("{0} is invalid. TimeprogramCommands to set temperature or flowrate, ", command) + "voltage are only available.");
            }

            // Decimal places come from the validator range registered for this parameter under the
            // AcquisitionTimeProgram message.
            var range = ParameterValidator.GetRange(new ParameterKey
            {
                MessageId = MessageId.AcquisitionTimeProgram,
                ParamId = paramId
            });
            // Returns 10 raised to DecimalPlaces, so 0 gives 1 and 2 gives 100. Callers divide
            // srcItem.Data by this, so a Data of 1500 with 2 decimal places becomes 15.
            return (float)Math.Pow(10, range.DecimalPlaces);
        }
    }
}
