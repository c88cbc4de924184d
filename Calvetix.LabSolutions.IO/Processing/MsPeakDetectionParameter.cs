using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using static Calvetix.LabSolutions.IO.MassDataProc.CompoundTableObject;
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// Represents the results of a compound detection operation.
    /// </summary>
    /// <param name="compoundOutputs">The compound outputs.</param>
    /// <exception cref="ArgumentNullException"></exception>
    public class MsPeakDetectionOutput(IReadOnlyList<MsPeakDetectionCompoundOutput> compoundOutputs)
    {
        /// <summary>
        /// Gets the list of MsPeakDetectionCompoundOutput objects.
        /// </summary>
        public IReadOnlyList<MsPeakDetectionCompoundOutput> CompoundOutputs { get; } = compoundOutputs ?? throw new ArgumentNullException(nameof(compoundOutputs));
    }

    /// <summary>
    /// Represents the results of a compound detection operation.
    /// </summary>
    /// <param name="compoundId">The compound id.</param>
    /// <param name="refIonOutputs">The ref ion outputs.</param>
    /// <exception cref="ArgumentNullException"></exception>
    public class MsPeakDetectionCompoundOutput(
        short compoundId, 
        IReadOnlyList<MsPeakDetectionRefIonOutput> refIonOutputs)
    {
        /// <summary>
        /// Gets the compound id.
        /// </summary>
        public short CompoundId { get; } = compoundId <= 0 ?
            throw new ArgumentOutOfRangeException(nameof(compoundId), $"CompoundId must be greater than or equal to 0.") : compoundId;

        /// <summary>
        /// Gets the list of MsPeakDetectionRefIonOutput objects.
        /// </summary>
        public IReadOnlyList<MsPeakDetectionRefIonOutput> RefIonOutputs { get; } = createRefIonOutputs(refIonOutputs);

        /// <summary>
        /// Requires RefIonId values to equal their positions: 0, 1, 2 and so on, so
        /// refIonOutputs[i].RefIonId == i.
        /// </summary>
        private static IReadOnlyList<MsPeakDetectionRefIonOutput> createRefIonOutputs(IReadOnlyList<MsPeakDetectionRefIonOutput> refIonOutputs)
        {
            if (refIonOutputs == null)
            {
                throw new ArgumentNullException(nameof(refIonOutputs));
            }

            // Verify RefIonIds are unique and ascending
            for (int index = 0; index < refIonOutputs.Count; index++)
            {
                // Example: IDs 0, 2 fail at the second entry, because 2 does not equal 1; an empty
                // list passes.
                if (refIonOutputs[index].RefIonId != index)
                {
                    throw new ArgumentException($"RefIonId must be in ascending order and continuous.", $"{nameof(refIonOutputs)}");
                }
            }

            return refIonOutputs;
        }
    }

    /// <summary>
    /// Represents the detection result of a single ref ion, holding its chromatogram and detected peaks.
    /// </summary>
    /// <param name="refIonId">The ref ion id.</param>
    /// <param name="chromatogram">The chromatogram of the ref ion.</param>
    /// <param name="peaks">The detected peaks.</param>
    public class MsPeakDetectionRefIonOutput(
        short refIonId, 
        MassChromatogramObject chromatogram, 
        IReadOnlyList<MassPeakTable> peaks)
    {
        /// <summary>
        /// Only negative values are rejected; no upper bound is checked here.
        /// </summary>
        public short RefIonId { get; } = refIonId < 0 ?
                throw new ArgumentOutOfRangeException(nameof(refIonId), $"RefIonId must be between 0 and 5.") : refIonId;

        public MassChromatogramObject Chromatogram { get; } =
            chromatogram ?? throw new ArgumentNullException(nameof(chromatogram));

        public IReadOnlyList<MassPeakTable> Peaks { get; } =
            peaks ?? throw new ArgumentNullException(nameof(peaks));
    }

    /// <summary>
    /// Represents the parameters for peak detection and identification in the mass spectrometry data.
    /// </summary>
    /// <remarks>Initializes a new instance of the <see cref="MsPeakDetectionParameter"/> class.</remarks>
    public class MsPeakDetectionParameter(
        // IO Modules
        IMassParametersObject massParametersObject,
        IMassRawData massRawDataObject,
        IMassChromatogramMng massChromatogramMng,

        // Parameters
        ColPerfomParam colPerformParam,
        
        RefIonTypes quantitationParamIrefpIdentifyMode,
        int quantitationParamDefaultProcTimeRt,
        short quantitationParamDefaultProcTimeWb,
        short quantitationParamRefWindow,
        short quantitationParamTargWindow,
        short quantitationParamDefaultProcTimeMode,
        MassSpcProcessParam massSpcProcessParam,
        MassType massType,

        // Compound
        List<MsPeakDetectionCompoundParameter> compoundParameters,
        
        bool isProfile)
    {
        public IMassParametersObject MassParametersObject { get; } =
            massParametersObject ?? throw new ArgumentNullException(nameof(massParametersObject));

        public IMassRawData MassRawDataObject { get;  } =
            massRawDataObject ?? throw new ArgumentNullException(nameof(massRawDataObject));

        public IMassChromatogramMng MassChromatogramMng { get; } =
            massChromatogramMng ?? throw new ArgumentNullException(nameof(massChromatogramMng));

        public ColPerfomParam ColPerformParam { get;  } =
            colPerformParam ?? throw new ArgumentNullException(nameof(colPerformParam));


        public RefIonTypes QuantitationParamIrefpIdentifyMode { get; } = quantitationParamIrefpIdentifyMode;

        public int QuantitationParamDefaultProcTimeRt { get; } = quantitationParamDefaultProcTimeRt;

        public short QuantitationParamDefaultProcTimeWb { get; } = quantitationParamDefaultProcTimeWb;

        public short QuantitationParamRefWindow { get; } = quantitationParamRefWindow;

        public short QuantitationParamTargWindow { get; } = quantitationParamTargWindow;

        public short QuantitationParamDefaultProcTimeMode { get; } = quantitationParamDefaultProcTimeMode;

        public MassSpcProcessParam MassSpcProcessParam { get; } =
            massSpcProcessParam ?? throw new ArgumentNullException(nameof(massSpcProcessParam));

        public MassType MassType { get; } = massType;

        public List<MsPeakDetectionCompoundParameter> CompoundParameters { get; } =
            createCompoundParameters(compoundParameters);

        public bool IsProfile { get; } = isProfile;

        /// <summary>
        /// Requires the list ordered by CompoundId with no gaps, starting at 1, so entry i - 1
        /// holds compound i.
        /// </summary>
        private static List<MsPeakDetectionCompoundParameter> createCompoundParameters(List<MsPeakDetectionCompoundParameter> compoundParameters)
        {
            if (compoundParameters == null)
            {
                throw new ArgumentNullException(nameof(compoundParameters));
            }

            // Verify compound IDs are unique and ascending, starting from 1
            for (int index = 1; index <= compoundParameters.Count; index++)
            {
                // Example: IDs 1, 3 fail at the second entry, because 3 does not equal 2; an empty
                // list passes.
                if (index != compoundParameters[index - 1].CompoundSetting.CompoundId)
                {
                    throw new ArgumentOutOfRangeException(
                        nameof(compoundParameters),
                        $"Compound ID must be in ascending order and unique. Expected ID: {index}");
                }
            }

            return compoundParameters;
        }
    }
}
