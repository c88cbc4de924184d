/*
 * Assembles a new system-check result from the given settings and configuration. It stamps the
 * result with the current UTC time and fills in fixed wide and narrow peak-monitor conditions.
 * Measurements start empty and tuning is marked as not executed.
 */
using System;

namespace Calvetix.SYLEDOR
{
    public static class SystemCheckResultFactory
    {
        public static SystemCheckResult Create(SysChkCondition conditions, ConfigInformation config)
        {
            var result = new SystemCheckResult();

            // The clock is read once, so all six fields come from the same instant; sub-second
            // precision is dropped.
            var now = DateTime.Now.ToUniversalTime();
            result.DateTimeUtc = new DateTimeFW();
            result.DateTimeUtc.Year = now.Year;
            result.DateTimeUtc.Month = now.Month;
            result.DateTimeUtc.Day = now.Day;
            result.DateTimeUtc.Hour = now.Hour;
            result.DateTimeUtc.Minute = now.Minute;
            result.DateTimeUtc.Second = now.Second;

            result.Conditions = new SystemCheckConditions();
            result.Conditions.Settings = conditions;
            result.Conditions.Config = config;
            result.Conditions.PeakMonitorWideConditions = new SystemCheckPeakMonitorWideConditions();
            // The wide monitor uses a scan speed of 125 µs and runs from 20000 to 20000000 in
            // 0.0001 u units.
            result.Conditions.PeakMonitorWideConditions.ScanSpeedUSec = 125;
            result.Conditions.PeakMonitorWideConditions.StartMass00001U = 20000;
            result.Conditions.PeakMonitorWideConditions.EndMass00001U = 20000000;
            result.Conditions.PeakMonitorNarrowConditions = new SystemCheckPeakMonitorNarrowConditions();
            result.Conditions.PeakMonitorNarrowConditions.ScanSpeedUSec.AddRange(new uint[] { 125 });
            result.Conditions.PeakMonitorNarrowConditions.PositiveMz00001U.AddRange(new uint[] { 450500, 2561500, 3442000, 5643500, 10046000, 13128000, 16031500, 18934000 });
            // The two negative m/z values come from the configuration in 10mu units and are
            // converted here, so config and its SystemCheckInformation must be non-null.
            result.Conditions.PeakMonitorNarrowConditions.NegativeMz00001U.AddRange(new uint[] {
                MzConverter.From10muTo100uu(config.SystemCheckInformation.NegativeMzLow10Mu),
                MzConverter.From10muTo100uu(config.SystemCheckInformation.NegativeMzHigh10Mu) });

            result.Measured = new SystemCheckMeasured();
            result.TuningExecutionResult = TuningExecutionResult.NotExecuted;
            
            return result;
        }
    }
}
