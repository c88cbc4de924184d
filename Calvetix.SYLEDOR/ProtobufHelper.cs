/*
 * Looks up protobuf fields by name through reflection, either reading a field's value as text or
 * turning a short field name into its full name.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using System.Linq;

namespace Calvetix.SYLEDOR
{
    public static class ProtobufHelper
    {
        public static string GetValue(IMessage msg, string fieldName)
        {
            // Only the part after the last dot is used, so "pkg.Msg.field" and "field" find the
            // same field. An unknown name or a null value yields an empty string.
            var fd = msg.Descriptor.FindFieldByName(ToFieldName(fieldName));
            if (fd != null)
            {
                return fd.Accessor.GetValue(msg)?.ToString() ?? "";
            }
            return "";
        }

        /// <summary>
        /// フィールドのフルネームよりフィールド名を取得する。
        /// </summary>
        /// <param name="fieldFullName">フィールドのフルネーム</param>
        /// <returns>フィールド名</returns>
        private static string ToFieldName(string fieldFullName)
        {
            var list = fieldFullName.Split('.');
            if (list.Length > 0)
            {
                return list.Last();
            }
            return fieldFullName;
        }

        public static string GetFullName(MessageDescriptor descriptor, string fieldName)
        {
            var fd = descriptor.FindFieldByName(fieldName);
            if(fd != null)
            {
                return fd.FullName;
            }
            return "";
        }
    }
}
