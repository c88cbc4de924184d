namespace Calvetix.LabSolutions.IO.MassDataProc
{
    // Codes of QuantitationParam.KeepManualIdentification and DefaultArMode that MassDataProcObject
    // compares by name (the numbers are not known from the code).
    internal partial class QuantitationParamObject
    {
        internal enum KeepManualIdentificationParam : short
        {
            NOT_KEEPED = 0,
            KEEPED = 1,
        }

        internal static class DefaultAreaResponse
        {
            internal const short RelRetTime = 1;
        }
    }
}
