namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// Function codes (bits) that LabSolutionsGCMSParametersObject.IsSupported answers (it supports both):
    /// the bits 1 and 2 that the MS processing asks, as FuncCode.
    /// </summary>
    internal enum IoModuleFunction : ushort
    {
        MS_EV = 1,
        MS_AR = 2,
    }
}
