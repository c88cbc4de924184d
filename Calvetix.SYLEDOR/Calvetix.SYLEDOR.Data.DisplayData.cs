/*
 * Holds protobuf messages for display data. One pairs two centroid spectra with the event number
 * shown on each of two graphs. One keeps a chromatogram as two parallel lists of retention times
 * and intensities. Two describe chromatogram extraction conditions: an event number plus
 * per-column entries. Each class implements the Google.Protobuf IMessage contract the same way: a
 * static parser and descriptor, a copy constructor behind Clone, field-by-field Equals and
 * GetHashCode, WriteTo and CalculateSize that must agree byte for byte, and MergeFrom from another
 * instance or from a coded stream. The helpers in each Methods region copy, clear, append or
 * compare content on top of these.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Calvetix.SYLEDOR {
  #region Messages
  /// <summary>
  /// 1イベント中の1スペクトル、またはn×mのX-Yスライスのセントロイド化済みデータ（ピークリスト）表示用のスペクトラム情報を定義します。
  /// </summary>
  public sealed class CentroidSpectrumDisplayData : pb::IMessage<CentroidSpectrumDisplayData> {
    /// <summary>
    /// The parser creates each instance through the parameterless constructor, so a parsed message
    /// already has both graph objects allocated before any field is read.
    /// </summary>
    private static readonly pb::MessageParser<CentroidSpectrumDisplayData> _parser = new pb::MessageParser<CentroidSpectrumDisplayData>(() => new CentroidSpectrumDisplayData());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CentroidSpectrumDisplayData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 selects this message's entry in the message list of
      // SYLEDORReplicationRawDataReflection. It must match the order there, or reflection and the
      // JSON output of ToString would describe a different type.
      get { return global::Calvetix.SYLEDOR.SYLEDORReplicationRawDataReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CentroidSpectrumDisplayData() {
      OnConstruction();
    }

    /// <summary>
    /// Allocates empty spectra for both graphs so the Methods region can call members on
    /// CentroidGraph1 and CentroidGraph2 directly. Because the references are non-null even when
    /// empty, WriteTo emits both graph fields, as empty nested messages, for a fresh instance.
    /// </summary>
    private void OnConstruction() {
      CentroidGraph1 = new global::Calvetix.SYLEDOR.CentroidSpectrum();
      CentroidGraph2 = new global::Calvetix.SYLEDOR.CentroidSpectrum();
      EventNoGraph1 = 0;
      EventNoGraph2 = 0;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CentroidSpectrumDisplayData(CentroidSpectrumDisplayData other) : this() {
      // The chained this() first allocates fresh spectra, which are then replaced by clones of the
      // source's spectra, or by null where the source field is null. The copy therefore shares no
      // spectrum object with the original.
      CentroidGraph1 = other.centroidGraph1_ != null ? other.CentroidGraph1.Clone() : null;
      CentroidGraph2 = other.centroidGraph2_ != null ? other.CentroidGraph2.Clone() : null;
      eventNoGraph1_ = other.eventNoGraph1_;
      eventNoGraph2_ = other.eventNoGraph2_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CentroidSpectrumDisplayData Clone() {
      return new CentroidSpectrumDisplayData(this);
    }

    /// <summary>
    /// Wire tags below are field number × 8 + wire type: field 10 as a length-delimited message
    /// (type 2) gives 82, and field 20 gives 162.
    /// </summary>
    public const int CentroidGraph1FieldNumber = 10;
    /// <summary>
    /// The setters accept null. A null graph is skipped by WriteTo, CalculateSize and MergeFrom,
    /// but GetSpectrum, the instance overload of SetSpectrum and ResetCentroidSpectrum expect a
    /// non-null graph.
    /// </summary>
    private global::Calvetix.SYLEDOR.CentroidSpectrum centroidGraph1_;
    /// <summary>
    /// Graph1のセントロイド化済みスペクトラム情報
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.CentroidSpectrum CentroidGraph1 {
      get { return centroidGraph1_; }
      set {
        centroidGraph1_ = value;
      }
    }

    public const int CentroidGraph2FieldNumber = 20;
    private global::Calvetix.SYLEDOR.CentroidSpectrum centroidGraph2_;
    /// <summary>
    /// Graph2（Graph1に波形が表示されているときに追加記入される）のセントロイド化済みスペクトラム情報
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.CentroidSpectrum CentroidGraph2 {
      get { return centroidGraph2_; }
      set {
        centroidGraph2_ = value;
      }
    }

    /// <summary>
    /// Field 30 uses the varint wire type, so its tag is 240. Field 40 below gets 320.
    /// </summary>
    public const int EventNoGraph1FieldNumber = 30;
    private int eventNoGraph1_;
    /// <summary>
    /// Graph1に表示されているイベント番号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EventNoGraph1 {
      get { return eventNoGraph1_; }
      set {
        eventNoGraph1_ = value;
      }
    }

    public const int EventNoGraph2FieldNumber = 40;
    private int eventNoGraph2_;
    /// <summary>
    /// Graph2に表示されているイベント番号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EventNoGraph2 {
      get { return eventNoGraph2_; }
      set {
        eventNoGraph2_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CentroidSpectrumDisplayData);
    }

    /// <summary>
    /// Graphs go through object.Equals, which handles null on either side and otherwise defers to
    /// CentroidSpectrum's own Equals. Event numbers are compared by value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CentroidSpectrumDisplayData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(CentroidGraph1, other.CentroidGraph1)) return false;
      if (!object.Equals(CentroidGraph2, other.CentroidGraph2)) return false;
      if (EventNoGraph1 != other.EventNoGraph1) return false;
      if (EventNoGraph2 != other.EventNoGraph2) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so a null graph or a zero event number
      // leaves the hash unchanged.
      int hash = 1;
      if (centroidGraph1_ != null) hash ^= CentroidGraph1.GetHashCode();
      if (centroidGraph2_ != null) hash ^= CentroidGraph2.GetHashCode();
      if (EventNoGraph1 != 0) hash ^= EventNoGraph1.GetHashCode();
      if (EventNoGraph2 != 0) hash ^= EventNoGraph2.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order. A graph is written whenever its reference is
      // non-null, even if it holds no data. An event number is written only when it is non-zero.
      if (centroidGraph1_ != null) {
        // Tag 82 is below 128, so it fits in a single varint byte. CalculateSize counts 1 byte for
        // it.
        output.WriteRawTag(82);
        output.WriteMessage(CentroidGraph1);
      }
      if (centroidGraph2_ != null) {
        // Tag 162 exceeds 127, so as a varint it takes two bytes. The first is the low seven bits
        // (34) plus the continuation bit (128), giving 162; the second is 162 >> 7 = 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(CentroidGraph2);
      }
      if (EventNoGraph1 != 0) {
        // Tag 240 = 30 × 8 + 0 encodes as 112 + 128 = 240, then 240 >> 7 = 1.
        output.WriteRawTag(240, 1);
        output.WriteInt32(EventNoGraph1);
      }
      if (EventNoGraph2 != 0) {
        // Tag 320 = 40 × 8 + 0 encodes as 320 mod 128 = 64, plus 128 = 192, then 320 >> 7 = 2.
        output.WriteRawTag(192, 2);
        output.WriteInt32(EventNoGraph2);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (centroidGraph1_ != null) {
        // ComputeMessageSize already includes the nested message's length prefix, so only the tag
        // bytes are added by hand: 1 for tag 82 and 2 for each two-byte tag below.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CentroidGraph1);
      }
      if (centroidGraph2_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CentroidGraph2);
      }
      if (EventNoGraph1 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(EventNoGraph1);
      }
      if (EventNoGraph2 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(EventNoGraph2);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CentroidSpectrumDisplayData other) {
      if (other == null) {
        return;
      }
      // Graphs present in the source are merged recursively into an existing or newly allocated
      // spectrum rather than replaced. Event numbers are copied only when non-zero, so a source
      // value of 0 never clears this instance's number.
      if (other.centroidGraph1_ != null) {
        if (centroidGraph1_ == null) {
          centroidGraph1_ = new global::Calvetix.SYLEDOR.CentroidSpectrum();
        }
        CentroidGraph1.MergeFrom(other.CentroidGraph1);
      }
      if (other.centroidGraph2_ != null) {
        if (centroidGraph2_ == null) {
          centroidGraph2_ = new global::Calvetix.SYLEDOR.CentroidSpectrum();
        }
        CentroidGraph2.MergeFrom(other.CentroidGraph2);
      }
      if (other.EventNoGraph1 != 0) {
        EventNoGraph1 = other.EventNoGraph1;
      }
      if (other.EventNoGraph2 != 0) {
        EventNoGraph2 = other.EventNoGraph2;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, ending the loop.
      // The tags it returns are whole varint values such as 320, not the separate bytes written by
      // WriteTo.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any unknown tag is skipped rather than rejected. Because the switch matches the whole
          // tag, this includes a known field number sent with another wire type.
          default:
            input.SkipLastField();
            break;
          // ReadMessage merges into the existing spectrum, so several occurrences of the field in
          // one stream combine rather than the last one replacing the others.
          case 82: {
            if (centroidGraph1_ == null) {
              centroidGraph1_ = new global::Calvetix.SYLEDOR.CentroidSpectrum();
            }
            input.ReadMessage(centroidGraph1_);
            break;
          }
          case 162: {
            if (centroidGraph2_ == null) {
              centroidGraph2_ = new global::Calvetix.SYLEDOR.CentroidSpectrum();
            }
            input.ReadMessage(centroidGraph2_);
            break;
          }
          // Tag 240 is field 30 and tag 320 below is field 40. They appear here as single numbers,
          // while WriteTo emitted them as the byte pairs 240, 1 and 192, 2.
          case 240: {
            EventNoGraph1 = input.ReadInt32();
            break;
          }
          case 320: {
            EventNoGraph2 = input.ReadInt32();
            break;
          }
        }
      }
    }

    #region Methods
    /// <summary>
    ///   指定グラフのスペクトラム情報の複製を取得します
    /// </summary>
    /// <param name="displayIndex">グラフ番号（0 または 1）</param>
    public global::Calvetix.SYLEDOR.CentroidSpectrum GetSpectrum(int displayIndex) {
        // Returns a clone, so a caller changing the result does not change the stored graph. Index
        // 0 maps to CentroidGraph1, 1 to CentroidGraph2, and any other value throws
        // ArgumentOutOfRangeException.
        switch (displayIndex) {
        case 0:
            return this.CentroidGraph1.Clone();
        case 1:
            return this.CentroidGraph2.Clone();
        default:
            throw new global::System.ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    ///   指定グラフに表示されているイベント番号を取得します
    /// </summary>
    /// <param name="displayIndex">グラフ番号（0 または 1）</param>
    public int GetActualEventNo(int displayIndex) {
        // Uses the same index mapping as GetSpectrum and returns the stored value, which is 0 when
        // no event number has been set.
        switch (displayIndex) {
        case 0:
            return this.EventNoGraph1;
        case 1:
            return this.EventNoGraph2;
        default:
            throw new global::System.ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    ///   データを持っているグラフのスペクトラム情報とイベント番号をコピーします
    /// </summary>
    /// <param name="centroidSpectra">コピーする内容</param>
    public void SetSpectrum(CentroidSpectrumDisplayData centroidSpectra) {
        // Each graph is copied together with its event number only when the source graph reports
        // HasData; otherwise this instance keeps its own spectrum and number for that graph.
        // Example: the source Graph1 holds peaks for event 3 and its Graph2 is empty. Afterwards
        // Graph1 is a copy of those peaks with EventNoGraph1 = 3, while Graph2 and EventNoGraph2
        // are unchanged.
        if (centroidSpectra.CentroidGraph1.HasData()) {
            this.CentroidGraph1 = centroidSpectra.CentroidGraph1.Clone();
            this.EventNoGraph1 = centroidSpectra.EventNoGraph1;
        }
        if (centroidSpectra.CentroidGraph2.HasData()) {
            this.CentroidGraph2 = centroidSpectra.CentroidGraph2.Clone();
            this.EventNoGraph2 = centroidSpectra.EventNoGraph2;
        }
    }

    /// <summary>
    ///   指定グラフのスペクトラム情報を設定します
    /// </summary>
    /// <param name="displayIndex">グラフ番号（0 または 1）</param>
    /// <param name="centroid">設定するスペクトラム情報</param>
    public void SetSpectrum(int displayIndex, global::Calvetix.SYLEDOR.CentroidSpectrum centroid) {
        // Stores a clone, so later changes to the caller's spectrum do not reach this instance.
        // The event number for that graph is left as it is and is set separately through
        // SetActualEventNo.
        switch (displayIndex) {
        case 0:
            this.CentroidGraph1 = centroid.Clone();
            return;
        case 1:
            this.CentroidGraph2 = centroid.Clone();
            return;
        default:
            throw new global::System.ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    ///   指定グラフに表示されているイベント番号を設定します
    /// </summary>
    /// <param name="displayIndex">グラフ番号（0 または 1）</param>
    /// <param name="eventNo">イベント番号</param>
    public void SetActualEventNo(int displayIndex, int eventNo) {
        // Uses the same index mapping. Any int is stored as given, but 0 is the default and is
        // omitted by WriteTo.
        switch (displayIndex) {
        case 0:
            this.EventNoGraph1 = eventNo;
            return;
        case 1:
            this.EventNoGraph2 = eventNo;
            return;
        default:
            throw new global::System.ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    ///   表示するスペクトラム情報とイベント番号をクリアします
    /// </summary>
    public void ResetCentroidSpectrum() {
        // Clears the existing spectrum objects in place instead of replacing them, so a reference
        // taken earlier through CentroidGraph1 or CentroidGraph2 sees the cleared state. Event
        // numbers return to 0, which WriteTo then omits.
        this.CentroidGraph1.Clear();
        this.CentroidGraph2.Clear();
        this.EventNoGraph1 = 0;
        this.EventNoGraph2 = 0;
    }
    #endregion
  }

  /// <summary>
  /// ピークリストデータJSONファイルの定義
  /// クロマトグラム（TIC、BPC）情報を定義します。データの長さは可変長です。
  /// 例）
  /// - 1点目RTが100、TICが5のとき : retention_times = [100], intensities = [5]
  /// - 続いて201点目RTが202、TICが12のとき : retention_times = [100, 202], intensities = [5, 12]
  /// </summary>
  public sealed class Chromatogram : pb::IMessage<Chromatogram> {
    /// <summary>
    /// Its factory uses the parameterless constructor, which adds nothing beyond the two empty
    /// lists created by the field initializers.
    /// </summary>
    private static readonly pb::MessageParser<Chromatogram> _parser = new pb::MessageParser<Chromatogram>(() => new Chromatogram());
    /// <summary>
    /// Both codec tags use wire type 2 (10 × 8 + 2 = 82, 20 × 8 + 2 = 162). The lists are therefore
    /// written packed: one tag, a byte length, then all values as varints.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_retentionTimes_codec = pb::FieldCodec.ForInt32(82);
    private static readonly pb::FieldCodec<int> _repeated_intensities_codec = pb::FieldCodec.ForInt32(162);

    /// <summary>
    /// RetentionTimes and Intensities are parallel: entry i of one pairs with entry i of the other.
    /// The fields are readonly, so outside the constructors only the list contents change.
    /// </summary>
    private readonly pbc::RepeatedField<int> retentionTimes_ = new pbc::RepeatedField<int>();
    private readonly pbc::RepeatedField<int> intensities_ = new pbc::RepeatedField<int>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Chromatogram> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // This descriptor comes from SYLEDORChromatogramReflection at index 0, not from the
      // reflection class used by the other messages here.
      get { return global::Calvetix.SYLEDOR.SYLEDORChromatogramReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chromatogram() {
      OnConstruction();
    }

    private void OnConstruction() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chromatogram(Chromatogram other) : this() {
      // The empty lists from the initializers are replaced by clones, so the copy and the original
      // can be changed independently.
      retentionTimes_ = other.retentionTimes_.Clone();
      intensities_ = other.intensities_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chromatogram Clone() {
      return new Chromatogram(this);
    }

    public const int RetentionTimesFieldNumber = 10;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> RetentionTimes {
      get { return retentionTimes_; }
    }

    public const int IntensitiesFieldNumber = 20;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> Intensities {
      get { return intensities_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Chromatogram);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Chromatogram other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField.Equals compares element by element in order. Two chromatograms are equal
      // only when both lists match in length and values.
      if(!retentionTimes_.Equals(other.retentionTimes_)) return false;
      if(!intensities_.Equals(other.intensities_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Both lists are always hashed, even when empty, unlike the scalar fields in the other
      // classes, which are hashed only when non-default.
      hash ^= retentionTimes_.GetHashCode();
      hash ^= intensities_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing. WriteTo and CalculateSize must use the same codecs, or the
      // computed size would disagree with the bytes written.
      retentionTimes_.WriteTo(output, _repeated_retentionTimes_codec);
      intensities_.WriteTo(output, _repeated_intensities_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += retentionTimes_.CalculateSize(_repeated_retentionTimes_codec);
      size += intensities_.CalculateSize(_repeated_intensities_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Chromatogram other) {
      if (other == null) {
        return;
      }
      // Appends the source's points after the existing ones instead of replacing them. This gives
      // the same result as AddChromatogram except that a null source is ignored here.
      retentionTimes_.Add(other.retentionTimes_);
      intensities_.Add(other.intensities_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Tag 82 is the packed form and tag 80 the unpacked form (one tag per varint) of field
          // 10. Accepting both lets either encoding be read, and AddEntriesFrom appends values in
          // the order read.
          case 82:
          case 80: {
            retentionTimes_.AddEntriesFrom(input, _repeated_retentionTimes_codec);
            break;
          }
          // The same two forms for field 20: 162 packed and 160 unpacked, both appending to
          // Intensities.
          case 162:
          case 160: {
            intensities_.AddEntriesFrom(input, _repeated_intensities_codec);
            break;
          }
        }
      }
    }

    #region Methods
    /// <summary>
    ///   表示するクロマトグラムの情報をクリアします
    /// </summary>
    public void Clear() {
        // Empties both lists together, so HasData reports false and pairing by index starts over
        // with the next added points.
        this.Intensities.Clear();
        this.RetentionTimes.Clear();
    }

    /// <summary>
    ///   クロマトグラムの情報を追加します
    /// </summary>
    public void AddChromatogram(Chromatogram chrom) {
        // Appends rather than replaces. Example: RetentionTimes [100] and Intensities [5], plus a
        // chrom holding [202] and [12], gives [100, 202] and [5, 12]. chrom must not be null.
        this.RetentionTimes.AddRange(chrom.RetentionTimes);
        this.Intensities.AddRange(chrom.Intensities);
    }

    /// <summary>
    ///   クロマトグラム情報を持っているかどうか
    /// </summary>
    /// <returns>JSON で定義されたクロマトグラム情報を持っている時に true</returns>
    public bool HasData() {
        // True only when both lists hold at least one entry. Their counts are not compared with
        // each other.
        return ((0 < this.Intensities.Count) && (0 < this.RetentionTimes.Count));
    }
    #endregion
  }

  /// <summary>
  /// SIM条件情報のうち、クロマトグラムの条件情報を定義します。
  /// </summary>
  public sealed class ChromatogramDisplayParameter : pb::IMessage<ChromatogramDisplayParameter> {
    private static readonly pb::MessageParser<ChromatogramDisplayParameter> _parser = new pb::MessageParser<ChromatogramDisplayParameter>(() => new ChromatogramDisplayParameter());
    /// <summary>
    /// Columns are nested messages in field 20, so the codec tag is 162. Each element is written
    /// with its own tag and length prefix and parsed through the column type's Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.ChromatogramDisplayParameterInColumn> _repeated_everyColumn_codec = pb::FieldCodec.ForMessage(162, global::Calvetix.SYLEDOR.ChromatogramDisplayParameterInColumn.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.ChromatogramDisplayParameterInColumn> everyColumn_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.ChromatogramDisplayParameterInColumn>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChromatogramDisplayParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 in the same reflection message list as CentroidSpectrumDisplayData's index 5. It
      // must match the order there.
      get { return global::Calvetix.SYLEDOR.SYLEDORReplicationRawDataReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChromatogramDisplayParameter() {
      OnConstruction();
    }

    private void OnConstruction() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChromatogramDisplayParameter(ChromatogramDisplayParameter other) : this() {
      eventNo_ = other.eventNo_;
      // Clone on a repeated message field clones each element, so the copy shares no column
      // instance with the source.
      everyColumn_ = other.everyColumn_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChromatogramDisplayParameter Clone() {
      return new ChromatogramDisplayParameter(this);
    }

    /// <summary>Field number for the "event_no" field.</summary>
    public const int EventNoFieldNumber = 10;
    /// <summary>
    /// Field 10 with the varint wire type, tag 80. The default 0 is neither written nor hashed.
    /// </summary>
    private int eventNo_;
    /// <summary>
    /// イベント番号
    /// Linear条件の場合、1
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EventNo {
      get { return eventNo_; }
      set {
        eventNo_ = value;
      }
    }

    /// <summary>Field number for the "every_column" field.</summary>
    public const int EveryColumnFieldNumber = 20;
    /// <summary>
    /// クロマトグラム抽出条件
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.ChromatogramDisplayParameterInColumn> EveryColumn {
      get { return everyColumn_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChromatogramDisplayParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChromatogramDisplayParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The column lists must match in length and order, and each pair is compared through the
      // column type's Equals.
      if (EventNo != other.EventNo) return false;
      if(!everyColumn_.Equals(other.everyColumn_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (EventNo != 0) hash ^= EventNo.GetHashCode();
      hash ^= everyColumn_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (EventNo != 0) {
        // Tag 80 = 10 × 8 + 0 fits in one byte, which is why CalculateSize adds 1 for it.
        output.WriteRawTag(80);
        output.WriteInt32(EventNo);
      }
      // An empty column list writes nothing, so an instance with EventNo 0 and no columns
      // serializes to zero bytes.
      everyColumn_.WriteTo(output, _repeated_everyColumn_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EventNo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EventNo);
      }
      size += everyColumn_.CalculateSize(_repeated_everyColumn_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChromatogramDisplayParameter other) {
      if (other == null) {
        return;
      }
      // A source EventNo of 0 counts as unset and does not overwrite. Columns are appended, so
      // merging the same source twice duplicates its columns.
      if (other.EventNo != 0) {
        EventNo = other.EventNo;
      }
      everyColumn_.Add(other.everyColumn_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            EventNo = input.ReadInt32();
            break;
          }
          case 162: {
            everyColumn_.AddEntriesFrom(input, _repeated_everyColumn_codec);
            break;
          }
        }
      }
    }

    #region Methods
    /// <summary>
    /// 内容を指定インスタンスから、コピーする
    /// </summary>
    /// <param name="dispParam">コピーする内容</param>
    public void SetChromatoDispParam( ChromatogramDisplayParameter dispParam)
    {
        // Unlike MergeFrom, this copies EventNo even when it is 0. Columns are appended, not
        // replaced, and AddRange adds the same column objects, so they are shared with dispParam.
        // On a non-empty instance the result is the old columns followed by dispParam's. dispParam
        // must not be null.
        this.EventNo = dispParam.EventNo;
        this.EveryColumn.AddRange( dispParam.EveryColumn);
    }
    #endregion
  }

  /// <summary>
  /// 3連四重極ではChromatogramType＝SIMと、MRMの条件は1配列エントリーに格納します。
  /// SIMは1リスト、MRMはStartMrmList+DurationMrmListの数だけリストします。
  /// </summary>
  public sealed class ChromatogramDisplayParameterInColumn : pb::IMessage<ChromatogramDisplayParameterInColumn> {
    private static readonly pb::MessageParser<ChromatogramDisplayParameterInColumn> _parser = new pb::MessageParser<ChromatogramDisplayParameterInColumn>(() => new ChromatogramDisplayParameterInColumn());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChromatogramDisplayParameterInColumn> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 in the same reflection message list. It must match the order there.
      get { return global::Calvetix.SYLEDOR.SYLEDORReplicationRawDataReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChromatogramDisplayParameterInColumn() {
      OnConstruction();
    }

    private void OnConstruction() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChromatogramDisplayParameterInColumn(ChromatogramDisplayParameterInColumn other) : this() {
      // Both fields are plain values, so copying them field by field gives a full, independent
      // copy.
      chromatogramType_ = other.chromatogramType_;
      mz00001Unit_ = other.mz00001Unit_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChromatogramDisplayParameterInColumn Clone() {
      return new ChromatogramDisplayParameterInColumn(this);
    }

    /// <summary>Field number for the "ChromatogramType" field.</summary>
    public const int ChromatogramTypeFieldNumber = 10;
    /// <summary>
    /// Field 10 with the varint wire type, tag 80. Undefined is the default, so it is left out of
    /// the wire format, the hash and merges.
    /// </summary>
    private global::Calvetix.SYLEDOR.ChromatogramType chromatogramType_ = global::Calvetix.SYLEDOR.ChromatogramType.Undefined;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.ChromatogramType ChromatogramType {
      get { return chromatogramType_; }
      set {
        chromatogramType_ = value;
      }
    }

    /// <summary>Field number for the "mz00001_unit" field.</summary>
    public const int Mz00001UnitFieldNumber = 30;
    /// <summary>
    /// Field 30 with the varint wire type. Tag 240 is written as the bytes 240, 1, hence the 2 tag
    /// bytes in CalculateSize.
    /// </summary>
    private int mz00001Unit_;
    /// <summary>
    /// SIMまたはMRMのm/z値（整数に丸めるため，0 .. 1048575）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Mz00001Unit {
      get { return mz00001Unit_; }
      set {
        mz00001Unit_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChromatogramDisplayParameterInColumn);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChromatogramDisplayParameterInColumn other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ChromatogramType != other.ChromatogramType) return false;
      if (Mz00001Unit != other.Mz00001Unit) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ChromatogramType != global::Calvetix.SYLEDOR.ChromatogramType.Undefined) hash ^= ChromatogramType.GetHashCode();
      if (Mz00001Unit != 0) hash ^= Mz00001Unit.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ChromatogramType != global::Calvetix.SYLEDOR.ChromatogramType.Undefined) {
        // WriteEnum writes the enum's numeric value as a varint, the same encoding ReadEnum
        // expects when parsing.
        output.WriteRawTag(80);
        output.WriteEnum((int) ChromatogramType);
      }
      if (Mz00001Unit != 0) {
        output.WriteRawTag(240, 1);
        output.WriteInt32(Mz00001Unit);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ChromatogramType != global::Calvetix.SYLEDOR.ChromatogramType.Undefined) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ChromatogramType);
      }
      if (Mz00001Unit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Mz00001Unit);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChromatogramDisplayParameterInColumn other) {
      if (other == null) {
        return;
      }
      if (other.ChromatogramType != global::Calvetix.SYLEDOR.ChromatogramType.Undefined) {
        ChromatogramType = other.ChromatogramType;
      }
      if (other.Mz00001Unit != 0) {
        Mz00001Unit = other.Mz00001Unit;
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
          case 80: {
            // The value read is cast without a range check, so a number not declared in
            // ChromatogramType is kept rather than rejected.
            chromatogramType_ = (global::Calvetix.SYLEDOR.ChromatogramType) input.ReadEnum();
            break;
          }
          case 240: {
            Mz00001Unit = input.ReadInt32();
            break;
          }
        }
      }
    }

    #region Methods
    /// <summary>
    /// 1カラムのクロマトグラム抽出条件を比較します
    /// </summary>
    /// <param name="refParam">比較したい条件情報</param>
    /// <returns>同じ条件情報であれば true </returns>
    public bool EqualsContent(ChromatogramDisplayParameterInColumn refParam)
    {
        // Compares the same two fields as Equals, but without its null and reference checks, so
        // refParam must not be null.
        return this.ChromatogramType == refParam.ChromatogramType &&
            Mz00001Unit == refParam.Mz00001Unit;
    }
    #endregion
  }
  #endregion

}
