/*
 * Defines the protobuf messages that hold IoT connection settings and a list of per-topic entries:
 * user name, password, client identifier, broker address, keep-alive seconds and an on/off flag,
 * plus IoTTopicConfiguration entries with send and save flags and a cycle multiplier. Both classes
 * follow one pattern. Fields start at empty or zero, WriteTo emits only non-default values behind
 * precomputed tags, CalculateSize mirrors WriteTo byte for byte, and MergeFrom reads the tags back
 * into the same fields. The topic list is held in a RepeatedField with a message codec, so each
 * entry is written and parsed through IoTTopicConfiguration's own WriteTo and MergeFrom.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {
  #region Messages

  /// <summary>
  /// IoT
  /// </summary>
  public sealed class IoTConfiguration : pb::IMessage<IoTConfiguration> {
    /// <summary>
    /// One parser is shared by all callers; its factory builds an empty instance that MergeFrom
    /// then fills, so parsing starts from default values.
    /// </summary>
    private static readonly pb::MessageParser<IoTConfiguration> _parser = new pb::MessageParser<IoTConfiguration>(() => new IoTConfiguration());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<IoTConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The index must match this message's position in the descriptor built by
      // SYLEDORFirmwareConfigurationReflection.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[33]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface member that forwards to the static descriptor, so code holding only an
      // IMessage sees the same descriptor.
      get { return Descriptor; }
    }

    /// <summary>
    /// ユーザ名
    /// </summary>
    public const int UserNameFieldNumber = 10;
    /// <summary>
    /// String fields start as "" rather than null, and the setters reject null, so the Length
    /// checks in WriteTo, CalculateSize and GetHashCode never meet null.
    /// </summary>
    private string userName_ = "";

    /// <summary>
    /// パスワード
    /// </summary>
    public const int PasswordFieldNumber = 20;
    private string password_ = "";

    /// <summary>
    /// クライアント識別用の文字列
    /// </summary>
    public const int ClientIDFieldNumber = 30;
    private string clientID_ = "";

    /// <summary>
    /// IoTデバイスから見た、ブローカのIPアドレス
    /// </summary>
    public const int BrokerIPAddressFieldNumber = 40;
    private string brokerIPAddress_ = "";

    /// <summary>
    /// コネクションのKeepAlive時間、単位は秒, MQTT制約 1～65535
    /// </summary>
    public const int KeepAliveSecFieldNumber = 50;
    /// <summary>
    /// Zero counts as unset: WriteTo skips it, and MergeFrom(IoTConfiguration) never copies it from
    /// another message.
    /// </summary>
    private uint keepAliveSec_;

    /// <summary>
    /// IoT機能の有効・無効のフラグ
    /// </summary>
    public const int IsIoTOnFieldNumber = 60;
    private bool isIoTOn_;

    /// <summary>
    /// 送受信するトピック
    /// </summary>
    public const int IoTTopicFieldNumber = 70;
    /// <summary>
    /// 562 is the wire tag for field 70 as a length-delimited value: (70 &lt;&lt; 3) | 2 = 562. The
    /// codec writes this tag before each element and uses the nested Parser to read each element
    /// back.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.IoTConfiguration.Types.IoTTopicConfiguration> _repeated_ioTTopic_codec
        = pb::FieldCodec.ForMessage(562, global::Calvetix.SYLEDOR.Device.IoTConfiguration.Types.IoTTopicConfiguration.Parser);
    /// <summary>
    /// The field is readonly, so callers change the list in place through IoTTopic; only the copy
    /// constructor assigns a different list.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.IoTConfiguration.Types.IoTTopicConfiguration> ioTTopic_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.IoTConfiguration.Types.IoTTopicConfiguration>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IoTConfiguration() {
      // Runs the setters with the default values, so the fields end up as declared and also pass
      // the setters' null checks.
      OnConstruction();
    }

    private void OnConstruction() {
      UserName = "";
      Password = "";
      ClientID = "";
      BrokerIPAddress = "";
      KeepAliveSec = 0;
      IsIoTOn = false;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IoTConfiguration(IoTConfiguration other) : this() {
      userName_ = other.userName_;
      password_ = other.password_;
      clientID_ = other.clientID_;
      brokerIPAddress_ = other.brokerIPAddress_;
      keepAliveSec_ = other.keepAliveSec_;
      isIoTOn_ = other.isIoTOn_;
      ioTTopic_ = other.ioTTopic_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IoTConfiguration Clone() {
      return new IoTConfiguration(this);
    }

    /// <summary>
    /// ユーザ名
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserName {
      get { return userName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the rule that string
        // fields are never null.
        userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// パスワード
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Password {
      get { return password_; }
      set {
        password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// クライアント識別用の文字列
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ClientID {
      get { return clientID_; }
      set {
        clientID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// IoTデバイスから見た、ブローカのIPアドレス
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string BrokerIPAddress {
      get { return brokerIPAddress_; }
      set {
        brokerIPAddress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// コネクションのKeepAlive時間、単位は秒, MQTT制約 1～65535
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint KeepAliveSec {
      get { return keepAliveSec_; }
      set {
        keepAliveSec_ = value;
      }
    }

    /// <summary>
    /// IoT機能の有効・無効のフラグ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsIoTOn {
      get { return isIoTOn_; }
      set {
        isIoTOn_ = value;
      }
    }

    /// <summary>
    /// 送受信するトピック
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.IoTConfiguration.Types.IoTTopicConfiguration> IoTTopic {
      // The property has a getter only: callers add, remove or clear entries on this same
      // instance, which WriteTo, Equals and GetHashCode read.
      get { return ioTTopic_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as IoTConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(IoTConfiguration other) {
      // A null argument yields false, including the null produced when the cast in Equals(object)
      // fails.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (UserName != other.UserName) return false;
      if (Password != other.Password) return false;
      if (ClientID != other.ClientID) return false;
      if (BrokerIPAddress != other.BrokerIPAddress) return false;
      if (KeepAliveSec != other.KeepAliveSec) return false;
      if (IsIoTOn != other.IsIoTOn) return false;
      // RepeatedField equality compares the counts and then each element in order, using
      // IoTTopicConfiguration.Equals.
      if(!ioTTopic_.Equals(other.ioTTopic_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Default-valued fields are skipped, so a field at its default adds nothing to the hash,
      // which matches Equals treating default and unset as the same.
      if (UserName.Length != 0) hash ^= UserName.GetHashCode();
      if (Password.Length != 0) hash ^= Password.GetHashCode();
      if (ClientID.Length != 0) hash ^= ClientID.GetHashCode();
      if (BrokerIPAddress.Length != 0) hash ^= BrokerIPAddress.GetHashCode();
      if (KeepAliveSec != 0) hash ^= KeepAliveSec.GetHashCode();
      if (IsIoTOn != false) hash ^= IsIoTOn.GetHashCode();
      // The list hash is mixed in without a condition, so both the order and the content of the
      // entries affect the result.
      hash ^= ioTTopic_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces a JSON-style text of the non-default fields, meant for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserName.Length != 0) {
        // 82 is (10 << 3) | 2, field 10 as a length-delimited string. It fits in one byte, which
        // is why CalculateSize adds 1 for this field.
        output.WriteRawTag(82);
        output.WriteString(UserName);
      }
      if (Password.Length != 0) {
        // Tags above 127 take two varint bytes. Field 20 as a string gives 162, which is written
        // as 162, 1 (0xA2 0x01).
        output.WriteRawTag(162, 1);
        output.WriteString(Password);
      }
      if (ClientID.Length != 0) {
        output.WriteRawTag(242, 1);
        output.WriteString(ClientID);
      }
      if (BrokerIPAddress.Length != 0) {
        output.WriteRawTag(194, 2);
        output.WriteString(BrokerIPAddress);
      }
      if (KeepAliveSec != 0) {
        // Field 50 as a varint gives (50 << 3) | 0 = 400. It is written as 144, 3 because 400 = 16
        // + 3 × 128 and 144 = 16 + 128.
        output.WriteRawTag(144, 3);
        output.WriteUInt32(KeepAliveSec);
      }
      if (IsIoTOn != false) {
        output.WriteRawTag(224, 3);
        output.WriteBool(IsIoTOn);
      }
      // Writes one tag and length prefix per element followed by its bytes; an empty list writes
      // nothing.
      ioTTopic_.WriteTo(output, _repeated_ioTTopic_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo exactly, because each constant is the tag's byte count. Changing a
      // field number so that its tag crosses 127 means updating both methods.
      int size = 0;
      if (UserName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
      }
      if (Password.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Password);
      }
      if (ClientID.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ClientID);
      }
      if (BrokerIPAddress.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(BrokerIPAddress);
      }
      if (KeepAliveSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(KeepAliveSec);
      }
      if (IsIoTOn != false) {
        // Two tag bytes plus one byte for the bool value.
        size += 2 + 1;
      }
      size += ioTTopic_.CalculateSize(_repeated_ioTTopic_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(IoTConfiguration other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging cannot reset a field to "", 0 or false; to
      // reset a field, set the property directly.
      if (other.UserName.Length != 0) {
        UserName = other.UserName;
      }
      if (other.Password.Length != 0) {
        Password = other.Password;
      }
      if (other.ClientID.Length != 0) {
        ClientID = other.ClientID;
      }
      if (other.BrokerIPAddress.Length != 0) {
        BrokerIPAddress = other.BrokerIPAddress;
      }
      if (other.KeepAliveSec != 0) {
        KeepAliveSec = other.KeepAliveSec;
      }
      if (other.IsIoTOn != false) {
        IsIoTOn = other.IsIoTOn;
      }
      // Topic entries are appended, not replaced: merging a message with 2 topics into one with 3
      // leaves 5.
      ioTTopic_.Add(other.ioTTopic_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A scalar field that
      // appears more than once keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, so input carrying fields not listed here still parses, and
            // those fields are dropped.
            input.SkipLastField();
            break;
          case 82: {
            UserName = input.ReadString();
            break;
          }
          // Cases match the full tag value, not the field number: 162 is field 20 with wire type
          // 2.
          case 162: {
            Password = input.ReadString();
            break;
          }
          case 242: {
            ClientID = input.ReadString();
            break;
          }
          case 322: {
            BrokerIPAddress = input.ReadString();
            break;
          }
          case 400: {
            KeepAliveSec = input.ReadUInt32();
            break;
          }
          case 480: {
            IsIoTOn = input.ReadBool();
            break;
          }
          case 562: {
            // Called once for each occurrence of tag 562, and each call appends the decoded entry.
            ioTTopic_.AddEntriesFrom(input, _repeated_ioTTopic_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the IoTConfiguration message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// Holds the settings for one entry in the outer message's IoTTopic list; it has scalar
      /// fields only.
      /// </summary>
      public sealed class IoTTopicConfiguration : pb::IMessage<IoTTopicConfiguration> {
        private static readonly pb::MessageParser<IoTTopicConfiguration> _parser = new pb::MessageParser<IoTTopicConfiguration>(() => new IoTTopicConfiguration());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<IoTTopicConfiguration> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Found by position among the outer message's nested types, so it depends on the order
          // of declarations in the descriptor.
          get { return global::Calvetix.SYLEDOR.Device.IoTConfiguration.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        /// <summary>
        /// 送信トピックのON/OFFフラグ
        /// </summary>
        public const int IsSendFieldNumber = 10;
        private bool isSend_;

        /// <summary>
        /// 周期の乗数
        /// </summary>
        public const int CycleMultipleFieldNumber = 20;
        private uint cycleMultiple_;

        /// <summary>
        /// ファイル保存のON(真)・OFF(偽)
        /// </summary>
        public const int IsSaveFieldNumber = 30;
        private bool isSave_;

        /// <summary>
        /// The body is empty because the fields already hold false and 0, which are the protobuf
        /// defaults.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public IoTTopicConfiguration() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public IoTTopicConfiguration(IoTTopicConfiguration other) : this() {
          isSend_ = other.isSend_;
          cycleMultiple_ = other.cycleMultiple_;
          isSave_ = other.isSave_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public IoTTopicConfiguration Clone() {
          return new IoTTopicConfiguration(this);
        }

        /// <summary>
        /// 送信トピックのON/OFFフラグ
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsSend {
          get { return isSend_; }
          set {
            isSend_ = value;
          }
        }

        /// <summary>
        /// 周期の乗数
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint CycleMultiple {
          get { return cycleMultiple_; }
          set {
            // Accepts any uint; zero is the default and is neither written nor merged.
            cycleMultiple_ = value;
          }
        }

        /// <summary>
        /// ファイル保存のON(真)・OFF(偽)
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsSave {
          get { return isSave_; }
          set {
            isSave_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as IoTTopicConfiguration);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(IoTTopicConfiguration other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (IsSend != other.IsSend) return false;
          if (CycleMultiple != other.CycleMultiple) return false;
          if (IsSave != other.IsSave) return false;
          return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (IsSend != false) hash ^= IsSend.GetHashCode();
          if (CycleMultiple != 0) hash ^= CycleMultiple.GetHashCode();
          if (IsSave != false) hash ^= IsSave.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (IsSend != false) {
            // Field 10 as a bool gives (10 << 3) | 0 = 80, one byte; the value adds one more byte,
            // giving the 1 + 1 in CalculateSize.
            output.WriteRawTag(80);
            output.WriteBool(IsSend);
          }
          if (CycleMultiple != 0) {
            output.WriteRawTag(160, 1);
            output.WriteUInt32(CycleMultiple);
          }
          if (IsSave != false) {
            output.WriteRawTag(240, 1);
            output.WriteBool(IsSave);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (IsSend != false) {
            size += 1 + 1;
          }
          if (CycleMultiple != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CycleMultiple);
          }
          if (IsSave != false) {
            size += 2 + 1;
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(IoTTopicConfiguration other) {
          if (other == null) {
            return;
          }
          // As in the outer message, false and 0 in the source count as unset and never overwrite
          // the existing values.
          if (other.IsSend != false) {
            IsSend = other.IsSend;
          }
          if (other.CycleMultiple != 0) {
            CycleMultiple = other.CycleMultiple;
          }
          if (other.IsSave != false) {
            IsSave = other.IsSave;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          // When the entry is parsed through the outer message's codec, the length prefix bounds
          // the input, so this loop reads only that entry's bytes.
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                input.SkipLastField();
                break;
              case 80: {
                IsSend = input.ReadBool();
                break;
              }
              case 160: {
                CycleMultiple = input.ReadUInt32();
                break;
              }
              case 240: {
                IsSave = input.ReadBool();
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
