/*
 * Defines Protocol Buffers message classes and a small factory for the SYLEDOR namespace.
 * ApplicationLogItem carries a numeric error code, two text fields and two nested style messages.
 * It writes them as protobuf wire data through WriteTo and CalculateSize and reads them back
 * through MergeFrom, with a tag for each field. TuningRequestItem wraps a repeated list of
 * TuningItem enum values and adds helpers to fill the list, append to it and copy it.
 * AutoTuningStatusFactory hands out an AutoTuningStatus that starts as NotRun at zero percent.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Reactive.Disposables;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {
    /// <summary>アプリケーションのログ情報を保持したItemクラスです</summary>
    public sealed class ApplicationLogItem : pb::IMessage<ApplicationLogItem> {
      /// <summary>エラーコードの値フィールド番号</summary>
      public const int ErrorCodeFieldNumber = 10;
      /// <summary>
      /// Zero is the proto3 default, so WriteTo, CalculateSize, GetHashCode and MergeFrom all treat
      /// 0 as not set and skip it.
      /// </summary>
      private uint errorCode_;
      /// <summary>サブメッセージの値フィールド番号</summary>
      public const int SubMessageFieldNumber = 20;
      /// <summary>メッセージの値フィールド番号</summary>
      public const int MessageFieldNumber = 30;
      /// <summary>DisplayStyleの値フィールド番号</summary>
      public const int DisplayStyleFieldNumber = 40;
      /// <summary>
      /// The two nested messages may be null; the null checks in WriteTo, CalculateSize,
      /// GetHashCode and MergeFrom decide whether they are present at all.
      /// </summary>
      private DisplayStyle displayStyle_;
      /// <summary>OutputStyleの値フィールド番号</summary>
      public const int OutputStyleFieldNumber = 50;
      private OutputStyle outputStyle_;

      /// <summary>このメッセージタイプのパーサーを返します(必要に応じて生成します)</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<ApplicationLogItem> Parser { get { return _parser; } }

      /// <summary>このメッセージタイプの記述子を返します。(必要に応じて生成します)</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pbr::MessageDescriptor Descriptor {
          // Index 0 must match this message's position in the reflection file descriptor, or
          // descriptor-based tools such as JsonFormatter see the wrong fields.
          get { return global::Calvetix.SYLEDOR.SYLEDORApplicationLogItemReflection.Descriptor.MessageTypes[0]; }
      }

      /// <summary>
      /// The explicit IMessage.Descriptor forwards to the static property, so instance and type
      /// lookups return the same descriptor.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
      }

      /// <summary>
      /// Both strings start as "" rather than null, and the setters reject null, so the Length
      /// checks elsewhere never meet a null string.
      /// </summary>
      private string subMessage_ = "";
      private string message_ = "";

      /// <summary>
      /// デフォルトコンストラクタです。初期化は<c>OnConstruction()</c>で行います
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public ApplicationLogItem() {
        // The constructor leaves both nested messages non-null, so a fresh item writes their tags
        // with an empty body even when nothing was set.
        OnConstruction();
      }

      private void OnConstruction() {
        DisplayStyle = new DisplayStyle();
        OutputStyle = new OutputStyle();
      }

      /// <summary>
      /// このメッセージのコピーを生成します
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public ApplicationLogItem(ApplicationLogItem other) : this() {
        // The copy constructor first runs this(), which creates fresh style objects, and then
        // replaces them with deep clones of the other item's messages, or with null where the
        // other item holds null.
        errorCode_ = other.errorCode_;
        subMessage_ = other.subMessage_;
        message_ = other.message_;
        DisplayStyle = other.displayStyle_ != null ? other.DisplayStyle.Clone() : null;
        OutputStyle = other.outputStyle_ != null ? other.OutputStyle.Clone() : null;
      }

      /// <summary>
      /// このメッセージのクローンを生成します
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public ApplicationLogItem Clone() {
        return new ApplicationLogItem(this);
      }

      /// <summary>エラーコードの値フィールドの取得・設定を行います</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public uint ErrorCode {
        get { return errorCode_; }
        set {
          errorCode_ = value;
        }
      }

      /// <summary>サブメッセージの値フィールドの取得・設定を行います</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public string SubMessage {
        get { return subMessage_; }
        set {
          // ProtoPreconditions.CheckNotNull throws ArgumentNullException on null, which keeps the
          // empty-string invariant that serialization relies on.
          subMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>メッセージの値フィールドの取得・設定を行います</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public string Message {
        get { return message_; }
        set {
          message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>DisplayStyleの値フィールドの取得・設定を行います</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public DisplayStyle DisplayStyle {
        get { return displayStyle_; }
        set {
          displayStyle_ = value;
        }
      }

      /// <summary>OutputStyleの値フィールドの取得・設定を行います</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public OutputStyle OutputStyle {
        get { return outputStyle_; }
        set {
          outputStyle_ = value;
        }
      }

      /// <summary>
      /// このインスタンスを判別します
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override bool Equals(object other) {
        // A null or non-ApplicationLogItem argument becomes null through the as cast, which the
        // typed overload answers with false.
        return Equals(other as ApplicationLogItem);
      }

      /// <summary>
      /// このインスタンスを判別します
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool Equals(ApplicationLogItem other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (ErrorCode != other.ErrorCode) return false;
        if (SubMessage != other.SubMessage) return false;
        if (Message != other.Message) return false;
        // object.Equals is null-safe, so two items whose style is null on both sides compare
        // equal, and null against non-null compares unequal.
        if (!object.Equals(DisplayStyle, other.DisplayStyle)) return false;
        if (!object.Equals(OutputStyle, other.OutputStyle)) return false;
        return true;
      }

      /// <summary>
      /// このインスタンスのハッシュコードを計算します
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        // The hash starts at 1 and XORs in only non-default fields, so items that differ only by a
        // field left at its default still hash the same as Equals expects.
        int hash = 1;
        if (ErrorCode != 0) hash ^= ErrorCode.GetHashCode();
        if (SubMessage.Length != 0) hash ^= SubMessage.GetHashCode();
        if (Message.Length != 0) hash ^= Message.GetHashCode();
        if (displayStyle_ != null) hash ^= DisplayStyle.GetHashCode();
        if (outputStyle_ != null) hash ^= OutputStyle.GetHashCode();
        return hash;
      }

      /// <summary>
      /// このインスタンスの文字列表現を生成します
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      /// <summary>
      /// このインスタンスのデータを書きこみます
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        // Each tag is (field number << 3) | wire type as a varint: field 10 varint gives 80 in one
        // byte, and field 20 length-delimited gives 162, encoded as the two bytes 162, 1.
        if (ErrorCode != 0) {
          output.WriteRawTag(80);
          output.WriteUInt32(ErrorCode);
        }
        if (SubMessage.Length != 0) {
          output.WriteRawTag(162, 1);
          output.WriteString(SubMessage);
        }
        if (Message.Length != 0) {
          output.WriteRawTag(242, 1);
          output.WriteString(Message);
        }
        if (displayStyle_ != null) {
          // Field 40 length-delimited is 322, which as a varint splits into 194 (322 & 127 = 66,
          // plus the 128 continuation bit) and 2 (322 >> 7).
          output.WriteRawTag(194, 2);
          output.WriteMessage(DisplayStyle);
        }
        if (outputStyle_ != null) {
          // Field 50 gives 402, written as 146, 3 by the same split.
          output.WriteRawTag(146, 3);
          output.WriteMessage(OutputStyle);
        }
      }

      /// <summary>
      /// このインスタンスのサイズを計算します(通信用)
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (ErrorCode != 0) {
          // Each field adds its own tag length: 1 byte for tag 80, which is under 128, and 2 bytes
          // for every larger tag. The Compute helpers add the value and, for strings and messages,
          // the length prefix.
          size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ErrorCode);
        }
        if (SubMessage.Length != 0) {
          size += 2 + pb::CodedOutputStream.ComputeStringSize(SubMessage);
        }
        if (Message.Length != 0) {
          size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
        }
        if (displayStyle_ != null) {
          size += 2 + pb::CodedOutputStream.ComputeMessageSize(DisplayStyle);
        }
        if (outputStyle_ != null) {
          size += 2 + pb::CodedOutputStream.ComputeMessageSize(OutputStyle);
        }
        return size;
      }

      /// <summary>
      /// 他のメッセージの値をマージします
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(ApplicationLogItem other) {
        if (other == null) {
          return;
        }
        // Scalars are copied only when the other item holds a non-default value, so a merge cannot
        // reset an existing code or text back to 0 or "".
        if (other.ErrorCode != 0) {
          ErrorCode = other.ErrorCode;
        }
        if (other.SubMessage.Length != 0) {
          SubMessage = other.SubMessage;
        }
        if (other.Message.Length != 0) {
          Message = other.Message;
        }
        if (other.displayStyle_ != null) {
          // A missing nested message is created before the recursive merge, so field values from
          // both sides are combined rather than one style replacing the other.
          if (displayStyle_ == null) {
            DisplayStyle = new global::Calvetix.SYLEDOR.DisplayStyle();
          }
          DisplayStyle.MergeFrom(other.DisplayStyle);
        }
        if (other.outputStyle_ != null) {
          if (outputStyle_ == null) {
            OutputStyle = new global::Calvetix.SYLEDOR.OutputStyle();
          }
          OutputStyle.MergeFrom(other.OutputStyle);
        }
      }

      /// <summary>
      /// 入力からデータを取得します
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // ReadTag returns 0 at the end of the input, which ends the loop; unknown tags are
        // skipped, so data from newer field sets still parses.
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              input.SkipLastField();
              break;
            case 80: {
              ErrorCode = input.ReadUInt32();
              break;
            }
            case 162: {
              SubMessage = input.ReadString();
              break;
            }
            case 242: {
              Message = input.ReadString();
              break;
            }
            case 322: {
              // If the same nested field appears again in the stream, ReadMessage merges into the
              // existing instance instead of replacing it.
              if (displayStyle_ == null) {
                DisplayStyle = new global::Calvetix.SYLEDOR.DisplayStyle();
              }
              input.ReadMessage(DisplayStyle);
              break;
            }
            case 402: {
              if (outputStyle_ == null) {
                OutputStyle = new global::Calvetix.SYLEDOR.OutputStyle();
              }
              input.ReadMessage(OutputStyle);
              break;
            }
          }
        }
      }

      /// <summary>
      /// The parser builds a new empty ApplicationLogItem for each parse and then fills it through
      /// MergeFrom.
      /// </summary>
      private static readonly pb::MessageParser<ApplicationLogItem> _parser = new pb::MessageParser<ApplicationLogItem>(() => new ApplicationLogItem());
    }

    /// <summary>
    /// Protobuf message for a request that lists TuningItem enum values; the list is the only field
    /// and is never null.
    /// </summary>
    public sealed class TuningRequestItem : pb::IMessage<TuningRequestItem> {
      /// <summary>項目リストの値フィールド番号</summary>
      public const int RequestItemListFieldNumber = 10;

      /// <summary>
      /// TuningItemの値を全てリストに追加します.
      /// </summary>
      public void SetAllConditions()
      {
          // Appends every value that Enum.GetValues returns; Add does not check for duplicates, so
          // calling this twice lists each item twice.
          foreach (TuningItem item in Enum.GetValues(typeof(TuningItem)))
          {
              Add(item);
          }
      }
      /// <summary>
      /// 項目をリストの末尾に追加します.
      /// </summary>
      /// <param name="item"></param>
      /// <returns></returns>
      public int Add(TuningItem item)
      {
          // Returns the count after appending: on an empty list the first Add returns 1, and the
          // second returns 2.
          RequestItemList.Add(item);
          return RequestItemList.Count;
      }
      /// <summary>
      /// 条件項目のリストを取得します.
      /// </summary>
      /// <returns></returns>
      public List<TuningItem> GetItemList()
      {
          // Returns a separate List copy, so changes to the result leave the message's
          // RequestItemList untouched.
          return new List<TuningItem>(RequestItemList);
      }
      /// <summary>
      /// このメッセージタイプのパーサーを返します(必要に応じて生成します)
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<TuningRequestItem> Parser { get { return _parser; } }

      /// <summary>このメッセージタイプの記述子を返します。(必要に応じて生成します)</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pbr::MessageDescriptor Descriptor {
          // The descriptor is the third message type (index 2) of SYLEDORAutoTuningInfoReflection,
          // and that position has to match the declaration order there.
          get { return global::Calvetix.SYLEDOR.SYLEDORAutoTuningInfoReflection.Descriptor.MessageTypes[2]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
      }

      private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.TuningItem> requestItemList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.TuningItem>();

      /// <summary>
      /// デフォルトコンストラクタです
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public TuningRequestItem() {
      }

      /// <summary>
      /// このメッセージのコピーを生成します
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public TuningRequestItem(TuningRequestItem other) : this() {
        // RepeatedField.Clone gives this copy its own list, so later Adds on either message do not
        // show up in the other.
        requestItemList_ = other.requestItemList_.Clone();
      }

      /// <summary>
      /// このメッセージのクローンを生成します
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public TuningRequestItem Clone() {
        return new TuningRequestItem(this);
      }

      /// <summary>項目リストの値フィールドの取得を行います</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public pbc::RepeatedField<global::Calvetix.SYLEDOR.TuningItem> RequestItemList {
        // The property has only a getter; callers change the contents through the returned
        // RepeatedField rather than by swapping the list.
        get { return requestItemList_; }
      }

      /// <summary>
      /// このインスタンスを判別します
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override bool Equals(object other) {
        return Equals(other as TuningRequestItem);
      }

      /// <summary>
      /// このインスタンスを判別します
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool Equals(TuningRequestItem other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // RepeatedField equality compares element by element in order, so the same items in a
        // different order are unequal.
        if(!requestItemList_.Equals(other.requestItemList_)) return false;
        return true;
      }

      /// <summary>
      /// このインスタンスのハッシュコードを計算します
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        int hash = 1;
        hash ^= requestItemList_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// このインスタンスの文字列表現を生成します
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      /// <summary>
      /// このインスタンスのデータを書きこみます
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        // The codec carries tag 82, so the list is written packed: one tag, a length, then every
        // enum as a varint. An empty list writes nothing.
        requestItemList_.WriteTo(output, _repeated_requestItemList_codec);
      }

      /// <summary>
      /// このインスタンスのサイズを計算します(通信用)
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        size += requestItemList_.CalculateSize(_repeated_requestItemList_codec);
        return size;
      }

      /// <summary>
      /// 他のメッセージの値をマージします
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(TuningRequestItem other) {
        if (other == null) {
          return;
        }
        // Merging appends the other message's items after the current ones instead of replacing
        // them, so duplicates build up.
        requestItemList_.Add(other.requestItemList_);
      }

      /// <summary>
      /// 入力からデータを取得します
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              input.SkipLastField();
              break;
            // Tag 80 is field 10 as a single unpacked varint and tag 82 is the packed
            // length-delimited form; AddEntriesFrom accepts both, so either encoding reads into
            // the same list.
            case 80:
            case 82: {
              requestItemList_.AddEntriesFrom(input, _repeated_requestItemList_codec);
              break;
            }
          }
        }
      }
      private static readonly pb::MessageParser<TuningRequestItem> _parser = new pb::MessageParser<TuningRequestItem>(() => new TuningRequestItem());
      /// <summary>
      /// Enum values travel as their int value in both directions, so a number with no named
      /// TuningItem member is still cast through rather than rejected.
      /// </summary>
      private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.TuningItem> _repeated_requestItemList_codec
          = pb::FieldCodec.ForEnum(82, x => (int) x, x => (global::Calvetix.SYLEDOR.TuningItem) x);
    }

    /// <summary>
    /// 自動チューニング状態の生成クラス
    /// </summary>
    public static class AutoTuningStatusFactory
    {
        /// <summary>
        /// AutoTuningStatus型のインスタンスを返します.
        /// </summary>
        /// <returns></returns>
        public static AutoTuningStatus Create()
        {
            // A new status is set to NotRun with Percent 0 through the object initializer, so
            // every caller starts from the same state.
            return new AutoTuningStatus()
            {
                TuningStatus = TuningStatus.NotRun,
                Percent = 0,
            };
        }
    }


}
