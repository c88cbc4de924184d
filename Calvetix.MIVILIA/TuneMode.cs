/*
 * Defines the tune mode, with None as the zero default for an unset field and three selectable
 * modes, HighConc, Normal and HighSens, numbered 1 to 3.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  #region Enums
  public enum TuneMode {
    [pbr::OriginalName("TUNE_MODE_NONE")] None = 0,
    [pbr::OriginalName("TUNE_MODE_HIGH_CONC")] HighConc = 1,
    [pbr::OriginalName("TUNE_MODE_NORMAL")] Normal = 2,
    [pbr::OriginalName("TUNE_MODE_HIGH_SENS")] HighSens = 3,
  }

  #endregion

}

#endregion Designer generated code
