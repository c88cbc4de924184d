using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassRawData;
using System;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// Represents the input parameters and raw data for MS identification, including sample information, mass type
    /// information, and mass data.
    /// </summary>
    /// <param name="sampleInfo">The sample information.</param>
    /// <param name="massType">The mass type information.</param>
    /// <param name="massRawDataObject">The mass raw data object.</param>
    /// <param name="massParametersObject">The mass parameters object.</param>
    public class MsIdentificationSampleInput(
        SampleInfoObject sampleInfo, 
        MassType massType,
        IMassRawData massRawDataObject, 
        IMassParametersObject massParametersObject)
    {
        /// <summary>
        /// Gets the sample information object containing metadata about the sample.
        /// </summary>
        public SampleInfoObject SampleInfo { get; } = sampleInfo ?? throw new ArgumentNullException(nameof(sampleInfo));

        /// <summary>
        /// Gets the mass type information, including the acquisition mode and ion polarity.
        /// </summary>
        public MassType MassType { get; } = massType ;

        /// <summary>
        /// Gets the mass raw data object, which contains the raw mass spectrum data for the sample.
        /// </summary>
        public IMassRawData MassRawDataObject { get; } = massRawDataObject ?? throw new ArgumentNullException(nameof(massRawDataObject));

        /// <summary>
        /// Gets the mass parameters object containing the analytical method parameters used for the sample analysis.
        /// </summary>
        public IMassParametersObject MassParametersObject { get; } = massParametersObject ?? throw new ArgumentNullException(nameof(massParametersObject));
    }

    /// <summary>
    /// Provides extension methods and utilities for converting analytical data objects to sample input objects for MS
    /// identification workflows.
    /// </summary>
    /// <remarks>This class contains static helper methods that are typically used as extension methods to
    /// transform data objects into the required input format for MS identification. It is intended to streamline the
    /// preparation of analytical data for downstream processing in MS identification scenarios.</remarks>
    public static class MsIdentificationSampleInputHelper
    {
        /// <summary>
        /// Converts the specified DataObject to an MsIdentificationSampleInput object.
        /// </summary>
        /// <param name="dataObj">The data object to convert.</param>
        /// <returns>The MsIdentificationSampleInput object.</returns>
        /// <exception cref="ArgumentNullException">Thrown when dataObj is null.</exception>
        public static MsIdentificationSampleInput ToMsIdentificationSampleInput(this DataObject dataObj)
        {
            if (dataObj == null)
            {
                throw new ArgumentNullException(nameof(dataObj));
            }

            var sampleInfo = dataObj.SampleInfo;
            // The value is taken as returned; MsIdentificationSampleInput does not null-check it.
            var massType = dataObj.GetMassType();

            // LSS mass data objects
            var massRawData = dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassRawData.MassRawDataObject") as MassRawDataObject;
            var massParameters = dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.MassParametersObject") as MassParametersObject;

            return new MsIdentificationSampleInput(sampleInfo, massType, massRawData, massParameters);
        }
    }
}
