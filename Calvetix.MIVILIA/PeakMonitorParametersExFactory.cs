/*
 * Builds the peak-monitor parameter sets used for scanning: narrow sets of eight mass windows, a
 * wide full-range set, a single-mass base-level set and an empty default, plus a table lookup of
 * acquisition counts for system checks. The two narrow factories first validate their optional
 * counts, then ask HasProfile for a JSON file in the work folder. When the file exists it is
 * parsed and AdjustParameter overwrites the supplied counts on every event; otherwise the built-in
 * events are created. Built-in narrow events come from CreatePeakMonitorParametersMSNT, which
 * picks a lazily produced group table, and each entry is built by the center or start/end helper
 * that fills in every event field. No mutable state is shared: the defaults are static readonly,
 * and every call returns newly created objects.
 */
using Calvetix.MIVILIA.Device;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// PeakMonitorParametersExを扱うFactoryクラス
    /// </summary>
    public static class PeakMonitorParametersExFactory
    {
        #region profiles

        /// <summary>
        /// These are bare file names; HasProfile resolves them against the work path. This one
        /// overrides the narrow monitor for every group.
        /// </summary>
        private static readonly string _narrowPositiveEventProfilePath = "PeakMonitorNarrowEventPositive.json";
        /// <summary>
        /// This one overrides only the narrow calibration set.
        /// </summary>
        private static readonly string _narrowPositiveCalibrationEventProfilePath = "PeakMonitorNarrowCalibrationEventPositive.json";

        /// <summary>
        /// Returns a pair: whether the named file exists, and the full path it would have. Nothing
        /// is cached, because the registry value and the file system are read again on every call.
        /// Installing or removing a profile therefore takes effect on the next factory call.
        /// File.Exists returns false instead of throwing when the path cannot be checked, for
        /// example on an access error, so that case leads to the built-in events.
        /// </summary>
        private static (bool, string) HasProfile(string fileName)
        {
            // If the registry key or the "Work Path" value is missing, the fixed work folder is
            // used instead. A profile is therefore looked for in exactly one folder.
            var registry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\\CALVETIX\\LabSolutions\\LabSolutions2\\CurrentVersion\\Path")
                ?.GetValue("Work Path")?.ToString()
                ?? @"C:\LabSolutions\Work";

            // Path.Combine puts a separator between the folder and the file name when the folder
            // does not end with one. A registry value with or without a trailing backslash
            // therefore gives the same file path.
            var path = System.IO.Path.Combine(registry, fileName);
            // The resolved path is returned alongside the existence flag, so callers read the same
            // file that was checked without rebuilding the path.
            return (System.IO.File.Exists(path), path);
        }

        #endregion profiles

        #region default create parameter

        /// <summary>
        /// 既定のパラメーターseetingを保持する
        /// </summary>
        public static readonly uint DefaultRepeatCountPerLoop = 60;

        /// <summary>
        /// 既定で測定を行うポイント数
        /// </summary>
        public static readonly uint DefaultMeasurementPointPerMass = 10;

        /// <summary>
        /// 既定の積分回数。
        /// Defaultは3 DefaultRepeatCountPerLoop*3, これはCoMSのパラメータが *3になっているため。
        /// </summary>
        public static readonly uint DefaultLoopCount = 3;

        /// <summary>
        /// ベースラインでの既定の積分回数
        /// </summary>
        public static readonly uint DefaultLoopCountForBaselevel = 1;

        /// <summary>
        /// ^PのCoMS用Idを指定しておく
        /// </summary>
        public static readonly VoltageTableNumber CoMSPositiveTableNumber = VoltageTableNumber.EiNotUseCid;

        /// <summary>
        /// ^NのCoMS用Idを指定しておく
        /// </summary>
        public static readonly VoltageTableNumber CoMSNegativeTableNumber = VoltageTableNumber.CiNotUseCid;

        /// <summary>
        /// default create - narrow PeakMonitorParametersにCalibrate用設定を生成する
        /// </summary>
        /// <param name="repeatForLoop">繰り返し回数</param>
        /// <param name="loopCount">ループ回数</param>
        /// <param name="voltageTableNumber">electric voltage table number</param>
        /// <param name="isRequireFrontMargin">preceding margin require flag</param>
        public static PeakMonitorParametersExMSNT CreateNarrowPeakMonitorForCalibration(
            uint? repeatForLoop = null,
            uint? loopCount = null,
            VoltageTableNumber voltageTableNumber = VoltageTableNumber.EiNotUseCid,
            bool isRequireFrontMargin = true)
        {
            // A null count skips validation and means "use the default" or "keep the profile
            // value". Only a supplied value has to be within range.
            if (repeatForLoop != null
                && !Parameter.ParameterRanges.RepeatNumbersInLoop.IsWithinRange(repeatForLoop.Value))
                throw new System.ArgumentOutOfRangeException($"Repeat count is out of range : {repeatForLoop.Value}");

            // The loop count has its own range, separate from the repeat count's. The repeat check
            // runs first, so when both values are out of range the exception names only the repeat
            // count.
            if (loopCount != null
                && !Parameter.ParameterRanges.LoopNumbers.IsWithinRange(loopCount.Value))
                throw new System.ArgumentOutOfRangeException($"Loop count is out of range : {loopCount.Value}");

            // The range checks above run before the profile lookup, so an out-of-range count
            // throws even when an installed profile would have been used.
            var (hasProfile, path) = HasProfile(_narrowPositiveCalibrationEventProfilePath);
            // Only the calibration profile is consulted here. The general narrow profile read by
            // CreateNarrowPeakMonitorMSNT has no effect on calibration, and this file has no
            // effect on the general narrow sets.
            if (hasProfile)
            {
                // File.ReadAllText reads the whole file in one call, honouring a byte order mark
                // and otherwise reading UTF-8. The text goes straight to the protobuf JSON parser,
                // so Mode, Version and EventNumber come from the file and are not forced to
                // Narrow, Version2 and 8 as in the built-in set.
                var jsonText = System.IO.File.ReadAllText(path);
                // When the profile exists, voltageTableNumber and isRequireFrontMargin are not
                // applied and the events come entirely from the file. Only non-null repeat and
                // loop counts are overwritten. A malformed file throws from the parser and does
                // not fall back to the built-in events.
                return AdjustParameter(PeakMonitorParametersExMSNT.Parser.ParseJson(jsonText) , repeatForLoop, loopCount);
            }

            // 設定ファイルが無い場合は、生成して返す
            var actualLoopCount = loopCount ?? AcquisitionCountCalculator.GetDefaultFromRepeatCount(DefaultRepeatCountPerLoop, DefaultMeasurementPointPerMass);
            // Only the first event executes. Its window 86350..86850 is the 86600 center also used
            // first by the Triazine group. The seven disabled events at 750..1250 are the same
            // window a 1000 center produces elsewhere, and they fill the list up to EventNumber 8.
            var narrowCalibrationParameter = new PeakMonitorParametersExMSNT
            {
                Mode = PeakMonitorMode.Narrow,
                PeakMonitorParameters = new PeakMonitorParametersMSNT()
                {
                    Version = Version.Version2,
                    EventNumber = 8,
                    MzMode = MzMode.MzMode,
                    PeakMonitorEventList =
                    {
                        new PeakMonitorEventMSNT (86350, 86850, isRequireFrontMargin)
                        {
                            // A supplied count is copied into this event and into each of the
                            // seven fillers below, and a null one falls back to the class
                            // defaults. For example, repeatForLoop 20 with loopCount null gives
                            // RepeatCount 20 and AcquisitionCount 3 on all eight events.
                            // MeasurementPointPerMass stays at 10 whatever the caller passes.
                            IsExecute = true,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                            AcquisitionCount = loopCount ?? DefaultLoopCount,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0
                        },
                        new PeakMonitorEventMSNT (750, 1250, isRequireFrontMargin)
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                            AcquisitionCount = loopCount ?? DefaultLoopCount,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0
                        },
                        new PeakMonitorEventMSNT (750, 1250, isRequireFrontMargin)
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                            AcquisitionCount = loopCount ?? DefaultLoopCount,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0
                        },
                        new PeakMonitorEventMSNT (750, 1250, isRequireFrontMargin)
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                            AcquisitionCount = loopCount ?? DefaultLoopCount,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0
                        },
                        new PeakMonitorEventMSNT (750, 1250, isRequireFrontMargin)
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                            AcquisitionCount = loopCount ?? DefaultLoopCount,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0
                        },
                        new PeakMonitorEventMSNT (750, 1250, isRequireFrontMargin)
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                            AcquisitionCount = loopCount ?? DefaultLoopCount,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0
                        },
                        new PeakMonitorEventMSNT (750, 1250, isRequireFrontMargin)
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                            AcquisitionCount = loopCount ?? DefaultLoopCount,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0
                        },
                        new PeakMonitorEventMSNT (750, 1250, isRequireFrontMargin)
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                            AcquisitionCount = loopCount ?? DefaultLoopCount,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0
                        },

                    }
                }
            };
            // The built-in set is a new object on every call, so callers may modify it freely.
            return narrowCalibrationParameter;
        }

        /// <summary>
        /// default create - narrow PeakMonitorParameters
        /// </summary>
        /// <param name="monitorGroup">monitor group</param>
        /// <param name="repeatForLoop">repeat count</param>
        /// <param name="loopCount">integration count</param>
        /// <param name="voltageTableNumber">electric voltage table number</param>
        /// <param name="isRequireFrontMargin">preceding margin require flag</param>
        public static PeakMonitorParametersExMSNT CreateNarrowPeakMonitorMSNT(
            MonitorGroup monitorGroup,
            VoltageTableNumber voltageTableNumber,
            bool isRequireFrontMargin = true,
            uint? repeatForLoop = null,
            uint? loopCount = null)
        {
            // These checks mirror the calibration factory. Null skips them, and a supplied value
            // outside the range throws before any file access.
            if (repeatForLoop != null
                && !Parameter.ParameterRanges.RepeatNumbersInLoop.IsWithinRange(repeatForLoop.Value))
                throw new System.ArgumentOutOfRangeException($"Repeat count is out of range : {repeatForLoop.Value}");

            // The repeat count is checked before the loop count, so only the first out-of-range
            // value is reported. Both checks run on every call, whether or not a profile is found
            // afterwards.
            if (loopCount != null
                && !Parameter.ParameterRanges.LoopNumbers.IsWithinRange(loopCount.Value))
                throw new System.ArgumentOutOfRangeException($"Loop count is out of range : {loopCount.Value}");

            // The same narrow profile file is used for every monitorGroup, so an installed file
            // replaces the PFTBA, water/air and triazine events alike. When it exists,
            // voltageTableNumber and isRequireFrontMargin are ignored.
            var (hasProfile, path) = HasProfile(_narrowPositiveEventProfilePath);
            // The profile check comes after validation and before any event is built, so none of
            // the built-in group tables is created when the file exists.
            if (hasProfile)
            {
                // Each call parses the file into a new object of its own. A caller that modifies
                // its result changes neither the file nor the object another call returns.
                var jsonText = System.IO.File.ReadAllText(path);
                // With repeatForLoop 30 and loopCount null, every event in the file gets
                // RepeatCount 30 and keeps the AcquisitionCount written in the file. Counts that
                // come from the file itself are used as they are, without the range checks applied
                // to the arguments.
                return AdjustParameter(PeakMonitorParametersExMSNT.Parser.ParseJson(jsonText), repeatForLoop, loopCount);
            }
            else
            {
                // The built-in events are the only path where monitorGroup, voltageTableNumber and
                // isRequireFrontMargin take effect.
                return CreatePeakMonitorParametersMSNT(monitorGroup, PeakMonitorMode.Narrow, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            }
        }

        /// <summary>
        /// default create - PeakMonitorParameters
        /// </summary>
        /// <param name="monitorGroup">モニター対象</param>
        /// <param name="mode">PeakMonitorMode</param>
        /// <param name="repeatForLoop">繰り返し回数</param>
        /// <param name="loopCount">フィルター積分回数</param>
        /// <param name="voltageTableNumber">ED電圧番号</param>
        private static PeakMonitorParametersExMSNT CreatePeakMonitorParametersMSNT(
            MonitorGroup monitorGroup,
            PeakMonitorMode mode,
            uint? repeatForLoop,
            uint? loopCount,
            VoltageTableNumber voltageTableNumber,
            bool isRequireFrontMargin)
        {
            // Every arm of the switch assigns this variable, so it is definitely assigned after
            // it. The group methods are iterators: the calls below only create sequence objects,
            // and no event is built until the sequence is enumerated when it is added to the event
            // list.
            System.Collections.Generic.IEnumerable<PeakMonitorEventMSNT> events;
            // None, Default and any enum value not listed here all fall through to the default
            // event list.
            switch (monitorGroup)
            {
                // Each arm selects one fixed table of eight windows and passes the caller's
                // arguments through unchanged. Every event in a group therefore shares the same
                // counts, voltage table and front-margin flag.
                case MonitorGroup.PFTBA:
                    events = CreatePeakMonitorEventPFTBA(repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
                    break;
                // WaterAir and WaterAirForN2 are separate tables, so a change to a shared center
                // such as 1800 has to be made in both methods.
                case MonitorGroup.WaterAir:
                    events = CreatePeakMonitorEventWaterAir(repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
                    break;
                case MonitorGroup.WaterAirForN2:
                    events = CreatePeakMonitorEventWaterAirForN2(repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
                    break;
                // Triazine has the highest centers of any group. Its top center, 106600, produces
                // a window ending at 106850.
                case MonitorGroup.Triazine:
                    events = CreatePeakMonitorEventTriazine(repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
                    break;
                default:
                    events = CreatePeakMonitorEventDefault(repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
                    break;
            }

            // Mode comes from the caller, while Version, EventNumber and MzMode are fixed the same
            // way as in the other built-in sets.
            return new PeakMonitorParametersExMSNT
            {
                Mode = mode,
                PeakMonitorParameters = new PeakMonitorParametersMSNT
                {
                    Version = Version.Version2,
                    EventNumber = 8,
                    MzMode = MzMode.MzMode,
                    PeakMonitorEventList = { events },
                },
            };
        }

        /// <summary>
        /// CreateMzModePeakMonitorEventのファクトリーメソッド
        /// </summary>
        /// <param name="centerMz_10Mu">中心質量</param>
        /// <param name="isExecute">この機能を実行するかどうか</param>
        private static PeakMonitorEventMSNT CreatePeakMonitorEventMSNT(
            uint centerMz_10mu,
            bool isExecute,
            uint? repeatForLoop,
            uint? loopCount,
            VoltageTableNumber voltageTableNumber,
            bool isRequireFrontMargin)
        {
            // The window is 250 units either side of the center, 500 wide. For example, a center
            // of 6900 gives 6650..7150. The center must be at least 250 or the uint start would go
            // below zero; every center passed here is 1000 or more.
            var startMz_10Mu = centerMz_10mu - 250;
            // The end is computed in uint and stays far below overflow for the centers used here.
            // The largest center, 106600, gives an end of 106850.
            var endMz_10Mu = centerMz_10mu + 250;

            // This call passes seven arguments, so overload resolution picks the start/end
            // overload and does not recurse into this one. Centered events and explicit-window
            // events therefore carry identical settings apart from their windows.
            return CreatePeakMonitorEventMSNT(startMz_10Mu, endMz_10Mu, isExecute, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
        }

        /// <summary>
        /// CreateMzModePeakMonitorEventのファクトリーメソッド
        /// </summary>
        /// <param name="startMz_10Mu">開始質量  単位 10mu</param>
        /// <param name="endMz_10Mu">終了質量  単位 10mu</param>
        /// <param name="isExecute">この機能を実行するかどうか</param>
        private static PeakMonitorEventMSNT CreatePeakMonitorEventMSNT(
            uint startMz_10mu,
            uint endMz_10m,
            bool isExecute,
            uint? repeatForLoop,
            uint? loopCount,
            VoltageTableNumber voltageTableNumber,
            bool isRequireFrontMargin)
        {
            // isRequireFrontMargin goes to the constructor. The wide and base-level events use the
            // parameterless constructor and set both margins to 0 explicitly instead.
            var x = new PeakMonitorEventMSNT(startMz_10mu, endMz_10m, isRequireFrontMargin)
            {
                IsExecute = isExecute,
                TuningMode = TuningMode.Q1Scan,
                VoltageTableNumber = voltageTableNumber,
                MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                AcquisitionCount = loopCount ?? DefaultLoopCount,
                Q1Resolution = Resolution.Unit,
                IsPeakCheckEnabled = false,
                EventVoltageNumber = 0,
                PeakVoltageIDNumber = 0
            };
            // The event is not added to any list here. The calling iterator yields it, and it
            // becomes part of a parameter set only when that sequence is consumed.
            return x;
        }

        /// <summary>
        /// These windows are written out as start and end values, not derived from centers. Editing
        /// a center in the WaterAir or PFTBA table does not move the matching window here.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<PeakMonitorEventMSNT> CreatePeakMonitorEventDefault(
            uint? repeatForLoop,
            uint? loopCount,
            VoltageTableNumber voltageTableNumber,
            bool isRequireFrontMargin)
        {
            // These eight explicit windows equal the three WaterAir centers (1800, 2800, 3200) and
            // five PFTBA centers (6900, 10000, 21900, 26400, 50200), each ±250. Unlike the other
            // groups, all eight execute.
            yield return CreatePeakMonitorEventMSNT(startMz_10mu: 1550, endMz_10m: 2050, true, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // 2550..3050 is the window of center 2800, the one WaterAirForN2 leaves out.
            yield return CreatePeakMonitorEventMSNT(startMz_10mu: 2550, endMz_10m: 3050, true, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // 2950..3450 is center 3200. It overlaps the previous window between 2950 and 3050, so
            // that range is scanned twice. The list keeps ascending mass order throughout, unlike
            // the PFTBA table.
            yield return CreatePeakMonitorEventMSNT(startMz_10mu: 2950, endMz_10m: 3450, true, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // From here on the windows follow the PFTBA centers 6900, 10000, 21900, 26400 and
            // 50200.
            yield return CreatePeakMonitorEventMSNT(startMz_10mu: 6650, endMz_10m: 7150, true, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // 9750..10250 (center 10000) executes here, although the same window is disabled in
            // the PFTBA set.
            yield return CreatePeakMonitorEventMSNT(startMz_10mu: 9750, endMz_10m: 10250, true, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // 21650..22150 is center 21900, one of the three windows the PFTBA set also executes.
            yield return CreatePeakMonitorEventMSNT(startMz_10mu: 21650, endMz_10m: 22150, true, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // 26150..26650 (center 26400) is the second window that runs here but is disabled in
            // the PFTBA set.
            yield return CreatePeakMonitorEventMSNT(startMz_10mu: 26150, endMz_10m: 26650, true, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // 49950..50450 is center 50200, the highest window in this set. It ends the list at
            // exactly eight events, matching EventNumber 8.
            yield return CreatePeakMonitorEventMSNT(startMz_10mu: 49950, endMz_10m: 50450, true, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
        }

        /// <summary>
        /// Executing windows come first and disabled ones after, so list order is not mass order.
        /// Index 3 holds center 10000, which is below the 21900 and 50200 at indexes 1 and 2.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<PeakMonitorEventMSNT> CreatePeakMonitorEventPFTBA(
            uint? repeatForLoop,
            uint? loopCount,
            VoltageTableNumber voltageTableNumber,
            bool isRequireFrontMargin)
        {
            // The first three PFTBA centers execute; the remaining five are kept in the list but
            // disabled.
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 6900, true, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // 21900 gives 21650..22150.
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 21900, true, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // 50200 gives 49950..50450, the highest executing PFTBA window.
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 50200, true, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // Disabled entries still receive the caller's counts, voltage table and margin flag,
            // so setting IsExecute later yields a fully configured event. Center 10000 gives
            // 9750..10250.
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 10000, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // 16900 gives 16650..17150. This center, like 41400 and 61400 below, has no window in
            // the default set.
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 16900, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // 26400 gives 26150..26650.
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 26400, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // 41400 gives 41150..41650.
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 41400, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // 61400 gives 61150..61650. The PFTBA table thus spans 6650 to 61650, while only the
            // windows up to 50450 execute.
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 61400, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
        }

        /// <summary>
        /// The three executing windows are 1550..2050, 2550..3050 and 2950..3450. The last two
        /// overlap between 2950 and 3050.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<PeakMonitorEventMSNT> CreatePeakMonitorEventWaterAir(
            uint? repeatForLoop,
            uint? loopCount,
            VoltageTableNumber voltageTableNumber,
            bool isRequireFrontMargin)
        {
            // Three water/air centers execute, and the five disabled entries at center 1000 only
            // fill the list to eight events.
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1800, true, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // 2800 is the center dropped from the N2 variant.
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 2800, true, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 3200, true, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // Each 1000 filler gives 750..1250, below every executing window in this set.
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1000, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // Each filler call builds its own event object. The fillers are equal in value but are
            // separate instances, so changing one later does not affect the others.
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1000, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1000, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1000, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1000, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
        }

        /// <summary>
        /// One fewer active window is made up by one more filler: six fillers here against five in
        /// WaterAir. The list therefore still has eight entries.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<PeakMonitorEventMSNT> CreatePeakMonitorEventWaterAirForN2(
            uint? repeatForLoop,
            uint? loopCount,
            VoltageTableNumber voltageTableNumber,
            bool isRequireFrontMargin)
        {
            // This differs from WaterAir only by leaving out the 2800 center, so there are two
            // executing events and six disabled fillers at 1000.
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1800, true, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // 3200 gives 2950..3450. With 2800 gone, the two active windows no longer overlap,
            // because 1800 ends at 2050.
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 3200, true, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // Like every event here, the six fillers carry the caller's counts and voltage table
            // even though they do not execute.
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1000, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1000, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1000, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1000, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1000, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1000, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
        }

        /// <summary>
        /// The two executing windows are 86350..86850 and 106350..106850. The calibration factory
        /// writes its own 86350..86850 event, so changing the 86600 center here does not move the
        /// calibration window.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<PeakMonitorEventMSNT> CreatePeakMonitorEventTriazine(
            uint? repeatForLoop,
            uint? loopCount,
            VoltageTableNumber voltageTableNumber,
            bool isRequireFrontMargin)
        {
            // Two triazine centers execute, and six disabled fillers at 1000 keep the count at
            // eight.
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 86600, true, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // 106600 gives 106350..106850.
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 106600, true, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            // These fillers have the same 750..1250 window as those in the water/air sets, so
            // every narrow group uses one common disabled window.
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1000, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1000, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1000, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1000, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1000, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
            yield return CreatePeakMonitorEventMSNT(centerMz_10mu: 1000, false, repeatForLoop, loopCount, voltageTableNumber, isRequireFrontMargin);
        }

        /// <summary>
        /// default create - wide PeakMonitorParameters
        /// </summary>
        public static PeakMonitorParametersExMSNT CreateWidePeakMonitorMSNT(
            VoltageTableNumber voltageTableNumber,
            uint? repeatForLoop = null,
            uint? loopCount = null)
        {
            // Unlike the narrow factories, the wide set never consults a profile file.
            if (repeatForLoop != null
                && !Parameter.ParameterRanges.RepeatNumbersInLoop.IsWithinRange(repeatForLoop.Value))
                throw new System.ArgumentOutOfRangeException($"Repeat count is out of range : {repeatForLoop.Value}");

            // The loop count is validated here even though the events below fall back to
            // DefaultLoopCount when it is null.
            if (loopCount != null
                && !Parameter.ParameterRanges.LoopNumbers.IsWithinRange(loopCount.Value))
                throw new System.ArgumentOutOfRangeException($"Loop count is out of range : {loopCount.Value}");

            var loopCount_internal = loopCount ?? AcquisitionCountCalculator.GetDefaultFromRepeatCount(DefaultRepeatCountPerLoop, DefaultMeasurementPointPerMass);

            // The wide set has no front-margin parameter, and every event below sets both margins
            // to 0. With repeatForLoop null and loopCount 5, each event gets RepeatCount 60 and
            // AcquisitionCount 5.
            var widePeakMonitorParameters = new PeakMonitorParametersExMSNT
            {
                Mode = PeakMonitorMode.Wide,
                PeakMonitorParameters = new PeakMonitorParametersMSNT()
                {
                    Version = Version.Version2,
                    EventNumber = 8,
                    MzMode = MzMode.MzMode,
                    PeakMonitorEventList =
                    {
                        new PeakMonitorEventMSNT
                        {
                            // Only the first event runs, scanning the full 1000..55000 range with
                            // no margins; the other seven identical events are disabled fillers
                            // for EventNumber 8.
                            IsExecute = true,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                            AcquisitionCount = loopCount ?? DefaultLoopCount,
                            StartMz10Mu = 1000,
                            EndMz10Mu = 55000,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            MzMarginFront10Mu = 0,
                            MzMarginBehind10Mu = 0,
                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0,
                        },
                        new PeakMonitorEventMSNT
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                            AcquisitionCount = loopCount ?? DefaultLoopCount,
                            StartMz10Mu = 1000,
                            EndMz10Mu = 55000,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            MzMarginFront10Mu = 0,
                            MzMarginBehind10Mu = 0,
                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0,
                        },
                        new PeakMonitorEventMSNT
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                            AcquisitionCount = loopCount ?? DefaultLoopCount,
                            StartMz10Mu = 1000,
                            EndMz10Mu = 55000,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            MzMarginFront10Mu = 0,
                            MzMarginBehind10Mu = 0,
                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0,
                        },
                        new PeakMonitorEventMSNT
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                            AcquisitionCount = loopCount ?? DefaultLoopCount,
                            StartMz10Mu = 1000,
                            EndMz10Mu = 55000,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            MzMarginFront10Mu = 0,
                            MzMarginBehind10Mu = 0,
                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0,
                        },
                        new PeakMonitorEventMSNT
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                            AcquisitionCount = loopCount ?? DefaultLoopCount,
                            StartMz10Mu = 1000,
                            EndMz10Mu = 55000,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            MzMarginFront10Mu = 0,
                            MzMarginBehind10Mu = 0,
                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0,
                        },
                        new PeakMonitorEventMSNT
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                            AcquisitionCount = loopCount ?? DefaultLoopCount,
                            StartMz10Mu = 1000,
                            EndMz10Mu = 55000,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            MzMarginFront10Mu = 0,
                            MzMarginBehind10Mu = 0,
                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0,
                        },
                        new PeakMonitorEventMSNT
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                            AcquisitionCount = loopCount ?? DefaultLoopCount,
                            StartMz10Mu = 1000,
                            EndMz10Mu = 55000,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            MzMarginFront10Mu = 0,
                            MzMarginBehind10Mu = 0,
                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0,
                        },
                        new PeakMonitorEventMSNT
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeatForLoop ?? DefaultRepeatCountPerLoop,
                            AcquisitionCount = loopCount ?? DefaultLoopCount,
                            StartMz10Mu = 1000,
                            EndMz10Mu = 55000,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            MzMarginFront10Mu = 0,
                            MzMarginBehind10Mu = 0,
                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0,
                        },
                    }
                }
            };

            // A new object is created per call; each event takes voltageTableNumber and any
            // supplied counts.
            return widePeakMonitorParameters;
        }

        /// <summary>
        /// Start and end are the same mass, so each event measures a single point. AcquisitionCount
        /// is always DefaultLoopCountForBaselevel (1) whatever the caller passes. No range check is
        /// applied to repeat, and no profile overrides this set.
        /// </summary>
        public static void CreateBaseLevelMethod(out PeakMonitorParametersExMSNT baselevelParam, VoltageTableNumber voltageTableNumber, uint Mz_10mu, uint repeat, uint count)
        {
            // The out parameter is assigned on every path. The sequential base-level MzMode is
            // what distinguishes this set from the narrow and wide ones.
            baselevelParam = new PeakMonitorParametersExMSNT
            {
                Mode = PeakMonitorMode.Baselevel,
                PeakMonitorParameters = new PeakMonitorParametersMSNT
                {
                    Version = Version.Version2,
                    EventNumber = 8,
                    MzMode = MzMode.SequentialBaselevelMeasureMode,
                    PeakMonitorEventList =
                    {
                        new PeakMonitorEventMSNT
                        {
                            // Only the first event executes; the remaining seven repeat its
                            // settings disabled, so the list length matches EventNumber 8.
                            IsExecute = true,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeat,
                            AcquisitionCount = DefaultLoopCountForBaselevel,
                            StartMz10Mu = Mz_10mu,
                            EndMz10Mu = Mz_10mu,
                            Mz10Mu = count,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            MzMarginFront10Mu = 0,
                            MzMarginBehind10Mu = 0,
                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0,
                        },
                        new PeakMonitorEventMSNT
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeat,
                            AcquisitionCount = DefaultLoopCountForBaselevel,
                            StartMz10Mu = Mz_10mu,
                            EndMz10Mu = Mz_10mu,
                            Mz10Mu = count,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            MzMarginFront10Mu = 0,
                            MzMarginBehind10Mu = 0,

                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0,
                        },
                        new PeakMonitorEventMSNT
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeat,
                            AcquisitionCount = DefaultLoopCountForBaselevel,
                            StartMz10Mu = Mz_10mu,
                            EndMz10Mu = Mz_10mu,
                            Mz10Mu = count,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            MzMarginFront10Mu = 0,
                            MzMarginBehind10Mu = 0,

                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0,
                        },
                        new PeakMonitorEventMSNT
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeat,
                            AcquisitionCount = DefaultLoopCountForBaselevel,
                            StartMz10Mu = Mz_10mu,
                            EndMz10Mu = Mz_10mu,
                            Mz10Mu = count,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            MzMarginFront10Mu = 0,
                            MzMarginBehind10Mu = 0,

                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0,
                        },
                        new PeakMonitorEventMSNT
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeat,
                            AcquisitionCount = DefaultLoopCountForBaselevel,
                            StartMz10Mu = Mz_10mu,
                            EndMz10Mu = Mz_10mu,
                            Mz10Mu = count,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            MzMarginFront10Mu = 0,
                            MzMarginBehind10Mu = 0,

                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0,
                        },
                        new PeakMonitorEventMSNT
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeat,
                            AcquisitionCount = DefaultLoopCountForBaselevel,
                            StartMz10Mu = Mz_10mu,
                            EndMz10Mu = Mz_10mu,
                            Mz10Mu = count,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            MzMarginFront10Mu = 0,
                            MzMarginBehind10Mu = 0,

                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0,
                        },
                        new PeakMonitorEventMSNT
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeat,
                            AcquisitionCount = DefaultLoopCountForBaselevel,
                            StartMz10Mu = Mz_10mu,
                            EndMz10Mu = Mz_10mu,
                            Mz10Mu = count,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            MzMarginFront10Mu = 0,
                            MzMarginBehind10Mu = 0,

                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0,
                        },
                        new PeakMonitorEventMSNT
                        {
                            IsExecute = false,
                            TuningMode = TuningMode.Q1Scan,
                            VoltageTableNumber = voltageTableNumber,
                            MeasurementPointPerMass = DefaultMeasurementPointPerMass,
                            RepeatCount = repeat,
                            AcquisitionCount = DefaultLoopCountForBaselevel,
                            StartMz10Mu = Mz_10mu,
                            EndMz10Mu = Mz_10mu,
                            Mz10Mu = count,
                            Q1Resolution = Resolution.Unit,
                            IsPeakCheckEnabled = false,
                            MzMarginFront10Mu = 0,
                            MzMarginBehind10Mu = 0,

                            EventVoltageNumber = 0,
                            PeakVoltageIDNumber = 0,
                        },
                    }
                }
            };
        }

        /// <summary>
        /// This is the only factory that yields an empty event list, with EventNumber 0 to match,
        /// rather than the fixed eight events.
        /// </summary>
        public static PeakMonitorParametersMSNT CreateDefaultPeakMonitorParameters()
        {
            // Only the inner parameter type is returned, without the Ex wrapper, so the result
            // carries no PeakMonitorMode. It takes no arguments and reads no profile, and every
            // call returns a new, independent object.
            return new PeakMonitorParametersMSNT()
            {
                Version = Version.Version2,
                EventNumber = 0,
                MzMode = MzMode.MzMode
            };
        }


        /// <summary>
        /// Only scan speeds 125, 2500, 5000, 7500 and 15000 are accepted, and any other value at or
        /// above 125 throws. isMsCheck takes precedence over isResol, and isNarrow is read only
        /// when isMsCheck is true. The tables scale together: the plain count is four times the
        /// MS-check wide count, and the narrow MS-check and resolution counts are eight times it.
        /// For example, 5000 gives 10, 40 and 80.
        /// </summary>
        public static uint GetAcquisitionCountForSystemCheck(uint scanSpeed, bool isMsCheck = false, bool isNarrow = false, bool isResol = false)
        {
            // This initial 1 survives only on the early return; every other path either assigns a
            // table value or throws.
            var result = 1u;

            // 100progressバック互換 何か処理すると渡し値がおかしくなる。。。
            if (scanSpeed < 125u)
                return result;

            // The narrow MS-check table and the resolution table below hold identical values, so
            // changing one without the other makes the two checks diverge.
            if (isMsCheck)
            {
                // Comparing isNarrow with true behaves the same as testing the bool directly. For
                // example, scanSpeed 7500 with isMsCheck and isNarrow gives 120, and without
                // isNarrow it gives 15.
                if (isNarrow == true)
                {
                    // Each table accepts exactly five speeds. A speed such as 3000 is at or above
                    // 125 but is not listed, so it throws here.
                    switch (scanSpeed)
                    {
                        // At 125 the counts do not follow the proportion the other speeds keep.
                        // 125 is one twentieth of 2500, yet 8 is one fifth of the 40 that 2500
                        // gives.
                        case 125u: result = 8u; break;
                        // From 2500 up, each count grows in proportion to the speed: 5000 gives
                        // twice the 2500 value, 7500 three times and 15000 six times.
                        case 2500u: result = 40u; break;
                        case 5000u: result = 80u; break;
                        case 7500u: result = 120u; break;
                        case 15000u: result = 240u; break;
                        // Unlisted speeds of 125 or more, such as 2000 or 20000, reach this throw.
                        // Speeds below 125 never get here because of the early return.
                        default: throw new System.ArgumentOutOfRangeException("out of range scanSpeed = " + scanSpeed);
                    }
                }
                else
                {
                    // The wide MS-check table holds the smallest counts of all four tables, one
                    // eighth of the narrow MS-check values at every speed.
                    switch (scanSpeed)
                    {
                        // 125 gives 1, the same value the early return gives for any speed below
                        // 125. On this path 100 and 125 therefore both yield 1.
                        case 125u: result = 1u; break;
                        case 2500u: result = 5u; break;
                        case 5000u: result = 10u; break;
                        case 7500u: result = 15u; break;
                        case 15000u: result = 30u; break;
                        default: throw new System.ArgumentOutOfRangeException("out of range scanSpeed = " + scanSpeed);
                    }
                }
            }
            else if (isResol)
            {
                // isResol is reached only when isMsCheck is false, so with both flags set the
                // MS-check tables decide. isNarrow is ignored on this path: isResol with isNarrow
                // true still gives 80 at 5000.
                switch (scanSpeed)
                {
                    case 125u: result = 8u; break;
                    case 2500u: result = 40u; break;
                    case 5000u: result = 80u; break;
                    case 7500u: result = 120u; break;
                    case 15000u: result = 240u; break;
                    default: throw new System.ArgumentOutOfRangeException("out of range scanSpeed = " + scanSpeed);
                }

            }
            else
            {
                // With no flag set the plain table applies. isNarrow alone, without isMsCheck,
                // also ends up here, so (5000, false, true, false) gives 40.
                switch (scanSpeed)
                {
                    // 125 gives 4, four times the 1 returned for any speed below 125.
                    case 125u: result = 4u; break;
                    // 2500 gives 20, half the narrow MS-check value at the same speed and four
                    // times the wide MS-check value.
                    case 2500u: result = 20u; break;
                    case 5000u: result = 40u; break;
                    case 7500u: result = 60u; break;
                    case 15000u: result = 120u; break;
                    default: throw new System.ArgumentOutOfRangeException("out of range scanSpeed = " + scanSpeed);
                }
            }

            // Each switch either assigns result or throws, so at this point it holds a table
            // entry.
            return result;
        }

        /// <summary>
        /// パラメータを調査し、施行回数/繰り返し数を設定する
        /// </summary>
        /// <param name="param">設定を導入するパラメータ</param>
        /// <param name="repeatForLoop">繰り返し回数</param>
        /// <param name="loopCount">ループ回数</param>
        private static PeakMonitorParametersExMSNT AdjustParameter(
            PeakMonitorParametersExMSNT param, uint? repeatForLoop, uint? loopCount)
        {
            // Every event is updated, including disabled ones, so that re-enabling an event later
            // keeps the same counts. With both arguments null the parsed parameters are returned
            // unchanged. The object is modified in place and the same instance is returned.
            foreach(PeakMonitorEventMSNT eventParam in param.PeakMonitorParameters.PeakMonitorEventList)
            {
                // Only the two counts are changed. Windows, IsExecute, margins and voltage
                // settings from the profile stay exactly as parsed.
                if (repeatForLoop != null) eventParam.RepeatCount = repeatForLoop.Value;
                // loopCount is applied independently of repeatForLoop, so either one can be
                // overridden alone. For example, repeatForLoop null with loopCount 2 sets
                // AcquisitionCount 2 on every event and leaves each RepeatCount as the file gave
                // it.
                if (loopCount != null) eventParam.AcquisitionCount = loopCount.Value;
            }
            // Both narrow factories return this value directly, so the object a caller receives is
            // the one that was parsed from the file.
            return param;
        }
        #endregion

        /// <summary>
        /// 質量範囲.
        /// </summary>
        public enum MonitorGroup
        {
            /// <summary>
            /// None
            /// </summary>
            None,

            /// <summary>
            /// PFTBA
            /// </summary>
            PFTBA,

            /// <summary>
            /// Water, Air
            /// </summary>
            WaterAir,

            /// <summary>
            /// Water, Air for N2
            /// </summary>
            WaterAirForN2,

            /// <summary>
            /// Triazine
            /// </summary>
            Triazine,

            /// <summary>
            /// Water, Air, PFTBA, Triazine
            /// </summary>
            Default,
        }
    }
}
