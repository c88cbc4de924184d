/*
 * Holds one board's record (a connection flag, lane, address, device and function IDs, and three
 * text values) as a Google.Protobuf proto3 message, and converts it to and from the wire format.
 * WriteTo and CalculateSize walk the fields in the same order. Both skip any field at its default
 * (false, 0 or empty string), so CalculateSize returns exactly the number of bytes WriteTo writes.
 * MergeFrom(CodedInputStream) reads those tags back, while MergeFrom(BoardInformationMSNT)
 * overlays only the non-default fields of another instance. Equals, GetHashCode, the copy
 * constructor and every serialization method each handle all eight fields, so a field added to one
 * must be added to each of them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device
{

	#region Messages

	/// <summary>
	/// 基板情報
	/// </summary>
	public sealed partial class BoardInformationMSNT : pb::IMessage<BoardInformationMSNT> {
		/// <summary>
		/// The parser creates each instance through the parameterless constructor and then fills it
		/// with MergeFrom(CodedInputStream). The static Parser property returns this one shared
		/// instance to every caller.
		/// </summary>
		private static readonly pb::MessageParser<BoardInformationMSNT> _parser = new pb::MessageParser<BoardInformationMSNT>(() => new BoardInformationMSNT());
		[global::System.Diagnostics.DebuggerNonUserCode]
		public static pb::MessageParser<BoardInformationMSNT> Parser { get { return _parser; } }

		[global::System.Diagnostics.DebuggerNonUserCode]
		public static pbr::MessageDescriptor Descriptor {
			// Index 2 selects the third message in the file descriptor. It must agree with the
			// position of BoardInformationMSNT in the type list that
			// MIVILIAFirmwareNonvolatileMemoryReflection registers, where it is also third;
			// otherwise reflection would bind this class to another message's fields.
			get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareNonvolatileMemoryReflection.Descriptor.MessageTypes[2]; }
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		pbr::MessageDescriptor pb::IMessage.Descriptor {
			// The explicit interface member lets IMessage callers reach the same static descriptor
			// without a second public instance property.
			get { return Descriptor; }
		}

		#region Constructors

		[global::System.Diagnostics.DebuggerNonUserCode]
		public BoardInformationMSNT() {
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public BoardInformationMSNT(BoardInformationMSNT other) : this() {
			// Copying the fields one by one produces an independent clone, because each field is
			// either a value type or an immutable string and so no mutable state is shared.
			isBoardConnected_ = other.isBoardConnected_;
			laneNumber_ = other.laneNumber_;
			boardAddress_ = other.boardAddress_;
			boardDeviceID_ = other.boardDeviceID_;
			boardFunctionID_ = other.boardFunctionID_;
			fWVersion_ = other.fWVersion_;
			pLDVersion_ = other.pLDVersion_;
			serialNumber_ = other.serialNumber_;
		}

		/// <summary>Creates a deep clone of this object.</summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public BoardInformationMSNT Clone() {
			return new BoardInformationMSNT(this);
		}

		#endregion

		#region Properties
		/// <summary>Field number for the "is_board_connected" field.</summary>
		public const int IsBoardConnectedFieldNumber = 10;
		/// <summary>
		/// In proto3 false is the default, so a false flag is never written and a reader that sees
		/// no field 10 leaves the flag false.
		/// </summary>
		private bool isBoardConnected_;
		/// <summary>
		/// ボードの有無識別子
		///	</summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public bool IsBoardConnected {
			get { return isBoardConnected_; }
			set { isBoardConnected_ = value; }
		}

		/// <summary>Field number for the "lane_number" field.</summary>
		public const int LaneNumberFieldNumber = 20;
		private uint laneNumber_;
		/// <summary>
		/// レーン番号
		///	</summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public uint LaneNumber {
			get { return laneNumber_; }
			set { laneNumber_ = value; }
		}

		/// <summary>Field number for the "board_address" field.</summary>
		public const int BoardAddressFieldNumber = 40;
		private uint boardAddress_;
		/// <summary>
		/// ボードアドレス
		///	</summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public uint BoardAddress {
			get { return boardAddress_; }
			set { boardAddress_ = value; }
		}

		/// <summary>Field number for the "board_device_ID" field.</summary>
		public const int BoardDeviceIDFieldNumber = 50;
		private uint boardDeviceID_;
		/// <summary>
		/// ボードデバイスID
		///	</summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public uint BoardDeviceID {
			get { return boardDeviceID_; }
			set { boardDeviceID_ = value; }
		}

		/// <summary>Field number for the "board_function_ID" field.</summary>
		public const int BoardFunctionIDFieldNumber = 60;
		private uint boardFunctionID_;
		/// <summary>
		/// ボードファンクションID
		///	</summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public uint BoardFunctionID {
			get { return boardFunctionID_; }
			set { boardFunctionID_ = value; }
		}

		/// <summary>Field number for the "FW_version" field.</summary>
		public const int FWVersionFieldNumber = 70;
		/// <summary>
		/// Strings start empty rather than null and the setters reject null through CheckNotNull,
		/// so WriteTo, CalculateSize and GetHashCode can read .Length without a null check.
		/// </summary>
		private string fWVersion_ = "";
		/// <summary>
		/// FWバージョン
		///	</summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public string FWVersion {
			get { return fWVersion_; }
			set {fWVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		/// <summary>Field number for the "PLD_version" field.</summary>
		public const int PLDVersionFieldNumber = 80;
		private string pLDVersion_ = "";
		/// <summary>
		/// PLDバージョン
		///	</summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public string PLDVersion {
			get { return pLDVersion_; }
			set {pLDVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		/// <summary>Field number for the "serial_number" field.</summary>
		public const int SerialNumberFieldNumber = 90;
		private string serialNumber_ = "";
		/// <summary>
		/// シリアルナンバー
		///	</summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public string SerialNumber {
			get { return serialNumber_; }
			set {serialNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		#endregion

		#region Methods

		[global::System.Diagnostics.DebuggerNonUserCode]
		public override bool Equals(object other) {
			return Equals(other as BoardInformationMSNT);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public bool Equals(BoardInformationMSNT other) {
			// A null argument compares unequal, and the same reference returns true before any
			// per-field check.
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (ReferenceEquals(other, this)) {
				return true;
			}
			if (IsBoardConnected != other.IsBoardConnected) return false;
			if (LaneNumber != other.LaneNumber) return false;
			if (BoardAddress != other.BoardAddress) return false;
			if (BoardDeviceID != other.BoardDeviceID) return false;
			if (BoardFunctionID != other.BoardFunctionID) return false;
			// String inequality compares contents, so two separately read copies of the same
			// version text count as equal.
			if (FWVersion != other.FWVersion) return false;
			if (PLDVersion != other.PLDVersion) return false;
			if (SerialNumber != other.SerialNumber) return false;
			return true;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public override int GetHashCode() {
			// The hash is seeded with 1 and XORs in only non-default fields, so a message with
			// every field at its default hashes to 1; this stays consistent with Equals, which
			// also treats such messages as equal.
			int hash = 1;
			if (IsBoardConnected != false) hash ^= IsBoardConnected.GetHashCode();
			if (LaneNumber != 0) hash ^= LaneNumber.GetHashCode();
			if (BoardAddress != 0) hash ^= BoardAddress.GetHashCode();
			if (BoardDeviceID != 0) hash ^= BoardDeviceID.GetHashCode();
			if (BoardFunctionID != 0) hash ^= BoardFunctionID.GetHashCode();
			if (FWVersion.Length != 0) hash ^= FWVersion.GetHashCode();
			if (PLDVersion.Length != 0) hash ^= PLDVersion.GetHashCode();
			if (SerialNumber.Length != 0) hash ^= SerialNumber.GetHashCode();
			return hash;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public override string ToString() {
			// Produces JSON text through the library's diagnostic formatter.
			return pb::JsonFormatter.ToDiagnosticString(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public void WriteTo(pb::CodedOutputStream output) {
			if (IsBoardConnected != false) {
				// A tag is the field number shifted left three bits, OR'd with the wire type: 10
				// << 3 | 0 = 80, which fits in a single varint byte.
				output.WriteRawTag(80);
				output.WriteBool(IsBoardConnected);
			}
			if (LaneNumber != 0) {
				// Field 20 gives tag 160, which needs two varint bytes: the low seven bits (32)
				// plus the continuation bit make 160, then 160 >> 7 = 1.
				output.WriteRawTag(160, 1);
				output.WriteUInt32(LaneNumber);
			}
			if (BoardAddress != 0) {
				// 40 << 3 = 320; the low seven bits 64 plus the continuation bit give 192, then
				// 320 >> 7 = 2.
				output.WriteRawTag(192, 2);
				output.WriteUInt32(BoardAddress);
			}
			if (BoardDeviceID != 0) {
				output.WriteRawTag(144, 3);
				output.WriteUInt32(BoardDeviceID);
			}
			if (BoardFunctionID != 0) {
				output.WriteRawTag(224, 3);
				output.WriteUInt32(BoardFunctionID);
			}
			if (FWVersion.Length != 0) {
				// Strings use wire type 2 (length-delimited): 70 << 3 | 2 = 562, which is written
				// as the bytes 178 and 4. WriteString then emits the UTF-8 byte length followed by
				// the bytes.
				output.WriteRawTag(178, 4);
				output.WriteString(FWVersion);
			}
			if (PLDVersion.Length != 0) {
				output.WriteRawTag(130, 5);
				output.WriteString(PLDVersion);
			}
			if (SerialNumber.Length != 0) {
				output.WriteRawTag(210, 5);
				output.WriteString(SerialNumber);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public int CalculateSize() {
			int size = 0;
			if (IsBoardConnected != false) {
				// One tag byte plus one byte for the bool value.
				size += 1 + 1;
			}
			if (LaneNumber != 0) {
				// Every tag except field 10's is two bytes, matching WriteTo. ComputeUInt32Size
				// adds 1 to 5 bytes for the varint; for example, a LaneNumber of 300 takes 2
				// bytes, so the field takes 4 in all.
				size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LaneNumber);
			}
			if (BoardAddress != 0) {
				size += 2 + pb::CodedOutputStream.ComputeUInt32Size(BoardAddress);
			}
			if (BoardDeviceID != 0) {
				size += 2 + pb::CodedOutputStream.ComputeUInt32Size(BoardDeviceID);
			}
			if (BoardFunctionID != 0) {
				size += 2 + pb::CodedOutputStream.ComputeUInt32Size(BoardFunctionID);
			}
			if (FWVersion.Length != 0) {
				// ComputeStringSize counts the length prefix and the UTF-8 bytes; for example,
				// "1.02" adds 1 + 4 = 5, so the field takes 7 bytes including the tag.
				size += 2 + pb::CodedOutputStream.ComputeStringSize(FWVersion);
			}
			if (PLDVersion.Length != 0) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(PLDVersion);
			}
			if (SerialNumber.Length != 0) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(SerialNumber);
			}
			return size;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public void MergeFrom(BoardInformationMSNT other) {
			// Merging from null leaves every field unchanged.
			if (other == null) {
				return;
			}
			// Only non-default values overwrite, so a merge can never reset a field to false, 0 or
			// empty; clearing a field takes a direct property assignment.
			if (other.IsBoardConnected != false) {
				IsBoardConnected = other.IsBoardConnected;
			}
			if (other.LaneNumber != 0) {
				LaneNumber = other.LaneNumber;
			}
			if (other.BoardAddress != 0) {
				BoardAddress = other.BoardAddress;
			}
			if (other.BoardDeviceID != 0) {
				BoardDeviceID = other.BoardDeviceID;
			}
			if (other.BoardFunctionID != 0) {
				BoardFunctionID = other.BoardFunctionID;
			}
			if (other.FWVersion.Length != 0) {
				FWVersion = other.FWVersion;
			}
			if (other.PLDVersion.Length != 0) {
				PLDVersion = other.PLDVersion;
			}
			if (other.SerialNumber.Length != 0) {
				SerialNumber = other.SerialNumber;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			// ReadTag returns 0 at the end of the input, which ends the loop. A field that appears
			// twice keeps its last value, because each case simply assigns.
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						// Unknown field numbers fall here, and so do known numbers sent with
						// another wire type. For example, LaneNumber sent length-delimited has tag
						// 20 << 3 | 2 = 162 and is skipped without touching any property.
						input.SkipLastField();
						break;
					case 80: {
						IsBoardConnected = input.ReadBool();
						break;
					}
					// Each case compares the whole tag as one number: here 160, which WriteTo
					// writes as the two bytes 160 and 1 and ReadTag reassembles from the varint.
					case 160: {
						LaneNumber = input.ReadUInt32();
						break;
					}
					case 320: {
						BoardAddress = input.ReadUInt32();
						break;
					}
					case 400: {
						BoardDeviceID = input.ReadUInt32();
						break;
					}
					case 480: {
						BoardFunctionID = input.ReadUInt32();
						break;
					}
					// 562 is field 70 with wire type 2. ReadString returns an empty string for a
					// zero-length value, so the setter's null check does not fire.
					case 562: {
						FWVersion = input.ReadString();
						break;
					}
					case 642: {
						PLDVersion = input.ReadString();
						break;
					}
					case 722: {
						SerialNumber = input.ReadString();
						break;
					}
				}
			}
		}
		#endregion
	}

	#endregion
}

#endregion Designer generated code
