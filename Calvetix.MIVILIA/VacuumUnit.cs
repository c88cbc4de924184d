/*
 * Defines the pressure unit for vacuum readings: Pa is zero, and so is what an unset field reads
 * as, while Torr is one.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  #region Enums
  public enum VacuumUnit {
    [pbr::OriginalName("VACUUMUNIT_pa")] Pa = 0,
    [pbr::OriginalName("VACUUMUNIT_torr")] Torr = 1,
  }

  #endregion

}

#endregion Designer generated code
