/*
 * Holds the adduct ion settings as a protobuf message: positive and negative adduct lists, a use
 * flag and a list of charges. It also supplies fresh default adduct lists for each polarity. Read,
 * write, size and merge methods keep the four fields to the proto3 wire format. The GetParamID
 * methods name each field by its schema name.
 */
using System.Collections.Generic;
using System.Diagnostics;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// Message with two repeated AdductItem fields, a bool and a repeated int32 field, at field
    /// numbers 10, 20, 30 and 40.
    /// </summary>
    public sealed class AdductIon : pb::IMessage<AdductIon>
    {
        /// <summary>
        /// デフォルトのPositiveAdduct種リストを取得する
        /// </summary>
        /// <returns></returns>
        public static List<Calvetix.SYLEDOR.AdductItem> DefaultPositiveAdducts()
        {
            // Each call builds a new list of new items, so a caller may change the result without
            // affecting later calls. The positive defaults are four names, in this order.
            return new List<Calvetix.SYLEDOR.AdductItem>
            {
                new AdductItem()
                {
                    AdductName = "H",
                    Polarity = Polarity.Positive,
                },
                new AdductItem()
                {
                    AdductName = "Na",
                    Polarity = Polarity.Positive,
                },
                new AdductItem()
                {
                    AdductName = "K",
                    Polarity = Polarity.Positive,
                },
                new AdductItem()
                {
                    AdductName = "NH4",
                    Polarity = Polarity.Positive,
                },
            };
        }

        /// <summary>
        /// デフォルトのNegativeAdduct種リストを取得する
        /// </summary>
        /// <returns></returns>
        public static List<Calvetix.SYLEDOR.AdductItem> DefaultNegativeAdducts()
        {
            // Three negative defaults, each with Polarity.Negative.
            return new List<Calvetix.SYLEDOR.AdductItem>
            {
                new AdductItem()
                {
                    AdductName = "H",
                    Polarity = Polarity.Negative,
                },
                new AdductItem()
                {
                    AdductName = "HCOO",
                    Polarity = Polarity.Negative,
                },
                new AdductItem()
                {
                    AdductName = "CH3COO",
                    Polarity = Polarity.Negative,
                },
            };
        }

        /// <summary>
        /// デフォルトのEnable状態のPositiveAdduct種リストを取得する
        /// </summary>
        /// <returns></returns>
        public static List<Calvetix.SYLEDOR.AdductItem> DefaultEnabledPositiveAdducts()
        {
            // The enabled default holds only "H", which is the first entry of
            // DefaultPositiveAdducts.
            return new List<Calvetix.SYLEDOR.AdductItem>
            {
                new AdductItem()
                {
                    AdductName = "H",
                    Polarity = Polarity.Positive,
                },
            };
        }

        /// <summary>
        /// デフォルトのEnable状態のNegativeAdduct種リストを取得する
        /// </summary>
        /// <returns></returns>
        public static List<Calvetix.SYLEDOR.AdductItem> DefaultEnabledNegativeAdducts()
        {
            // Same single "H" entry as the positive case, with Polarity.Negative.
            return new List<Calvetix.SYLEDOR.AdductItem>
            {
                new AdductItem()
                {
                    AdductName = "H",
                    Polarity = Polarity.Negative,
                },
            };
        }

        /// <summary>
        /// Looks up each field by its schema name, so a field renamed in the schema must be renamed
        /// in these strings too.
        /// </summary>
        public static string GetParamID_PositiveAdduct() => ProtobufHelper.GetFullName(Descriptor, "positive_adduct");
        public static string GetParamID_NegativeAdduct() => ProtobufHelper.GetFullName(Descriptor, "negative_adduct");
        public static string GetParamID_IsUseAdduct() => ProtobufHelper.GetFullName(Descriptor, "is_use_adduct");
        public static string GetParamID_ChargeList() => ProtobufHelper.GetFullName(Descriptor, "charge_list");

        private static readonly pb::MessageParser<AdductIon> _parser =
            new pb::MessageParser<AdductIon>(() => new AdductIon());

        [DebuggerNonUserCode]
        public static pb::MessageParser<AdductIon> Parser => _parser;

        [DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor => SYLEDORAdductIonReflection.Descriptor.MessageTypes[0];

        [DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor => Descriptor;

        [DebuggerNonUserCode]
        public AdductIon()
        {
        }

        [DebuggerNonUserCode]
        public AdductIon(AdductIon other) : this()
        {
            // The three lists are cloned, and RepeatedField.Clone also clones AdductItem elements,
            // so the copy shares no list or item with other.
            positiveAdduct_ = other.positiveAdduct_.Clone();
            negativeAdduct_ = other.negativeAdduct_.Clone();
            isUseAdduct_ = other.isUseAdduct_;
            chargeList_ = other.chargeList_.Clone();
        }

        [DebuggerNonUserCode]
        public AdductIon Clone() => new AdductIon(this);

        /// <summary>
        /// "positive_adduct" フィールドの番号
        /// </summary>
        public const int PositiveAdductFieldNumber = 10;

        /// <summary>
        /// 82 is (10 &lt;&lt; 3) | 2: field 10 as a length-delimited embedded message.
        /// </summary>
        private static readonly pb::FieldCodec<AdductItem> _repeated_positiveAdduct_codec =
            pb::FieldCodec.ForMessage(82, AdductItem.Parser);

        private readonly pbc::RepeatedField<AdductItem> positiveAdduct_ = new pbc::RepeatedField<AdductItem>();

        [DebuggerNonUserCode]
        public pbc::RepeatedField<AdductItem> PositiveAdduct => positiveAdduct_;

        /// <summary>
        /// "negative_adduct" フィールドの番号
        /// </summary>
        public const int NegativeAdductFieldNumber = 20;

        /// <summary>
        /// 162 is (20 &lt;&lt; 3) | 2: field 20, written as the two varint bytes 162, 1.
        /// </summary>
        private static readonly pb::FieldCodec<AdductItem> _repeated_negativeAdduct_codec =
            pb::FieldCodec.ForMessage(162, AdductItem.Parser);

        private readonly pbc::RepeatedField<AdductItem> negativeAdduct_ = new pbc::RepeatedField<AdductItem>();

        [DebuggerNonUserCode]
        public pbc::RepeatedField<AdductItem> NegativeAdduct => negativeAdduct_;

        /// <summary>
        /// "is_use_adduct" フィールドの番号
        /// </summary>
        public const int IsUseAdductFieldNumber = 30;
        private bool isUseAdduct_;

        [DebuggerNonUserCode]
        public bool IsUseAdduct
        {
            get { return isUseAdduct_; }
            set { isUseAdduct_ = value; }
        }

        /// <summary>
        /// "charge_list" フィールドの番号
        /// </summary>
        public const int ChargeListFieldNumber = 40;

        /// <summary>
        /// 322 is (40 &lt;&lt; 3) | 2, so the charges are written packed: one length-delimited
        /// record holding all the values.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_chargeList_codec =
            pb::FieldCodec.ForInt32(322);

        private readonly pbc::RepeatedField<int> chargeList_ = new pbc::RepeatedField<int>();

        [DebuggerNonUserCode]
        public pbc::RepeatedField<int> ChargeList => chargeList_;

        [DebuggerNonUserCode]
        public override bool Equals(object other) => Equals(other as AdductIon);

        [DebuggerNonUserCode]
        public bool Equals(AdductIon other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // List comparisons follow element order, so the same adducts in another order make the
            // messages unequal.
            if (!positiveAdduct_.Equals(other.positiveAdduct_)) return false;
            if (!negativeAdduct_.Equals(other.negativeAdduct_)) return false;
            if (IsUseAdduct != other.IsUseAdduct) return false;
            if (!chargeList_.Equals(other.chargeList_)) return false;
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            hash ^= positiveAdduct_.GetHashCode();
            hash ^= negativeAdduct_.GetHashCode();
            // false is skipped, matching WriteTo, which leaves the bool out when false.
            if (IsUseAdduct) hash ^= IsUseAdduct.GetHashCode();
            hash ^= chargeList_.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString() => pb::JsonFormatter.ToDiagnosticString(this);

        [DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output)
        {
            positiveAdduct_.WriteTo(output, _repeated_positiveAdduct_codec);
            negativeAdduct_.WriteTo(output, _repeated_negativeAdduct_codec);
            if (IsUseAdduct)
            {
                // Field 30 as a varint gives tag 240, encoded as the bytes 240, 1. It is written
                // only when true.
                output.WriteRawTag(240, 1);
                output.WriteBool(IsUseAdduct);
            }
            chargeList_.WriteTo(output, _repeated_chargeList_codec);
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            size += positiveAdduct_.CalculateSize(_repeated_positiveAdduct_codec);
            size += negativeAdduct_.CalculateSize(_repeated_negativeAdduct_codec);
            if (IsUseAdduct)
            {
                // Two tag bytes plus one byte for the bool value.
                size += 2 + 1;
            }
            // Negative charges take 10 bytes each inside the packed record because of int32 sign
            // extension.
            size += chargeList_.CalculateSize(_repeated_chargeList_codec);
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(AdductIon other)
        {
            if (other == null)
            {
                return;
            }
            // Lists are appended, not replaced, so merging the same message twice repeats its
            // adducts and charges.
            positiveAdduct_.Add(other.positiveAdduct_);
            negativeAdduct_.Add(other.negativeAdduct_);
            // Only true is copied, so merging a message whose flag is false cannot clear a flag
            // that is already true.
            if (other.IsUseAdduct)
            {
                IsUseAdduct = other.IsUseAdduct;
            }
            chargeList_.Add(other.chargeList_);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 82:
                        positiveAdduct_.AddEntriesFrom(input, _repeated_positiveAdduct_codec);
                        break;
                    case 162:
                        negativeAdduct_.AddEntriesFrom(input, _repeated_negativeAdduct_codec);
                        break;
                    case 240:
                        IsUseAdduct = input.ReadBool();
                        break;
                    // 320 is the unpacked varint form of field 40 and 322 is the packed form.
                    // AddEntriesFrom accepts either, so input in both encodings parses into the
                    // same list.
                    case 320:
                    case 322:
                        chargeList_.AddEntriesFrom(input, _repeated_chargeList_codec);
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
