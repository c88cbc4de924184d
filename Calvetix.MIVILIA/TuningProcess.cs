/*
 * Defines the codes for the tuning steps, numbered without gaps from 1 to 7 after None at zero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  #region Enums
  public enum TuningProcess {
    [pbr::OriginalName("TUNINGPROCESS_None")] None = 0,
    [pbr::OriginalName("TUNINGPROCESS_InitialAdjustment")] InitialAdjustment = 1,
    [pbr::OriginalName("TUNINGPROCESS_ResolutionAdjustment")] ResolutionAdjustment = 2,
    [pbr::OriginalName("TUNINGPROCESS_IntensityAdjustment")] IntensityAdjustment = 3,
    /// <summary>
    /// The spelling MassnumberCalibrtion appears in both the member and its original name; changing
    /// the original name changes the text that protobuf JSON writes and accepts for value 4.
    /// </summary>
    [pbr::OriginalName("TUNINGPROCESS_MassnumberCalibrtion")] MassnumberCalibrtion = 4,
    [pbr::OriginalName("TUNINGPROCESS_PatternCalibration")] PatternCalibration = 5,
    [pbr::OriginalName("TUNINGPROCESS_ProfileMeasurement")] ProfileMeasurement = 6,
    [pbr::OriginalName("TUNINGPROCESS_SpectrumMeasurement")] SpectrumMeasurement = 7,
  }

  #endregion

}

#endregion Designer generated code
