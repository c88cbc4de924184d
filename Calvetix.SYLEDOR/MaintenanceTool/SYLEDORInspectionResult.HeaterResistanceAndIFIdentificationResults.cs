/*
 * Two protobuf result messages that each wrap one or two nested result elements and add a derived
 * OverAllResult, which folds the element results into one InspectionResult. Unlike a plain
 * protobuf message, OnConstruction allocates every nested element, so new and parsed instances
 * start with non-null children. WriteTo then emits those children even when they hold only
 * defaults. OverAllResult and Clear read the children without null checks, so callers must keep
 * them set. Cloning, equality and merging follow the usual protobuf pattern, with nested elements
 * merged field by field rather than replaced.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using Calvetix.SYLEDOR.Device;
namespace Calvetix.SYLEDOR.MaintenanceTool {

  /// <summary>
  /// ヒータ抵抗検査結果 詳細
  /// </summary>
  public sealed class HeaterResistanceInspectionResults : pb::IMessage<HeaterResistanceInspectionResults> {
    private static readonly pb::MessageParser<HeaterResistanceInspectionResults> _parser = new pb::MessageParser<HeaterResistanceInspectionResults>(() => new HeaterResistanceInspectionResults());
    /// <summary>
    /// The parser's factory goes through the public constructor, so parsed messages get their
    /// children from OnConstruction before any bytes are read.
    /// </summary>
    public static pb::MessageParser<HeaterResistanceInspectionResults> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Position 6 in the shared file descriptor's message list; the index is tied to declaration
      // order there.
      get { return global::Calvetix.SYLEDOR.MaintenanceTool.SYLEDORInspectionResultReflection.Descriptor.MessageTypes[6]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Field 10 is encoded with tag 82 = 10 &lt;&lt; 3 | 2, because a nested message is
    /// length-delimited.
    /// </summary>
    public const int CartridgeHeaterAssyFieldNumber = 10;
    private global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement cartridgeHeaterAssy_;
    public global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement CartridgeHeaterAssy {
      get { return cartridgeHeaterAssy_; }
      set {
        cartridgeHeaterAssy_ = value;
      }
    }

    /// <summary>
    /// Field 20 is encoded with tag 162, written as the two varint bytes 162, 1.
    /// </summary>
    public const int EsiHeaterAssyFieldNumber = 20;
    private global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement esiHeaterAssy_;
    public global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement EsiHeaterAssy {
      get { return esiHeaterAssy_; }
      set {
        esiHeaterAssy_ = value;
      }
    }

    /// <summary>
    /// Derived and never serialized; it reads Result on both elements, so both must be non-null.
    /// </summary>
    public InspectionResult OverAllResult {
      get
      {
        // Success requires both elements to succeed; for example, a succeeded cartridge element
        // with a not-inspected ESI element skips this branch and the failure branch and falls
        // through to NotInspected.
        if (this.CartridgeHeaterAssy.Result.IsSucceeded() &&
            this.EsiHeaterAssy.Result.IsSucceeded())
        {
          return InspectionResult.Success;
        }
        else if (this.CartridgeHeaterAssy.Result.IsFailed() ||
                 this.EsiHeaterAssy.Result.IsFailed())
        {
          // At least one element failed here; if the cartridge element did not fail, the ESI
          // element is the failed one, so its own Result value is returned.
          if (!this.CartridgeHeaterAssy.Result.IsFailed())
          {
            return this.EsiHeaterAssy.Result;
          }
          else
          {
            // When both elements failed, the cartridge heater's Result is the one reported.
            return this.CartridgeHeaterAssy.Result;
          }
        }
        else
        {
          return InspectionResult.NotInspected;
        }
      }
    }

    public void Clear()
    {
        // Delegates to each element's Clear and keeps the element objects; throws
        // NullReferenceException if either has been set to null.
        this.CartridgeHeaterAssy.Clear();
        this.EsiHeaterAssy.Clear();
    }

    /// <summary>Constructor for use with parsing</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HeaterResistanceInspectionResults() {
      OnConstruction();
    }

    private void OnConstruction() {
      // Allocates the children before any parse or property access, which OverAllResult and Clear
      // rely on.
      CartridgeHeaterAssy = new global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement();
      EsiHeaterAssy = new global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HeaterResistanceInspectionResults(HeaterResistanceInspectionResults other) : this() {
      // this() has already allocated fresh elements; they are replaced by deep clones, or by null
      // where the source child is null, so the copy shares no element with the source.
      CartridgeHeaterAssy = other.cartridgeHeaterAssy_ != null ? other.CartridgeHeaterAssy.Clone() : null;
      EsiHeaterAssy = other.esiHeaterAssy_ != null ? other.EsiHeaterAssy.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HeaterResistanceInspectionResults Clone() {
      return new HeaterResistanceInspectionResults(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as HeaterResistanceInspectionResults);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(HeaterResistanceInspectionResults other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and otherwise defers to the element's own Equals.
      if (!object.Equals(CartridgeHeaterAssy, other.CartridgeHeaterAssy)) return false;
      if (!object.Equals(EsiHeaterAssy, other.EsiHeaterAssy)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A null child adds nothing; with both present, the hash is 1 XOR the two element hashes.
      if (cartridgeHeaterAssy_ != null) hash ^= CartridgeHeaterAssy.GetHashCode();
      if (esiHeaterAssy_ != null) hash ^= EsiHeaterAssy.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (cartridgeHeaterAssy_ != null) {
        // Written whenever the reference is non-null, even if the element holds only defaults,
        // because the tag itself marks the child as present.
        output.WriteRawTag(82);
        output.WriteMessage(CartridgeHeaterAssy);
      }
      if (esiHeaterAssy_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(EsiHeaterAssy);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (cartridgeHeaterAssy_ != null) {
        // One tag byte for field 10 and two for field 20; ComputeMessageSize includes the nested
        // message's length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CartridgeHeaterAssy);
      }
      if (esiHeaterAssy_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(EsiHeaterAssy);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(HeaterResistanceInspectionResults other) {
      if (other == null) {
        return;
      }
      // Merges into the existing child instead of replacing it, so fields the source element
      // leaves at defaults keep this element's values; a missing child is created first.
      if (other.cartridgeHeaterAssy_ != null) {
        if (cartridgeHeaterAssy_ == null) {
          cartridgeHeaterAssy_ = new global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement();
        }
        CartridgeHeaterAssy.MergeFrom(other.CartridgeHeaterAssy);
      }
      if (other.esiHeaterAssy_ != null) {
        if (esiHeaterAssy_ == null) {
          esiHeaterAssy_ = new global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement();
        }
        EsiHeaterAssy.MergeFrom(other.EsiHeaterAssy);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            // The child is normally already allocated by OnConstruction; this covers a child that
            // was set to null.
            if (cartridgeHeaterAssy_ == null) {
              cartridgeHeaterAssy_ = new global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement();
            }
            // ReadMessage merges the nested bytes into the existing element, so repeated
            // occurrences of field 10 accumulate instead of replacing each other.
            input.ReadMessage(cartridgeHeaterAssy_);
            break;
          }
          case 162: {
            if (esiHeaterAssy_ == null) {
              esiHeaterAssy_ = new global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement();
            }
            input.ReadMessage(esiHeaterAssy_);
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// ステージ判別組込検査結果 詳細
  /// </summary>
  public sealed class IFIdentificationInspectionResults : pb::IMessage<IFIdentificationInspectionResults> {
    private static readonly pb::MessageParser<IFIdentificationInspectionResults> _parser = new pb::MessageParser<IFIdentificationInspectionResults>(() => new IFIdentificationInspectionResults());
    public static pb::MessageParser<IFIdentificationInspectionResults> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Position 16 in the shared file descriptor's message list; the index is tied to declaration
      // order there.
      get { return global::Calvetix.SYLEDOR.MaintenanceTool.SYLEDORInspectionResultReflection.Descriptor.MessageTypes[16]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Field 10, encoded as tag 82 because the CheckResultElement is length-delimited.
    /// </summary>
    public const int DuisIdentificationFieldNumber = 10;
    private global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement duisIdentification_;
    public global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement DuisIdentification {
      get { return duisIdentification_; }
      set {
        duisIdentification_ = value;
      }
    }

    /// <summary>
    /// Single-element form of the same rule: Success on success, the element's own Result on
    /// failure so the specific failure value is kept, and NotInspected otherwise; it needs
    /// DuisIdentification to be non-null.
    /// </summary>
    public InspectionResult OverAllResult {
      get
      {
        if (this.DuisIdentification.Result.IsSucceeded())
        {
          return InspectionResult.Success;
        }
        else if (this.DuisIdentification.Result.IsFailed())
        {
          return this.DuisIdentification.Result;
        }
        else
        {
          return InspectionResult.NotInspected;
        }
      }
    }

    public void Clear()
    {
        // Resets the nested element in place; throws NullReferenceException if DuisIdentification
        // was set to null.
        this.DuisIdentification.Clear();
    }

    /// <summary>Constructor for use with parsing</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IFIdentificationInspectionResults() {
      OnConstruction();
    }

    private void OnConstruction() {
      // Allocates the child so that OverAllResult, Clear and the parser all start from a non-null
      // element.
      DuisIdentification = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IFIdentificationInspectionResults(IFIdentificationInspectionResults other) : this() {
      // Replaces the element that this() created with a deep clone, or with null when the source
      // has none.
      DuisIdentification = other.duisIdentification_ != null ? other.DuisIdentification.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IFIdentificationInspectionResults Clone() {
      return new IFIdentificationInspectionResults(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as IFIdentificationInspectionResults);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(IFIdentificationInspectionResults other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles a null on either side before calling the element's Equals.
      if (!object.Equals(DuisIdentification, other.DuisIdentification)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (duisIdentification_ != null) hash ^= DuisIdentification.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Emitted even for a default-only element, since presence is carried by the tag.
      if (duisIdentification_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(DuisIdentification);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (duisIdentification_ != null) {
        // One byte covers tag 82; ComputeMessageSize adds the length prefix and the element's own
        // size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DuisIdentification);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(IFIdentificationInspectionResults other) {
      if (other == null) {
        return;
      }
      // Merges into the existing element field by field, creating it only if it is missing.
      if (other.duisIdentification_ != null) {
        if (duisIdentification_ == null) {
          duisIdentification_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
        }
        DuisIdentification.MergeFrom(other.DuisIdentification);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            // The null check covers a child set to null after construction; ReadMessage then
            // merges into this element in place.
            if (duisIdentification_ == null) {
              duisIdentification_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
            }
            input.ReadMessage(duisIdentification_);
            break;
          }
        }
      }
    }
  }
}

#endregion Designer generated code
