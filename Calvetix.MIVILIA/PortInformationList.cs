/*
 * Holds a list of PortInformationDetail messages as repeated protobuf field 10, which is written
 * and read through one shared FieldCodec. Besides the protobuf members, it offers a list
 * constructor and add and get methods that lock on the Details collection itself, while WriteTo,
 * MergeFrom and Equals take no lock. SerializeToByteArray throws on an empty list, because an
 * empty repeated field encodes to zero bytes.
 */
namespace Calvetix.MIVILIA {

  /// <summary>
  /// ポート　テキスト情報リスト
  /// </summary>
  public sealed class PortInformationList : Google.Protobuf.IMessage<PortInformationList>, Google.Protobuf.IMessage, System.IEquatable<PortInformationList>, Google.Protobuf.IDeepCloneable<PortInformationList> {

    private static readonly Google.Protobuf.MessageParser<PortInformationList> _parser = new Google.Protobuf.MessageParser<PortInformationList>(() => new PortInformationList());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<PortInformationList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 1 selects the second message type in the MIVILIAPortInformationListReflection
      // descriptor.
      get { return global::Calvetix.MIVILIA.MIVILIAPortInformationListReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PortInformationList() {
      OnConstruction();
    }

    private void OnConstruction() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PortInformationList(PortInformationList other) : this() {
      // RepeatedField.Clone deep-clones each message element, so the copy shares no details with
      // other.
      details_ = other.details_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PortInformationList Clone() {
      return new PortInformationList(this);
    }

    /// <summary>
    ///  ポート情報のリスト(PINNO=1)
    /// </summary>
    public const int DetailsFieldNumber = 10;
    /// <summary>
    /// Tag 82 = (10 &lt;&lt; 3) | 2: each element is written as its own length-delimited field 10.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<global::Calvetix.MIVILIA.PortInformationDetail> _repeated_details_codec
        = Google.Protobuf.FieldCodec.ForMessage(82, global::Calvetix.MIVILIA.PortInformationDetail.Parser);
    private readonly Google.Protobuf.Collections.RepeatedField<global::Calvetix.MIVILIA.PortInformationDetail> details_ = new Google.Protobuf.Collections.RepeatedField<global::Calvetix.MIVILIA.PortInformationDetail>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Google.Protobuf.Collections.RepeatedField<global::Calvetix.MIVILIA.PortInformationDetail> Details {
      get { return details_; }
    }


    /// <summary>
    /// Does not chain to this(), so OnConstruction doesn't run, but the details_ initializer still
    /// supplies an empty list before AddRange.
    /// </summary>
    public PortInformationList(System.Collections.Generic.IEnumerable<PortInformationDetail> detailList)
    {
      this.Details.AddRange(detailList);
    }
    public byte[] SerializeToByteArray()
    {
      using (var stream = new System.IO.MemoryStream())
      {
        var output = new Google.Protobuf.CodedOutputStream(stream);
        WriteTo(output);
        output.Flush();
        var serialized = stream.ToArray();
        // An empty list writes nothing and ends here; a single detail, even an empty one, writes
        // at least tag 82 and a length byte.
        if (serialized.Length <= 0) //2020/10/27 Add State.Codeのチェックで0の値を検出していた為、がうすに対して保存指示を実施していた為
        {
            throw new System.ArgumentNullException();
        }
        return stream.ToArray();
      }
    }
    public void ParseFromByteArray(byte[] bytes)
    {
      // Unlike the static ParseFromByteArray of the other message types, this returns nothing and
      // passes this instance and the bytes to MessageSerializer.Deserialize.
      MessageSerializer.Deserialize(this, bytes);
    }
    public System.Collections.Generic.IEnumerable<PortInformationDetail> GetDetailList()
    {
      lock (this.Details)
      {
        // The lock covers only the return, so the caller gets the live collection and enumerates
        // it outside the lock.
        return this.Details;
      }
    }
    //新規追加
    public int AddDetail(PortInformationDetail detail)
    {
      lock (this.Details)
      {
        // Stores a clone, so later changes to detail don't reach the list, and returns the new
        // count, for example 3 after adding to a list of 2.
        this.Details.Add(detail.Clone());
        return this.Details.Count;
      }
    }

    public int AddDetailList(
      System.Collections.Generic.IEnumerable<PortInformationDetail> detailList)
    {
      lock (this.Details)
      {
        // Adds the given instances themselves, not clones, and returns the count after adding.
        this.Details.AddRange(detailList);
        return this.Details.Count;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PortInformationList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PortInformationList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField.Equals compares elements pairwise in order, so the same details in a
      // different order are unequal.
      if(!details_.Equals(other.details_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= details_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      details_.WriteTo(output, _repeated_details_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += details_.CalculateSize(_repeated_details_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PortInformationList other) {
      if (other == null) {
        return;
      }
      // Appends other's elements after ours and replaces nothing.
      details_.Add(other.details_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            // Each occurrence of tag 82 adds one more detail parsed from the input.
            details_.AddEntriesFrom(input, _repeated_details_codec);
            break;
          }
        }
      }
    }

  }

}
