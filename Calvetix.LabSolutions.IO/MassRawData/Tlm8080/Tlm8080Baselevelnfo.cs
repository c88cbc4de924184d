namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{
    /// <summary>
    /// Define the BaselevelInfo class
    /// </summary>
    internal class Tlm8080Baselevelnfo
    {
        /// <summary>
        /// Gets the BaseLevel (10Da)
        /// </summary>
        public float BaseLevel10 { get; internal set; }
        /// <summary>
        /// Gets the BaseDispersion (10Da)
        /// </summary>
        public float BaseDispersion10 { get; internal set; }
        /// <summary>
        /// Gets the BaseLevel (2000Da)
        /// </summary>
        public float BaseLevel2000 { get; internal set; }
        /// <summary>
        /// Gets the BaseDispersion (2000Da)
        /// </summary>
        public float BaseDispersion2000 { get; internal set; }
    }
}
