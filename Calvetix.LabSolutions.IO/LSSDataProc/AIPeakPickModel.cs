using System;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// One AI peak-picking model of an LC method, a record of the "AI Peak Picking Info" stream
    /// (16-byte model ID and 64-byte name, as the MS side stores its models).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
    public class AIPeakPickModel
    {
        public Guid ModelID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string ModelName;

        public AIPeakPickModel Clone()
        {
            return (AIPeakPickModel)MemberwiseClone();
        }
    }
}
