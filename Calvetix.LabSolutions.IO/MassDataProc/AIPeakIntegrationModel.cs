using Calvetix.LabSolutions.IO.Generic;
using System;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// AI Peak Intergration info
    /// </summary>
    public class AIPeakIntegrationModel
    {
        /// <summary>
        /// model ID
        /// </summary>
        public Guid ModelID { get; set; }
        /// <summary>
        /// model name
        /// </summary>
        public string ModelName { get; set; }
        /// <summary>
        /// algorithm
        /// </summary>
        public PeakPickAlgorithms Algorithm { get; set; }

        /// <summary>
        /// Leaves ModelID empty, ModelName null and Algorithm at the enum's default value.
        /// </summary>
        public AIPeakIntegrationModel() 
        {
        }

        /// <summary>
        /// AIPeakPickInfo constructor
        /// </summary>
        /// <param name="modelID">model ID</param>
        /// <param name="modelName">model name</param>
        /// <param name="algorithm">peak pick algorithm</param>
        public AIPeakIntegrationModel(Guid modelID, string modelName, PeakPickAlgorithms algorithm = PeakPickAlgorithms.Auto)
        {
            // Algorithm defaults to Auto when the caller omits it, which is the case when models
            // are read from a stream.
            ModelID = modelID;
            ModelName = modelName;
            Algorithm = algorithm;
        }
    }
}
