/*
 * Compares two protobuf messages through reflection and lists the full names of the fields whose
 * values differ. Compare walks msg1's fields in field-number order. Scalar, string and bytes
 * fields go to CompareField. Message fields get null checks first. Repeated message fields are
 * then compared as whole collections, and singular message fields are compared by calling Compare
 * on the nested messages. Group fields and any unlisted field types are skipped, so they never
 * appear in the result.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;
using Struct = Google.Protobuf.WellKnownTypes.Struct;

namespace Calvetix.MIVILIA
{
    public static class ProtobufComparison
    {
        /// <summary>
        /// Returns the full names of the top-level fields whose values differ. Fields are taken
        /// from msg1's descriptor, so both messages are expected to share a type.
        /// </summary>
        public static List<String> Compare(IMessage msg1, IMessage msg2)
        {
            var differenceFields = new List<string>();
            // Because of this ordering, the returned names come in ascending field-number order no
            // matter how the fields are declared.
            foreach (var fd in msg1.Descriptor.Fields.InFieldNumberOrder())
            {
                switch (fd.FieldType)
                {
                    case FieldType.Double:
                    case FieldType.Float:
                    case FieldType.Int64:
                    case FieldType.UInt64:
                    case FieldType.Int32:
                    case FieldType.Bool:
                    case FieldType.UInt32:
                    case FieldType.Enum:
                    case FieldType.SInt32:
                    case FieldType.SInt64:
                    case FieldType.Fixed32:
                    case FieldType.Fixed64:
                    case FieldType.SFixed32:
                    case FieldType.SFixed64:
                        // Scalar, string and bytes fields are compared by value.
                        if (CompareField(fd, msg1, msg2))
                        {
                            differenceFields.Add((fd.FullName));
                        }
                        break;
                    case FieldType.String:
                        if (CompareField(fd, msg1, msg2))
                        {
                            differenceFields.Add((fd.FullName));
                        }
                        break;
                    case FieldType.Bytes:
                        if (CompareField(fd, msg1, msg2))
                        {
                            differenceFields.Add((fd.FullName));
                        }
                        break;
                    case FieldType.Message:
                        var v1 = fd.Accessor.GetValue(msg1);
                        var v2 = fd.Accessor.GetValue(msg2);
                        // A field that is unset on both sides counts as equal and is skipped.
                        if (v1 == null && v2 == null)
                            continue;
                        // A field set on only one side is reported without looking inside the
                        // value.
                        if (v1 == null || v2 == null)
                        {
                            differenceFields.Add(fd.FullName);
                            continue;
                        }
                        // Repeated message fields are compared as whole collections, without
                        // recursing into their elements.
                        if (fd.IsRepeated)
                        {
                            if (!v1.Equals(v2))
                            {
                                differenceFields.Add(fd.FullName);
                            }
                            continue;
                        }

                        // A nested message difference is reported under the parent field name
                        // only. The nested names are discarded.
                        if (Compare((IMessage)v1, (IMessage)v2).Count > 0)
                        {
                            differenceFields.Add(fd.FullName);
                        }
                        break;
                    // Differences inside group fields are never reported.
                    case FieldType.Group:
                        break;
                    default:
                        break;
                }
            }

            // An empty list means no difference was found in any of the compared field types.
            return differenceFields;
        }
        /// <summary>
        /// Returns true when the two values differ, which is the opposite of what an equality test
        /// returns. It uses the boxed values' Equals, so a double NaN on both sides counts as
        /// equal, while a plain == between them would be false.
        /// </summary>
        private static bool CompareField(FieldDescriptor fd, IMessage msg1 , IMessage msg2)
        {
            var v1 = fd.Accessor.GetValue(msg1);
            var v2 = fd.Accessor.GetValue(msg2);
            if (v1.Equals(v2))
            {
                return false;
            }
            return true;
        }

    }
}
