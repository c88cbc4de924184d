/*
 * Defines the content codes for voltage scan steps, from None at zero through FinalPoint at 8. Its
 * members carry no OriginalName attribute, so no separate proto name is recorded for them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  #region Enums
  public enum VoltageScanStepContentID {
    None = 0,
    PrerodBias = 1,
    MainrodBias = 2,
    Lens1 = 3,
    Lens2 = 4,
    Lens3 = 5,
    Lens4 = 6,
    Mz = 7,
    FinalPoint = 8,
  }

  #endregion

}

#endregion Designer generated code
