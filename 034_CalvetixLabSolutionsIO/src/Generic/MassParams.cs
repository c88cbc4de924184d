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
        Interface = 2
    }
}
