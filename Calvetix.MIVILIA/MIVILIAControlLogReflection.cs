/*
 * Builds the file descriptor for the OperationLogItem message and its nested StringId enum, after
 * the MIVILIAFirmwareCommonDefinitionsReflection descriptor it imports, and exposes it through
 * Descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  /// <summary>Holder for reflection information generated from MIVILIAControlLog.proto</summary>
  public static class MIVILIAControlLogReflection {

    #region Descriptor
    /// <summary>
    /// Only the static constructor writes this, once.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static MIVILIAControlLogReflection() {
      // The first GeneratedClrTypeInfo argument is null because the file has no top-level enums.
      // The message entry binds OperationLogItem's parser, its eight property names in field
      // order, and StringId in the nested-enum slot, with nulls for oneofs and nested messages.
      // The single dependency must match the one import recorded in the bytes.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(
          global::System.Convert.FromBase64String(
              "ChRHTU5UQ29udHJvbExvZy5wcm90bxINU2hpbWFkenUuR01OVBoqRGV2aWNl" +
              "L0dNTlRGaXJtd2FyZUNvbW1vbkRlZmluaXRpb25zLnByb3RvIu4BChBPcGVy" +
              "YXRpb25Mb2dJdGVtEg8KB3J0X21zZWMYCiABKAMSFgoOY29tbWVudF9zdHJf" +
              "aWQYFCABKA0SFQoNcGFyYW0xX3N0cl9pZBgeIAEoDRIVCg1wYXJhbTJfc3Ry" +
              "X2lkGCggASgNEhAKCGNvbW1lbnQxGDIgASgJEhAKCGNvbW1lbnQyGDwgASgJ" +
              "EhAKCGNvbW1lbnQzGEYgASgJEi4KBHRpbWUYUCABKAsyIC5TaGltYWR6dS5H" +
              "TU5ULkRldmljZS5EYXRlVGltZUZXIh0KCFN0cmluZ0lkEhEKDVNUUklOR0lE" +
              "X05vbmUQAGIGcHJvdG8z"),
          new pbr::FileDescriptor[] { global::Calvetix.MIVILIA.Device.MIVILIAFirmwareCommonDefinitionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.OperationLogItem), global::Calvetix.MIVILIA.OperationLogItem.Parser, new[]{ "RtMsec", "CommentStrId", "Param1StrId", "Param2StrId", "Comment1", "Comment2", "Comment3", "Time" }, null, new[]{ typeof(global::Calvetix.MIVILIA.OperationLogItem.Types.StringId) }, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
