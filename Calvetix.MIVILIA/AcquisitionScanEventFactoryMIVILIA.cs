using Calvetix.Converter;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// Provider class for Acquisition scan event
    /// </summary>
    public static class AcquisitionScanEventFactoryMIVILIA
    {
        /// <summary>
        /// The method to create Acquisition scan event
        /// </summary>
        /// <returns>Initial value of Acquisition scan event</returns>
        public static AcquisitionScanEventMIVILIA Create()
        {
            // Scan range defaults to 35 to 500 m/z, stored in units of 0.0001 m/z, so 35 becomes
            // 350000 if To10000u scales by 10000. Target m/z and collision energy start at zero.
            return new AcquisitionScanEventMIVILIA()
            {
                // Specify the initial value.
                StartMz00001Unit = MzConverter.To10000u(35),
                EndMz00001Unit = MzConverter.To10000u(500),
                TargetMz00001Unit = MzConverter.To10000u(0),
                CollisionEnergy001V = 0
            };
        }
    }
}
