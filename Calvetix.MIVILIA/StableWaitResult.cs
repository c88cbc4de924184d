/*
 * Defines the outcome of waiting for stability. None is zero, the value an unset field reads as,
 * and Done and Canceled tell completion apart from cancellation.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  #region Enums
  public enum StableWaitResult {
    [pbr::OriginalName("STABLEWAITRESULT_None")] None = 0,
    [pbr::OriginalName("STABLEWAITRESULT_Done")] Done = 1,
    [pbr::OriginalName("STABLEWAITRESULT_Canceled")] Canceled = 2,
  }

  #endregion

}

#endregion Designer generated code
