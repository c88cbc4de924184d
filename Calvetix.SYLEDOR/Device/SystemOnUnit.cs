/*
 * Holds seven on/off flags and reads and writes them in the Protocol Buffers wire format, one bool
 * field each, numbered 10 through 70 in steps of ten. Only true flags reach the wire: WriteTo
 * emits a tag and a one-byte bool for each true flag in field order, and CalculateSize adds the
 * same byte counts. Reading runs through Parser into MergeFrom(CodedInputStream), where the last
 * value read for a tag wins. MergeFrom(SystemOnUnit) copies only flags that are true in the
 * source, so a merge can switch flags on but never off; to turn one off, assign the property
 * directly. Equals, GetHashCode and the copy constructor each cover all seven flags.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  public sealed class SystemOnUnit : pb::IMessage<SystemOnUnit> {
    /// <summary>
    /// Shared parser; its factory hands each parse a new instance, all flags false.
    /// </summary>
    private static readonly pb::MessageParser<SystemOnUnit> _parser = new pb::MessageParser<SystemOnUnit>(() => new SystemOnUnit());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemOnUnit> Parser { get { return _parser; } }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Fetched by index from the descriptor's message list, so it depends on that list's order.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemOnUnit() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemOnUnit(SystemOnUnit other) : this() {
      // Every field is a bool, so a plain field copy already gives a fully independent instance.
      isRPAndTMPOn_ = other.isRPAndTMPOn_;
      isNebulizingGasOn_ = other.isNebulizingGasOn_;
      isDryingGasOn_ = other.isDryingGasOn_;
      isHeatingGasOn_ = other.isHeatingGasOn_;
      isDLHeatingOn_ = other.isDLHeatingOn_;
      isHeatingGasTemperatureOn_ = other.isHeatingGasTemperatureOn_;
      isAPCITemperatureOn_ = other.isAPCITemperatureOn_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemOnUnit Clone() {
      return new SystemOnUnit(this);
    }

    /// <summary>Field number for the "isRPAndTMPOn" field.</summary>
    public const int IsRPAndTMPOnFieldNumber = 10;
    /// <summary>
    /// False is the default and is never written, so false and absent decode the same way.
    /// </summary>
    private bool isRPAndTMPOn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsRPAndTMPOn {
      get { return isRPAndTMPOn_; }
      set {
        isRPAndTMPOn_ = value;
      }
    }

    /// <summary>Field number for the "isNebulizingGasOn" field.</summary>
    public const int IsNebulizingGasOnFieldNumber = 20;
    private bool isNebulizingGasOn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsNebulizingGasOn {
      get { return isNebulizingGasOn_; }
      set {
        isNebulizingGasOn_ = value;
      }
    }

    /// <summary>Field number for the "isDryingGasOn" field.</summary>
    public const int IsDryingGasOnFieldNumber = 30;
    private bool isDryingGasOn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsDryingGasOn {
      get { return isDryingGasOn_; }
      set {
        isDryingGasOn_ = value;
      }
    }

    /// <summary>Field number for the "isHeatingGasOn" field.</summary>
    public const int IsHeatingGasOnFieldNumber = 40;
    private bool isHeatingGasOn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsHeatingGasOn {
      get { return isHeatingGasOn_; }
      set {
        isHeatingGasOn_ = value;
      }
    }

    /// <summary>Field number for the "isDLHeatingOn" field.</summary>
    public const int IsDLHeatingOnFieldNumber = 50;
    private bool isDLHeatingOn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsDLHeatingOn {
      get { return isDLHeatingOn_; }
      set {
        isDLHeatingOn_ = value;
      }
    }

    /// <summary>Field number for the "isHeatingGasTemperatureOn" field.</summary>
    public const int IsHeatingGasTemperatureOnFieldNumber = 60;
    private bool isHeatingGasTemperatureOn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsHeatingGasTemperatureOn {
      get { return isHeatingGasTemperatureOn_; }
      set {
        isHeatingGasTemperatureOn_ = value;
      }
    }

    /// <summary>Field number for the "isAPCITemperatureOn" field.</summary>
    public const int IsAPCITemperatureOnFieldNumber = 70;
    private bool isAPCITemperatureOn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAPCITemperatureOn {
      get { return isAPCITemperatureOn_; }
      set {
        isAPCITemperatureOn_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any object that is not a SystemOnUnit becomes null through "as" and compares as not equal.
      return Equals(other as SystemOnUnit);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemOnUnit other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // All seven flags must match; the first difference returns false.
      if (IsRPAndTMPOn != other.IsRPAndTMPOn) return false;
      if (IsNebulizingGasOn != other.IsNebulizingGasOn) return false;
      if (IsDryingGasOn != other.IsDryingGasOn) return false;
      if (IsHeatingGasOn != other.IsHeatingGasOn) return false;
      if (IsDLHeatingOn != other.IsDLHeatingOn) return false;
      if (IsHeatingGasTemperatureOn != other.IsHeatingGasTemperatureOn) return false;
      if (IsAPCITemperatureOn != other.IsAPCITemperatureOn) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // False flags are left out, matching WriteTo; a message with every flag false hashes to 1.
      if (IsRPAndTMPOn != false) hash ^= IsRPAndTMPOn.GetHashCode();
      if (IsNebulizingGasOn != false) hash ^= IsNebulizingGasOn.GetHashCode();
      if (IsDryingGasOn != false) hash ^= IsDryingGasOn.GetHashCode();
      if (IsHeatingGasOn != false) hash ^= IsHeatingGasOn.GetHashCode();
      if (IsDLHeatingOn != false) hash ^= IsDLHeatingOn.GetHashCode();
      if (IsHeatingGasTemperatureOn != false) hash ^= IsHeatingGasTemperatureOn.GetHashCode();
      if (IsAPCITemperatureOn != false) hash ^= IsAPCITemperatureOn.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // 80 is field 10 shifted left by three with wire type 0, a single tag byte, then one byte
      // for true.
      if (IsRPAndTMPOn != false) {
        output.WriteRawTag(80);
        output.WriteBool(IsRPAndTMPOn);
      }
      if (IsNebulizingGasOn != false) {
        // Tag 160 (field 20) is above 127, so it takes two bytes: 160 & 127 = 32, with the high
        // bit set gives 160, then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteBool(IsNebulizingGasOn);
      }
      if (IsDryingGasOn != false) {
        // Tag 240 (field 30): 240 & 127 = 112, with the high bit set gives 240, then 240 >> 7 = 1.
        output.WriteRawTag(240, 1);
        output.WriteBool(IsDryingGasOn);
      }
      if (IsHeatingGasOn != false) {
        // Tag 320 (field 40): 320 & 127 = 64, with the high bit set gives 192, then 320 >> 7 = 2.
        output.WriteRawTag(192, 2);
        output.WriteBool(IsHeatingGasOn);
      }
      if (IsDLHeatingOn != false) {
        // Tag 400 (field 50): 400 & 127 = 16, with the high bit set gives 144, then 400 >> 7 = 3.
        output.WriteRawTag(144, 3);
        output.WriteBool(IsDLHeatingOn);
      }
      if (IsHeatingGasTemperatureOn != false) {
        // Tag 480 (field 60): 480 & 127 = 96, with the high bit set gives 224, then 480 >> 7 = 3.
        output.WriteRawTag(224, 3);
        output.WriteBool(IsHeatingGasTemperatureOn);
      }
      if (IsAPCITemperatureOn != false) {
        // Tag 560 (field 70): 560 & 127 = 48, with the high bit set gives 176, then 560 >> 7 = 4.
        output.WriteRawTag(176, 4);
        output.WriteBool(IsAPCITemperatureOn);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsRPAndTMPOn != false) {
        // The only flag with a one-byte tag: 1 tag byte plus 1 bool byte.
        size += 1 + 1;
      }
      if (IsNebulizingGasOn != false) {
        // Every later flag has a two-byte tag, so each true one adds 2 + 1 bytes.
        size += 2 + 1;
      }
      if (IsDryingGasOn != false) {
        size += 2 + 1;
      }
      if (IsHeatingGasOn != false) {
        size += 2 + 1;
      }
      if (IsDLHeatingOn != false) {
        size += 2 + 1;
      }
      if (IsHeatingGasTemperatureOn != false) {
        size += 2 + 1;
      }
      if (IsAPCITemperatureOn != false) {
        size += 2 + 1;
      }
      // Ranges from 0 with every flag false to 2 + 6 × 3 = 20 with all seven true.
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemOnUnit other) {
      if (other == null) {
        return;
      }
      // A false flag in the source counts as unset, so it never overwrites a true flag here.
      if (other.IsRPAndTMPOn != false) {
        IsRPAndTMPOn = other.IsRPAndTMPOn;
      }
      if (other.IsNebulizingGasOn != false) {
        IsNebulizingGasOn = other.IsNebulizingGasOn;
      }
      if (other.IsDryingGasOn != false) {
        IsDryingGasOn = other.IsDryingGasOn;
      }
      if (other.IsHeatingGasOn != false) {
        IsHeatingGasOn = other.IsHeatingGasOn;
      }
      if (other.IsDLHeatingOn != false) {
        IsDLHeatingOn = other.IsDLHeatingOn;
      }
      if (other.IsHeatingGasTemperatureOn != false) {
        IsHeatingGasTemperatureOn = other.IsHeatingGasTemperatureOn;
      }
      if (other.IsAPCITemperatureOn != false) {
        IsAPCITemperatureOn = other.IsAPCITemperatureOn;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is used up, which ends the loop; a repeated tag simply
      // overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not stored, so they do not survive a write back out.
            input.SkipLastField();
            break;
          case 80: {
            IsRPAndTMPOn = input.ReadBool();
            break;
          }
          case 160: {
            IsNebulizingGasOn = input.ReadBool();
            break;
          }
          case 240: {
            IsDryingGasOn = input.ReadBool();
            break;
          }
          // 320 is field 40 shifted left by three with wire type 0.
          case 320: {
            IsHeatingGasOn = input.ReadBool();
            break;
          }
          // 400 is field 50 shifted left by three with wire type 0.
          case 400: {
            IsDLHeatingOn = input.ReadBool();
            break;
          }
          // 480 is field 60 shifted left by three with wire type 0.
          case 480: {
            IsHeatingGasTemperatureOn = input.ReadBool();
            break;
          }
          // 560 is field 70 shifted left by three with wire type 0.
          case 560: {
            IsAPCITemperatureOn = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
