/*
 * Protobuf message holding a repeated list of PortInformationDetail entries under field 10, with
 * hand-written helpers for converting to and from byte arrays and for adding entries under a lock.
 * The generated members handle the wire format: WriteTo and CalculateSize use the shared details
 * codec, MergeFrom reads entries back, and Equals and GetHashCode defer to the RepeatedField. The
 * list helpers lock on the Details collection itself, so other code that changes the collection
 * has to take that same lock to stay in step with them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

using Google.Protobuf;
using Google.Protobuf.Collections;
using proto = Google.Protobuf;

namespace Calvetix.SYLEDOR {
  #region Partial Class
  public sealed class PortInformationList : proto::IMessage<PortInformationList> {
    public const int DetailsFieldNumber = 10;
    private readonly proto::Collections.RepeatedField<global::Calvetix.SYLEDOR.PortInformationDetail> details_ = new proto::Collections.RepeatedField<global::Calvetix.SYLEDOR.PortInformationDetail>();

    /// <summary>
    /// Builds the list directly from the given details without going through the parameterless
    /// constructor, and adds the entries as given rather than cloning them.
    /// </summary>
    public PortInformationList(IEnumerable<PortInformationDetail> detailList)
    {
      Details.AddRange(detailList);
      return;
    }

    public byte[] SerializeToByteArray()
    {
      using (var stream = new MemoryStream())
      {
        var cos = new CodedOutputStream(stream);
        this.WriteTo(cos);
        cos.Flush();
        // A list with no details encodes to zero bytes, so serializing an empty list throws. A
        // single detail with only default fields still writes its tag and a zero length, which is
        // two bytes.
        if(stream.ToArray().Length == 0)
        {
          throw new ArgumentNullException();
        }
        return stream.ToArray();
      }
    }

    public void ParseFromByteArray(byte[] bytes)
    {
      MessageSerializer.Deserialize<PortInformationList>(this, bytes);
    }

    /// <summary>
    /// 現在保存されている全情報のリストを返す。
    /// </summary>
    /// <returns></returns>
    public IEnumerable<PortInformationDetail> GetDetailList()
    {
      // The lock only covers fetching the reference: the same RepeatedField is returned, and the
      // caller enumerates it after the lock is released.
      lock (Details) { return Details; }
    }

    /// <summary>
    /// 機器情報リストに１件の機器情報を追加する。
    /// </summary>
    /// <param name="detail">
    /// 追加する１件の機器情報
    /// </param>
    /// <returns>
    /// 追加操作後の件数
    /// </returns>
    public int AddDetail(PortInformationDetail detail)
    {
      lock (Details)
      {
        // Stores a clone, so later changes to the caller's object do not alter the list.
        // AddDetailList below adds the given instances themselves.
        Details.Add(detail.Clone());
        return Details.Count;
      }
    }

    /// <summary>
    /// 機器情報リストに機器情報のリストを追加する。
    /// </summary>
    /// <param name="detailList">
    /// 追加する機器情報のリスト
    /// </param>
    /// <returns>
    /// 追加操作後の件数
    /// </returns>
    public int AddDetailList(IEnumerable<PortInformationDetail> detailList)
    {
      lock (Details)
      {
        Details.AddRange(detailList);
        return Details.Count;
      }
    }

    #endregion

    private static readonly proto::MessageParser<PortInformationList> _parser = new proto::MessageParser<PortInformationList>(() => new PortInformationList());
    [DebuggerNonUserCode]
    public static proto::MessageParser<PortInformationList> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public static proto::Reflection.MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.SYLEDORPortInformationListReflection.Descriptor.MessageTypes[1]; }
    }

    [DebuggerNonUserCode]
    proto::Reflection.MessageDescriptor proto::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [DebuggerNonUserCode]
    public PortInformationList() {
      OnConstruction();
    }

    private void OnConstruction() {
    }

    [DebuggerNonUserCode]
    public PortInformationList(PortInformationList other) : this() {
      // RepeatedField.Clone also clones each message element, so the copy shares no details with
      // the source.
      details_ = other.details_.Clone();
    }

    [DebuggerNonUserCode]
    public PortInformationList Clone() {
      return new PortInformationList(this);
    }

    /// <summary>
    /// Tag 82 is (10 &lt;&lt; 3) | 2, meaning field 10 with the length-delimited wire type, which
    /// matches DetailsFieldNumber.
    /// </summary>
    private static readonly proto::FieldCodec<global::Calvetix.SYLEDOR.PortInformationDetail> _repeated_details_codec
        = proto::FieldCodec.ForMessage(82, global::Calvetix.SYLEDOR.PortInformationDetail.Parser);

    [DebuggerNonUserCode]
    public proto::Collections.RepeatedField<global::Calvetix.SYLEDOR.PortInformationDetail> Details {
      get { return details_; }
    }

    [DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as PortInformationList);
    }

    [DebuggerNonUserCode]
    public bool Equals(PortInformationList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!details_.Equals(other.details_)) return false;
      return true;
    }

    [DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= details_.GetHashCode();
      return hash;
    }

    [DebuggerNonUserCode]
    public override string ToString() {
      return proto::JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCode]
    public void WriteTo(proto::CodedOutputStream output) {
      details_.WriteTo(output, _repeated_details_codec);
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      size += details_.CalculateSize(_repeated_details_codec);
      return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(PortInformationList other) {
      if (other == null) {
        return;
      }
      // Appends the other list's entries after the existing ones; nothing is replaced or
      // deduplicated.
      details_.Add(other.details_);
    }

    [DebuggerNonUserCode]
    public void MergeFrom(proto::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input. Tags other than 82 are skipped, so unknown fields are
      // dropped rather than kept.
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            details_.AddEntriesFrom(input, _repeated_details_codec);
            break;
          }
        }
      }
    }
  }
}
