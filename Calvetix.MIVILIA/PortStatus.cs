/*
 * Defines the status codes reported for a port: the instrument's operating state and its login
 * state. Both enums keep zero as InvalidValue, so an unset proto3 field decodes as invalid rather
 * than as a real state. The real codes sit in separate bands, 401 to 430 for instrument state and
 * 600 to 606 plus -1 for login, so apart from zero a raw integer from one enum never matches a
 * named member of the other.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  #region Enums
  public enum PortInstrumentStatus {
    /// <summary>
    /// Instrument states run without gaps from Ready at 401 to Holding at 430. A raw integer other
    /// than zero outside that range has no named member, though C# still lets it be cast to this
    /// type and protobuf keeps it as that number.
    /// </summary>
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_InvalidValue")] InvalidValue = 0,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Ready")] Ready = 401,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Run")] Run = 402,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_NotReady")] NotReady = 403,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Error")] Error = 404,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Pause")] Pause = 405,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Pretreat")] Pretreat = 406,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Transit")] Transit = 407,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_WaitDP")] WaitDp = 408,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_WaitSP")] WaitSp = 409,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_CoolingDown")] CoolingDown = 410,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_WaltCTO")] WaltCto = 411,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Stop")] Stop = 412,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_DrainOpen")] DrainOpen = 413,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_A_Purge")] APurge = 414,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_B_Purge")] BPurge = 415,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_C_Purge")] CPurge = 416,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_D_Purge")] DPurge = 417,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_SIL_Purge")] SilPurge = 418,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_InitConcFlow")] InitConcFlow = 419,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_ManualPurge")] ManualPurge = 420,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Z_Home")] ZHome = 421,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Rinse")] Rinse = 422,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_SafetyLock")] SafetyLock = 423,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_SIL_DoorOpen")] SilDoorOpen = 424,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_NeedleFlush")] NeedleFlush = 425,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_StartUp")] StartUp = 426,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_PowerDown")] PowerDown = 427,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_SystemOff")] SystemOff = 428,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_WaitSeq")] WaitSeq = 429,
    [pbr::OriginalName("PORTINSTRUMENTSTATUS_Holding")] Holding = 430,
  }

  public enum PortLoginStatus {
    [pbr::OriginalName("PORTLOGINSTATUS_InvalidValue")] InvalidValue = 0,
    [pbr::OriginalName("PORTLOGINSTATUS_LoginBase")] LoginBase = 600,
    [pbr::OriginalName("PORTLOGINSTATUS_LoginEnable")] LoginEnable = 601,
    [pbr::OriginalName("PORTLOGINSTATUS_LoginAlready")] LoginAlready = 602,
    [pbr::OriginalName("PORTLOGINSTATUS_SystemLock")] SystemLock = 603,
    [pbr::OriginalName("PORTLOGINSTATUS_LoginDisable")] LoginDisable = 604,
    [pbr::OriginalName("PORTLOGINSTATUS_LoginAlreadyWS")] LoginAlreadyWs = 605,
    [pbr::OriginalName("PORTLOGINSTATUS_LoginFreeInstrumentMonitor")] LoginFreeInstrumentMonitor = 606,
    /// <summary>
    /// LoginError is the only negative value in this file; protobuf encodes a negative int32 enum
    /// as a ten-byte varint, and any test of the form status &gt;= LoginBase leaves it out.
    /// </summary>
    [pbr::OriginalName("PORTLOGINSTATUS_LoginError")] LoginError = -1,
  }

  #endregion

}

#endregion Designer generated code
