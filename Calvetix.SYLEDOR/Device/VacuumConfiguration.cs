#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>
  /// Each property is a nested message reference with no presence flag, so null is the only way a
  /// field is marked as absent.
  /// </summary>
  public sealed class VacuumConfiguration : pb::IMessage<VacuumConfiguration>
      , pb::IDeepCloneable<VacuumConfiguration> {
    #region Static members
    /// <summary>Field number for the "ReadyConfiguration" field.</summary>
    public const int ReadyConfigurationFieldNumber = 10;
    /// <summary>
    /// Backing fields are read directly by WriteTo, CalculateSize and the merge methods; the public
    /// properties only wrap them.
    /// </summary>
    private VacuumReadyConfiguration readyConfiguration_;
    /// <summary>Field number for the "AutoConfiguration" field.</summary>
    public const int AutoConfigurationFieldNumber = 20;
    private VacuumAutoConfiguration autoConfiguration_;
    /// <summary>Field number for the "RPConfiguration" field.</summary>
    public const int RPConfigurationFieldNumber = 30;
    private RPConfiguration rPConfiguration_;
    /// <summary>Field number for the "IG2Configuration" field.</summary>
    public const int IG2ConfigurationFieldNumber = 40;
    private IG2Configuration iG2Configuration_;
    /// <summary>Field number for the "TMPConfiguration" field.</summary>
    public const int TMPConfigurationFieldNumber = 50;
    private TMPConfiguration tMPConfiguration_;
    /// <summary>Field number for the "PGConfiguration" field.</summary>
    public const int PGConfigurationFieldNumber = 60;
    private PGConfiguration pGConfiguration_;
    /// <summary>Field number for the "IGConfiguration" field.</summary>
    public const int IGConfigurationFieldNumber = 70;
    private IGConfiguration iGConfiguration_;

    /// <summary>
    /// Parser builds each result through the public constructor, so parsed messages start from the
    /// six preallocated nested messages and merge wire data into them.
    /// </summary>
    private static readonly pb::MessageParser<VacuumConfiguration> _parser = new pb::MessageParser<VacuumConfiguration>(() => new VacuumConfiguration());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<VacuumConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor comes from the file-level reflection class, looked up by this message's
      // position in its MessageTypes list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    #endregion

    #region Constructors
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public VacuumConfiguration() {
      OnConstruction();
    }

    /// <summary>
    /// Six fields get empty instances while IG2Configuration stays null, so a fresh message writes
    /// those six fields and omits field 40.
    /// </summary>
    private void OnConstruction() {
      ReadyConfiguration = new VacuumReadyConfiguration();
      AutoConfiguration = new VacuumAutoConfiguration();
      IGConfiguration = new IGConfiguration();
      PGConfiguration = new PGConfiguration();
      RPConfiguration = new RPConfiguration();
      TMPConfiguration = new TMPConfiguration();
    }

    /// <summary>
    /// The call to this() first allocates the six defaults, and the assignments below then replace
    /// every field with a deep clone or null, so nulls in the source stay null in the copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public VacuumConfiguration(VacuumConfiguration other) : this() {
      ReadyConfiguration = other.readyConfiguration_ != null ? other.ReadyConfiguration.Clone() : null;
      AutoConfiguration = other.autoConfiguration_ != null ? other.AutoConfiguration.Clone() : null;
      RPConfiguration = other.rPConfiguration_ != null ? other.RPConfiguration.Clone() : null;
      IG2Configuration = other.iG2Configuration_ != null ? other.IG2Configuration.Clone() : null;
      TMPConfiguration = other.tMPConfiguration_ != null ? other.TMPConfiguration.Clone() : null;
      PGConfiguration = other.pGConfiguration_ != null ? other.PGConfiguration.Clone() : null;
      IGConfiguration = other.iGConfiguration_ != null ? other.IGConfiguration.Clone() : null;
    }

    /// <summary>
    /// Clone goes through the copy constructor, so nested messages are cloned too, not shared.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public VacuumConfiguration Clone() {
      return new VacuumConfiguration(this);
    }

    #endregion

    #region Properties
    /// <summary>Gets or sets the ready_configuration.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public VacuumReadyConfiguration ReadyConfiguration {
      get { return readyConfiguration_; }
      set {
        // No null check is made here, so assigning null removes the field from the serialized
        // output and from the hash.
        readyConfiguration_ = value;
      }
    }

    /// <summary>Gets or sets the auto_configuration.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public VacuumAutoConfiguration AutoConfiguration {
      get { return autoConfiguration_; }
      set {
        autoConfiguration_ = value;
      }
    }

    /// <summary>Gets or sets the RP_configuration.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RPConfiguration RPConfiguration {
      get { return rPConfiguration_; }
      set {
        rPConfiguration_ = value;
      }
    }

    /// <summary>Gets or sets the IG2_configuration.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public IG2Configuration IG2Configuration {
      get { return iG2Configuration_; }
      set {
        iG2Configuration_ = value;
      }
    }

    /// <summary>Gets or sets the TMP_configuration.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public TMPConfiguration TMPConfiguration {
      get { return tMPConfiguration_; }
      set {
        tMPConfiguration_ = value;
      }
    }

    /// <summary>Gets or sets the PG_configuration.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PGConfiguration PGConfiguration {
      get { return pGConfiguration_; }
      set {
        pGConfiguration_ = value;
      }
    }

    /// <summary>Gets or sets the IG_configuration.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public IGConfiguration IGConfiguration {
      get { return iGConfiguration_; }
      set {
        iGConfiguration_ = value;
      }
    }

    #endregion

    #region Methods
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // Any argument that is not a VacuumConfiguration becomes null and compares as unequal.
      return Equals(other as VacuumConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(VacuumConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals returns true when both sides are null and otherwise defers to the nested
      // message's own Equals, so the comparison is by value, field by field.
      if (!object.Equals(ReadyConfiguration, other.ReadyConfiguration)) return false;
      if (!object.Equals(AutoConfiguration, other.AutoConfiguration)) return false;
      if (!object.Equals(RPConfiguration, other.RPConfiguration)) return false;
      if (!object.Equals(IG2Configuration, other.IG2Configuration)) return false;
      if (!object.Equals(TMPConfiguration, other.TMPConfiguration)) return false;
      if (!object.Equals(PGConfiguration, other.PGConfiguration)) return false;
      if (!object.Equals(IGConfiguration, other.IGConfiguration)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // The seed of 1 is combined by XOR with the hash of each non-null field, so a null field
      // leaves the hash unchanged.
      int hash = 1;
      if (readyConfiguration_ != null) hash ^= ReadyConfiguration.GetHashCode();
      if (autoConfiguration_ != null) hash ^= AutoConfiguration.GetHashCode();
      if (rPConfiguration_ != null) hash ^= RPConfiguration.GetHashCode();
      if (iG2Configuration_ != null) hash ^= IG2Configuration.GetHashCode();
      if (tMPConfiguration_ != null) hash ^= TMPConfiguration.GetHashCode();
      if (pGConfiguration_ != null) hash ^= PGConfiguration.GetHashCode();
      if (iGConfiguration_ != null) hash ^= IGConfiguration.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // The text is the JSON diagnostic form, which is meant for logging and not as a stable
      // format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each present field is written as its precomputed tag bytes followed by a length-prefixed
      // message, in ascending field order.
      if (readyConfiguration_ != null) {
        // Tag 82 is (10 << 3) | 2, meaning field 10 with the length-delimited wire type, and it
        // fits in one varint byte.
        output.WriteRawTag(82);
        output.WriteMessage(ReadyConfiguration);
      }
      if (autoConfiguration_ != null) {
        // Field 20 gives tag 162, which needs two varint bytes: 162 & 127 = 34, with the high bit
        // set to give 162, then 162 >> 7 = 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(AutoConfiguration);
      }
      if (rPConfiguration_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(RPConfiguration);
      }
      if (iG2Configuration_ != null) {
        // Field 40 gives tag 322, encoded as (322 & 127) | 128 = 194 followed by 322 >> 7 = 2;
        // fields 50, 60 and 70 follow the same rule.
        output.WriteRawTag(194, 2);
        output.WriteMessage(IG2Configuration);
      }
      if (tMPConfiguration_ != null) {
        output.WriteRawTag(146, 3);
        output.WriteMessage(TMPConfiguration);
      }
      if (pGConfiguration_ != null) {
        output.WriteRawTag(226, 3);
        output.WriteMessage(PGConfiguration);
      }
      if (iGConfiguration_ != null) {
        output.WriteRawTag(178, 4);
        output.WriteMessage(IGConfiguration);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Tag lengths must match WriteTo: one byte for field 10 and two bytes for every field from
      // 20 up. ComputeMessageSize adds the length prefix to the nested body.
      int size = 0;
      if (readyConfiguration_ != null) {
        // If the nested messages are empty, a fresh instance sizes to 2 + 5 × 3 = 17 bytes,
        // because each empty message still costs its tag plus a one-byte zero length.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReadyConfiguration);
      }
      if (autoConfiguration_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AutoConfiguration);
      }
      if (rPConfiguration_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(RPConfiguration);
      }
      if (iG2Configuration_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(IG2Configuration);
      }
      if (tMPConfiguration_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TMPConfiguration);
      }
      if (pGConfiguration_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PGConfiguration);
      }
      if (iGConfiguration_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(IGConfiguration);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(VacuumConfiguration other) {
      // Merging from null does nothing.
      if (other == null) {
        return;
      }
      // Only fields present in other are merged. A null field in other never clears this one, and
      // a missing target is created empty before the recursive merge.
      if (other.readyConfiguration_ != null) {
        if (readyConfiguration_ == null) {
          readyConfiguration_ = new VacuumReadyConfiguration();
        }
        ReadyConfiguration.MergeFrom(other.ReadyConfiguration);
      }
      if (other.autoConfiguration_ != null) {
        if (autoConfiguration_ == null) {
          autoConfiguration_ = new VacuumAutoConfiguration();
        }
        AutoConfiguration.MergeFrom(other.AutoConfiguration);
      }
      if (other.rPConfiguration_ != null) {
        if (rPConfiguration_ == null) {
          rPConfiguration_ = new RPConfiguration();
        }
        RPConfiguration.MergeFrom(other.RPConfiguration);
      }
      if (other.iG2Configuration_ != null) {
        if (iG2Configuration_ == null) {
          iG2Configuration_ = new IG2Configuration();
        }
        IG2Configuration.MergeFrom(other.IG2Configuration);
      }
      if (other.tMPConfiguration_ != null) {
        if (tMPConfiguration_ == null) {
          tMPConfiguration_ = new TMPConfiguration();
        }
        TMPConfiguration.MergeFrom(other.TMPConfiguration);
      }
      if (other.pGConfiguration_ != null) {
        if (pGConfiguration_ == null) {
          pGConfiguration_ = new PGConfiguration();
        }
        PGConfiguration.MergeFrom(other.PGConfiguration);
      }
      if (other.iGConfiguration_ != null) {
        if (iGConfiguration_ == null) {
          iGConfiguration_ = new IGConfiguration();
        }
        IGConfiguration.MergeFrom(other.IGConfiguration);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unknown tags are skipped and not stored, so they are lost when the message is written
          // back out.
          default:
            input.SkipLastField();
            break;
          // Each case keys on the full tag value, field number << 3 | 2, so 82 means field 10.
          case 82: {
            // A field that appears more than once in the input is read into the same instance, so
            // later occurrences merge into earlier ones instead of replacing them.
            if (readyConfiguration_ == null) {
              readyConfiguration_ = new VacuumReadyConfiguration();
            }
            input.ReadMessage(readyConfiguration_);
            break;
          }
          case 162: {
            if (autoConfiguration_ == null) {
              autoConfiguration_ = new VacuumAutoConfiguration();
            }
            input.ReadMessage(autoConfiguration_);
            break;
          }
          case 242: {
            if (rPConfiguration_ == null) {
              rPConfiguration_ = new RPConfiguration();
            }
            input.ReadMessage(rPConfiguration_);
            break;
          }
          // Tag 322 is field 40 (40 × 8 + 2). This is the only field with no default instance, so
          // it is allocated here the first time it appears.
          case 322: {
            if (iG2Configuration_ == null) {
              iG2Configuration_ = new IG2Configuration();
            }
            input.ReadMessage(iG2Configuration_);
            break;
          }
          case 402: {
            if (tMPConfiguration_ == null) {
              tMPConfiguration_ = new TMPConfiguration();
            }
            input.ReadMessage(tMPConfiguration_);
            break;
          }
          case 482: {
            if (pGConfiguration_ == null) {
              pGConfiguration_ = new PGConfiguration();
            }
            input.ReadMessage(pGConfiguration_);
            break;
          }
          case 562: {
            if (iGConfiguration_ == null) {
              iGConfiguration_ = new IGConfiguration();
            }
            input.ReadMessage(iGConfiguration_);
            break;
          }
        }
      }
    }

    #endregion
  }
}

#endregion Designer generated code
