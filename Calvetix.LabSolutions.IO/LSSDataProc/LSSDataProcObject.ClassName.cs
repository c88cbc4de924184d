namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject
    {
        /// <summary>The name a file object keeps this storage object under (GetLssStgObject), used by the
        /// root LSSQuantitativeObject.</summary>
        internal const string ClassName = "Calvetix.LabSolutions.IO.LSSDataProc.LSSDataProcObject";
    }
}
