/*
 * Defines the enumerations exchanged with the acquisition device: MSNT acquisition status and
 * mode, command answer codes, analog mode, COM protocol choice, CPU communication state and CI gas
 * type. Each member carries a protobuf OriginalName, which Google.Protobuf reflection and its JSON
 * formatter use as the text name, while the integer value is what travels on the wire. Zero is the
 * proto3 default, so a field that was never set reads back as the zero member of its enum.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  #region Enums
  public enum AcqStatusData {
    [pbr::OriginalName("ACQSTATUSDATA_COMPACT_LCMS")] CompactLcms = 0,
    [pbr::OriginalName("ACQSTATUSDATA_MSNT")] Msnt = 1,
  }

  public enum AcqStatusMSNT {
    [pbr::OriginalName("ACQSTATUSMSNT_Idle")] Idle = 0,
    [pbr::OriginalName("ACQSTATUSMSNT_Set")] Set = 1,
    [pbr::OriginalName("ACQSTATUSMSNT_Wait")] Wait = 2,
    [pbr::OriginalName("ACQSTATUSMSNT_Ready")] Ready = 3,
    [pbr::OriginalName("ACQSTATUSMSNT_Run")] Run = 4,
    [pbr::OriginalName("ACQSTATUSMSNT_Stop")] Stop = 5,
  }

  /// <summary>
  /// Adjust Acquisition Mode MSNT
  /// </summary>
  public enum AcquisitionModeMSNT {
    [pbr::OriginalName("ACQUISITIONMODEMSNT_Stop")] Stop = 0,
    [pbr::OriginalName("ACQUISITIONMODEMSNT_Acquisition")] Acquisition = 1,
    [pbr::OriginalName("ACQUISITIONMODEMSNT_PeakMonitor")] PeakMonitor = 2,
    [pbr::OriginalName("ACQUISITIONMODEMSNT_SingleMeasurement")] SingleMeasurement = 3,
    [pbr::OriginalName("ACQUISITIONMODEMSNT_BaseLevelMeasurement")] BaseLevelMeasurement = 4,
    [pbr::OriginalName("ACQUISITIONMODEMSNT_LeakCheck")] LeakCheck = 5,
  }

  public enum AnalogMode {
    [pbr::OriginalName("ANALOGMODE_Off")] Off = 0,
    [pbr::OriginalName("ANALOGMODE_Add")] Add = 1,
  }

  public enum AnswerCode {
    /// <summary>
    /// Because Succeed is zero, an answer whose code field was never set reads as success, so this
    /// value alone cannot tell an omitted code from a real success.
    /// </summary>
    [pbr::OriginalName("ANSWERCODE_succeed")] Succeed = 0,
    /// <summary>
    /// Error codes step down by one from here to ExecutionError and resume lower at
    /// DisconnectError. Checks should match named members rather than numeric ranges, since
    /// AccessError at 1 falls outside any high-value range test.
    /// </summary>
    [pbr::OriginalName("ANSWERCODE_undefine_error")] UndefineError = 65435,
    [pbr::OriginalName("ANSWERCODE_device_id_error")] DeviceIdError = 65434,
    [pbr::OriginalName("ANSWERCODE_data_size_error")] DataSizeError = 65433,
    [pbr::OriginalName("ANSWERCODE_undef_command_error")] UndefCommandError = 65432,
    [pbr::OriginalName("ANSWERCODE_undef_message_error")] UndefMessageError = 65431,
    [pbr::OriginalName("ANSWERCODE_parameter_size_error")] ParameterSizeError = 65430,
    [pbr::OriginalName("ANSWERCODE_out_of_range_parameter_error")] OutOfRangeParameterError = 65429,
    [pbr::OriginalName("ANSWERCODE_invalid_status_error")] InvalidStatusError = 65428,
    [pbr::OriginalName("ANSWERCODE_execution_error")] ExecutionError = 65427,
    [pbr::OriginalName("ANSWERCODE_disconnect_error")] DisconnectError = 65336,
    [pbr::OriginalName("ANSWERCODE_invalid_substrate_error")] InvalidSubstrateError = 65335,
    [pbr::OriginalName("ANSWERCODE_access_error")] AccessError = 1,
  }

  public enum COMProtocolMSNT {
    /// <summary>
    /// Value 1 has no named member, so a raw 1 received here decodes to an unnamed integer rather
    /// than to any protocol.
    /// </summary>
    [pbr::OriginalName("COMPROTOCOLMSNT_None")] None = 0,
    [pbr::OriginalName("COMPROTOCOLMSNT_Edwards")] Edwards = 2,
    [pbr::OriginalName("COMPROTOCOLMSNT_Pfeiffer")] Pfeiffer = 3,
    [pbr::OriginalName("COMPROTOCOLMSNT_Calvetix")] Calvetix = 4,
  }

  public enum CPUCommunicationStatus {
    [pbr::OriginalName("CPUCOMMUNICATIONSTATUS_Normal")] Normal = 0,
    [pbr::OriginalName("CPUCOMMUNICATIONSTATUS_CutOff")] CutOff = 1,
  }

  public enum CiGasType {
    /// <summary>
    /// These original names have no prefix, so their text form is the bare gas name, such as
    /// Methane.
    /// </summary>
    [pbr::OriginalName("None")] None = 0,
    [pbr::OriginalName("Methane")] Methane = 1,
    [pbr::OriginalName("Isobutane")] Isobutane = 2,
    [pbr::OriginalName("Ammonia")] Ammonia = 3,
    [pbr::OriginalName("Methanol")] Methanol = 4,
    [pbr::OriginalName("Acetonitrile")] Acetonitrile = 5,
  }

  #endregion

}

#endregion Designer generated code
