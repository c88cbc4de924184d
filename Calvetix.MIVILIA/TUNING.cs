/*
 * Defines the tuning outcome, tuning flag and tuning state codes. Each enum starts at zero, the
 * value an unset proto3 field reads as.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  #region Enums
  public enum TuningExecutionResult {
    [pbr::OriginalName("TUNINGEXECUTIONRESULT_NotExecuted")] NotExecuted = 0,
    [pbr::OriginalName("TUNINGEXECUTIONRESULT_Succeeded")] Succeeded = 1,
    [pbr::OriginalName("TUNINGEXECUTIONRESULT_Failed")] Failed = 2,
  }

  public enum TuningFlg {
    /// <summary>
    /// These original names use a mixed-case TuningFlg prefix rather than an upper-case one, and
    /// that exact text is what protobuf JSON writes and accepts.
    /// </summary>
    [pbr::OriginalName("TuningFlg_default")] Default = 0,
    [pbr::OriginalName("TuningFlg_auto_tuned")] AutoTuned = 1,
    [pbr::OriginalName("TuningFlg_manual_tuned")] ManualTuned = 2,
  }

  public enum TuningStatus {
    /// <summary>
    /// The numbering matches SystemCheckStatus, NotRun 0 through Canceled 5.
    /// </summary>
    [pbr::OriginalName("TUNINGSTATUS_NotRun")] NotRun = 0,
    [pbr::OriginalName("TUNINGSTATUS_Running")] Running = 1,
    [pbr::OriginalName("TUNINGSTATUS_Completed")] Completed = 2,
    [pbr::OriginalName("TUNINGSTATUS_Error")] Error = 3,
    [pbr::OriginalName("TUNINGSTATUS_Aborting")] Aborting = 4,
    [pbr::OriginalName("TUNINGSTATUS_Canceled")] Canceled = 5,
  }

  #endregion

}

#endregion Designer generated code
