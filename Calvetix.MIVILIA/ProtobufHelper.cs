/*
 * Reads protobuf message fields by name through descriptor reflection and returns a value's text
 * or a field's full name, or an empty string when the field is not found.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// ProtobufMessageを簡易に扱う
    /// </summary>
    public static class ProtobufHelper
    {
        public static string GetValue(IMessage msg , string fieldName)
        {
            // Only the part after the last dot is used, e.g. "a.b.count" looks up "count".
            FieldDescriptor fd = msg.Descriptor.FindFieldByName(ToFieldName(fieldName));

            return fd?.Accessor.GetValue(msg)?.ToString() ?? "";
        }

        private static string ToFieldName(string fieldFullName)
        {
            var fields = fieldFullName.Split(new char[] { '.' });
            return fields.Length > 0 ? fields[fields.Length - 1] : (fieldFullName);
        }

        public static string GetFullName(MessageDescriptor descriptor, string fieldName)
        {
            FieldDescriptor fd = descriptor.FindFieldByName(fieldName);
            return fd != null ? fd.FullName : "";
        }
    }
}
