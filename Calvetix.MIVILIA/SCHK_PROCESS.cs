/*
 * Defines the result, notification, step and overall state codes of the system check.
 * SystemCheckProcess names its steps with consecutive values, SystemCheckStatus holds its overall
 * state, and SysChkResult holds a result. In each enum, zero is the proto3 default that an unset
 * field reads as.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  #region Enums
  public enum SysChkResult {
    [pbr::OriginalName("SYSCHKRESULT_NoResult")] NoResult = 0,
    [pbr::OriginalName("SYSCHKRESULT_Pass")] Pass = 1,
    [pbr::OriginalName("SYSCHKRESULT_Fail")] Fail = 2,
    [pbr::OriginalName("SYSCHKRESULT_Consumed")] Consumed = 3,
  }

  public enum SysChkDeviceControlRequestNotify {
    /// <summary>
    /// Only None is defined, so any nonzero value received in this field has no named member and
    /// arrives as a bare integer.
    /// </summary>
    [pbr::OriginalName("SYSCHKDEVICECONTROLREQUESTNOTIFY_None")] None = 0,
  }

  public enum SystemCheckProcess {
    /// <summary>
    /// Step values run without gaps from 1 to 11, so any value outside 0 to 11 has no named member.
    /// </summary>
    [pbr::OriginalName("SYSTEMCHECKPROCESS_None")] None = 0,
    [pbr::OriginalName("SYSTEMCHECKPROCESS_GetTuningResult")] GetTuningResult = 1,
    [pbr::OriginalName("SYSTEMCHECKPROCESS_ConsumablesCheck")] ConsumablesCheck = 2,
    [pbr::OriginalName("SYSTEMCHECKPROCESS_Activate")] Activate = 3,
    [pbr::OriginalName("SYSTEMCHECKPROCESS_StartSampleInjection")] StartSampleInjection = 4,
    [pbr::OriginalName("SYSTEMCHECKPROCESS_WaitSampleInjection")] WaitSampleInjection = 5,
    [pbr::OriginalName("SYSTEMCHECKPROCESS_WaitStable")] WaitStable = 6,
    [pbr::OriginalName("SYSTEMCHECKPROCESS_BaseLineCheck")] BaseLineCheck = 7,
    [pbr::OriginalName("SYSTEMCHECKPROCESS_LeakCheck")] LeakCheck = 8,
    [pbr::OriginalName("SYSTEMCHECKPROCESS_MsCheck")] MsCheck = 9,
    [pbr::OriginalName("SYSTEMCHECKPROCESS_StopSampleInjection")] StopSampleInjection = 10,
    [pbr::OriginalName("SYSTEMCHECKPROCESS_R_F_PowerSupplyCheck")] RFPowerSupplyCheck = 11,
  }

  public enum SystemCheckStatus {
    /// <summary>
    /// The numbering matches TuningStatus member for member, NotRun 0 through Canceled 5, but the
    /// two are separate types and need an explicit cast to convert.
    /// </summary>
    [pbr::OriginalName("SYSTEMCHECKSTATUS_NotRun")] NotRun = 0,
    [pbr::OriginalName("SYSTEMCHECKSTATUS_Running")] Running = 1,
    [pbr::OriginalName("SYSTEMCHECKSTATUS_Completed")] Completed = 2,
    [pbr::OriginalName("SYSTEMCHECKSTATUS_Error")] Error = 3,
    [pbr::OriginalName("SYSTEMCHECKSTATUS_Aborting")] Aborting = 4,
    [pbr::OriginalName("SYSTEMCHECKSTATUS_Canceled")] Canceled = 5,
  }

  #endregion

}

#endregion Designer generated code
