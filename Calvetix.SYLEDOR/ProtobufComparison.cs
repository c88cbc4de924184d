/*
 * Walks two protobuf messages field by field through reflection and returns the full names of the
 * fields whose values differ. Singular message fields are compared recursively, and repeated and
 * scalar fields with Equals. The field list and accessors come from the first message's
 * descriptor, so both messages are expected to be of the same type.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using System;
using System.Collections.Generic;

namespace Calvetix.SYLEDOR {
  static public class ProtobufComparison {

    static public List<string> Compare(IMessage msg1, IMessage msg2) {
      List<string> list_diff = new List<string>();
      foreach(var fd in msg1.Descriptor.Fields.InFieldNumberOrder()) {
        switch(fd.FieldType) {
          case FieldType.Message:
            object value1 = fd.Accessor.GetValue(msg1);
            object value2 = fd.Accessor.GetValue(msg2);
            if(value1 == null && value2 == null) {
              //差異なし
              continue;
            }
            // If one side is set and the other is unset, that counts as a difference without
            // looking inside either value.
            if(value1 == null || value2 == null) {
              list_diff.Add(fd.FullName);
              continue;
            }
            if(fd.IsRepeated) {
              if(!value1.Equals(value2)) {
                list_diff.Add(fd.FullName);
              }
            } else {
              // A nested message is reported under its own field name when any of its fields
              // differ; the nested field names themselves are not added to the list.
              if(Compare((IMessage)value1, (IMessage)value2).Count > 0) {
                list_diff.Add(fd.FullName);
              }
            }
            break;
          // Field types not listed here are never reported
          // even when they differ.
          case FieldType.Double:
          case FieldType.Float:
          case FieldType.Int64:
          case FieldType.UInt64:
          case FieldType.Int32:
          case FieldType.Bool:
          case FieldType.String:
          case FieldType.Bytes:
          case FieldType.UInt32:
          case FieldType.Enum:
          case FieldType.SInt64:
          case FieldType.SInt32:
          case FieldType.Fixed32:
          case FieldType.Fixed64:
          case FieldType.SFixed32:
          case FieldType.SFixed64:
            if(CompareField(fd, msg1, msg2)) {
              list_diff.Add(fd.FullName);
            }
            break;
        }
      }
      return list_diff;
    }

    #region private method
    /// <summary>
    /// Returns true when the two values differ, judged by Equals on the value read from msg1.
    /// Repeated scalar fields also arrive here and are compared as whole collections.
    /// </summary>
    static private bool CompareField(FieldDescriptor fd, IMessage msg1, IMessage msg2) {
      var value2 = fd.Accessor.GetValue(msg2);
      var value1 = fd.Accessor.GetValue(msg1);
      if(value1.Equals(value2)) {
        return false;
      }
      return true;
    }

    #endregion
  }
}
