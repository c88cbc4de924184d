/*
 * Defines two protobuf messages and the reflection holder that builds their schema.
 * SafetyCheckParameters carries an installation date, a safety-check date, a completion flag and
 * two check periods; RunningTime pairs a TimeID value with a 32-bit value. The holder's static
 * constructor builds one file descriptor, and each message's Descriptor picks its entry by index,
 * so those indexes must match the order of the type-info list. A field at its default (null
 * submessage, false or 0) is not written, hashed or merged, and CalculateSize mirrors WriteTo so
 * that embedded-message length prefixes come out right.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

using System.ComponentModel;             // INotifyPropertyChanged
using Reactive.Bindings;                 // ReactiveProperty

namespace Calvetix.SYLEDOR.Device
{
    /// <summary>Holder for reflection information generated from SYLEDORFirmwareOtherInformation.proto</summary>
    public static class SYLEDORFirmwareOtherInformationReflection
    {
        #region Descriptor
        /// <summary>File descriptor for SYLEDORFirmwareOtherInformation.proto</summary>
        public static pbr::FileDescriptor Descriptor
        {
          // The value is set by the static constructor, which the runtime runs before this
          // getter's first use.
          get { return descriptor; }
        }
        private static pbr::FileDescriptor descriptor;

        /// <summary>
        /// Runs once per type, before first access: it decodes the embedded base64 text into the
        /// bytes of a serialized file descriptor and passes them to
        /// FileDescriptor.FromGeneratedCode.
        /// </summary>
        static SYLEDORFirmwareOtherInformationReflection()
        {
          byte[] descriptorData = global::System.Convert.FromBase64String(
              string.Concat(
                "CiJTUUNMRmlybXdhcmVPdGhlckluZm9ybWF0aW9uLnByb3RvEhRTaGltYWR6",
                "dS5TUUNMLkRldmljZRobU1FDTENvbW1vbkRlZmluaXRpb25zLnByb3RvIsQB",
                "ChVTYWZldHlDaGVja1BhcmFtZXRlcnMSMAoRaW5zdGFsbGF0aW9uX2RhdGUY",
                "CiABKAsyFS5TaGltYWR6dS5TUUNMLkRhdGVGVxIwChFzYWZldHlfY2hlY2tf",
                "ZGF0ZRgUIAEoCzIVLlNoaW1hZHp1LlNRQ0wuRGF0ZUZXEhkKEWlzX3NhZmV0",
                "eV9jaGVja2VkGB4gASgIEhUKDWNoZWNrX3BlcmlvZDEYKCABKA0SFQoNY2hl",
                "Y2tfcGVyaW9kMhgyIAEoDSJqCgtSdW5uaW5nVGltZRItCgd0aW1lX0lEGAog",
                "ASgOMhwuU2hpbWFkenUuU1FDTC5EZXZpY2UuVGltZUlEEiwKBHRpbWUYFCAB",
                "KAsyHi5TaGltYWR6dS5TUUNMLlVuaW9uVHlwZV8zMmJpdCr7BQoGVGltZUlE",
                "EhIKDlRJTUVJRF9JbnZhbGlkEAASHgoaVElNRUlEX0luc3RydW1lbnRfVXNl",
                "ZFRpbWUQARIeChpUSU1FSURfUm90YXJ5UHVtcF9Vc2VkVGltZRACEiEKHVRJ",
                "TUVJRF9Sb3RhcnlQdW1wT2lsX1VzZWRUaW1lEAMSJAogVElNRUlEX1JvdGFy",
                "eVB1bW9GaWx0ZXJfVXNlZFRpbWUQBBIXChNUSU1FSURfVE1QX1VzZWRUaW1l",
                "EAUSHAoYVElNRUlEX0lvbkdhdWdlX1VzZWRUaW1lEAcSHAoYVElNRUlEX0Rl",
                "dGVjdG9yX1VzZWRUaW1lEAgSIAocVElNRUlEX1Byb3RlY3REZXRlY3Rvcl9D",
                "b3VudBAJEhsKF1RJTUVJRF9TYXR1cmF0aW9uX0NvdW50EAoSIAocVElNRUlE",
                "X01haW5Qcm9iZV9Td2l0Y2hDb3VudBALEiMKH1RJTUVJRF9Db3JvbmFOZWVk",
                "bGVfU3dpdGNoQ291bnQQDBIfChtUSU1FSURfUG9sYXJpdHlfU3dpdGNoQ291",
                "bnQQDRIfChtUSU1FSURfQVBDSV9TZW5zb3JfVXNlZFRpbWUQEBIlCiFUSU1F",
                "SURfSGVhdGluZ0dhc19TZW5zb3JfVXNlZFRpbWUQERIaChZUSU1FSURfRExf",
                "QXR0YWNoX0NvdW50EBISHQoZVElNRUlEX0RMX1NlbnNvcl9Vc2VkVGltZRAT",
                "EhgKFFRJTUVJRF9BUENJX09OX0NvdW50EBQSJAogVElNRUlEX0hlYXRpbmdH",
                "YXNIZWF0ZXJfT05fQ291bnQQFRIWChJUSU1FSURfRExfT05fQ291bnQQFhIg",
                "ChxUSU1FSURfTmVibGl6aW5nR2FzX1VzZWRGbG93EBcSHQoZVElNRUlEX0Ry",
                "eWluZ0dhc19Vc2VkRmxvdxAYEh4KGlRJTUVJRF9IZWF0aW5nR2FzX1VzZWRG",
                "bG93EBkSHAoYVElNRUlEX0FQUElMYW1wX1VzZWRUaW1lEBpiBnByb3RvMw=="));
          // The dependency array holds the common-definitions descriptor, which must be built
          // first so this file's references to its types resolve. The type info registers the
          // TimeID enum and, in order, SafetyCheckParameters (index 0) and RunningTime (index 1),
          // each with its parser and the property names bound to its fields.
          descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
              new pbr::FileDescriptor[] { global::Calvetix.SYLEDOR.SYLEDORCommonDefinitionsReflection.Descriptor, },
              new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.SYLEDOR.Device.TimeID), }, new pbr::GeneratedClrTypeInfo[] {
                new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.SafetyCheckParameters), global::Calvetix.SYLEDOR.Device.SafetyCheckParameters.Parser, new[]{ "InstallationDate", "SafetyCheckDate", "IsSafetyChecked", "CheckPeriod1", "CheckPeriod2" }, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.RunningTime), global::Calvetix.SYLEDOR.Device.RunningTime.Parser, new[]{ "TimeID", "Time" }, null, null, null)
              }));
        }
        #endregion

    }
    #region Messages
    /// <summary>
    /// 安全確認パラメーター
    /// </summary>
    public sealed class SafetyCheckParameters : pb::IMessage<SafetyCheckParameters>
    {
        /// <summary>
        /// 据付日
        /// </summary>
        public const int InstallationDateFieldNumber = 10;
        /// <summary>
        /// Null means no installation date; WriteTo skips it, and both MergeFrom overloads create
        /// it on demand.
        /// </summary>
        private global::Calvetix.SYLEDOR.DateFW installationDate_;

        /// <summary>
        /// 安全確認日
        /// </summary>
        public const int SafetyCheckDateFieldNumber = 20;
        private global::Calvetix.SYLEDOR.DateFW safetyCheckDate_;

        /// <summary>
        /// 安全確認完了フラグ
        /// </summary>
        public const int IsSafetyCheckedFieldNumber = 30;
        /// <summary>
        /// False is the default, so a false flag is never written, and a merge cannot turn true
        /// back to false.
        /// </summary>
        private bool isSafetyChecked_;

        /// <summary>
        /// 1回目確認周期
        /// </summary>
        public const int CheckPeriod1FieldNumber = 40;
        /// <summary>
        /// Zero is the default and is neither written nor merged.
        /// </summary>
        private uint checkPeriod1_;

        /// <summary>
        /// 2回目確認周期
        /// </summary>
        public const int CheckPeriod2FieldNumber = 50;
        /// <summary>
        /// Same rule as CheckPeriod1: zero is treated as absent.
        /// </summary>
        private uint checkPeriod2_;

        /// <summary>
        /// Shared by all callers; each parse starts from a fresh empty instance built by the
        /// factory.
        /// </summary>
        private static readonly pb::MessageParser<SafetyCheckParameters> _parser = new pb::MessageParser<SafetyCheckParameters>(() => new SafetyCheckParameters());

        /// <summary>
        /// Gets the parser.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static global::Google.Protobuf.MessageParser<SafetyCheckParameters> Parser { get { return _parser; } }

        /// <summary>
        ///  Gets the message descriptor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            // Index 0 matches the first entry of the type-info list in the reflection holder's
            // static constructor.
            get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareOtherInformationReflection.Descriptor.MessageTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        global::Google.Protobuf.Reflection.MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SafetyCheckParameters()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SafetyCheckParameters(SafetyCheckParameters other) : this()
        {
            // Each date is cloned when present, so the copy shares no mutable state with other;
            // other must not be null.
            InstallationDate = other.installationDate_ != null ? other.InstallationDate.Clone() : null;
            SafetyCheckDate = other.safetyCheckDate_ != null ? other.SafetyCheckDate.Clone() : null;
            // Plain value fields are copied directly.
            isSafetyChecked_ = other.isSafetyChecked_;
            checkPeriod1_ = other.checkPeriod1_;
            checkPeriod2_ = other.checkPeriod2_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SafetyCheckParameters Clone()
        {
          return new SafetyCheckParameters(this);
        }

        /// <summary>
        /// 据付日
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.SYLEDOR.DateFW InstallationDate
        {
            get { return installationDate_; }
            set
            {
                installationDate_ = value;
            }
        }

        /// <summary>
        /// 安全確認日
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.SYLEDOR.DateFW SafetyCheckDate
        {
            get { return safetyCheckDate_; }
            set
            {
                safetyCheckDate_ = value;
            }
        }

        /// <summary>
        /// 安全確認完了フラグ
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsSafetyChecked
        {
            get { return isSafetyChecked_; }
            set
            {
                isSafetyChecked_ = value;
            }
        }

        /// <summary>
        /// 1回目確認周期
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint CheckPeriod1
        {
            get { return checkPeriod1_; }
            set
            {
                checkPeriod1_ = value;
            }
        }

        /// <summary>
        /// 2回目確認周期
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint CheckPeriod2
        {
            get { return checkPeriod2_; }
            set
            {
                checkPeriod2_ = value;
            }
        }



        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other)
        {
            // The as cast yields null for any other type, which the typed overload treats as not
            // equal.
            return Equals(other as SafetyCheckParameters);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(SafetyCheckParameters other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // object.Equals handles null on either side, so two missing dates are equal and a
            // missing date never equals a set one.
            if (!object.Equals(InstallationDate, other.InstallationDate)) return false;
            if (!object.Equals(SafetyCheckDate, other.SafetyCheckDate)) return false;
            if (IsSafetyChecked != other.IsSafetyChecked) return false;
            if (CheckPeriod1 != other.CheckPeriod1) return false;
            if (CheckPeriod2 != other.CheckPeriod2) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode()
        {
            // Starts at 1 and XORs in only the non-default fields; for example, a message with
            // only CheckPeriod1 = 5 hashes to 1 ^ 5.GetHashCode().
            int hash = 1;
            if (installationDate_ != null) hash ^= InstallationDate.GetHashCode();
            if (safetyCheckDate_ != null) hash ^= SafetyCheckDate.GetHashCode();
            if (IsSafetyChecked != false) hash ^= IsSafetyChecked.GetHashCode();
            if (CheckPeriod1 != 0) hash ^= CheckPeriod1.GetHashCode();
            if (CheckPeriod2 != 0) hash ^= CheckPeriod2.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString()
        {
            // Renders the message as JSON for logs and debugging.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // Tag 82 is (10 << 3) | 2, a one-byte tag for a length-delimited field.
            if (installationDate_ != null)
            {
                output.WriteRawTag(82);
                output.WriteMessage(InstallationDate);
            }
            if (safetyCheckDate_ != null)
            {
                // Field 20 length-delimited gives 162, which needs two varint bytes: 162, 1.
                output.WriteRawTag(162, 1);
                output.WriteMessage(SafetyCheckDate);
            }
            if (IsSafetyChecked != false)
            {
                // Field 30 with wire type 0 (varint) gives 240, written as the bytes 240, 1.
                output.WriteRawTag(240, 1);
                output.WriteBool(IsSafetyChecked);
            }
            if (CheckPeriod1 != 0)
            {
                // Field 40 as a varint gives 320, written as 192, 2.
                output.WriteRawTag(192, 2);
                output.WriteUInt32(CheckPeriod1);
            }
            if (CheckPeriod2 != 0)
            {
                // Field 50 as a varint gives 400, written as 144, 3.
                output.WriteRawTag(144, 3);
                output.WriteUInt32(CheckPeriod2);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            int size = 0;
            if (installationDate_ != null)
            {
                // 1 for the one-byte tag 82, plus the length prefix and body from
                // ComputeMessageSize.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(InstallationDate);
            }
            if (safetyCheckDate_ != null)
            {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(SafetyCheckDate);
            }
            if (IsSafetyChecked != false)
            {
                // Two tag bytes (240, 1) plus one byte for the bool, so 3 whenever the flag is
                // true.
                size += 1 + 2;
            }
            if (CheckPeriod1 != 0)
            {
                // Two tag bytes plus the varint length of the value; for example, CheckPeriod1 =
                // 300 takes 2 bytes, so 4 in all.
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CheckPeriod1);
            }
            if (CheckPeriod2 != 0)
            {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CheckPeriod2);
            }
            return size;
        }

        /// <summary>
        /// Dates set in other are merged into this message's dates, creating empty ones first. Only
        /// true flags and non-zero periods are copied, and a null other does nothing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(SafetyCheckParameters other)
        {
            if (other == null)
            {
              return;
            }
            if (other.installationDate_ != null)
            {
                if (installationDate_ == null)
                {
                    installationDate_ = new global::Calvetix.SYLEDOR.DateFW();
                }
                InstallationDate.MergeFrom(other.InstallationDate);
            }
            if (other.safetyCheckDate_ != null)
            {
                if (safetyCheckDate_ == null)
                {
                    safetyCheckDate_ = new global::Calvetix.SYLEDOR.DateFW();
                }
                SafetyCheckDate.MergeFrom(other.SafetyCheckDate);
            }
            // Only true is copied, since false is the default and is treated as absent.
            if (other.IsSafetyChecked != false)
            {
                IsSafetyChecked = other.IsSafetyChecked;
            }
            if (other.CheckPeriod1 != 0)
            {
                CheckPeriod1 = other.CheckPeriod1;
            }
            if (other.CheckPeriod2 != 0)
            {
                CheckPeriod2 = other.CheckPeriod2;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of input; each case label is the full tag that WriteTo
            // emits for that field.
            while ((tag = input.ReadTag()) != 0)
            {
            switch(tag) {
                default:
                // Unlisted tags, including a known field number with a different wire type, are
                // skipped and dropped.
                input.SkipLastField();
                break;
                case 82: {
                    if (installationDate_ == null)
                    {
                        installationDate_ = new global::Calvetix.SYLEDOR.DateFW();
                    }
                    input.ReadMessage(installationDate_);
                    break;
                }
                case 162: {
                    // A date that occurs more than once is merged into the same object.
                    if (safetyCheckDate_ == null)
                    {
                        safetyCheckDate_ = new global::Calvetix.SYLEDOR.DateFW();
                    }
                    input.ReadMessage(safetyCheckDate_);
                    break;
                }
                // 240 is field 30 as a varint; a later occurrence overwrites an earlier one.
                case 240: {
                    IsSafetyChecked = input.ReadBool();
                    break;
                }
                // 320 is field 40 as a varint and 400 below is field 50; for both, the last value
                // read wins.
                case 320: {
                    CheckPeriod1 = input.ReadUInt32();
                    break;
                }
                case 400: {
                    CheckPeriod2 = input.ReadUInt32();
                    break;
                }
                }
            }
        }

    }

    /// <summary>
    /// 機器の稼働時間パラメーター
    /// </summary>
    public sealed class RunningTime : pb::IMessage<RunningTime>
    {
        /// <summary>
        /// 時間区分
        /// </summary>
        public const int TimeIDFieldNumber = 10;
        /// <summary>
        /// Zero is the default value of the enum; it is not written or merged and adds nothing to
        /// the hash.
        /// </summary>
        private global::Calvetix.SYLEDOR.Device.TimeID timeID_;

        /// <summary>
        /// 稼働時間[s]
        /// </summary>
        public const int TimeFieldNumber = 20;
        /// <summary>
        /// Null means absent; a set value is written as an embedded message under field 20.
        /// </summary>
        private global::Calvetix.SYLEDOR.UnionType_32bit time_;

        /// <summary>
        /// Shared by all callers; each parse starts from a fresh empty instance.
        /// </summary>
        private static readonly pb::MessageParser<RunningTime> _parser = new pb::MessageParser<RunningTime>(() => new RunningTime());

        /// <summary>
        /// Gets the parser.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static global::Google.Protobuf.MessageParser<RunningTime> Parser { get { return _parser; } }

        /// <summary>
        ///  Gets the message descriptor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            // Index 1 matches the second entry of the type-info list in the reflection holder.
            get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareOtherInformationReflection.Descriptor.MessageTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        global::Google.Protobuf.Reflection.MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RunningTime()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RunningTime(RunningTime other) : this()
        {
            // The enum is copied by value, and Time is cloned when present so the copy stays
            // independent; other must not be null.
            timeID_ = other.timeID_;
            Time = other.time_ != null ? other.Time.Clone() : null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RunningTime Clone()
        {
          return new RunningTime(this);
        }

        /// <summary>
        /// 時間区分
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.SYLEDOR.Device.TimeID TimeID
        {
            get { return timeID_; }
            set
            {
                timeID_ = value;
            }
        }

        /// <summary>
        /// 稼働時間[s]
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.SYLEDOR.UnionType_32bit Time
        {
            get { return time_; }
            set
            {
                time_ = value;
            }
        }



        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other)
        {
            // The as cast yields null for any other type, which the typed overload treats as not
            // equal.
            return Equals(other as RunningTime);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(RunningTime other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (TimeID != other.TimeID) return false;
            // object.Equals handles null on either side, so two missing Time values compare equal.
            if (!object.Equals(Time, other.Time)) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode()
        {
            // Starts at 1 and XORs in TimeID when it is non-zero and Time when it is set.
            int hash = 1;
            if (TimeID != 0) hash ^= TimeID.GetHashCode();
            if (time_ != null) hash ^= Time.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString()
        {
            // Renders the message as JSON for logs and debugging.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output)
        {
            if (TimeID != 0)
            {
                // Tag 80 is (10 << 3) | 0, field 10 as a varint; the enum goes on the wire as its
                // int value.
                output.WriteRawTag(80);
                output.WriteEnum((int) TimeID);
            }
            if (time_ != null)
            {
                // Field 20 length-delimited gives 162, written as the two bytes 162, 1.
                output.WriteRawTag(162, 1);
                output.WriteMessage(Time);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            int size = 0;
            if (TimeID != 0)
            {
                // 1 for the single tag byte 80; ComputeEnumSize gives the varint length of the int
                // value.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TimeID);
            }
            if (time_ != null)
            {
                // 2 for the two tag bytes, plus the length prefix and body of the embedded
                // message.
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(Time);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(RunningTime other)
        {
            // A null other does nothing; a non-zero TimeID overwrites, and a set Time is merged
            // into an existing or new empty one.
            if (other == null)
            {
              return;
            }
            if (other.TimeID != 0)
            {
                TimeID = other.TimeID;
            }
            if (other.time_ != null)
            {
                if (time_ == null)
                {
                    time_ = new global::Calvetix.SYLEDOR.UnionType_32bit();
                }
                Time.MergeFrom(other.Time);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of input; unlisted tags fall to default and are
            // skipped.
            while ((tag = input.ReadTag()) != 0)
            {
            switch(tag) {
                default:
                input.SkipLastField();
                break;
                case 80: {
                    // The cast keeps any int read, including numbers the TimeID enum does not
                    // name, so TimeID can hold such values.
                    timeID_ = (global::Calvetix.SYLEDOR.Device.TimeID) input.ReadEnum();
                    break;
                }
                case 162: {
                    // The target is created first so ReadMessage has an object to fill; repeats
                    // merge into it.
                    if (time_ == null)
                    {
                        time_ = new global::Calvetix.SYLEDOR.UnionType_32bit();
                    }
                    input.ReadMessage(time_);
                    break;
                }
                }
            }
        }

    }

    #endregion

}

#endregion Designer generated code
