/*
 * Exposes status-flag operations on qualitative results as thin wrappers. Each method logs an
 * entry message, forwards its arguments unchanged to the same-named method on MS, and logs the
 * outcome. Each public method also returns the IoModuleResult it got back without inspecting it.
 * ScreeningResult is a plain property bag for one screening target and the m/z found for it.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Runtime.CompilerServices;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Batch;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Insight;
using Calvetix.LabSolutions.IO.Method;
using Calvetix.LabSolutions.IO.LSSDataProc;

namespace Calvetix.LabSolutions.IO
{
    /// <summary>
    /// IoModuleObject
    /// </summary>
    public partial class IoModuleObject : IDisposable
    {
        //---------------------------------------------------
        // QualitativeObject
        //---------------------------------------------------
        public partial class QualitativeObject
        {
            /// <summary>
            /// Holds integer m/z and retention time plus a float retention index for the target,
            /// and the integer m/z that was found; it has no behavior or validation.
            /// </summary>
            public class ScreeningResult
            {
                public string TargetName { get; set; }
                public int TargetMz { get; set; }
                public int TargetRT { get; set; }
                public float TargetRetentionIndex { get; set; }
                public int FoundMz { get; set; }
            }

            /// <summary>
            /// Neither dataObjIndex nor peakIndices is checked here, so any range or null handling
            /// depends entirely on the forwarded call.
            /// </summary>
            public IoModuleResult SetQualitativeResultsStatusFlags(int dataObjIndex, List<short> peakIndices, InsightObject.QualitativeResultObject.ResultStatusFlags statusFlags) {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SetQualitativeResultsStatusFlags ()");
                IoModuleResult result = this.MS.SetQualitativeResultsStatusFlags(dataObjIndex, peakIndices, statusFlags);
                IoModuleLogger.Verbose($"Info:IoModuleObject.IO.SetQualitativeResultsStatusFlags ()=>{result}");
                return result;
            }

            public IoModuleResult SetSampleResultStatusFlags(int dataObjIndex, InsightObject.SampleResultObject.SampleStatusFlags statusFlags)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SetSampleResultStatusFlags ()");
                IoModuleResult result = this.MS.SetSampleResultStatusFlags(dataObjIndex, statusFlags);
                IoModuleLogger.Verbose($"Info:IoModuleObject.IO.SetSampleResultStatusFlags ()=>{result}");
                return result;
            }

            /// <summary>
            /// The out flags are assigned by the forwarded call; callers should check the returned
            /// result before relying on them.
            /// </summary>
            public IoModuleResult GetSampleResultStatusFlags(int dataObjIndex, out InsightObject.SampleResultObject.SampleStatusFlags statusFlags)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GetSampleResult()");
                IoModuleResult result = this.MS.GetSampleResultStatusFlags(dataObjIndex, out statusFlags);
                IoModuleLogger.Verbose($"Info:IoModuleObject.IO.GetSampleResult()=>{result}");
                return result;
            }

            /// <summary>
            /// Internal and void, so unlike the public wrappers it reports no result and only logs
            /// an empty return marker after forwarding the path.
            /// </summary>
            internal void UpdateSampleResultPath(string dataFileFullPath)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.UpdateSampleResultPath()");
                this.MS.UpdateSampleResultPath(dataFileFullPath);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.UpdateSampleResultPath()=>");
            }
        }
    }
}
