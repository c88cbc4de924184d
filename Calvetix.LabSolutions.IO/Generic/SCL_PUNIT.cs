/*
 * Pressure units numbered 0 to 4 with UNKNOWN at -1. KPA is 4 here but 0 in SCL_GAS_PUNIT.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    public enum SCL_PUNIT
    {
        UNKNOWN = -1,
        KGF_CM2 = 0,
        PSI = 1,
        MPA = 2,
        BAR = 3,
        KPA = 4
    }
}
