/*
 * Builds the default system-check settings, enabling the vacuum, temperature, mass-axis
 * misalignment, resolution and strength checks, disabling consumables, MS check and detail report,
 * and requiring auto tuning.
 */
using Calvetix.SYLEDOR.Device;

namespace Calvetix.SYLEDOR
{
    public static class SysChkConditionFactory
    {
        public static SysChkCondition Create()
        {
            return new SysChkCondition
            {
                IsConsumables = false,
                IsMsCheck = false,
                IsDetailReport = false,
                IsVacuumController = true,
                IsTemperatureController = true,
                IsMassAxisMisalignment = true,
                IsResolution = true,
                IsStrength = true,
                AutoTuningExec = AutoTuningExecution.Necessary
            };
        }
    }
}
