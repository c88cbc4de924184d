namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// Function codes (bits) that MassParametersObject.IsSupported answers for GCMS parameters:
    /// 1 = the segment is found from the retention time, 2 = chromatograms over segments.
    /// </summary>
    internal static class FuncCode
    {
        internal const ushort SEGMENT = 1;
        internal const ushort EVENT = 2;
    }

    /// <summary>Function codes (bits) that IsSupported answers for LCMS parameters</summary>
    internal enum E_MS_FUNC_CODE
    {
        COLLISION_ENERGY = 1,
        SIM_MRM = 2,
    }
}
