using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.Processing {
    /// <summary>
    /// Public class of smoothing override functions for Qt client
    /// </summary>
    public static class Smoothing {

        /// <summary>
        /// Calls the MassChromatoSmoothObject smooth function
        /// </summary>
        /// <param name="massChrom">Mass chromatogram.</param>
        /// <param name="hakeiParam">Hakei parameter.</param>
        /// <param name="massType">Mass type.</param>
        /// <returns>IoModuleResult indicating success or failure.</returns>
        public static IoModuleResult Smooth(MassChromatogramObject massChrom, HakeiParam hakeiParam, MassType massType ) {
            // pass through to MassChromatoSmoothObject function
            return MassChromatoSmoothObject.Smooth(massChrom, hakeiParam, massType);
        }
    }
}
