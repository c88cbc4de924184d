/*
 * Builds a new SysChkCondition with fixed defaults: consumables, MS check and detailed report are
 * off, the baseline, leak, mass-axis misalignment, resolution and RF power supply checks are on,
 * and auto tuning is marked necessary.
 */
using Calvetix.MIVILIA.Device;

namespace Calvetix.MIVILIA
{
    public static class SysChkConditionFactory
    {
        public static SysChkCondition Create()
        {
            var obj = new SysChkCondition
            {
                // 消耗品情報
                IsConsumables = false,
                IsMsCheck = false,

                IsDetailReport = false,
                IsBaseLine = true,
                IsLeak = true,
                IsMassAxisMisalignment = true,
                IsResolution = true,
                IsRFPowerSupply = true,

                AutoTuningExec = AutoTuningExecution.Necessary
            };

            return obj;
        }
    }
}
