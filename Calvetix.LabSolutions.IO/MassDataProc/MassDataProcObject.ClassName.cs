namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject
    {
        /// <summary>The name a file object keeps this storage object under (GetLssStgObject), used by the
        /// root MassQualitativeObject.</summary>
        internal const string ClassName = "Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject";
    }
}
