namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{
    /// <summary>
    /// Define the Peak class
    /// </summary>
    internal class Tlm8080Peak
    {
        /// <summary>
        /// Gets the 質量数の値
        /// </summary>
        public uint Mz { get; internal set; }
        /// <summary>
        /// Gets the 3強度値
        /// </summary>
        public uint Intensity { get; internal set; }
    }
}
