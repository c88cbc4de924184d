/*
 * Holds one int and five string identifiers as a protobuf message, under field numbers 10, 20, 30,
 * 40, 50 and 60. Parser builds each instance through the parameterless constructor and fills it
 * with MergeFrom(CodedInputStream). WriteTo and CalculateSize must agree field by field, so the
 * byte count CalculateSize reports matches what WriteTo emits. Proto3 rules apply throughout: a
 * zero id or an empty string counts as unset, so it is not written, hashed or copied by a merge.
 * Clear puts an instance back into that all-default state in place.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.MaintenanceTool {

  /// <summary>
  /// 検査ユーザー情報
  /// </summary>
  public sealed class InspectionProfile : pb::IMessage<InspectionProfile> {
    /// <summary>
    /// The parser is shared and holds no state; its factory calls the public constructor, so parsed
    /// messages start with empty strings, never null.
    /// </summary>
    private static readonly pb::MessageParser<InspectionProfile> _parser = new pb::MessageParser<InspectionProfile>(() => new InspectionProfile());
    public static pb::MessageParser<InspectionProfile> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Finds this message by position 1 in the file descriptor's message list, so the index is
      // tied to declaration order there.
      get { return global::Calvetix.SYLEDOR.MaintenanceTool.SYLEDORInspectionResultReflection.Descriptor.MessageTypes[1]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int UserIdFieldNumber = 10;
    private int userId_;
    /// <returns>ユーザーＩＤ</returns>
    public int UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    public const int UserNameFieldNumber = 20;
    private string userName_ = "";
    /// <returns>ユーザー名</returns>
    public string UserName {
      get { return userName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so every string field stays non-null
        // and the Length checks elsewhere never dereference null.
        userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int PartsNumberFieldNumber = 30;
    private string partsNumber_ = "";
    /// <returns>装置部品番号</returns>
    public string PartsNumber {
      get { return partsNumber_; }
      set {
        partsNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int SerialNumberFieldNumber = 40;
    private string serialNumber_ = "";
    /// <returns>装置製造番号</returns>
    public string SerialNumber {
      get { return serialNumber_; }
      set {
        serialNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int OrderNumberFieldNumber = 50;
    private string orderNumber_ = "";
    /// <returns>工事番号</returns>
    public string OrderNumber {
      get { return orderNumber_; }
      set {
        orderNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int FactoryIdFieldNumber = 60;
    private string factoryId_ = "";
    /// <returns>工場ＩＤ</returns>
    public string FactoryId {
      get { return factoryId_; }
      set {
        factoryId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public void Clear()
    {
        // Assigns the proto3 defaults through the setters; afterwards WriteTo emits nothing and
        // CalculateSize returns 0.
        this.PartsNumber = "";
        this.UserId = 0;
        this.UserName = "";
        this.OrderNumber = "";
        this.SerialNumber = "";
        this.FactoryId = "";
    }

    /// <summary>Constructor for use with parsing</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InspectionProfile() {
      OnConstruction();
    }

    private void OnConstruction() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InspectionProfile(InspectionProfile other) : this() {
      // Copies the fields directly; strings are immutable, so sharing the references still gives
      // an independent copy.
      userId_ = other.userId_;
      userName_ = other.userName_;
      partsNumber_ = other.partsNumber_;
      serialNumber_ = other.serialNumber_;
      orderNumber_ = other.orderNumber_;
      factoryId_ = other.factoryId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InspectionProfile Clone() {
      return new InspectionProfile(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as InspectionProfile);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(InspectionProfile other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Each string is compared ordinally with !=; the order of checks only decides which mismatch
      // returns first.
      if (UserId != other.UserId) return false;
      if (UserName != other.UserName) return false;
      if (PartsNumber != other.PartsNumber) return false;
      if (SerialNumber != other.SerialNumber) return false;
      if (OrderNumber != other.OrderNumber) return false;
      if (FactoryId != other.FactoryId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so a fully default message hashes to 1.
      int hash = 1;
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (UserName.Length != 0) hash ^= UserName.GetHashCode();
      if (PartsNumber.Length != 0) hash ^= PartsNumber.GetHashCode();
      if (SerialNumber.Length != 0) hash ^= SerialNumber.GetHashCode();
      if (OrderNumber.Length != 0) hash ^= OrderNumber.GetHashCode();
      if (FactoryId.Length != 0) hash ^= FactoryId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 80 is field 10 with wire type 0 (varint): 10 << 3 | 0.
      if (UserId != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(UserId);
      }
      if (UserName.Length != 0) {
        // Field 20 with wire type 2 gives tag 162, which takes two varint bytes: 162 & 127 = 34,
        // plus the continuation bit, gives 162, then 162 >> 7 = 1.
        output.WriteRawTag(162, 1);
        output.WriteString(UserName);
      }
      if (PartsNumber.Length != 0) {
        output.WriteRawTag(242, 1);
        output.WriteString(PartsNumber);
      }
      if (SerialNumber.Length != 0) {
        // The same rule applies to field 40: 40 << 3 | 2 = 322 = 2 * 128 + 66, which encodes as 66
        // + 128 = 194 followed by 2.
        output.WriteRawTag(194, 2);
        output.WriteString(SerialNumber);
      }
      if (OrderNumber.Length != 0) {
        output.WriteRawTag(146, 3);
        output.WriteString(OrderNumber);
      }
      if (FactoryId.Length != 0) {
        output.WriteRawTag(226, 3);
        output.WriteString(FactoryId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId != 0) {
        // Field 10's tag fits in one byte, hence the 1; each string field's tag needs two bytes,
        // hence the 2s below.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserId);
      }
      if (UserName.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(UserName);
      }
      if (PartsNumber.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(PartsNumber);
      }
      if (SerialNumber.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(SerialNumber);
      }
      if (OrderNumber.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(OrderNumber);
      }
      if (FactoryId.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(FactoryId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(InspectionProfile other) {
      // A null source leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can never reset a field to 0 or to an empty
      // string.
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.UserName.Length != 0) {
        UserName = other.UserName;
      }
      if (other.PartsNumber.Length != 0) {
        PartsNumber = other.PartsNumber;
      }
      if (other.SerialNumber.Length != 0) {
        SerialNumber = other.SerialNumber;
      }
      if (other.OrderNumber.Length != 0) {
        OrderNumber = other.OrderNumber;
      }
      if (other.FactoryId.Length != 0) {
        FactoryId = other.FactoryId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; the cases match full encoded
      // tags, such as 162 for field 20, not field numbers.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown fields are skipped and dropped, so they do not survive a parse followed by a
            // write.
            input.SkipLastField();
            break;
          case 80: {
            // A field that appears again overwrites the earlier value, so the last occurrence in
            // the stream wins.
            UserId = input.ReadInt32();
            break;
          }
          case 162: {
            UserName = input.ReadString();
            break;
          }
          case 242: {
            PartsNumber = input.ReadString();
            break;
          }
          case 322: {
            SerialNumber = input.ReadString();
            break;
          }
          case 402: {
            OrderNumber = input.ReadString();
            break;
          }
          case 482: {
            FactoryId = input.ReadString();
            break;
          }
        }
      }
    }
  }
}

#endregion Designer generated code
