/*
 * Declares a two-bit flag set, Parameter and Interface, plus many alias names for those same two
 * values.
 */
using System;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Bit flags, so Parameter | Interface (3) selects both.
    /// </summary>
    [Flags]
    public enum MassParams
    {
        Parameter = 1,
        Interface = 2,
        /// <summary>
        /// Aliases share Parameter's value, so HasFlag(MassParameter) is true for any value with
        /// bit 1 set.
        /// </summary>
        MassParameter = Parameter,
        MSParameterInfo = Parameter,
        MP_Method = Parameter,
        AcqMethod = Parameter,
        IsMs = Parameter,
        Ms = Parameter,
        LCMSMethod = Parameter,
        MassInterface = Interface,
        MSInterfaceInfo = Interface,
        MP_Interface = Interface,
        GummInformation = Interface,
        IsInterface = Interface,
    }
}
