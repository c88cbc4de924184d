/*
 * One picked peak: scaled position and intensity, bit 31 marking saturation.
 */
namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    /// <summary>
    /// <para>ピーク情報</para>
    /// </summary>
    class Tlm3030Peak
    {
        public uint Mz { get; internal set; }
        public uint Intensity { get; internal set; }
    }
}
