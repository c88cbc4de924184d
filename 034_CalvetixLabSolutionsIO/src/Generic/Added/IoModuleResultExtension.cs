namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// The result tests the callers write on the value (missing from the first commit; written from its
    /// callers): the same sign rule as Tool.Succeeded / Tool.Failed.
    /// </summary>
    public static class IoModuleResultExtension
    {
        public static bool Succeeded(this IoModuleResult result) => Tool.Succeeded(result);

        public static bool Failed(this IoModuleResult result) => Tool.Failed(result);
    }
}
