using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Insight;
using Calvetix.LabSolutions.IO.MassDataProc;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO
{
    public partial class IoModuleObject
    {
        /// <summary>
        /// Container class for Qualitative hierachy class MassQualitativeObject.
        /// </summary>
        public partial class QualitativeObject
        {
            IoModuleObject _parent = null;
            /// <summary>
            /// Gets the mass qualitative object.
            /// </summary>	
            public MassQualitativeObject MS { get; internal set; }
            /// <summary>
            /// parent is stored and also passed to the MassQualitativeObject, so both see the same
            /// data collection and method.
            /// </summary>
            public QualitativeObject(IoModuleObject parent)
            {
                _parent = parent;
                MS = new MassQualitativeObject(parent);
            }


            /// <summary>
            /// Generates the peak list.
            /// </summary>
            public IoModuleResult GenerateQualPeakList(int dataObjIndex, /*IN*/MzTransition mzTran)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GenerateQualPeakList()");
                IoModuleResult ret = MS.GenerateQualPeakList(dataObjIndex, mzTran);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GenerateQualPeakList()=>" + ret);
                return ret;
            }


            /// <summary>
            /// Generates the qualitative result when is a peak is added manually.
            /// </summary>
            ///  <param name="startPeakRT">-1:as 
            ///		is the peak retention time was not set.</param>
            ///  <param name="endPeakRT">-1:as 
            ///		is the peak retention time was not set.</param>
            public IoModuleResult GenerateQualPeakList_ManualLP(int dataObjIndex, /*IN*/MzTransition mzTran,
                    /*IN*/ int startPeakRT, /*IN*/ int endPeakRT)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GenerateQualPeakList_ManualLP()");
                IoModuleResult ret = MS.GenerateQualPeakList_ManualLP(dataObjIndex, mzTran, startPeakRT, endPeakRT);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GenerateQualPeakList_ManualLP()=>" + ret);
                return ret;
            }


            /// <summary>
            /// Generates the qualitative result in advance when is a peak is added at
            /// specified position manually.
            /// </summary>
            public IoModuleResult GenerateQualPeakList_ManualHL(int dataObjIndex, /*IN*/MzTransition mzTran,
                    /*IN*/ int startPeakRT, /*IN*/ int endPeakRT, /*IN*/ int intensity)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GenerateQualPeakList_ManualHL()");
                IoModuleResult ret = MS.GenerateQualPeakList_ManualHL(dataObjIndex, mzTran, startPeakRT, endPeakRT, intensity);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GenerateQualPeakList_ManualHL()=>" + ret);
                return ret;
            }


            /// <summary>
            /// Generates the qualitative result when is a peak is added manually.
            /// </summary>
            public IoModuleResult GenerateQualPeakList_ManualNewBL(int dataObjIndex, /*IN*/MzTransition mzTran,
                    /*IN*/ int startPeakRT, /*IN*/ int endPeakRT, /*IN*/ int startIntensity, /*IN*/ int endIntensity)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GenerateQualPeakList_ManualNewBL()");
                IoModuleResult ret = MS.GenerateQualPeakList_ManualNewBL(dataObjIndex, mzTran, startPeakRT, endPeakRT, startIntensity, endIntensity);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GenerateQualPeakList_ManualHL()=>" + ret);
                // The log text after the call names ManualHL, not ManualNewBL, so searches in the
                // log should allow for both names.
                return ret;
            }


            /// <summary>
            /// Generates the qualitative result when the baseline of a peak is moved.
            /// </summary>
            public IoModuleResult GenerateQualPeakList_MoveBL(int dataObjIndex, /*IN*/MzTransition mzTran,
                    /*IN*/ int beforePeakRT, /*IN*/ int afterPeakRT)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GenerateQualPeakList_MoveBL()");
                IoModuleResult ret = MS.GenerateQualPeakList_MoveBL(dataObjIndex, mzTran, beforePeakRT, afterPeakRT);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GenerateQualPeakList_MoveBL()=>" + ret);
                return ret;
            }


            /// <summary>
            /// Generates the qualitative result when a manual peak is deleted.
            /// </summary>
            public IoModuleResult GenerateQualPeakList_ClearManualIntegration(int dataObjIndex, /*IN*/MzTransition mzTran)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GenerateQualPeakList_ClearManualIntegration()");
                IoModuleResult ret = MS.GenerateQualPeakList_ClearManualIntegration(dataObjIndex, mzTran);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GenerateQualPeakList_ClearManualIntegration()=>" + ret);
                return ret;
            }


            /// <summary>
            /// Gets a qualitative result for the specified peak.
            /// </summary>
            /// <param name="peakIndex">The peak index (GetQualitativeResults returns a list 
            /// of qualitative results in order of peak index);
            /// this is zero based.</param>
            /// <param name="qualResult">Out: A reference to a QualitativeResultObject
            /// representing the qualitative result of the peak.</param>
            public IoModuleResult GetQualitativeResult(int dataObjIndex, short peakIndex,/*OUT*/ out InsightObject.QualitativeResultObject qualResult)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GetQualitativeResult()");
                IoModuleResult ret = MS.GetQualitativeResult(dataObjIndex, peakIndex, out qualResult);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GetQualitativeResult()=>" + ret);
                return ret;
            }


            /// <summary>
            /// Generates the qualitative peak lists for all the loaded data.
            /// </summary>
            /// <param name="mzTran">Mass spectrometric transition pair for peak detection of qualitative 
            /// search.</param>
            public IoModuleResult GenerateQualPeakListAll(/*IN*/MzTransition mzTran)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GenerateQualPeakListAll()");
                IoModuleResult ret = MS.GenerateQualPeakListAll(mzTran);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GenerateQualPeakListAll()=>" + ret);
                return ret;
            }

            
            /// <summary>
            /// Gets all the qualitative results.
            /// </summary>
            /// <param name="qualResults">Out: list of QualitativeResultObject
            /// references representing the qualitative results.</param>
            public IoModuleResult GetQualitativeResults(int dataObjIndex,/*OUT*/out List<InsightObject.QualitativeResultObject> qualResults)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GetQualitativeResults()");
                IoModuleResult ret = MS.GetQualitativeResults(dataObjIndex, out qualResults);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GetQualitativeResults()=>" + ret);
                return ret;
            }


            public IoModuleResult SetScreeningResults(int dataObjIndex,/*IN*/List<ScreeningResult> screeningResults)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SetScreeningResults()");
                IoModuleResult ret =MS.SetScreeningResults(dataObjIndex, screeningResults);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SetScreeningResults()=>" + ret);
                return ret;
            }


            /// <summary>
            /// Adds a spectrum to the qualitative results.
            /// </summary>
            public IoModuleResult AddSpectrumToQualitativeResults(int dataObjIndex,  /*IN*/  string spectrumInformation, MassSpectrumObject spectrum)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.AddSpectrumToQualitativeResults()");
                IoModuleResult ret = MS.AddSpectrumToQualitativeResults(dataObjIndex, spectrumInformation, spectrum);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.AddSpectrumToQualitativeResults()=>" + ret);
                return ret;
            }


            /// <summary>
            /// Delete the selected peak from MassPeakTable.
            /// Then Update peak index of qualitativeResult.
            /// </summary>
            public IoModuleResult DeleteQualitativePeak(int dataObjIndex, short peakIndex, MzTransition mzTran)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.DeleteQualitativePeak()");
                IoModuleResult ret = MS.DeleteQualitativePeak(dataObjIndex, peakIndex, mzTran);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.DeleteQualitativePeak()=>" + ret);
                return ret;
            }


            /// <summary>
            /// Library-search the specified peak in the loaded data file.
            /// </summary>
            public IoModuleResult LibrarySearchPeak(int dataObjIndex, short peakIndex)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LibrarySearchPeak()");
                IoModuleResult ret = MS.LibrarySearchPeak(dataObjIndex, peakIndex);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LibrarySearchPeak()=>" + ret);
                return ret;
            }


            /// <summary>
            /// Needs a loaded method, since the library readers come from it; without one it
            /// returns E_FAIL and nothing is logged after the call. All readers are created before
            /// the search and disposed in the finally block, even if the search throws. Null
            /// entries in the list are skipped.
            /// </summary>
            public IoModuleResult LibrarySearch(int dataObjIndex)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LibrarySearch()");
                if (null == _parent._methodObj)
                {
                    return IoModuleResult.E_FAIL;
                }
                List<Calvetix.LabSolutions.IO.MassDataProc.MassLibLibraryReader> libReaders = null;
                IoModuleResult retCode = _parent._methodObj.MS.CreateAllLibLibraryReaders(out libReaders);
                // If creating the readers fails, the code returns early without the closing log
                // entry, and no disposal is done here.
                if (Tool.Failed(retCode))
                {
                    return retCode;
                }
                try
                {
                    retCode = MS.LibrarySearch(dataObjIndex, libReaders);
                }
                finally
                {
                    if (null != libReaders)
                    {
                        foreach (MassLibLibraryReader reader in libReaders)
                        {
                            if (null != reader)
                            {
                                reader.Dispose();
                            }
                        }
                    }
                }
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LibrarySearch()=>" + retCode);
                return retCode;
            }


            /// <summary>
            /// Unlike LibrarySearch, this does not check for a method or create readers here; all
            /// of that is left to MS.
            /// </summary>
            public IoModuleResult LibrarySearchAll()
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LibrarySearchAll()");
                IoModuleResult retCode = MS.LibrarySearchAll();
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LibrarySearchAll()=>" + retCode);
                return retCode;
            }


            /// <summary>
            /// Execute the library search to an individual mass spectrum.
            /// </summary>
            /// <param name="spectrum">Mass Spectrum</param>
            public IoModuleResult LibrarySearchSingleSpectrum(int dataObjIndex, MassSpectrumObject spectrum, out List<InsightObject.LibSearchHitObject> libSearchHitList, out int selectedLibrarySearchHitIndex)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LibrarySearchSingleSpectrum()");
                IoModuleResult ret = MS.LibrarySearchSingleSpectrum(dataObjIndex, spectrum, out libSearchHitList, out selectedLibrarySearchHitIndex);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LibrarySearchSingleSpectrum()=>" + ret);
                return ret;
            }


            /// <summary>
            /// The log texts name ChangeQualitativeResulthitIndex rather than the method name, and
            /// this overload logs the same text as the one with modelPeakIndex.
            /// </summary>
            public IoModuleResult SetQualitativeResultSelectedHitIndex(int dataObjIndex, short peakIndex, int hitIndex)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.ChangeQualitativeResulthitIndex ()");
                IoModuleResult retCode = MS.SetQualitativeResultSelectedHitIndex(dataObjIndex, peakIndex, hitIndex);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.ChangeQualitativeResulthitIndex ()=>" + retCode);
                return retCode;
            }


            public IoModuleResult SetQualitativeResultSelectedHitIndex(int dataObjIndex, short peakIndex, int modelPeakIndex, int hitIndex)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.ChangeQualitativeResulthitIndex ()");
                IoModuleResult retCode = MS.SetQualitativeResultSelectedHitIndex(dataObjIndex, peakIndex, modelPeakIndex, hitIndex);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.ChangeQualitativeResulthitIndex ()=>" + retCode);
                return retCode;
            }


            public IoModuleResult SetQualitativeResultCompoundName(int dataObjIndex, short peakIndex, string compoundName)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SetQualitativeResultCompoundName ()");
                IoModuleResult retCode = MS.SetQualitativeResultCompoundName(dataObjIndex, peakIndex, compoundName);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SetQualitativeResultCompoundName ()=>" + retCode);
                return retCode;
            }


            public IoModuleResult SetQualitativeResultStatusFlags(int dataObjIndex, short peakIndex, InsightObject.QualitativeResultObject.ResultStatusFlags statusFlags)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SetQualitativeResultStatusFlags ()");
                IoModuleResult retCode = MS.SetQualitativeResultStatusFlags(dataObjIndex, peakIndex, statusFlags);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SetQualitativeResultStatusFlags ()=>" + retCode);
                return retCode;
            }
        }

    }
}
