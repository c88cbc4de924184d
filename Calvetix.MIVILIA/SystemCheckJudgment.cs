/*
 * Defines the system check judgment, with None as the unset default. FailMsAxis and FailResolution
 * are separate from plain Fail, so a test for failure must check all three.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  #region Enums
  public enum SystemCheckJudgment {
    [pbr::OriginalName("SYSTEMCHECKJUDGMENT_None")] None = 0,
    [pbr::OriginalName("SYSTEMCHECKJUDGMENT_Pass")] Pass = 1,
    [pbr::OriginalName("SYSTEMCHECKJUDGMENT_Fail")] Fail = 2,
    [pbr::OriginalName("SYSTEMCHECKJUDGMENT_FailMS_Axis")] FailMsAxis = 3,
    [pbr::OriginalName("SYSTEMCHECKJUDGMENT_FailResolution")] FailResolution = 4,
  }

  #endregion

}

#endregion Designer generated code
