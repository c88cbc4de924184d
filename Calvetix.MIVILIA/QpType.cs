/*
 * Defines the QP type selector: zero is None, the value an unset field reads as, and Single and
 * Triple are the two selectable values.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  #region Enums
  public enum QpType {
    [pbr::OriginalName("QP_TYPE_NONE")] None = 0,
    [pbr::OriginalName("QP_TYPE_SINGLE")] Single = 1,
    [pbr::OriginalName("QP_TYPE_TRIPLE")] Triple = 2,
  }

  #endregion

}

#endregion Designer generated code
