/*
 * Holds one tuning message made of two sub-messages, the measurement-initialization settings and
 * the monitor values, and converts it to and from the protobuf wire format. The default
 * constructor creates both sub-messages empty, so a new or parsed instance has neither null unless
 * a caller assigns null. WriteTo and CalculateSize must agree byte for byte, and both skip a
 * sub-message only when it is null. ParseFrom, ParseFromByteArray and the static parser build an
 * instance and fill it through MergeFrom(CodedInputStream), while SerializeToByteArray drives
 * WriteTo.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>
  /// チューニングファイルのデータ構造を定義するメッセージ。
  /// </summary>
  public sealed class TuningParameter_CoMS : pb::IMessage<TuningParameter_CoMS> {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TuningParameter_CoMS> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 is this message's position in the reflection descriptor's list of message types,
      // so it must stay in step with that list's order.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareTuningParameterReflection.Descriptor.MessageTypes[1]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TuningParameter_CoMS() {
      OnConstruction();
    }

    private void OnConstruction() {
      InitialSetting = new global::Calvetix.SYLEDOR.Device.TuningSettingParameter_CoMS();
      Monitor = new global::Calvetix.SYLEDOR.Device.TuningMonitorParameter_CoMS();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TuningParameter_CoMS(TuningParameter_CoMS other) : this() {
      // The chained this() has already created empty sub-messages, and these lines replace them
      // with deep copies, or with null where the source held null, so the copy shares no
      // sub-message with the source.
      InitialSetting = other.initialSetting_ != null ? other.InitialSetting.Clone() : null;
      Monitor = other.monitor_ != null ? other.Monitor.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TuningParameter_CoMS Clone() {
      return new TuningParameter_CoMS(this);
    }

    /// <summary>Field number for the "initialSetting" field.</summary>
    public const int InitialSettingFieldNumber = 10;
    private global::Calvetix.SYLEDOR.Device.TuningSettingParameter_CoMS initialSetting_;
    /// <summary>
    /// 測定初期化時に使用する各値を定義するメッセージ。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.TuningSettingParameter_CoMS InitialSetting {
      get { return initialSetting_; }
      set {
        initialSetting_ = value;
      }
    }

    /// <summary>Field number for the "monitor" field.</summary>
    public const int MonitorFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.TuningMonitorParameter_CoMS monitor_;
    /// <summary>
    /// モニタ値を定義するメッセージ。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.TuningMonitorParameter_CoMS Monitor {
      get { return monitor_; }
      set {
        monitor_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TuningParameter_CoMS);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TuningParameter_CoMS other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and otherwise calls the sub-message's own Equals,
      // so the comparison is by value and not by reference.
      if (!object.Equals(InitialSetting, other.InitialSetting)) return false;
      if (!object.Equals(Monitor, other.Monitor)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Starts from 1 and XORs in each non-null sub-message's hash, so an instance whose
      // sub-messages are both null hashes to 1.
      if (initialSetting_ != null) hash ^= InitialSetting.GetHashCode();
      if (monitor_ != null) hash ^= Monitor.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (initialSetting_ != null) {
        // Tag 82 is field 10 with wire type 2 (length-delimited): 10 × 8 + 2 = 82, which fits in
        // one varint byte.
        output.WriteRawTag(82);
        output.WriteMessage(InitialSetting);
      }
      if (monitor_ != null) {
        // Field 20 with wire type 2 gives 20 × 8 + 2 = 162, which as a varint takes the two bytes
        // 162 and 1, so CalculateSize adds 2 here but 1 for the other field.
        output.WriteRawTag(162, 1);
        output.WriteMessage(Monitor);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (initialSetting_ != null) {
        // ComputeMessageSize counts the length prefix plus the body. For a new instance, both
        // sub-messages are empty, so the total is (1 + 1) + (2 + 1) = 5 bytes, matching what
        // WriteTo emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(InitialSetting);
      }
      if (monitor_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Monitor);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TuningParameter_CoMS other) {
      if (other == null) {
        return;
      }
      // A sub-message that is set in other is merged field by field into this one, and one is
      // created first if needed. A null in other never clears anything here.
      if (other.initialSetting_ != null) {
        if (initialSetting_ == null) {
          initialSetting_ = new global::Calvetix.SYLEDOR.Device.TuningSettingParameter_CoMS();
        }
        InitialSetting.MergeFrom(other.InitialSetting);
      }
      if (other.monitor_ != null) {
        if (monitor_ == null) {
          monitor_ = new global::Calvetix.SYLEDOR.Device.TuningMonitorParameter_CoMS();
        }
        Monitor.MergeFrom(other.Monitor);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Tags this class does not know
      // are skipped and not stored, so their bytes are gone after re-serializing.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            if (initialSetting_ == null) {
              initialSetting_ = new global::Calvetix.SYLEDOR.Device.TuningSettingParameter_CoMS();
            }
            // ReadMessage merges into the existing sub-message, so if the field appears twice in
            // the input, both occurrences are combined rather than the second replacing the first.
            input.ReadMessage(initialSetting_);
            break;
          }
          case 162: {
            if (monitor_ == null) {
              monitor_ = new global::Calvetix.SYLEDOR.Device.TuningMonitorParameter_CoMS();
            }
            input.ReadMessage(monitor_);
            break;
          }
        }
      }
    }

    /// <summary>データパース用の静的メソッド</summary>
    /// <param name="data">バイナリデータ</param>
    /// <returns>データパース後のインスタンス</returns>
    public static TuningParameter_CoMS ParseFrom(byte[] data) {
      // The parser's factory calls the default constructor, so a sub-message that is missing from
      // the data stays an empty instance rather than null.
      return TuningParameter_CoMS.Parser.ParseFrom(data);
    }

    /// <summary>バイナリデータ出力用メソッド</summary>
    /// <returns>バイナリデータ</returns>
    public byte[] SerializeToByteArray() {
      using (var stream = new System.IO.MemoryStream()) {
        var output = new pb::CodedOutputStream(stream);
        WriteTo(output);
        // CodedOutputStream buffers its writes, so without Flush the MemoryStream may not yet hold
        // every byte when ToArray is called.
        output.Flush();
        if (stream.ToArray().Length == 0) {
          throw new System.ArgumentNullException();
        }
        return stream.ToArray();
      }
    }

    /// <summary>データパース用の静的メソッド</summary>
    /// <param name="bytes">ByteString データ</param>
    /// <returns>データパース後のインスタンス</returns>
    public static TuningParameter_CoMS ParseFromByteArray(byte[] bytes) {
      // Takes the same path as ParseFrom, through the shared static parser.
      return TuningParameter_CoMS.Parser.ParseFrom(bytes);
    }

    private static readonly pb::MessageParser<TuningParameter_CoMS> _parser = new pb::MessageParser<TuningParameter_CoMS>(() => new TuningParameter_CoMS());
  }
}

#endregion Designer generated code
