/*
 * Runs the quantitative processing pipeline over the parent's data collection, using the detectors
 * of the method obtained through the parent. CalculateAll fixes the order: peaks are analyzed per
 * method detector and data file, then calibration curves are built from the Standard samples.
 * After that, every data detector is quantitated, with calibration peak info written for
 * standards, and RSD values are recomputed last. Each stage stops at the first failing step and
 * returns that result. The RSD helpers flatten each data file's per-detector compound result rows
 * into tuples keyed by detector number, then clear and regroup them to compute shared RSD values.
 */
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.Method;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
namespace Calvetix.LabSolutions.IO
{
    public partial class IoModuleObject
    {
        /// <summary>
        /// Defines the <see cref="LSSQuantitativeObject" />
        /// </summary>
        public partial class LSSQuantitativeObject
        {
            #region Properties

            /// <summary>
            /// Gets or sets the _parent
            /// </summary>
            private IoModuleObject _parent;

            #endregion

            #region Constructor

            /// <summary>
            /// Initializes a new instance of the <see cref="LSSQuantitativeObject"/> class.
            /// </summary>
            /// <param name="parent">The parent<see cref="IoModuleObject"/></param>
            internal LSSQuantitativeObject(IoModuleObject parent)
            {
                // Every method reads the data collection and the method through this reference, so
                // it must be set for the object's whole lifetime.
                this._parent = parent;
            }

            #endregion

            #region Methods

            /// <summary>
            /// Analyzes peaks, creates the calibration curve and quantitates all data.
            /// </summary>
            /// <returns>The <see cref="IoModuleResult"/></returns>
            public IoModuleResult CalculateAll()
            {
                //全て波形処理終了後、Concentration Calculation実行
                IoModuleResult result = IoModuleResult.S_OK;
                // Curves need analyzed standard peaks and quantitation needs the curves, so each
                // step returns at once on failure and the later steps never run.
                result = AnalyzePeaksAll();
                if (result.Failed())
                {
                    result.LogError("Failed to analyze peaks.");
                    return result;
                }

                result = CreateCalibrationCurve();
                if (result.Failed())
                {
                    result.LogError("Failed to create calibration curve.");
                    return result;
                }

                // As the last step its failure is only logged, and the result is returned
                // unchanged.
                result = QuantitateAll();
                result.IfFailedLogError("result");

                return result;
            }

            /// <summary>
            /// To create the calibration curve.
            /// </summary>
            /// <returns>The <see cref="IoModuleResult"/></returns>
            public IoModuleResult CreateCalibrationCurve()
            {
                IoModuleResult result = IoModuleResult.S_OK;

                // Runs before the standards are selected; the AveTime stored on each data object
                // is later passed to SetCalPeakInfo during quantitation.
                _parent.DataCollection.AdjustAveTimeForDataObj();

                // The query is deferred, so each detector's MakeCalibrationCurve re-enumerates the
                // collection; with no standards it receives an empty sequence.
                var dataObjects = this._parent.DataCollection.Where(o => o.SampleType == SampleTypeKind.Standard);
                foreach (var methodDetector in _parent.IO.GetMethod().LSSDataProc.Detectors)
                {
                    // With no method detectors the loop never runs and S_OK is returned.
                    result = methodDetector.MakeCalibrationCurve(dataObjects);
                    if (result.Failed())
                    {
                        result.LogError(string.Format("Failed to make calibration curve. Method detector:{0}", methodDetector.ParameterId));
                        return result;
                    }
                }

                return result;
            }

            /// <summary>
            /// To analyze peaks all.
            /// </summary>
            /// <returns>The <see cref="IoModuleResult"/></returns>
            public IoModuleResult AnalyzePeaksAll()
            {
                IoModuleResult result = IoModuleResult.S_OK;
                foreach (var methodDetector in _parent.IO.GetMethod().LSSDataProc.Detectors)
                {
                    foreach (var dataObj in _parent.DataCollection)
                    {
                        // A data file with no data-proc object falls through the null-conditional
                        // to the same path as a missing detector: it is logged at information
                        // level and skipped rather than failing the run.
                        var dataDetector = dataObj.LSSData.GetDataProcObject()?.TryGetDataDetector(methodDetector);
                        if (dataDetector == null)
                        {
                            IoModuleLogger.Information(string.Format("There is no corresponding detector in data file config. Method detector: {0}, Data file: {1}", methodDetector.ParameterId, dataObj.FileName));
                            continue;
                        }

                        // The selection must come first because the following clear, calculate and
                        // purity calls act on the currently selected detector.
                        result = dataObj.Quantitative.LSS.SelectDataProcDetector(dataDetector.No);
                        if (result.Failed())
                        {
                            result.LogError(string.Format("Failed to select detector. Method detector:{0}, Data file:{1}", methodDetector.ParameterId, dataObj.FileName));
                            return result;
                        }

                        // Both clear results are overwritten without being checked, so the result
                        // from this point on comes from CalculateData.
                        result = dataObj.Quantitative.LSS.ClearCalcurve(0, true);
                        // Do not error check
                        result = dataObj.Quantitative.LSS.ClearCalcurve_Group(0, true);

                        result = dataObj.Quantitative.LSS.CalculateData();
                        if (result.Failed())
                        {
                            result.LogError(string.Format("Failed to calculate data. Method detector:{0}, Data file:{1}", methodDetector.ParameterId, dataObj.FileName));
                            return result;
                        }

                        // Only PDA detectors get purity (range arguments 0 and 100) and λ min/max,
                        // both stopping on failure.
                        if (dataDetector.IsPDA)
                        {
                            result = dataObj.Quantitative.LSS.CalcPurityforAllIDs(0, 100);
                            if (result.Failed())
                            {
                                result.LogError(string.Format("Failed to calculate purity. Method detector:{0}, Data file:{1}", methodDetector.ParameterId, dataObj.FileName));
                                return result;
                            }

                            result = dataDetector.CalcLambdaAll();
                            if (result.Failed())
                            {
                                result.LogError(string.Format("Failed to calculate λ min/max. Method detector:{0}, Data file:{1}", methodDetector.ParameterId, dataObj.FileName));
                                return result;
                            }
                        }
                    }
                }

                // Returns the last call's result, or S_OK when there were no detectors or data
                // files.
                return result;
            }

            /// <summary>
            /// To quantitate all.
            /// The calibration curve has been created.
            /// </summary>
            /// <returns>The <see cref="IoModuleResult"/></returns>
            public IoModuleResult QuantitateAll()
            {
                IoModuleResult result = IoModuleResult.S_OK;
                foreach (var dataObj in _parent.DataCollection)
                {
                    var dataProc = dataObj.LSSData.GetDataProcObject();
                    if (dataProc == null)
                    {
                        continue;
                    }

                    // Detector numbers are 1-based: with three detectors, loop indices 0, 1 and 2
                    // select detectors 1, 2 and 3.
                    int noDetector = dataProc.Detectors.Count();
                    for (int i = 0; i < noDetector; i++)
                    {
                        int detectorNo = i + 1;
                        result = dataObj.Quantitative.LSS.SelectDataProcDetector(detectorNo);
                        // A failed selection is not fatal; the failed result is not returned
                        // because CalculateRSDAll replaces it after the loop.
                        if (result.Failed())
                        {
                            result.LogInformation("No detector selected.");
                            continue;
                        }

                        // A null method detector does not block quantitation; it only skips the
                        // calibration peak step below.
                        var methodDetector = dataProc.TryGetMethodDetector(detectorNo);
                        result = dataObj.Quantitative.LSS.QuantitateAllIDs(dataObj.SampleInfo, 0, null);
                        result.IfFailedLogError("result");
                        if (result.Failed())
                        {
                            return result;
                        }

                        // Calibration peak info is written only for standard samples that have a
                        // matching method detector, using the level and AveTime stored on the data object.
                        if (dataObj.SampleType == SampleTypeKind.Standard && methodDetector != null)
                        {
                            // The method detector number and the data detector number can differ,
                            // so both are passed, narrowed to short.
                            result = SetCalPeakInfo(
                                (short)methodDetector.No,
                                (short)detectorNo,
                                dataObj,
                                this._parent.IO.GetMethod(),
                                dataObj.LevelNo,
                                dataObj.AveTime);
                            result.IfFailedLogError("result");
                            if (result.Failed())
                            {
                                return result;
                            }
                        }
                    }
                }

                // Runs once after every data file is quantitated, and its result becomes the
                // method's result.
                result = this.CalculateRSDAll();
                result.IfFailedLogError("Failed to calculate RSD for all data.");

                return result;
            }

            public IoModuleResult CalculateRSDAll()
            {
                var dataMethod = _parent.IO.GetMethod();
                // The lookup is built from the data detector numbers but indexed by each method
                // detector's No, so rows only join when the numbers match. A missing key yields an
                // empty sequence, not an exception.
                ILookup<int, (SampleTypeKind SampleType, short LevelNo, short AveTime, LSSCompoundResultTable.Row Row)> compoundResults = ToCompoundResultsLookup(_parent.DataCollection);
                foreach (var methodDetector in dataMethod.LSSDataProc.Detectors)
                {
                    // Only peaks with id_no > 0 are kept; ToDictionary throws if two kept peaks
                    // share the same (id_no, level_no) pair.
                    var calibPeakDict = methodDetector.CalibPeaks.Where(x => x.id_no > 0).ToDictionary(x => (x.id_no, x.level_no));
                    var result = CalculateRSDAll(calibPeakDict, compoundResults[methodDetector.No]);
                    if (result.Failed())
                    {
                        result.LogError("Failed to calculate RSD for all data.");
                        return result;
                    }
                }
                // Result won't fail.
                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// Works only on the rows passed in: it clears them all, computes standard RSDs, then
            /// control RSDs, and stops before the control step if the standard step fails.
            /// </summary>
            internal static IoModuleResult CalculateRSDAll(
                IReadOnlyDictionary<(short id_no, short level_no), LSSCalibPeak> calibPeakDict,
                IEnumerable<(SampleTypeKind SampleType, short LevelNo, short AveTime, LSSCompoundResultTable.Row Row)> compoundResults)
            {
                // Clear the values first.
                foreach (var row in compoundResults.Select(x => x.Row))
                {
                    // Clearing first means rows that no later step assigns do not keep values from
                    // an earlier run.
                    row.ClearRSD();
                }

                var result = CalculateRSDStandard(calibPeakDict, compoundResults);
                result.IfFailedLogError("Failed to calculate RSD for standard samples.");
                if (result.Failed())
                {
                    return result;
                }

                result = CalculateRSDControl(compoundResults);
                result.IfFailedLogError("Failed to calculate RSD for control samples.");

                // Result won't fail if calculated values set to null because the conc or area value are less than or equal to 0.
                // https://learn.microsoft.com/en-us/troubleshoot/developer/visualstudio/csharp/language-compilers/using-null-types
                return result;
            }

            /// <summary>
            /// Clears RSD values on every compound result row of every data file without
            /// recomputing anything.
            /// </summary>
            internal IoModuleResult ClearRSD()
            {
                // Clear first
                foreach (var row in EnumerateCompoundResults(_parent.DataCollection).Select(x => x.Row))
                {
                    row.ClearRSD();
                }
                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// A deferred iterator that yields one tuple per compound row per detector per data
            /// file and skips files with no data-proc object. For example, two files, each with two
            /// detectors of five rows, yield 20 tuples.
            /// </summary>
            private static IEnumerable<(SampleTypeKind SampleType, short LevelNo, short AveTime, int DetectorNo, LSSCompoundResultTable.Row Row)> EnumerateCompoundResults(IEnumerable<DataObject> dataObjects)
            {
                foreach (var dataObj in dataObjects)
                {
                    var dataProc = dataObj.LSSData.GetDataProcObject();
                    if (dataProc == null)
                    {
                        continue;
                    }
                    foreach (var detector in dataProc.Detectors)
                    {
                        foreach (var row in detector.CompoundResults.Rows)
                        {
                            yield return (dataObj.SampleType, dataObj.LevelNo, dataObj.AveTime, detector.No, row);
                        }
                    }
                }
            }

            private static ILookup<int, (SampleTypeKind SampleType, short LevelNo, short AveTime, LSSCompoundResultTable.Row Row)> ToCompoundResultsLookup(IEnumerable<DataObject> dataObjects)
            {
                // ToLookup runs the iterator once and groups the rows by detector number, leaving
                // DetectorNo out of each element.
                return EnumerateCompoundResults(dataObjects).ToLookup(x => x.DetectorNo, x => (x.SampleType, x.LevelNo, x.AveTime, x.Row));
            }

            /// <summary>
            /// Only data files whose sample type passes Tool.IsTypeControlKind are included; each
            /// detector group is processed in turn, and S_OK is returned when there are none.
            /// </summary>
            internal IoModuleResult CalculateRSDControl()
            {
                //必ずDetector情報が登録される
                foreach (var groupGroup in ToCompoundResultsLookup(_parent.DataCollection.Where(x => Tool.IsTypeControlKind(x.SampleType))))
                {
                    var result = CalculateRSDControl(groupGroup);
                    if (result.Failed())
                    {
                        result.LogError($"Failed to calculate RSD for control samples for detector:{groupGroup.Key}");
                        return result;
                    }
                }
                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// Rows are grouped across data files by control sample type, level, compound id_no and
            /// whether pk_tblno is positive. The IsControlKind filter matters when this is called
            /// from CalculateRSDAll with rows of every sample type.
            /// </summary>
            private static IoModuleResult CalculateRSDControl(IEnumerable<(SampleTypeKind SampleType, short LevelNo, short AveTime, LSSCompoundResultTable.Row Row)> compoundResults)
            {
                // Name RSD only changes when AveTime/LevelNo changes in CalCurveGroup panel.
                foreach (var byRSDGroup in compoundResults
                    .Where(x => x.SampleType.IsControlKind())
                    .GroupBy(x => (x.SampleType, x.LevelNo, x.Row.id_no, x.Row.pk_tblno > 0), x => x.Row))
                {
                    // Groups whose rows have pk_tblno <= 0 get null RSDs. For example, three rows
                    // with id_no 5, level 1 and positive pk_tblno share one concentration RSD and
                    // one area RSD computed from their three values.
                    var isTargetControl = byRSDGroup.Key.Item4;
                    // Concentration and area RSDs are computed independently over the same group
                    // of rows.
                    var rsdConc = isTargetControl ? Tool.CalcRelativeStandardDeviationWithNull(byRSDGroup.Select(x => x.conc)) : default(double?);
                    var rsdArea = isTargetControl ? Tool.CalcRelativeStandardDeviationWithNull(byRSDGroup.Select(x => x.area)) : default(double?);
                    foreach (var row in byRSDGroup)
                    {
                        // Every row in a group receives the same two values, so they stay
                        // consistent across data files.
                        row.RSDConc = rsdConc;
                        row.RSDArea = rsdArea;
                    }
                }
                return IoModuleResult.S_OK;
            }

            #endregion
        }
    }
}
