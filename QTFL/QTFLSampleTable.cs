/*
 * Declares the SampleTableRow message and the holder that builds the descriptor for this message
 * group. SampleTableRow carries a byte-string primary key, sample, compound and formula names, a
 * Polarity, a 64-bit integer, a float tolerance and an unsigned threshold. The static constructor
 * of QTFLSampleTableReflection decodes an embedded descriptor, links it to the QTFLDefs descriptor
 * and binds SampleTableRow and SampleTableData to their CLR types, parsers and property names.
 * SampleTableRow's WriteTo and CalculateSize skip default-valued fields in field-number order, and
 * its MergeFrom overloads read tags from a stream or copy non-default values from another row.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

  /// <summary>Holder for reflection information generated from QTFLSampleTable.proto</summary>
  public static class QTFLSampleTableReflection {

    #region Descriptor
    /// <summary>File descriptor for QTFLSampleTable.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the value the static constructor sets; the runtime runs that constructor before
      // this getter is first used.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static QTFLSampleTableReflection() {
      // The base64 text is the serialized file descriptor. It is only turned into bytes here and
      // handed to FromGeneratedCode, not interpreted by this class.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVRVEZMU2FtcGxlVGFibGUucHJvdG8SBFFURkwaDlFURkxEZWZzLnByb3Rv",
            "IsQBCg5TYW1wbGVUYWJsZVJvdxISCgpwcmltYXJ5S2V5GAUgASgMEhIKCnNh",
            "bXBsZW5hbWUYCiABKAkSFAoMY29tcG91bmRuYW1lGBQgASgJEg8KB2Zvcm11",
            "bGEYHiABKAkSIAoIcG9sYXJpdHkYKCABKA4yDi5RVEZMLlBvbGFyaXR5EhcK",
            "D3RoZW9yZXRpY2FsX25tehgyIAEoAxIVCg10b2xlcmFuY2VfcHBtGDwgASgC",
            "EhEKCXRocmVzaG9sZBhGIAEoDSI5Cg9TYW1wbGVUYWJsZURhdGESJgoIdGFi",
            "bGVyb3cYCiADKAsyFC5RVEZMLlNhbXBsZVRhYmxlUm93YgZwcm90bzM="));
      // The dependency array lets type references inside the descriptor resolve against QTFLDefs.
      // The GeneratedClrTypeInfo entries must follow the message order in the descriptor, and
      // their property-name lists must match the properties, or reflection would bind the wrong
      // members.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::QTFL.QTFLDefsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.SampleTableRow), global::QTFL.SampleTableRow.Parser, new[]{ "PrimaryKey", "Samplename", "Compoundname", "Formula", "Polarity", "TheoreticalNmz", "TolerancePpm", "Threshold" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.SampleTableData), global::QTFL.SampleTableData.Parser, new[]{ "Tablerow" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// A row message whose string and byte fields are never null: they start empty and their setters
  /// reject null.
  /// </summary>
  public sealed class SampleTableRow : pb::IMessage<SampleTableRow> {
    /// <summary>
    /// A single parser is shared by all callers. Its factory makes an empty row that MergeFrom
    /// fills.
    /// </summary>
    private static readonly pb::MessageParser<SampleTableRow> _parser = new pb::MessageParser<SampleTableRow>(() => new SampleTableRow());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SampleTableRow> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 selects this row's message from the descriptor built above.
      get { return global::QTFL.QTFLSampleTableReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SampleTableRow() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SampleTableRow(SampleTableRow other) : this() {
      // Every field is a value type, an immutable string or a ByteString, so plain assignment
      // gives an independent copy.
      primaryKey_ = other.primaryKey_;
      samplename_ = other.samplename_;
      compoundname_ = other.compoundname_;
      formula_ = other.formula_;
      polarity_ = other.polarity_;
      theoreticalNmz_ = other.theoreticalNmz_;
      tolerancePpm_ = other.tolerancePpm_;
      threshold_ = other.threshold_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SampleTableRow Clone() {
      return new SampleTableRow(this);
    }

    /// <summary>Field number for the "primaryKey" field.</summary>
    public const int PrimaryKeyFieldNumber = 5;
    /// <summary>
    /// Starts as the empty ByteString, and the setter throws on null, so PrimaryKey.Length below
    /// needs no null check.
    /// </summary>
    private pb::ByteString primaryKey_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString PrimaryKey {
      get { return primaryKey_; }
      set {
        primaryKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "samplename" field.</summary>
    public const int SamplenameFieldNumber = 10;
    private string samplename_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Samplename {
      get { return samplename_; }
      set {
        samplename_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "compoundname" field.</summary>
    public const int CompoundnameFieldNumber = 20;
    private string compoundname_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Compoundname {
      get { return compoundname_; }
      set {
        compoundname_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "formula" field.</summary>
    public const int FormulaFieldNumber = 30;
    private string formula_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Formula {
      get { return formula_; }
      set {
        formula_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "polarity" field.</summary>
    public const int PolarityFieldNumber = 40;
    /// <summary>
    /// Zero is the enum default. The setter accepts any value, including numbers with no named
    /// member.
    /// </summary>
    private global::QTFL.Polarity polarity_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Polarity Polarity {
      get { return polarity_; }
      set {
        polarity_ = value;
      }
    }

    /// <summary>Field number for the "theoreticalNmz" field.</summary>
    public const int TheoreticalNmzFieldNumber = 50;
    private long theoreticalNmz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TheoreticalNmz {
      get { return theoreticalNmz_; }
      set {
        theoreticalNmz_ = value;
      }
    }

    /// <summary>Field number for the "tolerancePpm" field.</summary>
    public const int TolerancePpmFieldNumber = 60;
    /// <summary>
    /// Stored as a 32-bit float and sent as four fixed bytes rather than a varint.
    /// </summary>
    private float tolerancePpm_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TolerancePpm {
      get { return tolerancePpm_; }
      set {
        tolerancePpm_ = value;
      }
    }

    /// <summary>Field number for the "threshold" field.</summary>
    public const int ThresholdFieldNumber = 70;
    private uint threshold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Threshold {
      get { return threshold_; }
      set {
        threshold_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast makes any object that is not a SampleTableRow compare unequal.
      return Equals(other as SampleTableRow);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SampleTableRow other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // ByteString's != compares contents, so equal key bytes match even in different instances.
      if (PrimaryKey != other.PrimaryKey) return false;
      if (Samplename != other.Samplename) return false;
      if (Compoundname != other.Compoundname) return false;
      if (Formula != other.Formula) return false;
      if (Polarity != other.Polarity) return false;
      if (TheoreticalNmz != other.TheoreticalNmz) return false;
      if (TolerancePpm != other.TolerancePpm) return false;
      if (Threshold != other.Threshold) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XORs the hashes of non-default fields into a start value of 1. Skipping defaults keeps the
      // hash consistent with Equals for rows that differ only in unset fields.
      int hash = 1;
      if (PrimaryKey.Length != 0) hash ^= PrimaryKey.GetHashCode();
      if (Samplename.Length != 0) hash ^= Samplename.GetHashCode();
      if (Compoundname.Length != 0) hash ^= Compoundname.GetHashCode();
      if (Formula.Length != 0) hash ^= Formula.GetHashCode();
      if (Polarity != 0) hash ^= Polarity.GetHashCode();
      if (TheoreticalNmz != 0L) hash ^= TheoreticalNmz.GetHashCode();
      if (TolerancePpm != 0F) hash ^= TolerancePpm.GetHashCode();
      if (Threshold != 0) hash ^= Threshold.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PrimaryKey.Length != 0) {
        // Field 5, wire type 2: 5 * 8 + 2 = 42, a single byte. Field 10 likewise gives 82.
        output.WriteRawTag(42);
        output.WriteBytes(PrimaryKey);
      }
      if (Samplename.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(Samplename);
      }
      if (Compoundname.Length != 0) {
        // Field 20 gives 162, written as 162 and 1. Field 30 gives 242, which also needs two
        // bytes: 242 & 127 = 114 with the high bit set is 242, followed by 242 >> 7 = 1.
        output.WriteRawTag(162, 1);
        output.WriteString(Compoundname);
      }
      if (Formula.Length != 0) {
        output.WriteRawTag(242, 1);
        output.WriteString(Formula);
      }
      if (Polarity != 0) {
        // Field 40, wire type 0: 40 * 8 = 320, written as 320 & 127 = 64 with the high bit set
        // (192), then 320 >> 7 = 2.
        output.WriteRawTag(192, 2);
        output.WriteEnum((int) Polarity);
      }
      if (TheoreticalNmz != 0L) {
        // Field 50, wire type 0: 400, written as 144 and 3.
        output.WriteRawTag(144, 3);
        output.WriteInt64(TheoreticalNmz);
      }
      if (TolerancePpm != 0F) {
        // Wire type 5 (fixed 32-bit): 60 * 8 + 5 = 485, written as 229 and 3. The != 0F test is
        // also false for -0.0, so a negative zero is not written and reads back as 0.
        output.WriteRawTag(229, 3);
        output.WriteFloat(TolerancePpm);
      }
      if (Threshold != 0) {
        // Field 70, wire type 0: 560, written as 176 and 4.
        output.WriteRawTag(176, 4);
        output.WriteUInt32(Threshold);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PrimaryKey.Length != 0) {
        // Tags 42 and 82 are below 128, so each costs one byte. All later tags cost two.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(PrimaryKey);
      }
      if (Samplename.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Samplename);
      }
      if (Compoundname.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Compoundname);
      }
      if (Formula.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Formula);
      }
      if (Polarity != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Polarity);
      }
      if (TheoreticalNmz != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(TheoreticalNmz);
      }
      if (TolerancePpm != 0F) {
        // A float always takes exactly 4 bytes, so no size call is needed: 2 tag bytes plus 4.
        size += 2 + 4;
      }
      if (Threshold != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Threshold);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SampleTableRow other) {
      // A null source row is ignored.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging never resets a field to empty or zero.
      if (other.PrimaryKey.Length != 0) {
        PrimaryKey = other.PrimaryKey;
      }
      if (other.Samplename.Length != 0) {
        Samplename = other.Samplename;
      }
      if (other.Compoundname.Length != 0) {
        Compoundname = other.Compoundname;
      }
      if (other.Formula.Length != 0) {
        Formula = other.Formula;
      }
      if (other.Polarity != 0) {
        Polarity = other.Polarity;
      }
      if (other.TheoreticalNmz != 0L) {
        TheoreticalNmz = other.TheoreticalNmz;
      }
      if (other.TolerancePpm != 0F) {
        TolerancePpm = other.TolerancePpm;
      }
      if (other.Threshold != 0) {
        Threshold = other.Threshold;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which stops the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped and not kept, so they are lost if the row is written
            // again.
            input.SkipLastField();
            break;
          case 42: {
            PrimaryKey = input.ReadBytes();
            break;
          }
          case 82: {
            Samplename = input.ReadString();
            break;
          }
          case 162: {
            Compoundname = input.ReadString();
            break;
          }
          case 242: {
            Formula = input.ReadString();
            break;
          }
          case 320: {
            // Assigns the field directly. The cast keeps numbers that have no named Polarity
            // member instead of rejecting them.
            polarity_ = (global::QTFL.Polarity) input.ReadEnum();
            break;
          }
          case 400: {
            TheoreticalNmz = input.ReadInt64();
            break;
          }
          // 485 is the fixed 32-bit tag. A tolerance sent with any other wire type yields a
          // different tag and falls to the default case.
          case 485: {
            TolerancePpm = input.ReadFloat();
            break;
          }
          case 560: {
            Threshold = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
