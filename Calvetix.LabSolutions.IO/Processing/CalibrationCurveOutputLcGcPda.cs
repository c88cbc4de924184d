using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.LSSDataProc;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// Represents calibration curve information for a detector (detectorTable or groupingTableParam).
    /// </summary>
    public class CalibrationCurveInfoLcGcPda
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationCurveInfoLcGcPda"/> class.
        /// </summary>
        /// <param name="calibPeaks">Mapping between level numbers and calibration peaks</param>
        /// <param name="calibCurve">Calibration curve.</param>
        /// <param name="calibPointInfoDic">Mapping between level numbers and calibration point information</param>
        /// <exception cref="ArgumentNullException"/>
        public CalibrationCurveInfoLcGcPda(
            IReadOnlyDictionary<short, LSSCalibPeak>? calibPeaks,
            LSSCalibCurve calibCurve,
            IReadOnlyDictionary<short, CalibPointInfo>? calibPointInfoDic
            )
        {
            // A null peak map becomes an empty one, so callers read a missing level the same way
            // whether the source had no peaks or none at all.
            CalibPeaks = calibPeaks ?? new Dictionary<short, LSSCalibPeak>();
            CalibCurve = calibCurve ?? throw new ArgumentNullException(nameof(calibCurve));
            // A null point map is replaced by an empty one for the same reason; point info can be
            // absent for a curve when the lookup for it failed or returned nothing.
            CalibPointInfoDic = calibPointInfoDic ?? new Dictionary<short, CalibPointInfo>();
        }

        /// <summary>
        ///  Gets the mapping between level numbers and calibration peaks.
        /// </summary>
        /// <value>
        /// A dictionary where the key is the level number (1-indexed, corresponding to level in CalibrationCurveListLevel), and the value is the <see cref="LSSCalibPeak"/>.
        /// </value>
        /// <remarks>
        /// If a level number is not present in this dictionary, it should be interpreted as calibration peaks not being present for that level.
        /// </remarks>
        public IReadOnlyDictionary<short, LSSCalibPeak> CalibPeaks { get; }

        /// <summary>
        /// Gets the calibration curve.
        /// </summary>
        /// <value>
        /// The <see cref="LSSCalibCurve"/> instance representing the calibration curve.
        /// </value>
        public LSSCalibCurve CalibCurve { get; }

        /// <summary>
        /// Gets the mapping between level numbers and calibration point information.
        /// </summary>
        /// <value>
        /// A dictionary where the key is the level number (1-indexed), and the value is the <see cref="CalibPointInfo"/>.
        /// </value>
        /// <remarks>
        /// If a level number is not present in this dictionary, it should be interpreted as calibration point information not being present for that level.
        /// </remarks>
        public IReadOnlyDictionary<short, CalibPointInfo> CalibPointInfoDic { get; }

    }

    /// <summary>
    /// Represents the complete output of a calibration curve creation process for an LC-PDA or LC-GC-PDA detector.
    /// </summary>
    /// <remarks>
    /// Use the static <see cref="Create(LSSCalibDataFile, LSSCalibDataInfoDictionary, IEnumerable{LSSCalibPeak}, IEnumerable{LSSCalibCurve}, List{Dictionary{short, CalibPointInfo}}, IEnumerable{LSSCalibPeak}, IEnumerable{LSSCalibCurve}, List{Dictionary{short, CalibPointInfo}})"/> method to create an instance with validation of ID consistency.
    /// </remarks>
    public class CalibrationCurveOutputLcGcPda
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationCurveOutputLcGcPda"/> class.
        /// </summary>
        /// <param name="calibDataFile">Calibration data file settings.</param>
        /// <param name="calibDataInfo">Calibration data information.</param>
        /// <param name="compoundCalibCurveInfoDict">List of calibration curve information for compounds.</param>
        /// <param name="groupCalibCurveInfoDict">List of calibration curve information for compound groups.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public CalibrationCurveOutputLcGcPda(
            LSSCalibDataFile calibDataFile,
            LSSCalibDataInfoDictionary calibDataInfo,
            IReadOnlyDictionary<short, CalibrationCurveInfoLcGcPda>? compoundCalibCurveInfoDict,
            IReadOnlyDictionary<short, CalibrationCurveInfoLcGcPda>? groupCalibCurveInfoDict
            )
        {
            CalibDataFile = calibDataFile ?? throw new ArgumentNullException(nameof(calibDataFile));
            CalibDataInfo = calibDataInfo ?? throw new ArgumentNullException(nameof(calibDataInfo));
            // Both maps default to empty rather than null, so an output with no compounds or no
            // groups can still be enumerated without checks.
            CompoundCalibCurveInfoDict = compoundCalibCurveInfoDict ?? new Dictionary<short, CalibrationCurveInfoLcGcPda>();
            GroupCalibCurveInfoDict = groupCalibCurveInfoDict ?? new Dictionary<short, CalibrationCurveInfoLcGcPda>();
        }

        /// <summary>
        /// Creates a new instance of <see cref="CalibrationCurveOutputLcGcPda"/> with validation of ID consistency.
        /// </summary>
        /// <param name="calibDataFile">The calibration data file containing metadata about the calibration curves.</param>
        /// <param name="calibDataInfo">The calibration data information containing metadata about the calibration data.</param>
        /// <param name="calibPeaks">The collection of calibration peaks for compounds.</param>
        /// <param name="calibCurves">The collection of calibration curves for compounds.</param>
        /// <param name="calibPointInfos">The point information for each calibration level for compounds.</param>
        /// <param name="groupCalibPeaks">The collection of calibration peaks for groups.</param>
        /// <param name="groupCalibCurves">The collection of calibration curves for groups.</param>
        /// <param name="groupCalibPointInfos">The point information for each calibration level for groups.</param>
        /// <returns>A new <see cref="CalibrationCurveOutputLcGcPda"/> instance.</returns>
        /// <exception cref="ArgumentNullException">Thrown when a required parameter is null.</exception>
        /// <exception cref="ArgumentException">Thrown when ID numbers in calibration peaks or curves do not match their expected indices.</exception>
        public static CalibrationCurveOutputLcGcPda Create(
            LSSCalibDataFile calibDataFile,
            LSSCalibDataInfoDictionary calibDataInfo,
            IEnumerable<LSSCalibPeak> calibPeaks,
            IEnumerable<LSSCalibCurve> calibCurves,
            List<Dictionary<short, CalibPointInfo>> calibPointInfos,
            IEnumerable<LSSCalibPeak> groupCalibPeaks,
            IEnumerable<LSSCalibCurve> groupCalibCurves,
            List<Dictionary<short, CalibPointInfo>> groupCalibPointInfos
            )
        {
            if (calibDataFile == null)
            {
                throw new ArgumentNullException(nameof(calibDataFile));
            }

            if (calibDataInfo == null)
            {
                throw new ArgumentNullException(nameof(calibDataInfo));
            }

            if (calibPeaks == null)
            {
                throw new ArgumentNullException(nameof(calibPeaks));
            }

            if (calibCurves == null)
            {
                throw new ArgumentNullException(nameof(calibCurves));
            }

            if (calibPointInfos == null)
            {
                throw new ArgumentNullException(nameof(calibPointInfos));
            }

            if (groupCalibPeaks == null)
            {
                throw new ArgumentNullException(nameof(groupCalibPeaks));
            }

            if (groupCalibCurves == null)
            {
                throw new ArgumentNullException(nameof(groupCalibCurves));
            }

            if (groupCalibPointInfos == null)
            {
                throw new ArgumentNullException(nameof(groupCalibPointInfos));
            }

            // Validate the calibCurves ID numbers
            foreach (var (calibCurve, index) in calibCurves.Select())
            {
                // Curves are positional: the curve at zero-based index 0 must belong to ID 1,
                // index 4 to ID 5, and so on.
                var expectedId = (short)(index + 1);
                // An id_no of 0 is let through as an unnumbered curve and still takes the ID of
                // its position; any other value must equal that position plus one.
                if ((calibCurve.id_no != 0) && (calibCurve.id_no != expectedId))
                {
                    throw new ArgumentException($"Calibration curve ID mismatch: expected {expectedId}, but found {calibCurve.id_no}.", nameof(calibCurves));
                }
            }
            // Validate the groupCalibCurves ID numbers
            foreach (var (calibCurve, index) in groupCalibCurves.Select())
            {
                // Group curves follow the same positional rule, with the group number taking the
                // place of the compound ID.
                var expectedId = (short)(index + 1);
                if ((calibCurve.id_no != 0) && (calibCurve.id_no != expectedId))
                {
                    throw new ArgumentException($"Group calibration curve ID mismatch: expected {expectedId}, but found {calibCurve.id_no}.", nameof(groupCalibCurves));
                }
            }

            // Group calibPeaks by compound ID (id_no) to create a mapping of level numbers to calibration peaks for each compound.
            var compoundCalibPeaksDict = calibPeaks
                .Where(p => p.id_no > 0) // Filter out id_no <= 0 (e.g., 0 or -1, which may indicate unused or invalid entries)
                .GroupBy(p => p.id_no)
                .ToDictionary(
                    g => g.Key,
                    g => g.ToDictionary(p => p.level_no) // Check if there are duplicate level_no entries within the same id_no group
                );

            // Dictionary keys come from the position in the list, not from id_no, so a curve with
            // id_no 0 at index 2 is stored under key 3.
            var compoundCalibCurveInfos = calibCurves
                .Select((calibCurve, index) => (calibCurve, id: (short)(index + 1)))
                .ToDictionary(
                    x => x.id,
                    x => new CalibrationCurveInfoLcGcPda(
                        compoundCalibPeaksDict.GetValueOrDefault(x.id),
                        x.calibCurve,
                        calibPointInfos.ElementAtOrDefault(x.id - 1)
                    )
                );

            // Peaks with id_no of zero or below never reach any curve. Inside each ID,
            // ToDictionary throws ArgumentException if two peaks share a level_no, so duplicate
            // levels stop the whole build.
            var groupCalibPeaksDict = groupCalibPeaks
                .Where(p => p.id_no > 0) // Filter out id_no <= 0 (e.g., 0 or -1, which may indicate unused or invalid entries)
                .GroupBy(p => p.id_no)
                .ToDictionary(
                    g => g.Key,
                    g => g.ToDictionary(p => p.level_no) // Check if there are duplicate level_no entries within the same id_no group
                );

            // Keys again come from list position, so group peak and point lookups use the group
            // number implied by order.
            var groupCalibCurveInfos = groupCalibCurves
                .Select((calibCurve, index) => (calibCurve, id: (short)(index + 1)))
                .ToDictionary(
                    x => x.id,
                    x => new CalibrationCurveInfoLcGcPda(
                        groupCalibPeaksDict.GetValueOrDefault(x.id),
                        x.calibCurve,
                        groupCalibPointInfos.ElementAtOrDefault(x.id - 1)
                    )
                );

            return new CalibrationCurveOutputLcGcPda(
                calibDataFile,
                calibDataInfo,
                compoundCalibCurveInfos,
                groupCalibCurveInfos
            );
        }

        /// <summary>
        /// Gets the calibration data file settings, including compound IDs and ordering.
        /// </summary>
        /// <value>The calibration data file settings.</value>
        public LSSCalibDataFile CalibDataFile { get; }

        /// <summary>
        /// Gets the calibration data information, including identification ID and level number.
        /// </summary>
        /// <value>The calibration data information.</value>
        public LSSCalibDataInfoDictionary CalibDataInfo { get; }

        /// <summary>
        /// Gets the list of calibration curve information for compounds.
        /// </summary>
        /// <remarks>
        /// key = Compound ID (1-indexed). The index corresponds to the position of the calibration curve.
        /// </remarks>
        public IReadOnlyDictionary<short, CalibrationCurveInfoLcGcPda> CompoundCalibCurveInfoDict { get; }

        /// <summary>
        /// Gets the list of calibration curve information for compound groups.
        /// </summary>
        /// <remarks>
        /// key = Group number (1-indexed). The group number corresponds to the `LSSGroupingTableParam` group number.
        /// </remarks>
        public IReadOnlyDictionary<short, CalibrationCurveInfoLcGcPda> GroupCalibCurveInfoDict { get; }
    }

    /// <summary>
    /// A static class containing helper methods for calibration curve.
    /// </summary>
    public static class CalibrationCurveOutputLcGcPdaHelper
    {
        /// <summary>
        /// Creates a complete output containing all calibration curve information for LC-PDA and LC-GC-PDA detector.
        /// </summary>
        public static CalibrationCurveOutputLcGcPda GetCalibrationCurveInfoLcGcPda(this LSSDataProcObject.Detector detector)
        {
            // Get calibration point info for each compound
            var calibPointInfos = new List<Dictionary<short, CalibPointInfo>>();
            // The loop counter is a short, so this assumes fewer than 32768 rows; row i-1 must
            // carry id_no i, which is the same positional numbering Create relies on.
            for (short i = 1; i <= detector.CompoundTable.Rows.Count; i++)
            {
                var row = detector.CompoundTable.Rows[i - 1];
                if (i != row.id_no)
                {
                    throw new InvalidOperationException($"Compound ID mismatch: expected {i}, but found {row.id_no}.");
                }

                // A failed lookup is only logged. The out value is still added so the list stays
                // aligned with compound IDs; a missing entry would shift every later compound onto
                // the wrong curve.
                var result = detector.GetCalibPoint(out var calibPointInfo, i);
                if (result.Failed())
                {
                    result.LogError($"Failed to get calibration point for compound ID: {i}");
                }

                calibPointInfos.Add(calibPointInfo);
            }

            // Get calibration point info for each group
            var groupCalibPointInfos = new List<Dictionary<short, CalibPointInfo>>();
            // Group rows must be numbered 1, 2, 3 in order, matching the positions of the group
            // curves passed to Create.
            for (short i = 1; i <= detector.GroupingTableParam.Rows.Count; i++)
            {
                var row = detector.GroupingTableParam.Rows[i - 1];
                if (i != row.group_no)
                {
                    throw new InvalidOperationException($"Group ID mismatch: expected {i}, but found {row.group_no}.");
                }

                var result = detector.GetCalibPointGroup(out var calibPointInfo, i);
                // QUANTI_E_NOCALCURVE is expected for a group that has no curve yet and is not
                // logged; every other failure is logged but does not stop the loop.
                if (result != IoModuleResult.QUANTI_E_NOCALCURVE && result.Failed())
                {
                    result.LogError($"Failed to get calibration point for group ID: {i}");
                }

                // Always appended, even after a failure, so index i-1 stays tied to group i.
                groupCalibPointInfos.Add(calibPointInfo);
            }

            return CalibrationCurveOutputLcGcPda.Create(
                detector.CalibDataFile,
                detector.CalibDataInfo,
                detector.CalibPeaks,
                detector.CalibCurves,
                calibPointInfos,
                detector.GroupCalibPeaks,
                detector.GroupCalibCurves,
                groupCalibPointInfos
            );
        }
    }
}
