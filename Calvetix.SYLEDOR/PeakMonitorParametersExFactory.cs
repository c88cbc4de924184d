/*
 * Builds peak-monitor parameter sets for narrow and wide scans in positive and negative polarity,
 * and single events plus acquisition counts for system checks. Each narrow builder checks the
 * optional repeat and loop counts, then asks HasProfile for a JSON profile in the work folder.
 * When the profile exists it is parsed, and AdjustParameter applies only the counts that were
 * supplied; otherwise a fixed list of eight events is built in code. The wide builders never look
 * for a profile. The system-check builders derive RepeatCount from the scan speed and take
 * AcquisitionCount from GetAcquisitionCountForSystemCheck, whose tables accept only a fixed set of
 * speeds.
 */
using Microsoft.Win32;
using System;
using System.IO;

namespace Calvetix.SYLEDOR
{
    using Calvetix.SYLEDOR.Device;
    using Calvetix.SYLEDOR.Parameter;

    /// <summary>
    /// PeakMonitorパラメータを生成するFactory
    /// </summary>
    public static class PeakMonitorParametersExFactory
    {
        /// <summary>
        /// ポジティブのナロー校正用、定性のPeakMonitorパラメータファイルパス
        /// </summary>
        private static readonly string _narrowPositiveEventProfilePath = "PeakMonitorNarrowEventPositive.json";

        /// <summary>
        /// ネガティブのナロー校正用、定性のPeakMonitorパラメータファイルパス
        /// </summary>
        private static readonly string _narrowNegativeEventProfilePath = "PeakMonitorNarrowEventNegative.json";

        /// <summary>
        /// ポジティブのナロー校正用、PeakMonitorパラメータファイルパス
        /// </summary>
        private static readonly string _narrowPositiveCalibrationEventProfilePath = "PeakMonitorNarrowCalibrationEventPositive.json";

        /// <summary>
        /// ネガティブのナロー校正用、PeakMonitorパラメータファイルパス
        /// </summary>
        private static readonly string _narrowNegativeCalibrationEventProfilePath = "PeakMonitorNarrowCalibrationEventNegative.json";

        /// <summary>
        /// PCR3000 POS用のVoltageTable番号
        /// </summary>
        public static readonly VoltageTableNumber CoMSPositiveTableNumber = VoltageTableNumber.Positive;

        /// <summary>
        /// PCR3000 NEG用のVoltageTable番号
        /// </summary>
        public static readonly VoltageTableNumber CoMSNegativeTableNumber = VoltageTableNumber.Negative;

        /// <summary>
        /// ループ毎の積算回数デフォルト値
        /// </summary>
        public static readonly uint DefaultRepeatCountPerLoop = 240;

        /// <summary>
        /// 単位質量当たりのm/z測定点数
        /// </summary>
        public static readonly uint DefaultMeasurementPointPerMass = 10;

        /// <summary>
        /// Looks for an installed profile file under the work folder. The folder comes from the
        /// "Work Path" value under the CALVETIX registry key in HKLM. If the key or the value is
        /// missing, the folder falls back to C:\LabSolutions\Work, so a machine without the
        /// registry entry still finds profiles there. The return value carries the full path even
        /// when the file is absent, so callers have no need to rebuild it.
        /// </summary>
        private static (bool HasProfile, string Path) HasProfile(string fileName)
        {
            // The registry is read on every call and nothing is cached, so a changed value applies
            // to the next factory call. Each ?. yields null when the subkey or the value is
            // absent, and ?? then substitutes the fixed default folder. A value of any other
            // registry type is turned into text by ToString before it is used as a folder.
            var lsPath = Registry.LocalMachine
                .OpenSubKey(@"SOFTWARE\CALVETIX\LabSolutions\LabSolutions2\CurrentVersion\Path")
                ?.GetValue("Work Path")?.ToString() ?? @"C:\LabSolutions\Work";
            // Path.Combine joins with the platform's separator and adds none after a trailing one.
            var path = Path.Combine(lsPath, fileName);
            // The existence check and the caller's later File.ReadAllText are separate steps. If
            // the file disappears in between, the read throws instead of falling back to the
            // built-in events. For example, on a machine without the file the caller gets false
            // together with the full path it would have read.
            return (File.Exists(path), path);
        }

        /// <summary>
        /// ナロータイプのポジティブ・キャリブレーション用PeakMonitorパラメータを生成して返します
        /// </summary>
        /// <param name="repeatForLoop">ループ1回が何回スキャンするかを規定する値</param>
        /// <param name="loopCount">SIMスキャンを何ループするか</param>
        /// <returns>PeakMonitorパラメータ</returns>
        public static PeakMonitorParametersEx CreateNarrowPeakMonitorForCalibrationPositive(uint? repeatForLoop = null, uint? loopCount = null)
        {
            // Validation runs before the profile lookup, so an out-of-range value throws even when
            // a profile would have supplied everything else. A null argument skips its check and
            // later means "keep the profile value" or "use the default". Any result from
            // IsWithinRange other than true leads to the throw.
            if (repeatForLoop != null && ParameterRanges.RepeatNumbersInLoop.IsWithinRange(repeatForLoop.Value) != true)
            {
                // The message carries the rejected value. No file has been touched and nothing has
                // been built yet, so no partial result escapes.
                throw new ArgumentOutOfRangeException($"Repeat count is out of range : {repeatForLoop.Value}");
            }
            // The loop count is checked the same way against its own range in ParameterRanges.
            // Both checks must pass before any file access.
            if (loopCount != null && ParameterRanges.LoopNumbers.IsWithinRange(loopCount.Value) != true)
            {
                // Nothing has been read or built at this point.
                throw new ArgumentOutOfRangeException($"Loop count is out of range : {loopCount.Value}");
            }

            // The calibration builder uses its own profile name, separate from the one read by
            // CreateNarrowPeakMonitorPositive, so the two lists are overridden by different files.
            var (hasProfile, path) = HasProfile(_narrowPositiveCalibrationEventProfilePath);
            // When the file exists, the whole built-in list below is bypassed. The profile then
            // decides the event count, the windows, the mode and every field that AdjustParameter
            // does not overwrite.
            if (hasProfile)
            {
                // Read and parse errors propagate to the caller. Once the file has been found,
                // this method never falls back to the built-in events.
                var text = File.ReadAllText(path);
                // Overrides are applied to every parsed event, and only for arguments that are not
                // null. With both arguments null, the parsed object is returned exactly as stored.
                return AdjustParameter(PeakMonitorParametersEx.Parser.ParseJson(text), repeatForLoop, loopCount);
            }
            // NOTICE : 校正用Narrowとしてある時間幅を決め打ちしているが、月次点検Narrowで登録した定性パラメータが使用できないかは未検討のため注意すること
            // SIMスキャン全体のループ回数
            var acquisitionCount = loopCount ?? AcquisitionCountCalculator.GetDefaultFromRepeatCount(DefaultRepeatCountPerLoop);

            // On the built-in path, the acquisition count computed above comes from the default
            // repeat count of 240 even when repeatForLoop is given. A caller that changes only
            // repeatForLoop therefore still gets the default loop count in every event.
            PeakMonitorParametersEx param = new()
            {
                Mode = PeakMonitorMode.Narrow
            };
            // EventNumber is 8, and eight events are appended below. Every eight-event builder in
            // this class keeps this value equal to the list length.
            param.PeakMonitorParameters = new PeakMonitorParameters()
            {
                Version = Version.Version2,
                EventNumber = 8,
                MzMode = MzMode.MzMode
            };
            // This is the first of seven active windows. Each is exactly 500 wide (here 4255 to
            // 4755), and they are listed in ascending order. Only the bounds differ between them.
            // RepeatCount falls back to DefaultRepeatCountPerLoop (240) when repeatForLoop is
            // null, and AcquisitionCount reuses the value computed once above.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(4255, 4755)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // Window 16560 to 17060, again with the end 500 above the start.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(16560, 17060)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // Window 25365 to 25865 is one of four windows shared with
            // CreateNarrowPeakMonitorPositive. The other shared windows start at 56185, 100210 and
            // 131030.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(25365, 25865)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // Window 34170 to 34670 appears only in the calibration list.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(34170, 34670)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // Window 56185 to 56685, shared with the non-calibration positive list.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(56185, 56685)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // Window 100210 to 100710, also shared with the non-calibration positive list.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(100210, 100710)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // This is the last active window, 131030 to 131530. The bounds rise steadily through
            // all seven active entries.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(131030, 131530)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });

            // The eighth entry is flagged IsExecute = false with bounds 9750 to 10250, filling the
            // list to the eight that EventNumber states. The same disabled entry recurs as filler
            // in the negative and wide lists, below its own neighbours in ascending order.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // Each call returns a new object, whether built here or freshly parsed, so a caller
            // may change it without affecting later calls.
            return param;
        }

        /// <summary>
        /// ナロータイプのポジティブ用PeakMonitorパラメータを生成して返します
        /// </summary>
        /// <param name="repeatForLoop">ループ1回が何回スキャンするかを規定する値</param>
        /// <param name="loopCount">SIMスキャンを何ループするか</param>
        /// <returns>PeakMonitorパラメータ</returns>
        public static PeakMonitorParametersEx CreateNarrowPeakMonitorPositive(uint? repeatForLoop = null, uint? loopCount = null)
        {
            // These are the same argument checks as in the calibration builder, again placed ahead
            // of any file access.
            if (repeatForLoop != null && ParameterRanges.RepeatNumbersInLoop.IsWithinRange(repeatForLoop.Value) != true)
            {
                throw new ArgumentOutOfRangeException($"Repeat count is out of range : {repeatForLoop.Value}");
            }
            // A null loopCount skips this check; the default is then derived further down.
            if (loopCount != null && ParameterRanges.LoopNumbers.IsWithinRange(loopCount.Value) != true)
            {
                throw new ArgumentOutOfRangeException($"Loop count is out of range : {loopCount.Value}");
            }

            // This is the non-calibration positive profile. The calibration file is not consulted
            // as a fallback here.
            var (hasProfile, path) = HasProfile(_narrowPositiveEventProfilePath);
            // A found profile replaces the eight built-in windows entirely, including their count.
            if (hasProfile)
            {
                // Errors from the read propagate; there is no built-in fallback once the file
                // exists.
                var text = File.ReadAllText(path);
                // Only non-null arguments overwrite the parsed counts.
                return AdjustParameter(PeakMonitorParametersEx.Parser.ParseJson(text), repeatForLoop, loopCount);
            }
            // SIMスキャン全体のループ回数
            var acquisitionCount = loopCount ?? AcquisitionCountCalculator.GetDefaultFromRepeatCount(DefaultRepeatCountPerLoop);

            // Unlike the calibration list, every event in this built-in list is active; there is
            // no disabled filler.
            PeakMonitorParametersEx param = new()
            {
                // NOTICE :
                // Narrowの設定は今後のリリースビルド時に切り替わる可能性があることに注意すること
                // 月次点検Wideのみ別途切り替えているが、他も切り替わる可能性が大きい
                // 「Narrow モード」でイベントを設定する想定
                Mode = PeakMonitorMode.Narrow
            };
            // Version2 and MzMode.MzMode match the other builders. Between narrow and wide
            // results, only Mode and the event list differ.
            param.PeakMonitorParameters = new PeakMonitorParameters()
            {
                Version = Version.Version2,
                EventNumber = 8,
                MzMode = MzMode.MzMode
            };
            // The windows start at 25365, 56185, 82600, 100210, 122225, 131030, 160065 and 189090.
            // Each is 500 wide, they rise in order, and all use the positive voltage table.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(25365, 25865)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(56185, 56685)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // Window 82600 to 83100 is one of four windows found only in this list; the others
            // start at 122225, 160065 and 189090.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(82600, 83100)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(100210, 100710)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // Window 122225 to 122725.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(122225, 122725)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });

            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(131030, 131530)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // Window 160065 to 160565.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(160065, 160565)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // This is the highest window, ending at 189590, and brings the list to eight active
            // events.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(189090, 189590)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // The returned list holds eight events, matching EventNumber.
            return param;
        }

        /// <summary>
        /// ナロータイプのネガティブ・キャリブレーション用PeakMonitorパラメータを生成して返します
        /// </summary>
        /// <param name="repeatForLoop">ループ1回が何回スキャンするかを規定する値</param>
        /// <param name="loopCount">SIMスキャンを何ループするか</param>
        /// <returns>PeakMonitorパラメータ</returns>
        public static PeakMonitorParametersEx CreateNarrowPeakMonitorForCalibrationNegative(uint? repeatForLoop = null, uint? loopCount = null)
        {
            // This method has no argument checks of its own. On the profile path the values reach
            // AdjustParameter as given, while on the fallback path CreateNarrowPeakMonitorNegative
            // performs the range checks.
            var (hasProfile, path) = HasProfile(_narrowNegativeCalibrationEventProfilePath);
            // hasProfile is a bool, so comparing it with true is the same test as the plain if
            // used in the other builders.
            if (hasProfile == true)
            {
                // A read error here propagates instead of trying the next fallback.
                var text = File.ReadAllText(path);
                // Only arguments that are not null replace the counts stored in the calibration
                // profile.
                return AdjustParameter(PeakMonitorParametersEx.Parser.ParseJson(text), repeatForLoop, loopCount);
            }
            // The fallback chain runs from the calibration profile, to the plain negative profile
            // looked up inside CreateNarrowPeakMonitorNegative, to that method's built-in list.
            // There is no separate built-in calibration list for negative polarity.
            return CreateNarrowPeakMonitorNegative(repeatForLoop, loopCount);
        }

        /// <summary>
        /// ナロータイプのネガティブ用PeakMonitorパラメータを生成して返します
        /// </summary>
        /// <param name="repeatForLoop">ループ1回が何回スキャンするかを規定する値</param>
        /// <param name="loopCount">SIMスキャンを何ループするか</param>
        /// <returns>PeakMonitorパラメータ</returns>
        public static PeakMonitorParametersEx CreateNarrowPeakMonitorNegative(uint? repeatForLoop = null, uint? loopCount = null)
        {
            // The range checks run here both for direct callers and for the calibration fallback
            // above.
            if (repeatForLoop != null && ParameterRanges.RepeatNumbersInLoop.IsWithinRange(repeatForLoop.Value) != true)
            {
                throw new ArgumentOutOfRangeException($"Repeat count is out of range : {repeatForLoop.Value}");
            }
            if (loopCount != null && ParameterRanges.LoopNumbers.IsWithinRange(loopCount.Value) != true)
            {
                throw new ArgumentOutOfRangeException($"Loop count is out of range : {loopCount.Value}");
            }

            // This profile is also the second step of the negative calibration fallback, so one
            // file can serve both calls.
            var (hasProfile, path) = HasProfile(_narrowNegativeEventProfilePath);
            if (hasProfile)
            {
                // Read and parse errors propagate to the caller.
                var text = File.ReadAllText(path);
                return AdjustParameter(PeakMonitorParametersEx.Parser.ParseJson(text), repeatForLoop, loopCount);
            }
            // SIMスキャン全体のループ回数
            var acquisitionCount = loopCount ?? AcquisitionCountCalculator.GetDefaultFromRepeatCount(DefaultRepeatCountPerLoop);

            // The built-in negative list has only two active windows, 50065 to 50565 and 100480 to
            // 100980, both on the negative voltage table.
            PeakMonitorParametersEx param = new()
            {
                Mode = PeakMonitorMode.Narrow
            };
            // EventNumber 8 counts two active events plus six disabled entries.
            param.PeakMonitorParameters = new PeakMonitorParameters()
            {
                Version = Version.Version2,
                EventNumber = 8,
                MzMode = MzMode.MzMode
            };
            // Like the positive windows, this one is 500 wide, and its counts follow the same null
            // fallbacks.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(50065, 50565)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSNegativeTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // This is the second and last active negative window.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(100480, 100980)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSNegativeTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // Six identical disabled entries start here and fill the list to eight. They carry the
            // negative table, so every event in the set shares one polarity.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSNegativeTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSNegativeTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSNegativeTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSNegativeTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSNegativeTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // This is the sixth disabled entry; the list now holds eight events.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSNegativeTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // The result has eight events, of which two are flagged to execute.
            return param;
        }

        /// <summary>
        /// ワイドタイプのポジティブ用PeakMonitorパラメータを生成して返します
        /// </summary>
        /// <param name="repeatForLoop">ループ1回が何回スキャンするかを規定する値</param>
        /// <param name="loopCount">SIMスキャンを何ループするか</param>
        /// <returns>PeakMonitorパラメータ</returns>
        public static PeakMonitorParametersEx CreateWidePeakMonitorPositive(uint? repeatForLoop = null, uint? loopCount = null)
        {
            // The wide builders validate the same way but never look for a profile. Their events
            // are always the built-in ones, changed only by the supplied counts.
            if (repeatForLoop != null && ParameterRanges.RepeatNumbersInLoop.IsWithinRange(repeatForLoop.Value) != true)
            {
                throw new ArgumentOutOfRangeException($"Repeat count is out of range : {repeatForLoop.Value}");
            }
            if (loopCount != null && ParameterRanges.LoopNumbers.IsWithinRange(loopCount.Value) != true)
            {
                throw new ArgumentOutOfRangeException($"Loop count is out of range : {loopCount.Value}");
            }

            // SIMスキャン全体のループ回数
            var acquisitionCount = loopCount ?? AcquisitionCountCalculator.GetDefaultFromRepeatCount(DefaultRepeatCountPerLoop);

            // Mode Wide is the only top-level difference from the narrow builders.
            PeakMonitorParametersEx param = new()
            {
                Mode = PeakMonitorMode.Wide
            };
            // The header values are the same as in the narrow sets.
            param.PeakMonitorParameters = new PeakMonitorParameters()
            {
                Version = Version.Version2,
                EventNumber = 8,
                MzMode = MzMode.MzMode
            };
            // One active event covers 200 to 200000 on the positive table. This single span
            // replaces the many 500-wide windows of the narrow lists.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(200, 200000)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // Seven disabled entries follow, bringing the count to the eight stated in
            // EventNumber.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // This is the last disabled entry, making eight in total.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSPositiveTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // One of the eight returned events is flagged to execute.
            return param;
        }

        /// <summary>
        /// ワイドタイプのネガティブ用PeakMonitorパラメータを生成して返します
        /// </summary>
        /// <param name="repeatForLoop">ループ1回が何回スキャンするかを規定する値</param>
        /// <param name="loopCount">SIMスキャンを何ループするか</param>
        /// <returns>PeakMonitorパラメータ</returns>
        public static PeakMonitorParametersEx CreateWidePeakMonitorNegative(uint? repeatForLoop = null, uint? loopCount = null)
        {
            // The argument checks are identical to those of the positive wide builder.
            if (repeatForLoop != null && ParameterRanges.RepeatNumbersInLoop.IsWithinRange(repeatForLoop.Value) != true)
            {
                throw new ArgumentOutOfRangeException($"Repeat count is out of range : {repeatForLoop.Value}");
            }
            if (loopCount != null && ParameterRanges.LoopNumbers.IsWithinRange(loopCount.Value) != true)
            {
                throw new ArgumentOutOfRangeException($"Loop count is out of range : {loopCount.Value}");
            }

            // SIMスキャン全体のループ回数
            var acquisitionCount = loopCount ?? AcquisitionCountCalculator.GetDefaultFromRepeatCount(DefaultRepeatCountPerLoop);

            // Mode Wide again; only the voltage table separates this method from the positive wide
            // builder.
            PeakMonitorParametersEx param = new()
            {
                Mode = PeakMonitorMode.Wide
            };
            param.PeakMonitorParameters = new PeakMonitorParameters()
            {
                Version = Version.Version2,
                EventNumber = 8,
                MzMode = MzMode.MzMode
            };
            // This event has the same 200 to 200000 span as the positive wide event, but uses the
            // negative voltage table.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(200, 200000)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSNegativeTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // Seven disabled negative-table entries follow to reach eight.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSNegativeTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSNegativeTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSNegativeTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSNegativeTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSNegativeTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSNegativeTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // This is the seventh disabled entry, making eight events in total.
            param.PeakMonitorParameters.PeakMonitorEventList.Add(new PeakMonitorEvent(9750, 10250)
            {
                IsExecute = false,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = CoMSNegativeTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = acquisitionCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            });
            // The list holds eight events, one of them active.
            return param;
        }

        /// <summary>
        /// デフォルトのPeakMonitorパラメータを返す
        /// </summary>
        /// <returns>PeakMonitorパラメータ</returns>
        public static PeakMonitorParameters CreateDefaultPeakMonitorParameters()
        {
            // No events are added and EventNumber is 0, unlike the eight-event sets above. This
            // returns the inner PeakMonitorParameters, not the wrapper that carries Mode.
            return new PeakMonitorParameters()
            {
                Version = Version.Version2,
                EventNumber = 0,
                MzMode = MzMode.MzMode
            };
        }

        /// <summary>
        /// システムチェック用のナロータイプPeakMonitorイベントを返す
        /// </summary>
        /// <param name="isPositive">POSなら<see langword="true"/> </param>
        /// <param name="mz10Mu">SIM開始値</param>
        /// <param name="scanSpeed">スキャン速度</param>
        /// <param name="isResol">実分解能測定ならtrue</param>
        /// <param name="isMsCheck">月次点検ならtrue</param>
        /// <returns>PeakMonitorイベント</returns>
        /// <exception cref="ArgumentOutOfRangeException">システムチェック用外スキャン速度が指定された場合</exception>
        public static PeakMonitorEvent CreateNarrowPeakMonitorEventForSystemCheck(bool isPositive, uint mz10Mu, uint scanSpeed, bool isResol = false, bool isMsCheck = false)
        {
            // スキャン速度からSIM幅を求める
            uint mz10MuWidth = 0;
            // This sets the half-width around mz10Mu, and isResol wins over isMsCheck when both
            // are true. For example, mz10Mu 5000 gives 4700 to 5300 with isResol, 4750 to 5250
            // with only isMsCheck, and 4800 to 5200 otherwise.
            if (isResol)
            {
                // A half-width of 300 gives a total window of 600, wider than the fixed 500 of the
                // built-in narrow lists.
                mz10MuWidth = 300;
            }
            else if (isMsCheck)
            {
                // A half-width of 250 gives a total of 500, the same width as the built-in narrow
                // windows.
                mz10MuWidth = 250;
            }
            else
            {
                // A half-width of 200 gives a total window of 400.
                mz10MuWidth = 200;   // ピーク検出されるm/z付近だけ設定します。
            }

            // The scan speed goes to the constructor and also drives both counts. A speed of 0
            // gives RepeatCount 240 and, through GetAcquisitionCountForSystemCheck, an
            // AcquisitionCount of 1. isNarrow is passed as true, so an isMsCheck call uses the
            // larger narrow table, and an unsupported speed of 125 or more throws from there.
            return new PeakMonitorEvent(mz10Mu - mz10MuWidth, mz10Mu + mz10MuWidth, scanSpeed)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = isPositive ? CoMSPositiveTableNumber : CoMSNegativeTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                // 時間をかせぐためscanSpeedから積算回数を求める
                RepeatCount = (scanSpeed == 0) ? DefaultRepeatCountPerLoop : UnitConverter.Convert_ScanSpeed_upers_ToRepeatCount_perLoop(scanSpeed),
                AcquisitionCount = GetAcquisitionCountForSystemCheck(scanSpeed, isMsCheck, true, isResol),
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            };
        }

        /// <summary>
        /// システムチェック用のワイドタイプPeakMonitorイベントを返す
        /// </summary>
        /// <param name="isPositive">POSなら<see langword="true"/> </param>
        /// <param name="startMz10Mu">スキャン開始値</param>
        /// <param name="endMz10Mu">スキャン終了値</param>
        /// <param name="scanSpeed">スキャン速度</param>
        /// <param name="isMsCheck">月次点検ならtrue</param>
        /// <returns>PeakMonitorイベント</returns>
        /// <exception cref="ArgumentOutOfRangeException">システムチェック用外スキャン速度が指定された場合</exception>
        public static PeakMonitorEvent CreateWidePeakMonitorEventForSystemCheck(bool isPositive, uint startMz10Mu, uint endMz10Mu, uint scanSpeed, bool isMsCheck = false)
        {
            // The bounds are used as given, with no half-width added. isNarrow and isResol keep
            // their false defaults, so AcquisitionCount comes from the isMsCheck wide table or
            // from the default table. For example, scan speed 5000 gives 10 with isMsCheck and 40
            // without.
            return new PeakMonitorEvent(startMz10Mu, endMz10Mu, scanSpeed)
            {
                IsExecute = true,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = isPositive ? CoMSPositiveTableNumber : CoMSNegativeTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                // 時間をかせぐためscanSpeedから積算回数を求める
                RepeatCount = (scanSpeed == 0) ? DefaultRepeatCountPerLoop : UnitConverter.Convert_ScanSpeed_upers_ToRepeatCount_perLoop(scanSpeed),
                AcquisitionCount = GetAcquisitionCountForSystemCheck(scanSpeed, isMsCheck),
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0,
            };
        }

        /// <summary>
        /// スキャン速度からSIMスキャンのループ回数を求めて返す
        /// </summary>
        /// <param name="scanSpeed">スキャン速度</param>
        /// <param name="isMsCheck">月次点検ならtrue</param>
        /// <param name="isNarrow">Narrow指定ならtrue</param>
        /// <returns>ループ回数</returns>
        /// <exception cref="ArgumentOutOfRangeException">システムチェック用外スキャン速度が指定された場合</exception>
        public static uint GetAcquisitionCountForSystemCheck(uint scanSpeed, bool isMsCheck = false, bool isNarrow = false, bool isResol = false)
        {
            // The value 1 is returned for any speed below 125, including 0, without consulting the
            // tables.
            uint acquisitionCount = 1;
            // This early return means speeds such as 0 or 100 never throw, while 1000 does.
            if (scanSpeed < 125)
            {
                return acquisitionCount;
            }
            // The branches are tried in order: isMsCheck first, then isResol, then the default
            // table. isResol is ignored when isMsCheck is true, but the isMsCheck narrow table
            // holds the same values as the isResol table.
            if (isMsCheck)
            {
                // isNarrow only matters under isMsCheck; the other two tables ignore it.
                if (isNarrow)
                {
                    // The supported speeds are exactly 125, 2500, 5000, 7500 and 15000. Any speed
                    // of 125 or more outside that set, such as 1000 or 20000, reaches the default
                    // case and throws.
                    switch (scanSpeed)
                    {
                        // Speed 125 is the one value that breaks the linear pattern of this table.
                        case 125:
                            acquisitionCount = 8;
                            break;
                        // From this speed up, the count equals the speed divided by 62.5. For
                        // example, 2500 / 62.5 = 40, and the same holds for 5000, 7500 and 15000.
                        case 2500:
                            acquisitionCount = 40;
                            break;
                        case 5000:
                            acquisitionCount = 80;
                            break;
                        case 7500:
                            acquisitionCount = 120;
                            break;
                        case 15000:
                            // The top speed gives 240, which equals DefaultRepeatCountPerLoop.
                            acquisitionCount = 240;
                            break;
                        default:
                            // The exception text names the rejected speed; no value is returned.
                            throw new ArgumentOutOfRangeException($"out of range scanSpeed = {scanSpeed}");
                    }
                }
                else
                {
                    // In the wide isMsCheck table, every value is one eighth of the narrow one,
                    // from 8 / 8 = 1 at speed 125 up to 240 / 8 = 30 at 15000.
                    switch (scanSpeed)
                    {
                        case 125:
                            //isMsCheck=trueの時は、Scan Speed：125u/sのスキャン速度はサポートしないことになった。
                            //異常終了に時間がかかるのを防止するのが狙い。正常終了時にスキャン速度を、ユーザーが設定した値に戻す時間を短縮する。
                            acquisitionCount = 1;
                            break;
                        case 2500:
                            // 2500 / 500 = 5, and the higher speeds follow the same ratio.
                            acquisitionCount = 5;
                            break;
                        case 5000:
                            acquisitionCount = 10;
                            break;
                        case 7500:
                            acquisitionCount = 15;
                            break;
                        case 15000:
                            // The largest wide count is 30, against 240 for narrow at the same
                            // speed.
                            acquisitionCount = 30;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException($"out of range scanSpeed = {scanSpeed}");
                    }
                }
            }
            else if (isResol)
            {
                // This table is identical to the isMsCheck narrow table and is reached only when
                // isMsCheck is false.
                switch (scanSpeed)
                {
                    // This applies to resolution checks at speed 125, reached only when isMsCheck
                    // is false.
                    case 125:
                        acquisitionCount = 8;
                        break;
                    case 2500:
                        acquisitionCount = 40;
                        break;
                    case 5000:
                        acquisitionCount = 80;
                        break;
                    case 7500:
                        acquisitionCount = 120;
                        break;
                    case 15000:
                        acquisitionCount = 240;
                        break;
                    default:
                        // The supported speeds are the same as in the other tables; anything else
                        // throws.
                        throw new ArgumentOutOfRangeException($"out of range scanSpeed = {scanSpeed}");
                }
            }
            else
            {
                // The default table is half of the isResol table at every speed: 4, 20, 40, 60 and
                // 120.
                switch (scanSpeed)
                {
                    // Four acquisitions at the slowest supported speed, half of the isResol count
                    // of 8.
                    case 125:
                        acquisitionCount = 4;
                        break;
                    case 2500:
                        acquisitionCount = 20;
                        break;
                    case 5000:
                        acquisitionCount = 40;
                        break;
                    case 7500:
                        acquisitionCount = 60;
                        break;
                    case 15000:
                        acquisitionCount = 120;
                        break;
                    default:
                        // This throw also covers speeds like 1000 that fall between the supported
                        // ones.
                        throw new ArgumentOutOfRangeException($"out of range scanSpeed = {scanSpeed}");
                }
            }

            // Only a matched case or the early return yields a value; every other speed has thrown
            // by now.
            return acquisitionCount;
        }

        /// <summary>
        /// The optional overrides are applied in place to every event of a parsed profile, and the
        /// same object is returned. Each argument is tested for null on its own, so one count can
        /// be overridden while the other keeps the profile's stored value.
        /// </summary>
        private static PeakMonitorParametersEx AdjustParameter(PeakMonitorParametersEx param, uint? repeatForLoop, uint? loopCount)
        {
            // Disabled events are overwritten as well, because the loop does not look at
            // IsExecute.
            foreach (var p in param.PeakMonitorParameters.PeakMonitorEventList)
            {
                // Unlike the built-in path, a given repeatForLoop does not change any acquisition
                // count here.
                if (repeatForLoop != null)
                {
                    p.RepeatCount = repeatForLoop.Value;
                }
                // A null loopCount keeps each event's stored AcquisitionCount. The default derived
                // from 240 on the built-in path is not applied to profiles.
                if (loopCount != null)
                {
                    p.AcquisitionCount = loopCount.Value;
                }
            }
            // The argument itself is returned, not a copy, so the caller receives the object that
            // was parsed.
            return param;
        }
    }
}
