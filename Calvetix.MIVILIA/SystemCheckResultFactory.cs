/*
 * Assembles a new SystemCheckResult: it stamps the current UTC time field by field, stores the
 * given settings and configuration, seeds the peak-measurement conditions with one scan speed and
 * a fixed list of m/z values, attaches an empty measured section and marks tuning as not executed.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.MIVILIA
{
    public static class SystemCheckResultFactory
    {
        public static SystemCheckResult Create(SysChkCondition conditions, ConfigInformationMIVILIA config)
        {
            var result = new SystemCheckResult();

            // 年月日時分秒を取得する
            var DateTimeUTC = DateTime.Now.ToUniversalTime();

            {
                // Only whole seconds are copied, so the sub-second part of the time is dropped.
                result.DateTimeUtc = new Device.DateTimeFW();
                result.DateTimeUtc.Year = DateTimeUTC.Year;
                result.DateTimeUtc.Month = DateTimeUTC.Month;
                result.DateTimeUtc.Day = DateTimeUTC.Day;
                result.DateTimeUtc.Hour = DateTimeUTC.Hour;
                result.DateTimeUtc.Minute = DateTimeUTC.Minute;
                result.DateTimeUtc.Second = DateTimeUTC.Second;
            }

            {
                result.Conditions = new SystemCheckConditions();

                result.Conditions.Settings = conditions;
                result.Conditions.Config = config;

                result.Conditions.PeakMeasurementConditions = new SystemCheckPeakMeasurementConditions();
                // AddRange appends to lists that the freshly built conditions object must already
                // hold, giving a single scan speed of 50.
                result.Conditions.PeakMeasurementConditions.ScanSpeedUSec.AddRange(new uint[] { 50 });
                // Each target is written as a base value times 100, for example 6900 * 100 =
                // 690000.
                result.Conditions.PeakMeasurementConditions.Mz00001U.AddRange(new uint[] { 6900 * 100,
                    16900 * 100, 21900 * 100, 26400 * 100, 41400 * 100, 50200 * 100, 61400 * 100 });
            }

            {
                result.Measured = new SystemCheckMeasured();
            }

            result.TuningExecutionResult = TuningExecutionResult.NotExecuted;

            return result;
        }
    }
}
