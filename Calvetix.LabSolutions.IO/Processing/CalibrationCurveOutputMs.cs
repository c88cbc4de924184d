using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.Method;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// Represents the complete output of a calibration curve creation process.
    /// </summary>
    /// <remarks>
    /// This class encapsulates all the information related to calibration curves created during the calibration process.
    /// </remarks>
    public class CalibrationCurveOutputMs
    {
        /// <summary>
        /// Initializes an instance of type <see cref="CalibrationCurveOutputMs"/>.
        /// </summary>
        /// <param name="calibDataFile">Calibration data file settings.</param>
        /// <param name="calibDataFileGroup">Calibration data file settings for groups.</param>
        /// <param name="calibPeaks">List of calibration peaks.</param>
        /// <param name="calibPeaksGroup">List of calibration peaks for groups.</param>
        /// <param name="calibCurve">List of calibration curves.</param>
        /// <param name="calibCurvesGroup">List of calibration curves for groups.</param>
        /// <param name="calibPointInfoList">List of calibration point information.</param>
        /// <param name="calibPointInfoListGroup">List of calibration point information for groups.</param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public CalibrationCurveOutputMs(
            CalibDataFile calibDataFile,
            CalibDataFile calibDataFileGroup,
            List<CalibPeak> calibPeaks,
            List<CalibPeak> calibPeaksGroup,
            List<CalibCurve> calibCurve,
            List<CalibCurve> calibCurvesGroup,
            List<Dictionary<short, CalibPointInfo>> calibPointInfoList,
            List<Dictionary<short, CalibPointInfo>> calibPointInfoListGroup
        )
        {
            CalibDataFile = calibDataFile ?? throw new ArgumentNullException(nameof(calibDataFile));
            CalibDataFileGroup = calibDataFileGroup ?? throw new ArgumentNullException(nameof(calibDataFileGroup));
            CalibPeaks = calibPeaks ?? throw new ArgumentNullException(nameof(calibPeaks));
            CalibPeaksGroup = calibPeaksGroup ?? throw new ArgumentNullException(nameof(calibPeaksGroup));
            CalibCurve = calibCurve ?? throw new ArgumentNullException(nameof(calibCurve));
            CalibCurvesGroup = calibCurvesGroup ?? throw new ArgumentNullException(nameof(calibCurvesGroup));
            CalibPointInfoDic = calibPointInfoList ?? throw new ArgumentNullException(nameof(calibPointInfoList));
            CalibPointInfoDicGroup = calibPointInfoListGroup ?? throw new ArgumentNullException(nameof(calibPointInfoListGroup));

            // Validate that the number of calibration curves matches the expected compound count
            var expectedCompoundCount = calibDataFile.IdMax;
            // IdMax is the compound count the caller set, so this holds the curve list to exactly
            // one curve per compound.
            if (calibCurve.Count != expectedCompoundCount)
            {
                throw new ArgumentException($"Expected {expectedCompoundCount} calibration curves, but got {calibCurve.Count}.", nameof(calibCurve));
            }

            // Validate that the number of calibration curves matches the expected group count
            var expectedGroupCount = calibDataFileGroup.GroupMax;
            // GroupMax plays the same role for groups; an empty group list passes only when
            // GroupMax is 0.
            if (calibCurvesGroup.Count != expectedGroupCount)
            {
                throw new ArgumentException($"Expected {expectedGroupCount} calibration curves for groups, but got {calibCurvesGroup.Count}.", nameof(calibCurvesGroup));
            }
        }

        /// <summary>
        /// Gets settings for calibration data file.
        /// </summary>
        /// <value>The <see cref="CalibDataFile"/> instance containing the calibration data file settings.</value>
        public CalibDataFile CalibDataFile { get; }

        /// <summary>
        /// Gets settings for calibration data file for groups.
        /// </summary>
        /// <value>The <see cref="CalibDataFile"/> instance containing the calibration data file settings for groups.</value>
        public CalibDataFile CalibDataFileGroup { get; }

        /// <summary>
        /// Gets list of calibration peaks.
        /// </summary>
        /// <value>A list of <see cref="CalibPeak"/> instances containing the calibration peaks.</value>
        public List<CalibPeak> CalibPeaks { get; }

        /// <summary>
        /// Gets list of calibration peaks for groups.
        /// </summary>
        /// <value>A list of <see cref="CalibPeak"/> instances containing the calibration peaks for groups.</value>
        public List<CalibPeak> CalibPeaksGroup { get; }

        /// <summary>
        /// Gets list of calibration curves.
        /// </summary>
        /// <value>A list of <see cref="CalibCurve"/> instances containing the calibration curves.</value>
        public List<CalibCurve> CalibCurve { get; }

        /// <summary>
        /// Gets list of calibration curves for groups.
        /// </summary>
        /// <value>A list of <see cref="CalibCurve"/> instances containing the calibration curves for groups.</value>
        public List<CalibCurve> CalibCurvesGroup { get; }

        /// <summary>
        /// Gets list of calibration point information.
        /// </summary>
        /// <value>A list of <see cref="CalibPointInfo"/> instances containing the calibration point information.</value>
        public List<Dictionary<short, CalibPointInfo>> CalibPointInfoDic { get; }

        /// <summary>
        /// Gets list of calibration point information for groups.
        /// </summary>
        /// <value>A list of <see cref="CalibPointInfo"/> instances containing the calibration point information for groups.</value>
        public List<Dictionary<short, CalibPointInfo>> CalibPointInfoDicGroup { get; }
    }

    /// <summary>
    /// A static class containing helper methods for calibration curve.
    /// </summary>
    public static class CalibrationCurveOutputMsHelper
    {
        /// <summary>
        /// Creates a complete output containing all calibration curve information.
        /// </summary>
        /// <param name="methodObj">Method settings.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public static CalibrationCurveOutputMs GetCalibrationCurveOutputMs(this MethodObject methodObj)
        {
            if (methodObj is null)
            {
                throw new ArgumentNullException(nameof(methodObj));
            }

            // The cast throws InvalidCastException if the stored object is of another type.
            var massDataProcObj = (MassDataProcObject)methodObj.GetLssStgObject(typeof(MassDataProcObject).FullName);

            // Get the number of compounds
            var compoundCount = methodObj.MS.GetCompoundCount();

            // Prepare calibration data file settings for compounds
            var calibDataFile = massDataProcObj.CalibDataFile.Clone();
            // The clone is changed rather than the stored settings, so the method object keeps its
            // own IdMax. The constructor then checks the curve count against this value.
            calibDataFile.IdMax = compoundCount;

            // Retrieve calibration curves and point info for each compound
            var calibCurves = Enumerable.Range(1, compoundCount).Select(compoundId =>
            {
                // Retrieve calibration curve for the compound
                var result = massDataProcObj.GetCalCurve(out var calibCurve, (short)compoundId);
                // A missing compound curve aborts the export, unlike point info below, where a
                // missing curve is allowed.
                if (result.Failed())
                {
                    throw new InvalidOperationException($"Failed to get calibration curve for compound ID {compoundId}: {result}");
                }

                return calibCurve;
            }).ToList();

            var calibPointInfoList = Enumerable.Range(1, compoundCount).Select(compoundId =>
            {
                // Retrieve calibration point info for the compound
                var result = massDataProcObj.GetCalibPoint(out var calibPoint, (short)compoundId);
                // QUANTI_E_NOCALCURVE is tolerated so a compound without a curve still adds an
                // entry and keeps list positions aligned with compound IDs.
                if (result.Failed() && result != IoModuleResult.QUANTI_E_NOCALCURVE)
                {
                    throw new InvalidOperationException($"Failed to get calibration point for compound ID {compoundId}: {result}");
                }

                return calibPoint;
            }).ToList();

            // Get the number of groups
            var groupCount = methodObj.MS.GetGroupCount();

            // Prepare calibration data file settings for groups
            var calibDataFileGroup = massDataProcObj.GroupCalibDataFile.Clone();

            // Set on the clone so that the constructor check compares the group curve count
            // against the current group count.
            calibDataFileGroup.GroupMax = groupCount;

            // Retrieve calibration curves and point info for each group
            var calibCurvesGroup = Enumerable.Range(1, groupCount).Select(groupId =>
            {
                // Retrieve calibration curve for the group
                var result = massDataProcObj.GetCalCurveGroup(out var calibCurveGroup, (short)groupId);
                if (result.Failed())
                {
                    throw new InvalidOperationException($"Failed to get calibration curve for group ID {groupId}: {result}");
                }

                return calibCurveGroup;
            }).ToList();

            var calibPointInfoListGroup = Enumerable.Range(1, groupCount).Select(groupId =>
            {
                // Retrieve calibration point info for the group
                var result = massDataProcObj.GetCalibPointGroup(out var calibPointGroup, (short)groupId);
                // As for compounds, a group without a curve still yields its entry; any other
                // failure throws.
                if (result.Failed() && result != IoModuleResult.QUANTI_E_NOCALCURVE)
                {
                    throw new InvalidOperationException($"Failed to get calibration point for group ID {groupId}: {result}");
                }

                return calibPointGroup;
            }).ToList();

            return new CalibrationCurveOutputMs(
                calibDataFile,
                calibDataFileGroup,
                massDataProcObj.CalibPeaks.Select(x => x.Clone()).ToList(),
                massDataProcObj.GroupCalibPeaks.Select(x => x.Clone()).ToList(),
                calibCurves,
                calibCurvesGroup,
                calibPointInfoList,
                calibPointInfoListGroup
            );
        }
    }
}
