/*
 * Translates between the command text used in time-program and manipulation command lists and enum
 * codes, for two families (Pac and IPeak), with one static class per enum. Each class builds both
 * of its lookup dictionaries from one pair table when the class is first used, so one table entry
 * serves both directions. Lookups are exact and throw on any text or code not in that class's
 * table. Callers choose the family by which parsing method they call, while the ToCommandString
 * overload is picked by the enum type of the argument.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Pac time-program commands. Keys ending in "=" hold only the command prefix, so a line such
    /// as "Width=5" has to be split first, leaving "Width=" as the lookup key.
    /// </summary>
    public static class TimeProgramCommands_PacExtension
    {
        /// <summary>
        /// Both lookup directions come from this table, so every command string and every code must
        /// appear only once in it. A duplicate makes ToDictionary throw while the type initializes,
        /// and every later use of the class then fails with TypeInitializationException. Entry
        /// order does not affect lookups, and texts that differ only by a suffix, such as "Peak
        /// Detect" and "Peak Detect(Fixed)", are separate keys.
        /// </summary>
        private static readonly List<(string Command, TimeProgramCommands_Pac Code)> COMMAND_CODE_PAIRS = new List<(string Command, TimeProgramCommands_Pac Code)>
        {
            ("Width=",                  TimeProgramCommands_Pac.Width),
            ("Slope=",                  TimeProgramCommands_Pac.Slope),
            ("Drift=",                  TimeProgramCommands_Pac.Drift),
            ("T.DBL=",                  TimeProgramCommands_Pac.TDBL),
            ("Integration Off",         TimeProgramCommands_Pac.IntegrationOff),
            ("Integration On",          TimeProgramCommands_Pac.IntegrationOn),
            ("Tailing On",              TimeProgramCommands_Pac.TailingOn),
            ("Tailing Off",             TimeProgramCommands_Pac.TailingOff),
            ("Tailing Auto",            TimeProgramCommands_Pac.TailingAuto),
            ("NEG Peak Reject On",      TimeProgramCommands_Pac.NegativePeakRejectOn),
            ("NEG Peak Reject Off",     TimeProgramCommands_Pac.NegativePeakRejectOff),
            ("NEG Peak Invert On",      TimeProgramCommands_Pac.NegativePeakInvertOn),
            ("NEG Peak Invert Off",     TimeProgramCommands_Pac.NegativePeakInvertOff),
            ("HORIZ Baseline On",       TimeProgramCommands_Pac.HorizontalBaselineOn),
            ("HORIZ Baseline Off",      TimeProgramCommands_Pac.HorizontalBaselineOff),
            ("Peak Detect",             TimeProgramCommands_Pac.PeakDetect),
            ("Peak Top",                TimeProgramCommands_Pac.PeakTop),
            ("Peak End",                TimeProgramCommands_Pac.PeakEnd),
            ("Leading Peak On",         TimeProgramCommands_Pac.LeadingPeakOn),
            ("Leading Peak Off",        TimeProgramCommands_Pac.LeadingPeakOff),
            ("Min.Area/Height=",        TimeProgramCommands_Pac.MinimumAreaHeight),
            ("Peak Detect(Fixed)",      TimeProgramCommands_Pac.PeakDetectFixed),
            ("B.Slope=",                TimeProgramCommands_Pac.BSlope),
            ("T.Slope=",                TimeProgramCommands_Pac.TSlope),
            ("L.Slope=",                TimeProgramCommands_Pac.LSlope)
        };

        /// <summary>
        /// Static field initializers run in textual order, so this must stay below
        /// COMMAND_CODE_PAIRS; above it, ToDictionary would receive null and throw. The default
        /// string comparer is ordinal and case-sensitive, so "integration on" does not match
        /// "Integration On".
        /// </summary>
        private static readonly IReadOnlyDictionary<string, TimeProgramCommands_Pac> COMMAND_TO_CODE = COMMAND_CODE_PAIRS.ToDictionary(x => x.Command, x => x.Code);
        /// <summary>
        /// Reverse map: an enum member with no entry in the table has no text and cannot be
        /// converted.
        /// </summary>
        private static readonly IReadOnlyDictionary<TimeProgramCommands_Pac, string> CODE_TO_COMMAND = COMMAND_CODE_PAIRS.ToDictionary(x => x.Code, x => x.Command);

        public static TimeProgramCommands_Pac ToTimeProgramCommands_Pac(this string commandString)
        {
            // Throws KeyNotFoundException for text not in the table, including a value left on an
            // "=" command or extra spaces, and ArgumentNullException for null; callers that need a
            // soft failure must catch these.
            return COMMAND_TO_CODE[commandString];
        }

        public static string ToCommandString(this TimeProgramCommands_Pac code)
        {
            // Returns the exact table text, so converting a code to text and back gives the same
            // code, e.g. TDBL gives "T.DBL=", which maps back to TDBL. An integer cast to the enum
            // with no table entry throws KeyNotFoundException.
            return CODE_TO_COMMAND[code];
        }
    }

    /// <summary>
    /// Pac manipulation commands. Singular and plural texts are distinct keys, e.g. "Reject
    /// NR.Peak" and "Reject NR.Peaks" give different codes, so the exact text matters.
    /// </summary>
    public static class ManipulationCommands_PacExtension
    {
        /// <summary>
        /// Same uniqueness rule as the time-program table: a repeated text or code makes the class
        /// fail to initialize.
        /// </summary>
        private static readonly List<(string Command, ManipulationCommands_Pac Code)> COMMAND_CODE_PAIRS = new List<(string Command, ManipulationCommands_Pac Code)>
        {
            ("Move BL",                     ManipulationCommands_Pac.MoveBL),
            ("Move BL(Auto Correct)",       ManipulationCommands_Pac.MoveBLAutoCorrect),
            ("Move BL(Vertical)",           ManipulationCommands_Pac.MoveBLVertical),
            ("Insert Peak",                 ManipulationCommands_Pac.InsertPeak),
            ("Insert Peak(Auto Correct)",   ManipulationCommands_Pac.InsertPeakAutoCorrect),
            ("Insert Peak Start",           ManipulationCommands_Pac.InsertPeakStart),
            ("Insert Peak End",             ManipulationCommands_Pac.InsertPeakEnd),
            ("Split Peak",                  ManipulationCommands_Pac.SplitPeak),
            ("Unify Peaks",                 ManipulationCommands_Pac.UnifyPeaks),
            ("Reject Peak(No Correction)",  ManipulationCommands_Pac.RejectPeakNoCorrection),
            ("Reject Peaks(No Correction)", ManipulationCommands_Pac.RejectPeaksNoCorrection),
            ("Reject Peak(Auto Correct)",   ManipulationCommands_Pac.RejectPeakAutoCorrect),
            ("Reject Peaks(Auto Correct)",  ManipulationCommands_Pac.RejectPeaksAutoCorrect),
            ("Force B/V",                   ManipulationCommands_Pac.ForceBV),
            ("Force B Peaks",               ManipulationCommands_Pac.ForceBPeaks),
            ("Force V Peaks",               ManipulationCommands_Pac.ForceVPeaks),
            ("Force T/L/N/NB",              ManipulationCommands_Pac.ForceTLNNB),
            ("Force B/V NR.Peak",           ManipulationCommands_Pac.ForceBVNRPeak),
            ("Force B NR.Peaks",            ManipulationCommands_Pac.ForceBNRPeaks),
            ("Force V NR.Peaks",            ManipulationCommands_Pac.ForceVNRPeaks),
            ("Force B/V TL.Peak",           ManipulationCommands_Pac.ForceBVTLPeak),
            ("Force B TL.Peaks",            ManipulationCommands_Pac.ForceBTLpeaks),
            ("Force V TL.Peaks",            ManipulationCommands_Pac.ForceVTLPeaks),
            ("Reject NR.Peak",              ManipulationCommands_Pac.RejectNRPeak),
            ("Reject NR.Peaks",             ManipulationCommands_Pac.RejectNRPeaks),
            ("Reject TL.Peak",              ManipulationCommands_Pac.RejectTLPeak),
            ("Reject TL.Peaks",             ManipulationCommands_Pac.RejectTLPeaks),
            ("Clear&Insert Peak",           ManipulationCommands_Pac.ClearInsertPeak),
            ("Clear&Insert Peak Start",     ManipulationCommands_Pac.ClearInsertPeakStart),
            ("Clear&Insert Peak End",       ManipulationCommands_Pac.ClearInsertPeakEnd),
            ("Force T Peaks",               ManipulationCommands_Pac.ForceTPeaks),
            ("Force L Peaks",               ManipulationCommands_Pac.ForceLPeaks),
            ("Force N Peaks",               ManipulationCommands_Pac.ForceNPeaks),
            ("Split Peak N",                ManipulationCommands_Pac.SplitPeakN),
            ("Reject All Peaks",            ManipulationCommands_Pac.RejectAllPeaks),

        };

        /// <summary>
        /// Must stay below COMMAND_CODE_PAIRS for the same initialization-order reason as the
        /// time-program maps.
        /// </summary>
        private static readonly IReadOnlyDictionary<string, ManipulationCommands_Pac> COMMAND_TO_CODE = COMMAND_CODE_PAIRS.ToDictionary(x => x.Command, x => x.Code);
        /// <summary>
        /// Code-to-text map; only codes listed in the table can be written back out.
        /// </summary>
        private static readonly IReadOnlyDictionary<ManipulationCommands_Pac, string> CODE_TO_COMMAND = COMMAND_CODE_PAIRS.ToDictionary(x => x.Code, x => x.Command);

        public static ManipulationCommands_Pac ToManipulationCommands_Pac(this string commandString)
        {
            // Exact, case-sensitive match; e.g. "Move BL(Vertical)" returns MoveBLVertical, while
            // "Move BL (Vertical)" with a space throws KeyNotFoundException.
            return COMMAND_TO_CODE[commandString];
        }

        public static string ToCommandString(this ManipulationCommands_Pac code)
        {
            // Shares its name with the other ToCommandString overloads; the compiler selects this
            // one only for a ManipulationCommands_Pac argument.
            return CODE_TO_COMMAND[code];
        }
    }

    /// <summary>
    /// IPeak time-program commands. Texts such as "Integration On" and "HORIZ Baseline On" also
    /// appear in the Pac table without conflict, because each class has its own dictionaries and
    /// the parsing method called decides the resulting enum.
    /// </summary>
    public static class TimeProgramCommands_IPeakExtension
    {
        /// <summary>
        /// "Auto" and "=" forms of a setting, e.g. "NR.Level Auto" and "NR.Level=", are separate
        /// entries with separate codes, so the caller must pass whichever form the line holds.
        /// </summary>
        private static readonly List<(string Command, TimeProgramCommands_IPeak Code)> COMMAND_CODE_PAIRS = new List<(string Command, TimeProgramCommands_IPeak Code)>
        {
            ("Integration On",                  TimeProgramCommands_IPeak.IntegrationOn),
            ("Integration Off",                 TimeProgramCommands_IPeak.IntegrationOff),
            ("Shoulder Peak Detect On",         TimeProgramCommands_IPeak.ShoulderPeakDetectOn),
            ("Shoulder Peak Detect Off",        TimeProgramCommands_IPeak.ShoulderPeakDetectOff),
            ("HORIZ Baseline On",               TimeProgramCommands_IPeak.HorizontalBaselineOn),
            ("HORIZ Baseline Off",              TimeProgramCommands_IPeak.HorizontalBaselineOff),
            ("Noise Estimation On",             TimeProgramCommands_IPeak.NoiseEstimationOn),
            ("Noise Estimation Off",            TimeProgramCommands_IPeak.NoiseEstiationOff),
            ("Min Area=",                       TimeProgramCommands_IPeak.MinimumArea),
            ("Min Height=",                     TimeProgramCommands_IPeak.MinimumHeight),
            ("NR.Level Auto",                   TimeProgramCommands_IPeak.NoiseRejectionLevelAuto),
            ("NR.Level=",                       TimeProgramCommands_IPeak.NoiseRejectionLevel),
            ("Width Min=",                      TimeProgramCommands_IPeak.PeakWidthMinimum),
            ("Width Max=",                      TimeProgramCommands_IPeak.PeakWidthMaximumAuto),
            ("Width Auto",                      TimeProgramCommands_IPeak.PeakWidthMaximum),
            ("Peak Base Start Auto",            TimeProgramCommands_IPeak.PeakBaseStartAuto),
            ("Peak Base Start=",                TimeProgramCommands_IPeak.PeakBaseStart),
            ("Peak Base End Auto",              TimeProgramCommands_IPeak.PeakBaseEndAuto),
            ("Peak Base End=",                  TimeProgramCommands_IPeak.PeakBaseEnd),
            ("NR.Level(Shoulder)=",             TimeProgramCommands_IPeak.NoiseRejectionLevelShoulder),
            ("NR.Level(Shoulder) Auto",         TimeProgramCommands_IPeak.NoiseRejectionLevelShoulderAuto),
            ("Min.Aspect Ratio=",               TimeProgramCommands_IPeak.MinimumGaussianFittingAspectRatio),
            ("Min.Depth Ratio%=",               TimeProgramCommands_IPeak.MinimumDepthRatioOfSameRisePeak),
            ("Min.VB Ratio%=",                  TimeProgramCommands_IPeak.MinimumValleyPeakRatioForSameRisePeakDetection),
            ("Separation Width=",               TimeProgramCommands_IPeak.SeparationWidth),
            ("Base to Base On",                 TimeProgramCommands_IPeak.BaseToBaseOn),
            ("Base to Base Off",                TimeProgramCommands_IPeak.BaseToBaseOff),
            ("Min.Shoulder Ratio%=",            TimeProgramCommands_IPeak.MinimumShoulderRatio),
            ("Max.Baseline Length=",            TimeProgramCommands_IPeak.MaximumBaselineLength)
        };

        /// <summary>
        /// Initialized after COMMAND_CODE_PAIRS in textual order; keep it below the table.
        /// </summary>
        private static readonly IReadOnlyDictionary<string, TimeProgramCommands_IPeak> COMMAND_TO_CODE = COMMAND_CODE_PAIRS.ToDictionary(x => x.Command, x => x.Code);
        /// <summary>
        /// Reverse map used by ToCommandString for IPeak time-program codes.
        /// </summary>
        private static readonly IReadOnlyDictionary<TimeProgramCommands_IPeak, string> CODE_TO_COMMAND = COMMAND_CODE_PAIRS.ToDictionary(x => x.Code, x => x.Command);

        public static TimeProgramCommands_IPeak ToTimeProgramCommands_IPeak(this string commandString)
        {
            // E.g. "Min.Depth Ratio%=" returns MinimumDepthRatioOfSameRisePeak, while "Min.Depth
            // Ratio%=20" throws KeyNotFoundException because the value was not split off.
            return COMMAND_TO_CODE[commandString];
        }

        public static string ToCommandString(this TimeProgramCommands_IPeak code)
        {
            // Throws KeyNotFoundException for a code that has no table entry.
            return CODE_TO_COMMAND[code];
        }
    }

    /// <summary>
    /// IPeak manipulation commands; this table holds fewer entries than the Pac one.
    /// </summary>
    public static class ManipulationCommands_IPeakExtension
    {
        /// <summary>
        /// Texts present only in the Pac table, such as "Reject NR.Peak" or "Force B TL.Peaks",
        /// have no entry here and throw when parsed as IPeak commands.
        /// </summary>
        private static readonly List<(string Command, ManipulationCommands_IPeak Code)> COMMAND_CODE_PAIRS = new List<(string Command, ManipulationCommands_IPeak Code)>
        {
            ("Move BL",                     ManipulationCommands_IPeak.MoveBL),
            ("Move BL(Auto Correct)",       ManipulationCommands_IPeak.MoveBLAutoCorrect),
            ("Move BL(Vertical)",           ManipulationCommands_IPeak.MoveBLVertical),
            ("Insert Peak",                 ManipulationCommands_IPeak.InsertPeak),
            ("Insert Peak(Auto Correct)",   ManipulationCommands_IPeak.InsertPeakAutoCorrect),
            ("Insert Peak Start",           ManipulationCommands_IPeak.InsertPeakStart),
            ("Insert Peak End",             ManipulationCommands_IPeak.InsertPeakEnd),
            ("Split Peak",                  ManipulationCommands_IPeak.SplitPeak),
            ("Split Peak N",                ManipulationCommands_IPeak.SplitPeakN),
            ("Unify Peaks",                 ManipulationCommands_IPeak.UnifyPeaks),
            ("Reject Peak(No Correction)",  ManipulationCommands_IPeak.RejectPeakNoCorrection),
            ("Reject Peaks(No Correction)", ManipulationCommands_IPeak.RejectPeaksNoCorrection),
            ("Reject Peak(Auto Correct)",   ManipulationCommands_IPeak.RejectPeakAutoCorrect),
            ("Reject Peaks(Auto Correct)",  ManipulationCommands_IPeak.RejectPeaksAutoCorrect),
            ("Force B/V",                   ManipulationCommands_IPeak.ForceBV),
            ("Force T/L/N/NB",              ManipulationCommands_IPeak.ForceTLNNB),
            ("Force B Peaks",               ManipulationCommands_IPeak.ForceBPeaks),
            ("Force V Peaks",               ManipulationCommands_IPeak.ForceVPeaks),
            ("Clear&Insert Peak",           ManipulationCommands_IPeak.ClearInsertPeak),
            ("Clear&Insert Peak Start",     ManipulationCommands_IPeak.ClearInsertPeakStart),
            ("Clear&Insert Peak End",       ManipulationCommands_IPeak.ClearInsertPeakEnd),
            ("Force T Peaks",               ManipulationCommands_IPeak.ForceTPeaks),
            ("Force L Peaks",               ManipulationCommands_IPeak.ForceLPeaks),
            ("Force N Peaks",               ManipulationCommands_IPeak.ForceNPeaks),
            ("Reject All Peaks",            ManipulationCommands_IPeak.RejectAllPeaks),
        };

        /// <summary>
        /// Keep below COMMAND_CODE_PAIRS so the table exists when the dictionary is built.
        /// </summary>
        private static readonly IReadOnlyDictionary<string, ManipulationCommands_IPeak> COMMAND_TO_CODE = COMMAND_CODE_PAIRS.ToDictionary(x => x.Command, x => x.Code);
        /// <summary>
        /// Reverse map for writing IPeak manipulation codes back to text.
        /// </summary>
        private static readonly IReadOnlyDictionary<ManipulationCommands_IPeak, string> CODE_TO_COMMAND = COMMAND_CODE_PAIRS.ToDictionary(x => x.Code, x => x.Command);

        public static ManipulationCommands_IPeak ToManiplulationCommands_IPeak(this string commandString)
        {
            // Exact-match lookup into COMMAND_TO_CODE; unknown or null text throws.
            return COMMAND_TO_CODE[commandString];
        }

        public static string ToCommandString(this ManipulationCommands_IPeak code)
        {
            // Returns the table text for the code, e.g. SplitPeakN gives "Split Peak N".
            return CODE_TO_COMMAND[code];
        }
    }
}
