using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using static Calvetix.LabSolutions.IO.MassDataProc.CompoundTableObject;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// Represents the compound parameters required for MS peak detection.
    /// </summary>
    /// <param name="compoundSetting">The compound setting.</param>
    /// <param name="hakeiParam">The hakei param.</param>
    /// <param name="targetTimeProgList">The target time prog list.</param>
    /// <param name="targetTimeProgForDataList">The target time prog for data list.</param>
    /// <param name="refIonParameters">The ref ion identification.</param>
    /// <param name="spectrumSimilarityParameter">The spectrum similarity parameter.</param>
    /// <param name="aIModelParameter">The AI model parameter.</param>
    public class MsPeakDetectionCompoundParameter(
        MsPeakDetectionCompoundSetting compoundSetting,
        HakeiParam hakeiParam,
        MsPeakDetectionTimeProgramParameter targetTimeProgList,
        MsPeakDetectionTimeProgramParameter targetTimeProgForDataList,
        List<MsPeakDetectionRefIonParameter> refIonParameters,
        MsSpectrumSimilarityParameter spectrumSimilarityParameter,
        AIPeakIntegrationModel aIModelParameter)
    {
        public MsPeakDetectionCompoundSetting CompoundSetting { get; } =
            compoundSetting ?? throw new ArgumentNullException(nameof(compoundSetting));

        public HakeiParam HakeiParam { get; } =
            hakeiParam ?? throw new ArgumentNullException(nameof(hakeiParam));

        public MsPeakDetectionTimeProgramParameter TargetTimeProgList { get; } =
            targetTimeProgList ?? throw new ArgumentNullException(nameof(targetTimeProgList));

        public MsPeakDetectionTimeProgramParameter TargetTimeProgForDataList { get; } =
            targetTimeProgForDataList ?? throw new ArgumentNullException(nameof(targetTimeProgForDataList));

        public List<MsPeakDetectionRefIonParameter> RefIonParameters { get; } = 
            createRefIonParameter(refIonParameters);

        public MsSpectrumSimilarityParameter SpectrumSimilarityParameter { get; } =
            spectrumSimilarityParameter ?? throw new ArgumentNullException(nameof(spectrumSimilarityParameter));

        public AIPeakIntegrationModel AIModelParameter { get; } =
            aIModelParameter ?? throw new ArgumentNullException(nameof(aIModelParameter));

        /// <summary>
        /// Requires RefIonId values to equal their list positions, starting at 0; an empty list is
        /// accepted.
        /// </summary>
        private static List<MsPeakDetectionRefIonParameter> createRefIonParameter(List<MsPeakDetectionRefIonParameter> refIonParameters)
        {
            if (refIonParameters == null)
            {
                throw new ArgumentNullException(nameof(refIonParameters));
            }

            // Verify RefIonIds are unique and ascending
            for (int index = 0; index < refIonParameters.Count; index++)
            {
                if (refIonParameters[index].RefIonId != index)
                {
                    throw new ArgumentOutOfRangeException(
                        "refIonParameters",
                        "RefIonId must be in ascending order and continuous.");
                }
            }

            return refIonParameters;
        }
    }

    /// <summary>
    /// Represents the compound-specific settings used for mass spectrometry peak detection.
    /// </summary>
    /// <remarks>An instance of this class encapsulates all parameters required to identify, categorize, and process a
    /// compound within a mass spectrometry workflow. These settings are typically used to control how peaks are detected,
    /// quantified, and interpreted for a specific compound of interest. Values such as compound identification numbers,
    /// peak types, processing times, and noise analysis windows are included to tailor peak detection to the properties of
    /// the compound and the instrument method.</remarks>
    public class MsPeakDetectionCompoundSetting
    {
        public MsPeakDetectionCompoundSetting(
            short compoundId,
            PeakTypes compoundType,
            short wbFlag,
            int band,
            int startProcessingTime,
            int endProcessingTime,
            int? noiseStartTimeForGcms,
            int? noiseEndTimeForGcms)
        {
            // Zero is rejected as well as negative values, so IDs start at 1, which matches the
            // 1-based ordering that MsPeakDetectionParameter checks.
            if (compoundId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(compoundId), $"Compound ID must be greater than 0.");
            }

            // MassCompoundTable
            CompoundId = compoundId;
            CompoundType = compoundType;
            WbFlag = wbFlag;
            Band = band;
            StartProcessingTime = startProcessingTime;
            EndProcessingTime = endProcessingTime;

            // MassCompoundTable_forGCMS
            NoiseStartTimeForGcms = noiseStartTimeForGcms;
            NoiseEndTimeForGcms = noiseEndTimeForGcms;
        }

        public short CompoundId { get; }

        public PeakTypes CompoundType { get; }

        public short WbFlag { get; }
        public int Band { get; }
        public int StartProcessingTime { get; }
        public int EndProcessingTime { get; }
        public int? NoiseStartTimeForGcms { get; }
        public int? NoiseEndTimeForGcms { get; }

        /// <summary>
        /// Determines whether the current compound type is considered a target for specified analysis mode.
        /// </summary>
        /// <remarks>In GC/MS mode, only compounds of type Target are considered targets. In other
        /// modes, both Target and SurrogateSmc compound types are considered targets.</remarks>
        /// <param name="isGcmsSolution">A value indicating whether the analysis is performed in a GC/MS solution context. If <see
        /// langword="true"/>, only compounds of type Target are considered targets; otherwise, both Target and
        /// SurrogateSmc compounds are included.</param>
        /// <returns><see langword="true"/> if the current compound type is a target for the specified analysis mode; otherwise,
        /// <see langword="false"/>.</returns>
        internal bool IsTypeTargetKind(bool isGcmsSolution)
            => isGcmsSolution ?
                CompoundType == PeakTypes.Target :
                CompoundType == PeakTypes.Target || CompoundType == PeakTypes.SurrogateSmc;
    }

    /// <summary>
    /// Provides extension methods for converting compound data to and from MS peak detection settings.
    /// </summary>
    /// <remarks>This class offers helper methods to map properties between a compound representation and an
    /// MsPeakDetectionCompoundSetting object, enabling seamless integration with MS peak detection workflows.</remarks>
    public static class MsPeakDetectionCompoundSettingHelper
    {
        /// <summary>
        /// Converts a MassCompoundTable to an MsPeakDetectionCompoundSetting.
        /// </summary>
        /// <param name="compound">The compound table to convert.</param>
        /// <returns>The MsPeakDetectionCompoundSetting object.</returns>
        public static MsPeakDetectionCompoundSetting GetMsPeakDetectionCompoundSetting(this MassCompoundTable compound)
        {
            // MassCompoundTable_forGcmsの場合のみ、特殊な変換が必要
            var massCompoundTable_forGCMS = compound as MassCompoundTable_forGCMS;

            return new MsPeakDetectionCompoundSetting(
                compoundId: compound.IdNo,
                compoundType: compound.Type,
                wbFlag: compound.WbFlag,
                band: compound.Band,
                startProcessingTime: compound.StartPTime,
                endProcessingTime: compound.EndPTime,
                noiseStartTimeForGcms: massCompoundTable_forGCMS?.lNoiseStartTime,
                noiseEndTimeForGcms: massCompoundTable_forGCMS?.lNoiseEndTime);
        }

        /// <summary>
        /// Sets the peak detection compound settings for the specified clmass compound table.
        /// </summary>
        /// <remarks>If the provided clmass compound table is of type MassCompoundTable_forGCMS, its noise start and end time properties are also updated.
        /// Otherwise, only the common peak detection properties are applied.</remarks>
        /// <param name="compound">The clmass compound table to which the peak detection settings will be applied. This parameter must not be null.</param>
        /// <param name="setting">The peak detection settings to apply to the compound. This parameter must not be null.</param>
        public static void SetMsPeakDetectionCompoundSetting(this MassCompoundTable compound, MsPeakDetectionCompoundSetting setting)
        {
            // Every common field is overwritten, including IdNo.
            compound.IdNo = setting.CompoundId;
            compound.Type = setting.CompoundType;
            compound.WbFlag = setting.WbFlag;
            compound.Band = setting.Band;
            compound.StartPTime = setting.StartProcessingTime;
            compound.EndPTime = setting.EndProcessingTime;

            if (compound is MassCompoundTable_forGCMS massCompoundTable_forGCMS)
            {
                // Null noise times are written back as 0, so a null value read by
                // GetMsPeakDetectionCompoundSetting returns as 0, not null.
                massCompoundTable_forGCMS.lNoiseStartTime = setting.NoiseStartTimeForGcms ?? 0;
                massCompoundTable_forGCMS.lNoiseEndTime = setting.NoiseEndTimeForGcms ?? 0;
            }
        }
    }
}
