/*
 * Carries noise measurements as a protobuf message with two optional NoiseData submessages, one
 * for the positive and one for the negative sensitivity level, and reads and writes them in the
 * protobuf wire format. Each NoiseData holds two repeated fields, 64-bit time deltas and 32-bit
 * intensities, that line up by index. The outer message only routes tags 82 and 162 to the
 * matching submessage and leaves list handling to NoiseData. NoiseData writes its lists packed and
 * accepts both packed and unpacked input. Copy, merge and equality recurse into the submessages.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace QTFL {

	public sealed class QTFLPulserUnitNoise : pb::IMessage<QTFLPulserUnitNoise> {
		private static readonly pb::MessageParser<QTFLPulserUnitNoise> _parser = new pb::MessageParser<QTFLPulserUnitNoise>(() => new QTFLPulserUnitNoise());

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pb::MessageParser<QTFLPulserUnitNoise> Parser { get { return _parser; } }

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pbr::MessageDescriptor Descriptor {
			// Index 12 must match this message's position in the schema's message list, because
			// NoiseData's descriptor is also looked up through it.
			get { return global::QTFL.QTFLMaintenanceToolDataReflection.Descriptor.MessageTypes[12]; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		pbr::MessageDescriptor pb::IMessage.Descriptor {
			get { return Descriptor; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public QTFLPulserUnitNoise() {
			;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public QTFLPulserUnitNoise(QTFLPulserUnitNoise other) : this() {
			// Each side is cloned separately, so a copy can carry either, both or neither
			// submessage without sharing any of them with the source.
			NoiseDataPositive = other.noiseDataPositive_ != null ? other.NoiseDataPositive.Clone() : null;
			NoiseDataNegative = other.noiseDataNegative_ != null ? other.NoiseDataNegative.Clone() : null;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public QTFLPulserUnitNoise Clone() {
			return new QTFLPulserUnitNoise(this);
		}

		/// <summary>Field number for the "NoiseDataPositive" field.</summary>
		public const int NoiseDataPositiveFieldNumber = 10;
		private global::QTFL.QTFLPulserUnitNoise.Types.NoiseData noiseDataPositive_;
		/// <summary>
		/// данные о шумах положительного уровня чувствительности (если это не отрицательный ИПИ)
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public global::QTFL.QTFLPulserUnitNoise.Types.NoiseData NoiseDataPositive {
			get { return noiseDataPositive_; }
			set {
				noiseDataPositive_ = value;
			}
		}

		/// <summary>Field number for the "NoiseDataNegative" field.</summary>
		public const int NoiseDataNegativeFieldNumber = 20;
		private global::QTFL.QTFLPulserUnitNoise.Types.NoiseData noiseDataNegative_;
		/// <summary>
		/// данные о шумах отрицательного уровня чувствительности (если это отрицательный ИПИ)
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public global::QTFL.QTFLPulserUnitNoise.Types.NoiseData NoiseDataNegative {
			get { return noiseDataNegative_; }
			set {
				noiseDataNegative_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override bool Equals(object other) {
			return Equals(other as QTFLPulserUnitNoise);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public bool Equals(QTFLPulserUnitNoise other) {
			if (other == null) {
				return false;
			}
			if (ReferenceEquals(other, this)) {
				return true;
			}
			// Equal only when each side is null in both messages or equal as NoiseData, which
			// compares the lists element by element in order.
			if (!object.Equals(NoiseDataPositive, other.NoiseDataPositive)) return false;
			if (!object.Equals(NoiseDataNegative, other.NoiseDataNegative)) return false;
			return true;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override int GetHashCode() {
			int hash = 1;
			// Null submessages add nothing to the seed of 1; with both set the hash is 1 XOR the
			// two NoiseData hashes.
			if (noiseDataPositive_ != null) hash ^= NoiseDataPositive.GetHashCode();
			if (noiseDataNegative_ != null) hash ^= NoiseDataNegative.GetHashCode();
			return hash;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override string ToString() {
			return pb::JsonFormatter.ToDiagnosticString(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void WriteTo(pb::CodedOutputStream output) {
			if (noiseDataPositive_ != null) {
				// Positive data goes out as field 10, length-delimited, which gives tag 82.
				output.WriteRawTag(82);
				output.WriteMessage(NoiseDataPositive);
			}
			if (noiseDataNegative_ != null) {
				// Negative data is field 20, length-delimited; its tag 162 takes two varint bytes,
				// 162 then 1.
				output.WriteRawTag(162, 1);
				output.WriteMessage(NoiseDataNegative);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			if (noiseDataPositive_ != null) {
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(NoiseDataPositive);
			}
			if (noiseDataNegative_ != null) {
				// Two tag bytes for field 20 against one for field 10, plus the submessage size
				// with its length prefix as counted by ComputeMessageSize.
				size += 2 + pb::CodedOutputStream.ComputeMessageSize(NoiseDataNegative);
			}
			return size;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void MergeFrom(QTFLPulserUnitNoise other) {
			if (other == null) {
				return;
			}
			if (other.noiseDataPositive_ != null) {
				// A missing target is created empty before merging, so the other message's lists
				// are appended into an object this message owns.
				if (noiseDataPositive_ == null) {
					noiseDataPositive_ = new global::QTFL.QTFLPulserUnitNoise.Types.NoiseData();
				}
				NoiseDataPositive.MergeFrom(other.NoiseDataPositive);
			}
			if (other.noiseDataNegative_ != null) {
				if (noiseDataNegative_ == null) {
					noiseDataNegative_ = new global::QTFL.QTFLPulserUnitNoise.Types.NoiseData();
				}
				NoiseDataNegative.MergeFrom(other.NoiseDataNegative);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
				default:
					input.SkipLastField();
					break;
				// Reading the same field twice merges into the existing NoiseData, so its lists
				// are appended to, not replaced.
				case 82: {
						if (noiseDataPositive_ == null) {
							noiseDataPositive_ = new global::QTFL.QTFLPulserUnitNoise.Types.NoiseData();
						}
						input.ReadMessage(noiseDataPositive_);
						break;
					}
				// 162 is the whole varint value of the tag as returned by ReadTag, not the first
				// of the two bytes written.
				case 162: {
						if (noiseDataNegative_ == null) {
							noiseDataNegative_ = new global::QTFL.QTFLPulserUnitNoise.Types.NoiseData();
						}
						input.ReadMessage(noiseDataNegative_);
						break;
					}
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static class Types {
			/// <summary>
			/// Pairs of time delta and noise intensity are stored as two separate repeated fields
			/// tied only by index. Each list is read, written and merged on its own, so entries
			/// stay paired only when both lists are added to in step.
			/// </summary>
			public sealed class NoiseData : pb::IMessage<NoiseData> {
				private static readonly pb::MessageParser<NoiseData> _parser = new pb::MessageParser<NoiseData>(() => new NoiseData());

				[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
				public static pb::MessageParser<NoiseData> Parser { get { return _parser; } }

				[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
				public static pbr::MessageDescriptor Descriptor {
					// Takes the first nested type of the outer message's descriptor.
					get { return global::QTFL.QTFLPulserUnitNoise.Descriptor.NestedTypes[0]; }
				}

				[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
				pbr::MessageDescriptor pb::IMessage.Descriptor {
					get { return Descriptor; }
				}

				[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
				public NoiseData() {
					;
				}

				[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
				public NoiseData(NoiseData other) : this() {
					// Cloning the lists gives the copy its own storage, so adding to one copy
					// leaves the other unchanged.
					timeDeltaUs_ = other.timeDeltaUs_.Clone();
					noiseIntensity_ = other.noiseIntensity_.Clone();
				}

				[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
				public NoiseData Clone() {
					return new NoiseData(this);
				}

				/// <summary>Field number for the "TimeDeltaUs" field.</summary>
				public const int TimeDeltaUsFieldNumber = 10;
				/// <summary>
				/// Codec tag 82 is field 10 with wire type 2, so the time deltas are written
				/// packed: one tag, a byte length, then each value as a varint.
				/// </summary>
				private static readonly pb::FieldCodec<long> _repeated_timeDeltaUs_codec
					= pb::FieldCodec.ForInt64(82);
				private readonly pbc::RepeatedField<long> timeDeltaUs_ = new pbc::RepeatedField<long>();
				/// <summary>
				/// список временных сдвигов относительно старта интервала
				/// </summary>
				[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
				public pbc::RepeatedField<long> TimeDeltaUs {
					get { return timeDeltaUs_; }
				}

				/// <summary>Field number for the "NoiseIntensity" field.</summary>
				public const int NoiseIntensityFieldNumber = 20;
				private static readonly pb::FieldCodec<int> _repeated_noiseIntensity_codec
					= pb::FieldCodec.ForInt32(162);
				private readonly pbc::RepeatedField<int> noiseIntensity_ = new pbc::RepeatedField<int>();
				/// <summary>
				/// список уровней шумов, сопоставленных с временными сдвигами из предыдущего списка
				/// </summary>
				[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
				public pbc::RepeatedField<int> NoiseIntensity {
					get { return noiseIntensity_; }
				}

				[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
				public override bool Equals(object other) {
					return Equals(other as NoiseData);
				}

				[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
				public bool Equals(NoiseData other) {
					if (other == null) {
						return false;
					}
					if (ReferenceEquals(other, this)) {
						return true;
					}
					if (!timeDeltaUs_.Equals(other.timeDeltaUs_)) return false;
					if (!noiseIntensity_.Equals(other.noiseIntensity_)) return false;
					return true;
				}

				[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
				public override int GetHashCode() {
					int hash = 1;
					// Both lists feed the hash even when they are empty, so lists with the same
					// elements give the same hash, in line with Equals.
					hash ^= timeDeltaUs_.GetHashCode();
					hash ^= noiseIntensity_.GetHashCode();
					return hash;
				}

				[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
				public override string ToString() {
					return pb::JsonFormatter.ToDiagnosticString(this);
				}

				[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
				public void WriteTo(pb::CodedOutputStream output) {
					// An empty list writes nothing, so an empty NoiseData serializes to zero bytes
					// and carries a length prefix of 0 in the outer message.
					timeDeltaUs_.WriteTo(output, _repeated_timeDeltaUs_codec);
					noiseIntensity_.WriteTo(output, _repeated_noiseIntensity_codec);
				}

				[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
				public int CalculateSize() {
					int size = 0;
					size += timeDeltaUs_.CalculateSize(_repeated_timeDeltaUs_codec);
					size += noiseIntensity_.CalculateSize(_repeated_noiseIntensity_codec);
					return size;
				}

				[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
				public void MergeFrom(NoiseData other) {
					if (other == null) {
						return;
					}
					// Merging appends and never replaces: time deltas [5, 7] merged with [9]
					// become [5, 7, 9], and the intensities extend the same way.
					timeDeltaUs_.Add(other.timeDeltaUs_);
					noiseIntensity_.Add(other.noiseIntensity_);
				}

				[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
				public void MergeFrom(pb::CodedInputStream input) {
					uint tag;
					while ((tag = input.ReadTag()) != 0) {
						switch (tag) {
						// Unknown fields are skipped and not kept.
						default:
							input.SkipLastField();
							break;
						// 80 is field 10 as a single unpacked varint and 82 is the packed form.
						// Accepting both lets a list encoded either way be read, with
						// AddEntriesFrom taking one value or a whole packed block.
						case 82:
						case 80: {
								timeDeltaUs_.AddEntriesFrom(input, _repeated_timeDeltaUs_codec);
								break;
							}
						// The same pair of tags for field 20: 162 is packed and 160 is a single
						// unpacked varint.
						case 162:
						case 160: {
								noiseIntensity_.AddEntriesFrom(input, _repeated_noiseIntensity_codec);
								break;
							}
						}
					}
				}

			}

		}
	}

}

#endregion Designer generated code
