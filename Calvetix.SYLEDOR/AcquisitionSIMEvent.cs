/*
 * Holds the parameters of one SIM acquisition event as a protobuf message: compound name, a
 * formula-or-weight string, adduct settings, settling and pause times, analog-out settings and a
 * list of target m/z entries. SetChemicalFormulaOrMolecularWeight and SetAdduct update their
 * inputs and then rebuild the m/z list through GetAllIon. GetAllIon pairs the target monoisotopic
 * mass with each adduct and charge. SetMzList keeps at most MaxChNum entries, moves out-of-range
 * values into range with AdjustMz, and falls back to a factory default list when nothing is left.
 * The protobuf region serializes, parses, clones, merges and compares the same fields by field
 * number, omitting fields that hold default values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Calvetix.SYLEDOR {
    /// <summary>
    ///  SIM測定 のパラメータ
    /// </summary>
    public sealed class AcquisitionSimEvent : IMessage<AcquisitionSimEvent> {

        /// <summary>
        /// 測定チャンネル数 
        /// </summary>
        public static readonly int MaxChNum = 32;
        #region Property
        /// <summary>
        /// [Tag.10][protobufのFieldNumber]
        /// 化合物名称
        /// </summary>
        public const int CompoundNameFieldNumber = 10;
        /// <summary>
        /// [Tag.20][protobufのFieldNumber]
        /// 化学式もしくは分子量
        /// </summary>
        public const int ChemicalFormulaOrMolecularWeightFieldNumber = 20;
        /// <summary>
        /// [Tag.30][protobufのFieldNumber]
        /// 付加イオン
        /// </summary>
        public const int AdductFieldNumber = 30;
        /// <summary>
        /// GetAllIon reads this object's adduct and charge lists, so it must be non-null before
        /// SetChemicalFormulaOrMolecularWeight is called; SetAdduct assigns a fresh instance
        /// itself.
        /// </summary>
        private AdductIon adduct_;
        /// <summary>
        /// [Tag.40][protobufのFieldNumber]
        /// 質量数変更後安定時間[msec]
        /// </summary>
        public const int SettlingTimeMsecFieldNumber = 40;
        /// <summary>
        /// Stored as a double with wire type 1; a value of 0 counts as unset and is neither
        /// serialized nor merged.
        /// </summary>
        private double settlingTimeMsec_;
        /// <summary>
        /// [Tag.50][protobufのFieldNumber]
        /// 質量数変更後安定時間(リトライ用)[msec]
        /// </summary>
        public const int PauseTimeMsecFieldNumber = 50;
        private double pauseTimeMsec_;
        /// <summary>
        /// [Tag.60][protobufのFieldNumber]
        /// Analog Out設定
        /// </summary>
        public const int AnalogoutListFieldNumber = 60;
        /// <summary>
        /// Optional sub-message: null means absent, and it is written, merged, hashed and cloned
        /// only when non-null.
        /// </summary>
        private AnalogoutList analogoutList_;
        /// <summary>
        /// [Tag.70][protobufのFieldNumber]
        /// 測定対象の質量数リスト
        /// </summary>
        public const int MzListFieldNumber = 70;

        /// <summary>
        /// 測定対象の質量数（最小）を取得する。
        /// <para>
        /// 質量数(MzList)へ -> 昇順 -> 先頭の質量数を返す。
        ///                           -> null -> 0を返す。
        /// </para>
        /// </summary>
        /// <returns>測定対象の質量数（最小）</returns>
        public uint StartMz00001Unit {
            get {
                // FirstOrDefault yields null on an empty list, so the chain ends at ?? 0. Example:
                // entries 5000, 1200 and 3000 give 1200.
                return MzList.OrderBy(x => x.Mz00001Unit)?.FirstOrDefault()?.Mz00001Unit ?? 0;
            }
        }
        /// <summary>
        ///  測定対象の質量数（最大）を取得する。
        /// <para>
        /// 質量数(MzList)へ -> 降順 -> 先頭の質量数を返す。
        ///                          -> null -> 0を返す。
        /// </para>
        /// </summary>
        /// <returns>測定対象の質量数（最大）</returns>
        public uint EndMz00001Unit {
            get {
                // Same chain with descending order, so the largest value wins; an empty list also
                // gives 0.
                return MzList.OrderByDescending(x => x.Mz00001Unit)?.FirstOrDefault()?.Mz00001Unit ?? 0;
            }
        }

        /// <summary>
        /// 測定イオンリストに指定された質量数リストを追加する。
        /// </summary>
        /// <param name="mzList00001Unit">指定された質量数リスト</param>
        public void AddMz(IEnumerable<uint> mzList00001Unit) {
            // Copies the current entries into a separate list, because SetMzList clears MzList
            // before it enumerates its argument.
            var mzList = MzList.ToList();
            foreach (var mz00001Unit in mzList00001Unit) {
                // New entries get an empty adduct label and go after the existing ones, so past
                // MaxChNum the newest are dropped; e.g. 30 existing plus 5 new keeps 32 and
                // discards the last 3 new.
                mzList.Add(new SimEventMz() { Mz00001Unit = mz00001Unit, Adduct = "" });
            }
            // With no existing and no new entries the list is left as is rather than replaced by
            // the default list.
            if (!mzList.Any()) { return; }
            SetMzList(mzList);
        }
        /// <summary>
        /// スキャン測定イオンリストに指定された文字列の質量数を設定する。
        /// 指定された文字列はカンマで区切られた質量数のリストである。
        /// </summary>
        /// <param name="value">指定された質量数リスト</param>
        public void SetMz(string value) {
            // Unlike AddMz, this builds a replacement list, so existing entries are discarded once
            // at least one token parses.
            var mzList = new List<SimEventMz>();
            // Each token is trimmed and parsed by MzConverter.StringToMz; tokens that give NaN are
            // skipped, so "100, x, 200" yields two entries.
            foreach (var val in value.Split(',')) {
                var mz = MzConverter.StringToMz(val.Trim());
                if (!double.IsNaN(mz)) {
                    mzList.Add(new SimEventMz() { Mz00001Unit = MzConverter.To10000u(mz), Adduct = "" });
                }
            }
            // If no token parses, MzList keeps its previous contents.
            if (!mzList.Any()) { return; }
            SetMzList(mzList);
        }
        /// <summary>
        /// [読み取り専用プロパティ]
        /// 分子量取得
        /// </summary>
        /// <value>分子量</value>
        public double MolecularWeight {
            get {
                // A failed parse gives NaN, which is reported as 0 rather than passed on.
                var molecularWeight = MzConverter.ChemicalFormulaToMolecularWeight(this.ChemicalFormulaOrMolecularWeight);
                if (double.IsNaN(molecularWeight)) {
                    return 0;
                }
                return molecularWeight;
            }
        }
        /// <summary>
        /// [読み取り専用プロパティ]
        /// 分子量->モノアイソトピックマス
        /// </summary>
        public double MonoisotopicMass {
            get {
                // Unlike MolecularWeight, a failed parse stays NaN; GetAllIon relies on this to
                // return an empty list.
                return MzConverter.StringToMonoisotopicMass(this.ChemicalFormulaOrMolecularWeight);
            }
        }
        /// <summary>
        /// [読み取り専用プロパティ]
        /// 化学式取得
        /// </summary>
        /// <returns>化学式</returns>
        public string ChemicalFormula {
            get {
                // The stored string is echoed back only when it parses as a formula; otherwise ""
                // is returned.
                var monoisotopicMass = MzConverter.ChemicalFormulaToMonoisotopicMass(this.ChemicalFormulaOrMolecularWeight);
                if (!double.IsNaN(monoisotopicMass)) {
                    return this.ChemicalFormulaOrMolecularWeight;
                }
                return "";
            }
        }
        /// <summary>
        /// パラメータ[CompoundName]を取得する。
        /// </summary>
        /// <returns>パラメータ[CompoundName]</returns>
        public static string GetParamID_CompoundName() {
            // Each GetParamID method passes this message's Descriptor and a field name string to
            // ProtobufHelper.GetFullName; the string is the only link to the field.
            return ProtobufHelper.GetFullName(Descriptor, "compound_name");
        }
        /// <summary>
        /// パラメータ[ChemicalFormulaOrMolecularWeight]を取得する。
        /// </summary>
        /// <returns>パラメータ[ChemicalFormulaOrMolecularWeight]</returns>
        public static string GetParamID_ChemicalFormulaOrMolecularWeight() {
            return ProtobufHelper.GetFullName(Descriptor, "chemical_formula_or_molecular_weight");
        }
        /// <summary>
        /// パラメータ[Adduct]を取得する。
        /// </summary>
        /// <returns>パラメータ[Adduct]</returns>
        public static string GetParamID_Adduct() {
            return ProtobufHelper.GetFullName(Descriptor, "adduct");
        }
        /// <summary>
        /// パラメータ[MzList]を取得する。
        /// </summary>
        /// <returns>パラメータ[MzList]</returns>
        public static string GetParamID_MzList() {
            return ProtobufHelper.GetFullName(Descriptor, "mz_list");
        }
        /// <summary>
        /// パラメータ[PauseTime]を取得する。
        /// </summary>
        /// <returns>パラメータ[PauseTime]</returns>
        public static string GetParamID_PauseTime() {
            return ProtobufHelper.GetFullName(Descriptor, "pause_time_msec");
        }
        /// <summary>
        /// パラメータ[AnalogoutList]を取得する。
        /// </summary>
        /// <returns>パラメータ[AnalogoutList]</returns>
        public static string GetParamID_AnalogoutList() {
            return ProtobufHelper.GetFullName(Descriptor, "analogoutList");
        }
        #endregion Property
        #region Function

        /// <summary>
        /// プロパティ「ChemicalFormulaOrMolecularWeight」を設定する。
        /// </summary>
        /// <param name="value">値</param>
        public void SetChemicalFormulaOrMolecularWeight(string value, Polarity eventPolarity) {
            // The string is accepted only if StringToMonoisotopicMass parses it, so invalid input
            // leaves both the string and MzList untouched.
            var monoisotopicMass = MzConverter.StringToMonoisotopicMass(value);
            if (double.IsNaN(monoisotopicMass)) {
                //変換失敗したときは書き換えなし
                return;
            }
            // Must be stored before GetAllIon runs, because GetAllIon reads the mass back through
            // MonoisotopicMass.
            this.ChemicalFormulaOrMolecularWeight = value;
            // Rebuilds the whole list from the new mass, replacing any entries set earlier through
            // AddMz or SetMz.
            SetMzList(GetAllIon(eventPolarity));
        }

        /// <summary>
        /// プロパティ「Adduct」を設定する。
        /// </summary>
        /// <param name="adduct">値</param>
        public void SetAdduct(AdductIon adduct, Polarity eventPolarity) {
            // A fresh AdductIon is filled instead of editing the argument, so the caller's object
            // is not changed and unparsable entries never reach this instance.
            this.Adduct = new AdductIon();
            // Adducts whose names don't parse to a mass are dropped, and duplicates are removed by
            // Distinct using the element type's equality; both polarity lists are filtered
            // regardless of the event polarity.
            this.Adduct.PositiveAdduct.AddRange(adduct.PositiveAdduct.Where(x => !double.IsNaN(MzConverter.StringToMonoisotopicMass(x.AdductName))).Distinct().ToList());
            this.Adduct.NegativeAdduct.AddRange(adduct.NegativeAdduct.Where(x => !double.IsNaN(MzConverter.StringToMonoisotopicMass(x.AdductName))).Distinct().ToList());
            // Only positive charges are kept, each once; e.g. {2, 0, -1, 2} becomes {2}.
            this.Adduct.ChargeList.AddRange(adduct.ChargeList.Where(x => x > 0).Distinct());
            // Rebuilt for the given polarity, so only the matching adduct list shapes MzList now.
            SetMzList(GetAllIon(eventPolarity));
        }
        /// <summary>
        /// パラメータ「MzList」を設定する。
        /// </summary>
        public void SetMzList(IEnumerable<SimEventMz> list) {
            // Take is deferred and is enumerated only after MzList.Clear, so the argument must not
            // be a live view of MzList; at most MaxChNum (32) entries are kept, taken from the
            // front.
            var dataList = list.Take(MaxChNum);
            this.MzList.Clear();
            this.MzList.AddRange(this.AdjustMz(dataList));
            // An empty result is replaced by the list of the default positive-polarity SIM event
            // from AcquisitionEventFactory.
            if (!this.MzList.Any()) {
                //リストが空の場合はデフォルトリストを追加する。
                this.MzList.AddRange(AcquisitionEventFactory.CreateSIMEvent(Polarity.Positive).SimEvent.MzList);
            }
        }

        /// <summary>
        /// 全てのイオンの質量数を取得する。
        /// </summary>
        /// <returns>全てのイオンの質量数</returns>
        public IEnumerable<SimEventMz> GetAllIon(Polarity eventPolarity) {
            // Returned as is when the mass cannot be parsed, giving callers an empty sequence.
            IEnumerable<SimEventMz> result = new List<SimEventMz>();

            var targetMass = MonoisotopicMass;
            if (double.IsNaN(targetMass)) { return result; }

            // The event polarity picks which adduct list is used, while each adduct's own Polarity
            // decides whether its mass is added or subtracted.
            var adducts = (eventPolarity == Polarity.Positive ? this.Adduct.PositiveAdduct : this.Adduct.NegativeAdduct)
                .Select(x => new { Mass = MzConverter.StringToMonoisotopicMass(x.AdductName), IsAdd = x.Polarity == Polarity.Positive, x.AdductName })
                .Where(x => !double.IsNaN(x.Mass));
            // With no usable adduct, a single placeholder of mass 0 stands in so the molecule
            // itself is still listed, labelled e.g. "[M+]1+".
            if (!adducts.Any()) {
                adducts = adducts.Concat(new[] {
                    new { Mass = 0.0, IsAdd = true, AdductName = "" }
                });
            }
            // Zero charges are removed, negatives become their absolute value and duplicates are
            // dropped, so {-2, 2, 0} gives {2}; an empty result defaults to charge 1.
            var charges = this.Adduct.ChargeList.Where(x => x != 0).Select(x => Math.Abs(x)).Distinct().ToList();
            if (!charges.Any()) {
                charges.Add(1);
            }

            // Joining on a constant key pairs every adduct with every charge, so 3 adducts and 2
            // charges give 6 entries, which SetMzList may still cut to 32.
            result = adducts.Join(
                charges, x => true, x => true, (adduct, z) => {
                    // 電子質量
                    var electronMass = 0.00054858 * (eventPolarity == Polarity.Positive ? -z : z);
                    // 付加イオンの質量
                    var adductMass = adduct.Mass * (adduct.IsAdd ? z : -z);

                    // For charge z, positive mode removes z electron masses and negative mode adds
                    // them, then the total is divided by z. Example: mass 100.0, an added adduct
                    // of mass 1.0, z = 2, positive: (100.0 + 2.0 − 0.00109716) / 2 = 50.99945142.
                    var mz = (targetMass + adductMass + electronMass) / z;
                    // Negative results become 0; AdjustMz later moves any out-of-range value into
                    // range.
                    mz = Math.Sign(mz) < 0 ? 0 : mz;   //0以下はエラー

                    // With adduct name "H", an added adduct, z = 2 and positive polarity, the
                    // label reads "[M+H]2+".
                    return new SimEventMz {
                        Mz00001Unit = MzConverter.To10000u(mz),
                        Adduct = "[M" + (adduct.IsAdd ? "+" : "-") + adduct.AdductName + "]" + z.ToString() + (eventPolarity == Polarity.Positive ? "+" : "-")
                    };
                });
            // AdjustMz enumerates the deferred join once and returns a filled list.
            return this.AdjustMz(result);
        }

        /// <summary>
        /// 質量数の範囲チェック
        /// </summary>
        /// <param name="mzList">チェック対象の質量数</param>
        /// <returns>範囲内に補正した質量数のList</returns>
        private IEnumerable<SimEventMz> AdjustMz(IEnumerable<SimEventMz> mzList) {
            // The new list holds the same entry objects as the input, and out-of-range values are
            // rewritten on those objects in place.
            var newMzList = new List<SimEventMz>();
            // Every entry is checked against the range registered for the Mz parameter of
            // AcquisitionEvent.
            var key = new ParameterKey(MessageId.AcquisitionEvent, ParameterID.Mz);
            foreach (var mz in mzList) {
                // The value is converted with MzConverter.From10000uTo1u and passed as a string,
                // the form the validator takes.
                var val = MzConverter.From10000uTo1u(mz.Mz00001Unit).ToString();
                if (!ParameterValidator.RangeValidate(key, val, out ValidateResult result)) {
                    // Only out-of-range values are replaced, by AdjustRange's result converted
                    // back with MzConverter.To10000u; in-range values pass through untouched.
                    var adjust = (double)ParameterValidator.AdjustRange(key, val);
                    mz.Mz00001Unit = MzConverter.To10000u(adjust);   //範囲外
                }
                newMzList.Add(mz);
            }
            return newMzList;
        }
        #endregion Function

        #region Protobuf
        /// <summary>
        /// The shared parser creates empty instances and fills them through
        /// MergeFrom(CodedInputStream).
        /// </summary>
        private static readonly MessageParser<AcquisitionSimEvent> _parser = new MessageParser<AcquisitionSimEvent>(() => new AcquisitionSimEvent());
        [DebuggerNonUserCode]
        public static MessageParser<AcquisitionSimEvent> Parser { get { return _parser; } }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor {
            // The descriptor is found by position in the reflection's message list, so reordering
            // messages in the schema changes which descriptor is returned.
            get { return SYLEDORAcquisitionMethodReflection.Descriptor.MessageTypes[5]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor {
            get { return Descriptor; }
        }

        private string compoundName_ = "";
        private string chemicalFormulaOrMolecularWeight_ = "";
        private static readonly FieldCodec<SimEventMz> _repeated_mzList_codec
            = FieldCodec.ForMessage(562, SimEventMz.Parser);
        private readonly RepeatedField<SimEventMz> mzList_ = new RepeatedField<SimEventMz>();

        [DebuggerNonUserCode]
        public AcquisitionSimEvent() {
        }

        [DebuggerNonUserCode]
        public AcquisitionSimEvent(AcquisitionSimEvent other) : this() {
            compoundName_ = other.compoundName_;
            chemicalFormulaOrMolecularWeight_ = other.chemicalFormulaOrMolecularWeight_;
            // Sub-messages and the repeated list are cloned; strings and doubles are copied
            // directly.
            Adduct = other.adduct_ != null ? other.Adduct.Clone() : null;
            settlingTimeMsec_ = other.settlingTimeMsec_;
            pauseTimeMsec_ = other.pauseTimeMsec_;
            AnalogoutList = other.analogoutList_ != null ? other.AnalogoutList.Clone() : null;
            mzList_ = other.mzList_.Clone();
        }

        [DebuggerNonUserCode]
        public AcquisitionSimEvent Clone() {
            return new AcquisitionSimEvent(this);
        }

        [DebuggerNonUserCode]
        public string CompoundName {
            get { return compoundName_; }
            set {
                // CheckNotNull throws ArgumentNullException on null, so the string fields are
                // never null and Length can be read without a check.
                compoundName_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [DebuggerNonUserCode]
        public string ChemicalFormulaOrMolecularWeight {
            get { return chemicalFormulaOrMolecularWeight_; }
            set {
                chemicalFormulaOrMolecularWeight_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [DebuggerNonUserCode]
        public AdductIon Adduct {
            get { return adduct_; }
            set {
                // Null is accepted and means the sub-message is absent.
                adduct_ = value;
            }
        }

        [DebuggerNonUserCode]
        public double SettlingTimeMsec {
            get { return settlingTimeMsec_; }
            set {
                settlingTimeMsec_ = value;
            }
        }

        [DebuggerNonUserCode]
        public double PauseTimeMsec {
            get { return pauseTimeMsec_; }
            set {
                pauseTimeMsec_ = value;
            }
        }

        [DebuggerNonUserCode]
        public AnalogoutList AnalogoutList {
            get { return analogoutList_; }
            set {
                analogoutList_ = value;
            }
        }

        [DebuggerNonUserCode]
        public RepeatedField<SimEventMz> MzList {
            // The list instance never changes; contents change through Clear, AddRange and the Set
            // and Add methods.
            get { return mzList_; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other) {
            // An argument of any other type becomes null and compares unequal.
            return Equals(other as AcquisitionSimEvent);
        }

        [DebuggerNonUserCode]
        public bool Equals(AcquisitionSimEvent other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (CompoundName != other.CompoundName) return false;
            if (ChemicalFormulaOrMolecularWeight != other.ChemicalFormulaOrMolecularWeight) return false;
            // object.Equals treats two null sub-messages as equal and otherwise uses the
            // sub-message's Equals.
            if (!object.Equals(Adduct, other.Adduct)) return false;
            if (SettlingTimeMsec != other.SettlingTimeMsec) return false;
            if (PauseTimeMsec != other.PauseTimeMsec) return false;
            if (!object.Equals(AnalogoutList, other.AnalogoutList)) return false;
            // Compares element by element in order, so the same values in another order are
            // unequal.
            if (!mzList_.Equals(other.mzList_)) return false;
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            // Default-valued fields are left out of the hash, as they are left out of
            // serialization; a field added to Equals needs a matching line here.
            if (CompoundName.Length != 0) hash ^= CompoundName.GetHashCode();
            if (ChemicalFormulaOrMolecularWeight.Length != 0) hash ^= ChemicalFormulaOrMolecularWeight.GetHashCode();
            if (adduct_ != null) hash ^= Adduct.GetHashCode();
            if (SettlingTimeMsec != 0D) hash ^= SettlingTimeMsec.GetHashCode();
            if (PauseTimeMsec != 0D) hash ^= PauseTimeMsec.GetHashCode();
            if (analogoutList_ != null) hash ^= AnalogoutList.GetHashCode();
            hash ^= mzList_.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString() {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output) {
            // Fields are written in field-number order and skipped when they hold the default
            // (empty string, 0 or null).
            if (CompoundName.Length != 0) {
                // Tag bytes are the varint of (field number << 3 | wire type): 10<<3|2 = 82 fits
                // in one byte, while 20<<3|2 = 162 needs two, 162 and 1.
                output.WriteRawTag(82);
                output.WriteString(CompoundName);
            }
            if (ChemicalFormulaOrMolecularWeight.Length != 0) {
                output.WriteRawTag(162, 1);
                output.WriteString(ChemicalFormulaOrMolecularWeight);
            }
            if (adduct_ != null) {
                output.WriteRawTag(242, 1);
                output.WriteMessage(Adduct);
            }
            if (SettlingTimeMsec != 0D) {
                // Doubles use wire type 1: 40<<3|1 = 321, written as bytes 193 and 2.
                output.WriteRawTag(193, 2);
                output.WriteDouble(SettlingTimeMsec);
            }
            if (PauseTimeMsec != 0D) {
                output.WriteRawTag(145, 3);
                output.WriteDouble(PauseTimeMsec);
            }
            if (analogoutList_ != null) {
                output.WriteRawTag(226, 3);
                output.WriteMessage(AnalogoutList);
            }
            // Each entry is written under tag 562 (70<<3|2) by the codec; an empty list writes
            // nothing.
            mzList_.WriteTo(output, _repeated_mzList_codec);
        }

        [DebuggerNonUserCode]
        public int CalculateSize() {
            // Must match WriteTo byte for byte: 1 tag byte for field 10, 2 for the other fields,
            // plus 8 bytes per double.
            int size = 0;
            if (CompoundName.Length != 0) {
                size += 1 + CodedOutputStream.ComputeStringSize(CompoundName);
            }
            if (ChemicalFormulaOrMolecularWeight.Length != 0) {
                size += 2 + CodedOutputStream.ComputeStringSize(ChemicalFormulaOrMolecularWeight);
            }
            if (adduct_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(Adduct);
            }
            if (SettlingTimeMsec != 0D) {
                size += 2 + 8;
            }
            if (PauseTimeMsec != 0D) {
                size += 2 + 8;
            }
            if (analogoutList_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(AnalogoutList);
            }
            size += mzList_.CalculateSize(_repeated_mzList_codec);
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(AcquisitionSimEvent other) {
            if (other == null) {
                return;
            }
            // Only non-default values overwrite, so a merge never resets a field to empty or 0.
            if (other.CompoundName.Length != 0) {
                CompoundName = other.CompoundName;
            }
            if (other.ChemicalFormulaOrMolecularWeight.Length != 0) {
                ChemicalFormulaOrMolecularWeight = other.ChemicalFormulaOrMolecularWeight;
            }
            if (other.adduct_ != null) {
                // Sub-messages are merged field by field, with an empty instance created first if
                // none exists.
                if (adduct_ == null) {
                    adduct_ = new AdductIon();
                }
                Adduct.MergeFrom(other.Adduct);
            }
            if (other.SettlingTimeMsec != 0D) {
                SettlingTimeMsec = other.SettlingTimeMsec;
            }
            if (other.PauseTimeMsec != 0D) {
                PauseTimeMsec = other.PauseTimeMsec;
            }
            if (other.analogoutList_ != null) {
                if (analogoutList_ == null) {
                    analogoutList_ = new AnalogoutList();
                }
                AnalogoutList.MergeFrom(other.AnalogoutList);
            }
            // Entries are appended, not replaced, and pass through neither the MaxChNum cap nor
            // AdjustMz.
            mzList_.Add(other.mzList_);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input) {
            uint tag;
            // Reads until ReadTag returns 0 at end of input; unknown tags are skipped so input
            // with extra fields still parses.
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 82: {
                        CompoundName = input.ReadString();
                        break;
                    }
                    // 162 is the decoded tag value, the same varint WriteTo writes as bytes 162
                    // and 1.
                    case 162: {
                        ChemicalFormulaOrMolecularWeight = input.ReadString();
                        break;
                    }
                    case 242: {
                        if (adduct_ == null) {
                            adduct_ = new AdductIon();
                        }
                        // ReadMessage merges into the existing sub-message, so repeated
                        // occurrences of the field combine.
                        input.ReadMessage(adduct_);
                        break;
                    }
                    case 321: {
                        SettlingTimeMsec = input.ReadDouble();
                        break;
                    }
                    case 401: {
                        PauseTimeMsec = input.ReadDouble();
                        break;
                    }
                    case 482: {
                        if (analogoutList_ == null) {
                            analogoutList_ = new AnalogoutList();
                        }
                        input.ReadMessage(analogoutList_);
                        break;
                    }
                    case 562: {
                        // AddEntriesFrom appends, so parsing into a non-empty instance extends the
                        // list without a cap or range adjustment.
                        mzList_.AddEntriesFrom(input, _repeated_mzList_codec);
                        break;
                    }
                }
            }
        }
        #endregion Protobuf
    }
}
