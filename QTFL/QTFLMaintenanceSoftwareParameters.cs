/*
 * Holds two settings, an optional RealTimeClock submessage and a bool, and converts them to and
 * from the protobuf wire format. Writing goes through CalculateSize and WriteTo. Reading goes
 * through Parser or MergeFrom(CodedInputStream). Both paths emit or accept a field only when it
 * differs from its default, so a null clock and a false flag take no bytes. Copying, merging and
 * equality treat the clock as a nested message: they clone it or merge it field by field, and
 * never share the instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace QTFL {

	public sealed class QTFLMaintenanceSoftwareParameters : pb::
		IMessage<QTFLMaintenanceSoftwareParameters> {
		private static readonly pb::MessageParser<QTFLMaintenanceSoftwareParameters
		> _parser = new pb::MessageParser<QTFLMaintenanceSoftwareParameters
		>(() => new QTFLMaintenanceSoftwareParameters());

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pb::MessageParser<QTFLMaintenanceSoftwareParameters
		> Parser { get { return _parser; } }

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pbr::MessageDescriptor Descriptor {
			get {
				// Picks this message's entry by its position in the file descriptor's message
				// list, so the index must follow the order of messages in the schema; a different
				// index would bind reflection and JSON output to another message.
				return global::QTFL.QTFLMaintenanceToolDataReflection.Descriptor.MessageTypes[11
				];
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		pbr::MessageDescriptor pb::IMessage.Descriptor {
			get { return Descriptor; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public QTFLMaintenanceSoftwareParameters() {
			;
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public QTFLMaintenanceSoftwareParameters(QTFLMaintenanceSoftwareParameters other
		) : this() {
			// Clones the clock so the copy and the source never share a mutable submessage; a null
			// clock stays null.
			ExpandedParameterShowingDateTime = other.expandedParameterShowingDateTime_ !=
			 null ? other.ExpandedParameterShowingDateTime.Clone() : null;
			showsExpandedParameter_ = other.showsExpandedParameter_;
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public QTFLMaintenanceSoftwareParameters Clone() {
			return new QTFLMaintenanceSoftwareParameters(this);
		}

		/// <summary>Field number for the "ExpandedParameterShowingDateTime" field.</summary>
		public const int ExpandedParameterShowingDateTimeFieldNumber = 10;
		private global::QTFL.RealTimeClock expandedParameterShowingDateTime_;
		/// <summary>
		/// раскрытый параметр, показывающий дату время
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public global::QTFL.RealTimeClock ExpandedParameterShowingDateTime {
			get { return expandedParameterShowingDateTime_; }
			set {
				expandedParameterShowingDateTime_ = value;
			}
		}

		/// <summary>Field number for the "ShowsExpandedParameter" field.</summary>
		public const int ShowsExpandedParameterFieldNumber = 20;
		private bool showsExpandedParameter_;
		/// <summary>
		/// отображается ли параметр, раскрытый по нажатию кнопки прибора
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public bool ShowsExpandedParameter {
			get { return showsExpandedParameter_; }
			set {
				showsExpandedParameter_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override bool Equals(object other) {
			// An object of any other type becomes null through the as cast and so compares
			// unequal.
			return Equals(other as QTFLMaintenanceSoftwareParameters);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public bool Equals(QTFLMaintenanceSoftwareParameters other) {
			if (other == null) {
				return false;
			}
			if (ReferenceEquals(other, this)) {
				return true;
			}
			// object.Equals treats two null clocks as equal and one null clock as unequal before
			// it calls the clock's own Equals.
			if (!object.Equals(ExpandedParameterShowingDateTime, other.ExpandedParameterShowingDateTime)) return false;
			if (ShowsExpandedParameter != other.ShowsExpandedParameter) return false;
			return true;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override int GetHashCode() {
			// Only fields that are set are XORed onto a seed of 1, so a message with a null clock
			// and a false flag hashes to 1.
			int hash = 1;
			if (expandedParameterShowingDateTime_ != null) hash ^= ExpandedParameterShowingDateTime.GetHashCode();
			if (ShowsExpandedParameter != false) hash ^= ShowsExpandedParameter.GetHashCode();
			return hash;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override string ToString() {
			return pb::JsonFormatter.ToDiagnosticString(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void WriteTo(pb::CodedOutputStream output) {
			if (expandedParameterShowingDateTime_ != null) {
				// Tag 82 is field 10 with wire type 2 (10 << 3 | 2), a length-prefixed submessage;
				// WriteMessage writes the length before the clock's bytes.
				output.WriteRawTag(82);
				output.WriteMessage(ExpandedParameterShowingDateTime);
			}
			if (ShowsExpandedParameter != false) {
				// Field 20 as a varint has tag 160, which needs two varint bytes, 160 then 1; only
				// true is written, so false and absent read back the same.
				output.WriteRawTag(160, 1);
				output.WriteBool(ShowsExpandedParameter);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			if (expandedParameterShowingDateTime_ != null) {
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExpandedParameterShowingDateTime);
			}
			if (ShowsExpandedParameter != false) {
				// Two bytes of tag plus one byte for the bool value, matching what WriteTo emits.
				size += 2 + 1;
			}
			return size;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void MergeFrom(QTFLMaintenanceSoftwareParameters other) {
			if (other == null) {
				return;
			}
			if (other.expandedParameterShowingDateTime_ != null) {
				if (expandedParameterShowingDateTime_ == null) {
					// A missing clock is first created empty, so the result holds the other
					// clock's set fields rather than a reference to that clock.
					expandedParameterShowingDateTime_ = new global::QTFL.RealTimeClock();
				}
				ExpandedParameterShowingDateTime.MergeFrom(other.ExpandedParameterShowingDateTime);
			}
			// Only true is copied, so merging can set the flag but never clear it.
			if (other.ShowsExpandedParameter != false) {
				ShowsExpandedParameter = other.ShowsExpandedParameter;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			// ReadTag returns 0 at end of input, which ends the loop; a second field 10 merges
			// into the clock already read instead of replacing it.
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
				default:
					// Unknown fields are skipped and not stored, so they are lost if the message
					// is written back.
					input.SkipLastField();
					break;
				case 82: {
						if (expandedParameterShowingDateTime_ == null) {
							expandedParameterShowingDateTime_ = new global::QTFL.RealTimeClock();
						}
						input.ReadMessage(expandedParameterShowingDateTime_);
						break;
					}
				case 160: {
						ShowsExpandedParameter = input.ReadBool();
						break;
					}
				}
			}
		}

	}

}

#endregion Designer generated code
