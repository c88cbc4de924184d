#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.MaintenanceTool {

  /// <summary>
  /// 点検項目
  /// </summary>
  public enum InspectionItem {
    [pbr::OriginalName("none")] None = 0,
  }

}

#endregion Designer generated code
