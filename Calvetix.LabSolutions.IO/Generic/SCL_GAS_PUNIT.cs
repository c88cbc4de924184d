/*
 * Gas pressure units with UNKNOWN at -1. The numbering differs from SCL_PUNIT: PSI is 2 here and 1
 * there.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    public enum SCL_GAS_PUNIT
    {
        UNKNOWN = -1,
        KPA = 0,
        BAR = 1,
        PSI = 2
    }
}
