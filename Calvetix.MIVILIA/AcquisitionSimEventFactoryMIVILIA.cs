using Calvetix.Converter;
using Calvetix.MIVILIA.Device;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// Provider class for Acquisition SIM event
    /// </summary>
    public static class AcquisitionSimEventFactoryMIVILIA
    {
        /// <summary>
        /// The method to create Acquisition SIM event
        /// </summary>
        /// <returns>Initial value of Acquisition SIM event</returns>
        public static AcquisitionSimEventMIVILIA Create()
        {
            // Q1 and Q3 both default to unit resolution. Every other property keeps its type
            // default, and no SIM entries are added.
            return new AcquisitionSimEventMIVILIA()
            {

                Q1Resolution = Resolution.Unit,
                Q3Resolution = Resolution.Unit,
            };
        }
    }
}
