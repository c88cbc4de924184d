/*
 * Declares the enum that selects which monitor a tuning measurement uses, with OriginalName
 * attributes tying each member to its protobuf enum value name.
 */
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;

namespace Calvetix.MIVILIA {
  #region Enums
  /// <summary>
  /// チューニングで測定に用いるモニター
  /// </summary>
  public enum TuningMonitorStatus {
    /// <summary>
    /// Press is value 0, so an unset protobuf field reads as Press.
    /// </summary>
    [pbr::OriginalName("TUNINGMONITORSTATUS_Press")] Press = 0,
    [pbr::OriginalName("TUNINGMONITORSTATUS_Flow")] Flow = 1,
    [pbr::OriginalName("TUNINGMONITORSTATUS_RoomTemp")] RoomTemp = 2,
    [pbr::OriginalName("TUNINGMONITORSTATUS_PressForTwinLine")] PressForTwinLine = 3,
    [pbr::OriginalName("TUNINGMONITORSTATUS_FlowForTwinLine")] FlowForTwinLine = 4,
  }
  
  #endregion
}

#endregion Designer generated code
