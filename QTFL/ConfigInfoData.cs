/*
 * Holds one device configuration record as a Protocol Buffers message and converts it to and from
 * the protobuf wire format. Scalar, string and enum fields live in private backing fields whose
 * defaults (false, 0, empty string, the zero enum member) count as unset, while six nested
 * messages are reference fields that stay null until assigned or read. WriteTo and CalculateSize
 * walk the fields in the same order with the same skip-if-default tests, so the byte count from
 * CalculateSize matches what WriteTo emits. Parsing goes through Parser or
 * MergeFrom(CodedInputStream), which overwrites fields tag by tag, while
 * MergeFrom(ConfigInfoData), the copy constructor and Clone combine or duplicate existing
 * instances.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using Google.Protobuf;
using System;
using System.Diagnostics;

namespace QTFL
{
    #region Messages
    /// <summary>
    /// コンフィグファイルのメッセージ定義
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ConfigInfoData : pb::IMessage<ConfigInfoData>
    {
      /// <summary>Container for nested types declared in the ConfigInfoData message type.</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static class Types {
        /// <summary>
        /// Interface kinds stored in the Ifs field. Esi is zero, so it is the value that a missing
        /// or default field reads as. The numbering is not contiguous: Pesi is 7 and Noneifs is 99,
        /// so code that indexes arrays by this value or loops over a 0..n range must allow for the
        /// gap.
        /// </summary>
        public enum Ifs {
          ///<summary>before matching(Devive Kind)</summary>
          [pbr::OriginalName("ESI")] Esi = 0,
          ///<summary>before matching(Devive Kind)</summary>
          [pbr::OriginalName("APCI")] Apci = 1,
          ///<summary>before matching(Devive Kind)</summary>
          [pbr::OriginalName("DUIS")] Duis = 2,
          [pbr::OriginalName("OTHERS")] Others = 3,
          ///<summary>No use</summary>
          [pbr::OriginalName("MICROESI")] Microesi = 4,
          [pbr::OriginalName("APPI")] Appi = 5,
          [pbr::OriginalName("MALDI")] Maldi = 6,
          [pbr::OriginalName("PESI")] Pesi = 7,
          /// <summary>
          /// Casting an int read from the wire that matches none of these members still yields an
          /// Ifs value, only one without a name, so 99 is not an upper bound on what the field can
          /// hold.
          /// </summary>
          [pbr::OriginalName("NONEIFS")] Noneifs = 99,
        }

        /// <summary>
        /// Roles that can be assigned to each of the six input terminal fields. None is zero, so
        /// WriteTo never writes a terminal left at None, and any terminal absent from the input
        /// parses as None.
        /// </summary>
        public enum Input_Terminal {
          [pbr::OriginalName("NONE")] None = 0,
          [pbr::OriginalName("START")] Start = 1,
          [pbr::OriginalName("STOP")] Stop = 2,
          [pbr::OriginalName("ERRORIN")] Errorin = 3,
          [pbr::OriginalName("EVENT")] Event = 4,
          [pbr::OriginalName("READY")] Ready = 5,
          [pbr::OriginalName("INTERLOCK")] Interlock = 6,
        }

        /// <summary>
        /// Roles for the four output terminal fields. Mserror is the zero member and so the
        /// default. An output terminal explicitly set to Mserror is serialized exactly like one
        /// never set, and both read back as Mserror.
        /// </summary>
        public enum Output_Terminal {
          [pbr::OriginalName("MSERROR")] Mserror = 0,
          [pbr::OriginalName("SIGNAL1")] Signal1 = 1,
          [pbr::OriginalName("SIGNAL2")] Signal2 = 2,
          [pbr::OriginalName("SIGNAL3")] Signal3 = 3,
          [pbr::OriginalName("SIGNAL4")] Signal4 = 4,
          [pbr::OriginalName("MSREADY")] Msready = 5,
          [pbr::OriginalName("MSREADY_AND_INPUTREADY")] MsreadyAndInputready = 6,
          [pbr::OriginalName("NONE_OUTPUT")] NoneOutput = 7,
          [pbr::OriginalName("MSERROR_OR_INPUTERROR")] MserrorOrInputerror = 8,
        }

        /// <summary>
        /// Sub-interface kinds for SubIfs. Esisub is zero and is the default, and Nonesub jumps to
        /// 99 in the same way that Noneifs does in Ifs.
        /// </summary>
        public enum Sub_Ifs {
          [pbr::OriginalName("ESISUB")] Esisub = 0,
          [pbr::OriginalName("DISABLED")] Disabled = 1,
          ///<summary>May not use for now</summary>
          [pbr::OriginalName("OTHERSSUB")] Otherssub = 2,
          ///<summary>No use</summary>
          [pbr::OriginalName("NONESUB")] Nonesub = 99,
        }

      }
      #region Static variables
      /// <summary>
      /// Shared parser with no state of its own. Its factory lambda gives every parse a fresh empty
      /// instance that MergeFrom(CodedInputStream) then fills, so parsed messages never share an
      /// instance.
      /// </summary>
      private static readonly pb::MessageParser<ConfigInfoData> _parser = new pb::MessageParser<ConfigInfoData>(() => new ConfigInfoData());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pb::MessageParser<ConfigInfoData> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pbr::MessageDescriptor Descriptor {
        // Looks the descriptor up by position. This message must stay at index 0 among the message
        // types of the file descriptor exposed by QTFLConfigInfoReflection, or reflection and the
        // JSON used by ToString would describe a different message.
        get { return global::QTFL.QTFLConfigInfoReflection.Descriptor.MessageTypes[0]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        // Explicit IMessage implementation that forwards to the static Descriptor, so callers get
        // the same descriptor whether they hold the concrete type or only the interface.
        get { return Descriptor; }
      }
      #endregion
      #region Constructors
      /// <summary>
      /// Creates a message with every field at its default: false, 0, empty strings, the zero enum
      /// members, and null for all six nested messages.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public ConfigInfoData() {
      }

      /// <summary>
      /// Copy constructor used by Clone. It reads other's fields directly with no null check, so
      /// other must not be null.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public ConfigInfoData(ConfigInfoData other) : this() {
        // Scalar, string and enum backing fields are copied by plain assignment. Strings need no
        // duplication because .NET strings are immutable. Skipping the setters' null checks makes
        // no difference here, because the source's string fields start empty and are only changed
        // through null-checking setters.
        useFlg_ = other.useFlg_;
        deviceId_ = other.deviceId_;
        deviceName_ = other.deviceName_;
        deviceKind_ = other.deviceKind_;
        unitId_ = other.unitId_;
        psVer_ = other.psVer_;
        shVer_ = other.shVer_;
        fpgaVer_ = other.fpgaVer_;
        ifs_ = other.ifs_;
        subIfs_ = other.subIfs_;
        ifshvUse_ = other.ifshvUse_;
        analogUse_ = other.analogUse_;
        cdsSampleCalib_ = other.cdsSampleCalib_;
        cdsSampleCorrect1_ = other.cdsSampleCorrect1_;
        cdsSampleCorrect2_ = other.cdsSampleCorrect2_;
        cdsSampleCorrect3_ = other.cdsSampleCorrect3_;
        cdsSampleCorrect4_ = other.cdsSampleCorrect4_;
        inputTerminal1_ = other.inputTerminal1_;
        inputTerminal2_ = other.inputTerminal2_;
        inputTerminal3_ = other.inputTerminal3_;
        inputTerminal4_ = other.inputTerminal4_;
        inputTerminal5_ = other.inputTerminal5_;
        inputTerminal6_ = other.inputTerminal6_;
        outputTerminal1_ = other.outputTerminal1_;
        outputTerminal2_ = other.outputTerminal2_;
        outputTerminal3_ = other.outputTerminal3_;
        outputTerminal4_ = other.outputTerminal4_;
        // Each nested message is tested on its backing field and, when present, set from its Clone
        // result rather than by sharing the reference. Null stays null, so an absent submessage is
        // still absent in the copy and is still skipped by WriteTo.
        AutotuningSample = other.autotuningSample_ != null ? other.AutotuningSample.Clone() : null;
        SupplementSample = other.supplementSample_ != null ? other.SupplementSample.Clone() : null;
        Syschkinfodata = other.syschkinfodata_ != null ? other.Syschkinfodata.Clone() : null;
        Detailinfodata = other.detailinfodata_ != null ? other.Detailinfodata.Clone() : null;
        Startsettingdata = other.startsettingdata_ != null ? other.Startsettingdata.Clone() : null;
        Eeprominfodata = other.eeprominfodata_ != null ? other.Eeprominfodata.Clone() : null;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public ConfigInfoData Clone() {
        // Builds the copy with the copy constructor, so the same rules hold: simple fields are
        // assigned, and each present submessage is taken from its own Clone.
        return new ConfigInfoData(this);
      }
      #endregion

      /// <summary>Field number for the "UseFlg" field.</summary>
      public const int UseFlgFieldNumber = 10;
      /// <summary>
      /// Bool with no presence tracking: false is both the default and the unset state. WriteTo
      /// omits it, and MergeFrom(ConfigInfoData) never copies a false over a true.
      /// </summary>
      private bool useFlg_;
      /// <summary>
      ///詳細設定（IP/MAC/ポート番号等々）を使用するかどうか　のはずだが、未使用
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool UseFlg {
        get { return useFlg_; }
        set {
          useFlg_ = value;
        }
      }

      /// <summary>Field number for the "DeviceId" field.</summary>
      public const int DeviceIdFieldNumber = 15;
      /// <summary>
      /// Plain int32. Zero counts as unset throughout this class, so a device id of 0 is not
      /// serialized and cannot be merged in over a non-zero id.
      /// </summary>
      private int deviceId_;
      /// <summary>
      /// 起動時には無効としてください。
      /// 実際のIDはQTFLの起動時に自動で設定されます。
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int DeviceId {
        get { return deviceId_; }
        set {
          deviceId_ = value;
        }
      }

      /// <summary>Field number for the "DeviceName" field.</summary>
      public const int DeviceNameFieldNumber = 20;
      /// <summary>
      /// String fields start as empty rather than null, which lets Equals, GetHashCode, WriteTo and
      /// CalculateSize read Length without null checks. An empty string counts as unset.
      /// </summary>
      private string deviceName_ = "";
      /// <summary>
      /// デバイス名
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string DeviceName {
        get { return deviceName_; }
        set {
          // CheckNotNull throws ArgumentNullException for null, which keeps the never-null rule
          // that the other methods depend on. To clear the value, assign an empty string.
          deviceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "DeviceKind" field.</summary>
      public const int DeviceKindFieldNumber = 30;
      private string deviceKind_ = "";
      /// <summary>
      ///デバイス種別
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string DeviceKind {
        get { return deviceKind_; }
        set {
          // Same null guard as DeviceName. Every string property in this class follows the
          // empty-means-unset rule and rejects null the same way.
          deviceKind_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "UnitId" field.</summary>
      public const int UnitIdFieldNumber = 40;
      private string unitId_ = "";
      /// <summary>
      ///ユニット番号
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string UnitId {
        get { return unitId_; }
        set {
          unitId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "PsVer" field.</summary>
      public const int PsVerFieldNumber = 50;
      /// <summary>
      /// Version strings are stored exactly as given, and nothing in this class checks their format
      /// or compares them as versions.
      /// </summary>
      private string psVer_ = "";
      /// <summary>
      ///PSバージョン
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string PsVer {
        get { return psVer_; }
        set {
          psVer_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "ShVer" field.</summary>
      public const int ShVerFieldNumber = 60;
      private string shVer_ = "";
      /// <summary>
      ///SHバージョン
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string ShVer {
        get { return shVer_; }
        set {
          shVer_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "FpgaVer" field.</summary>
      public const int FpgaVerFieldNumber = 65;
      private string fpgaVer_ = "";
      /// <summary>
      ///FPGAバージョン
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string FpgaVer {
        get { return fpgaVer_; }
        set {
          fpgaVer_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "Ifs" field.</summary>
      public const int IfsFieldNumber = 70;
      /// <summary>
      /// Defaults to Esi, the zero member, so on the wire an Ifs of Esi cannot be told apart from
      /// one never assigned.
      /// </summary>
      private global::QTFL.ConfigInfoData.Types.Ifs ifs_ = global::QTFL.ConfigInfoData.Types.Ifs.Esi;
      /// <summary>
      ///読み込みのみ制御の場合（ソースによりユーザ側で変更されず必要だがちょっとここ無駄かな？）
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::QTFL.ConfigInfoData.Types.Ifs Ifs {
        get { return ifs_; }
        set {
          ifs_ = value;
        }
      }

      /// <summary>Field number for the "SubIfs" field.</summary>
      public const int SubIfsFieldNumber = 75;
      /// <summary>
      /// Defaults to Esisub. Like Ifs, the setter accepts any Sub_Ifs value without validation,
      /// including numbers with no named member.
      /// </summary>
      private global::QTFL.ConfigInfoData.Types.Sub_Ifs subIfs_ = global::QTFL.ConfigInfoData.Types.Sub_Ifs.Esisub;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::QTFL.ConfigInfoData.Types.Sub_Ifs SubIfs {
        get { return subIfs_; }
        set {
          subIfs_ = value;
        }
      }

      /// <summary>Field number for the "IfshvUse" field.</summary>
      public const int IfshvUseFieldNumber = 80;
      /// <summary>
      /// Bool flag with the same rule as UseFlg: only true is serialized, and a merge cannot turn a
      /// true back to false.
      /// </summary>
      private bool ifshvUse_;
      /// <summary>
      ///IFSHV
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool IfshvUse {
        get { return ifshvUse_; }
        set {
          ifshvUse_ = value;
        }
      }

      /// <summary>Field number for the "AnalogUse" field.</summary>
      public const int AnalogUseFieldNumber = 85;
      private bool analogUse_;
      /// <summary>
      /// アナログインターフェース
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool AnalogUse {
        get { return analogUse_; }
        set {
          analogUse_ = value;
        }
      }

      /// <summary>Field number for the "CdsSampleCalib" field.</summary>
      public const int CdsSampleCalibFieldNumber = 90;
      /// <summary>
      /// The calibration values are stored as text, not numbers, and this class never parses them.
      /// An empty string is the unset value and is left out of the wire output.
      /// </summary>
      private string cdsSampleCalib_ = "";
      /// <summary>
      ///TOF校正係数（k）
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string CdsSampleCalib {
        get { return cdsSampleCalib_; }
        set {
          cdsSampleCalib_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "CdsSampleCorrect1" field.</summary>
      public const int CdsSampleCorrect1FieldNumber = 91;
      /// <summary>
      /// The four correction strings use consecutive field numbers 91 to 94, so their tags in
      /// MergeFrom(CodedInputStream) step by 8: 730, 738, 746, 754.
      /// </summary>
      private string cdsSampleCorrect1_ = "";
      /// <summary>
      /// TOF校正係数（1時）
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string CdsSampleCorrect1 {
        get { return cdsSampleCorrect1_; }
        set {
          cdsSampleCorrect1_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "CdsSampleCorrect2" field.</summary>
      public const int CdsSampleCorrect2FieldNumber = 92;
      private string cdsSampleCorrect2_ = "";
      /// <summary>
      ///TOF校正係数（b）
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string CdsSampleCorrect2 {
        get { return cdsSampleCorrect2_; }
        set {
          cdsSampleCorrect2_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "CdsSampleCorrect3" field.</summary>
      public const int CdsSampleCorrect3FieldNumber = 93;
      private string cdsSampleCorrect3_ = "";
      /// <summary>
      ///TOF校正係数（k2）
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string CdsSampleCorrect3 {
        get { return cdsSampleCorrect3_; }
        set {
          cdsSampleCorrect3_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "CdsSampleCorrect4" field.</summary>
      public const int CdsSampleCorrect4FieldNumber = 94;
      private string cdsSampleCorrect4_ = "";
      /// <summary>
      ///TOF校正係数（b2）
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string CdsSampleCorrect4 {
        get { return cdsSampleCorrect4_; }
        set {
          cdsSampleCorrect4_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "InputTerminal1" field.</summary>
      public const int InputTerminal1FieldNumber = 100;
      /// <summary>
      /// First of six input terminals, each an independent field numbered 100 to 105. They share
      /// the Input_Terminal type, but nothing here stops two terminals from holding the same role.
      /// </summary>
      private global::QTFL.ConfigInfoData.Types.Input_Terminal inputTerminal1_ = global::QTFL.ConfigInfoData.Types.Input_Terminal.None;
      /// <summary>
      /// 入力端子の設定
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::QTFL.ConfigInfoData.Types.Input_Terminal InputTerminal1 {
        get { return inputTerminal1_; }
        set {
          inputTerminal1_ = value;
        }
      }

      /// <summary>Field number for the "InputTerminal2" field.</summary>
      public const int InputTerminal2FieldNumber = 101;
      private global::QTFL.ConfigInfoData.Types.Input_Terminal inputTerminal2_ = global::QTFL.ConfigInfoData.Types.Input_Terminal.None;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::QTFL.ConfigInfoData.Types.Input_Terminal InputTerminal2 {
        get { return inputTerminal2_; }
        set {
          inputTerminal2_ = value;
        }
      }

      /// <summary>Field number for the "InputTerminal3" field.</summary>
      public const int InputTerminal3FieldNumber = 102;
      private global::QTFL.ConfigInfoData.Types.Input_Terminal inputTerminal3_ = global::QTFL.ConfigInfoData.Types.Input_Terminal.None;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::QTFL.ConfigInfoData.Types.Input_Terminal InputTerminal3 {
        get { return inputTerminal3_; }
        set {
          inputTerminal3_ = value;
        }
      }

      /// <summary>Field number for the "InputTerminal4" field.</summary>
      public const int InputTerminal4FieldNumber = 103;
      private global::QTFL.ConfigInfoData.Types.Input_Terminal inputTerminal4_ = global::QTFL.ConfigInfoData.Types.Input_Terminal.None;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::QTFL.ConfigInfoData.Types.Input_Terminal InputTerminal4 {
        get { return inputTerminal4_; }
        set {
          inputTerminal4_ = value;
        }
      }

      /// <summary>Field number for the "InputTerminal5" field.</summary>
      public const int InputTerminal5FieldNumber = 104;
      private global::QTFL.ConfigInfoData.Types.Input_Terminal inputTerminal5_ = global::QTFL.ConfigInfoData.Types.Input_Terminal.None;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::QTFL.ConfigInfoData.Types.Input_Terminal InputTerminal5 {
        get { return inputTerminal5_; }
        set {
          inputTerminal5_ = value;
        }
      }

      /// <summary>Field number for the "InputTerminal6" field.</summary>
      public const int InputTerminal6FieldNumber = 105;
      private global::QTFL.ConfigInfoData.Types.Input_Terminal inputTerminal6_ = global::QTFL.ConfigInfoData.Types.Input_Terminal.None;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::QTFL.ConfigInfoData.Types.Input_Terminal InputTerminal6 {
        get { return inputTerminal6_; }
        set {
          inputTerminal6_ = value;
        }
      }

      /// <summary>Field number for the "OutputTerminal1" field.</summary>
      public const int OutputTerminal1FieldNumber = 110;
      /// <summary>
      /// First of four output terminals, fields 110 to 113, defaulting to Mserror. The same default
      /// rules as the inputs apply, with Mserror taking the place that None has there.
      /// </summary>
      private global::QTFL.ConfigInfoData.Types.Output_Terminal outputTerminal1_ = global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror;
      /// <summary>
      /// 出力端子の設定
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::QTFL.ConfigInfoData.Types.Output_Terminal OutputTerminal1 {
        get { return outputTerminal1_; }
        set {
          outputTerminal1_ = value;
        }
      }

      /// <summary>Field number for the "OutputTerminal2" field.</summary>
      public const int OutputTerminal2FieldNumber = 111;
      private global::QTFL.ConfigInfoData.Types.Output_Terminal outputTerminal2_ = global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::QTFL.ConfigInfoData.Types.Output_Terminal OutputTerminal2 {
        get { return outputTerminal2_; }
        set {
          outputTerminal2_ = value;
        }
      }

      /// <summary>Field number for the "OutputTerminal3" field.</summary>
      public const int OutputTerminal3FieldNumber = 112;
      private global::QTFL.ConfigInfoData.Types.Output_Terminal outputTerminal3_ = global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::QTFL.ConfigInfoData.Types.Output_Terminal OutputTerminal3 {
        get { return outputTerminal3_; }
        set {
          outputTerminal3_ = value;
        }
      }

      /// <summary>Field number for the "OutputTerminal4" field.</summary>
      public const int OutputTerminal4FieldNumber = 113;
      private global::QTFL.ConfigInfoData.Types.Output_Terminal outputTerminal4_ = global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::QTFL.ConfigInfoData.Types.Output_Terminal OutputTerminal4 {
        get { return outputTerminal4_; }
        set {
          outputTerminal4_ = value;
        }
      }

      /// <summary>Field number for the "autotuningSample" field.</summary>
      public const int AutotuningSampleFieldNumber = 120;
      /// <summary>
      /// Nested message fields start null, and the setter accepts null, which is how a submessage
      /// is removed. WriteTo, CalculateSize and GetHashCode skip null submessages, and Equals
      /// treats two nulls as equal.
      /// </summary>
      private global::QTFL.SampleTableData autotuningSample_;
      /// <summary>
      /// サンプルテーブル
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::QTFL.SampleTableData AutotuningSample {
        get { return autotuningSample_; }
        set {
          autotuningSample_ = value;
        }
      }

      /// <summary>Field number for the "SupplementSample" field.</summary>
      public const int SupplementSampleFieldNumber = 130;
      private global::QTFL.SampleTableData supplementSample_;
      /// <summary>
      /// 補正用サンプルテーブル
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::QTFL.SampleTableData SupplementSample {
        get { return supplementSample_; }
        set {
          supplementSample_ = value;
        }
      }

      /// <summary>Field number for the "Syschkinfodata" field.</summary>
      public const int SyschkinfodataFieldNumber = 140;
      /// <summary>
      /// Only its presence and contents are handled here. Like every submessage, it is written with
      /// a length prefix under its own two-byte tag.
      /// </summary>
      private global::QTFL.SysChkInfoData syschkinfodata_;
      /// <summary>
      ///SyschkinfodataはDIP-Eでは使用しません。
      ///もし、「TestName」を取得したい場合には、
      ///このConfigInfoDataではなくInfoFromControllerDataの
      ///「Syschkinfodata.TestName」を参照してください。
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::QTFL.SysChkInfoData Syschkinfodata {
        get { return syschkinfodata_; }
        set {
          syschkinfodata_ = value;
        }
      }

      /// <summary>Field number for the "Detailinfodata" field.</summary>
      public const int DetailinfodataFieldNumber = 150;
      private global::QTFL.DetailInfoData detailinfodata_;
      /// <summary>
      /// 質量校正情報
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::QTFL.DetailInfoData Detailinfodata {
        get { return detailinfodata_; }
        set {
          detailinfodata_ = value;
        }
      }

      /// <summary>Field number for the "Startsettingdata" field.</summary>
      public const int StartsettingdataFieldNumber = 160;
      private global::QTFL.StartSettingData startsettingdata_;
      /// <summary>
      /// 起動時の質量校正
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::QTFL.StartSettingData Startsettingdata {
        get { return startsettingdata_; }
        set {
          startsettingdata_ = value;
        }
      }

      /// <summary>Field number for the "Eeprominfodata" field.</summary>
      public const int EeprominfodataFieldNumber = 170;
      /// <summary>
      /// Last field in the message, number 170. Its tag (210, 10) is the largest one WriteTo emits.
      /// </summary>
      private global::QTFL.EepromInfoData eeprominfodata_;
      /// <summary>
      /// Eepromの情報
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::QTFL.EepromInfoData Eeprominfodata {
        get { return eeprominfodata_; }
        set {
          eeprominfodata_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override bool Equals(object other) {
        // The as cast turns any argument that is not a ConfigInfoData, including null, into null,
        // and the typed overload answers that with false.
        return Equals(other as ConfigInfoData);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Equals(ConfigInfoData other) {
        // Null is never equal to an existing instance.
        if (ReferenceEquals(other, null)) {
          return false;
        }
        // An instance always equals itself, so the field-by-field walk is skipped.
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Fields are compared in declaration order, and the first difference returns false.
        // Strings use ordinal value equality through !=, and enums compare their numeric values,
        // so an unnamed enum number read from the wire only equals the same number.
        if (UseFlg != other.UseFlg) return false;
        if (DeviceId != other.DeviceId) return false;
        if (DeviceName != other.DeviceName) return false;
        if (DeviceKind != other.DeviceKind) return false;
        if (UnitId != other.UnitId) return false;
        if (PsVer != other.PsVer) return false;
        if (ShVer != other.ShVer) return false;
        if (FpgaVer != other.FpgaVer) return false;
        if (Ifs != other.Ifs) return false;
        if (SubIfs != other.SubIfs) return false;
        if (IfshvUse != other.IfshvUse) return false;
        if (AnalogUse != other.AnalogUse) return false;
        if (CdsSampleCalib != other.CdsSampleCalib) return false;
        if (CdsSampleCorrect1 != other.CdsSampleCorrect1) return false;
        if (CdsSampleCorrect2 != other.CdsSampleCorrect2) return false;
        if (CdsSampleCorrect3 != other.CdsSampleCorrect3) return false;
        if (CdsSampleCorrect4 != other.CdsSampleCorrect4) return false;
        if (InputTerminal1 != other.InputTerminal1) return false;
        if (InputTerminal2 != other.InputTerminal2) return false;
        if (InputTerminal3 != other.InputTerminal3) return false;
        if (InputTerminal4 != other.InputTerminal4) return false;
        if (InputTerminal5 != other.InputTerminal5) return false;
        if (InputTerminal6 != other.InputTerminal6) return false;
        if (OutputTerminal1 != other.OutputTerminal1) return false;
        if (OutputTerminal2 != other.OutputTerminal2) return false;
        if (OutputTerminal3 != other.OutputTerminal3) return false;
        if (OutputTerminal4 != other.OutputTerminal4) return false;
        // object.Equals returns true when both sides are null, false when only one is, and
        // otherwise uses the submessage's own Equals. So an absent submessage and a present but
        // empty one are not equal, which matches WriteTo writing the empty one and skipping the
        // absent one.
        if (!object.Equals(AutotuningSample, other.AutotuningSample)) return false;
        if (!object.Equals(SupplementSample, other.SupplementSample)) return false;
        if (!object.Equals(Syschkinfodata, other.Syschkinfodata)) return false;
        if (!object.Equals(Detailinfodata, other.Detailinfodata)) return false;
        if (!object.Equals(Startsettingdata, other.Startsettingdata)) return false;
        if (!object.Equals(Eeprominfodata, other.Eeprominfodata)) return false;
        return true;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override int GetHashCode() {
        // Starts at 1 and XORs in the hash of each field that differs from its default, so
        // default-valued fields contribute nothing and messages that Equals treats as equal hash
        // the same. For example, a message with only UseFlg set to true hashes to 1 ^
        // true.GetHashCode() = 1 ^ 1 = 0.
        int hash = 1;
        if (UseFlg != false) hash ^= UseFlg.GetHashCode();
        if (DeviceId != 0) hash ^= DeviceId.GetHashCode();
        if (DeviceName.Length != 0) hash ^= DeviceName.GetHashCode();
        if (DeviceKind.Length != 0) hash ^= DeviceKind.GetHashCode();
        if (UnitId.Length != 0) hash ^= UnitId.GetHashCode();
        if (PsVer.Length != 0) hash ^= PsVer.GetHashCode();
        if (ShVer.Length != 0) hash ^= ShVer.GetHashCode();
        if (FpgaVer.Length != 0) hash ^= FpgaVer.GetHashCode();
        // Enum fields are compared against their named zero members, the same tests WriteTo and
        // MergeFrom use, so all three agree on what counts as default.
        if (Ifs != global::QTFL.ConfigInfoData.Types.Ifs.Esi) hash ^= Ifs.GetHashCode();
        if (SubIfs != global::QTFL.ConfigInfoData.Types.Sub_Ifs.Esisub) hash ^= SubIfs.GetHashCode();
        if (IfshvUse != false) hash ^= IfshvUse.GetHashCode();
        if (AnalogUse != false) hash ^= AnalogUse.GetHashCode();
        if (CdsSampleCalib.Length != 0) hash ^= CdsSampleCalib.GetHashCode();
        if (CdsSampleCorrect1.Length != 0) hash ^= CdsSampleCorrect1.GetHashCode();
        if (CdsSampleCorrect2.Length != 0) hash ^= CdsSampleCorrect2.GetHashCode();
        if (CdsSampleCorrect3.Length != 0) hash ^= CdsSampleCorrect3.GetHashCode();
        if (CdsSampleCorrect4.Length != 0) hash ^= CdsSampleCorrect4.GetHashCode();
        if (InputTerminal1 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) hash ^= InputTerminal1.GetHashCode();
        if (InputTerminal2 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) hash ^= InputTerminal2.GetHashCode();
        if (InputTerminal3 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) hash ^= InputTerminal3.GetHashCode();
        if (InputTerminal4 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) hash ^= InputTerminal4.GetHashCode();
        if (InputTerminal5 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) hash ^= InputTerminal5.GetHashCode();
        if (InputTerminal6 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) hash ^= InputTerminal6.GetHashCode();
        if (OutputTerminal1 != global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror) hash ^= OutputTerminal1.GetHashCode();
        if (OutputTerminal2 != global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror) hash ^= OutputTerminal2.GetHashCode();
        if (OutputTerminal3 != global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror) hash ^= OutputTerminal3.GetHashCode();
        if (OutputTerminal4 != global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror) hash ^= OutputTerminal4.GetHashCode();
        // Submessages are tested through their backing fields and hashed with their own
        // GetHashCode, consistent with the object.Equals checks in Equals.
        if (autotuningSample_ != null) hash ^= AutotuningSample.GetHashCode();
        if (supplementSample_ != null) hash ^= SupplementSample.GetHashCode();
        if (syschkinfodata_ != null) hash ^= Syschkinfodata.GetHashCode();
        if (detailinfodata_ != null) hash ^= Detailinfodata.GetHashCode();
        if (startsettingdata_ != null) hash ^= Startsettingdata.GetHashCode();
        if (eeprominfodata_ != null) hash ^= Eeprominfodata.GetHashCode();
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override string ToString() {
        // Renders the message as JSON text through JsonFormatter.ToDiagnosticString, which depends
        // on the Descriptor above.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void WriteTo(pb::CodedOutputStream output) {
        // Fields are written in ascending field-number order, each only when it differs from its
        // default. A tag is the field number shifted left by three, with the wire type in the low
        // three bits: UseFlg is field 10 with varint type 0, so 10 * 8 + 0 = 80, which fits in one
        // byte.
        if (UseFlg != false) {
          output.WriteRawTag(80);
          output.WriteBool(UseFlg);
        }
        if (DeviceId != 0) {
          output.WriteRawTag(120);
          output.WriteInt32(DeviceId);
        }
        if (DeviceName.Length != 0) {
          // Field 20 with length-delimited type 2 gives 20 * 8 + 2 = 162. That is above 127, so it
          // takes two varint bytes: the low seven bits, 34, with the continuation bit set make
          // 162, and 162 >> 7 = 1 is the second byte, hence (162, 1).
          output.WriteRawTag(162, 1);
          output.WriteString(DeviceName);
        }
        if (DeviceKind.Length != 0) {
          output.WriteRawTag(242, 1);
          output.WriteString(DeviceKind);
        }
        if (UnitId.Length != 0) {
          // UnitId is field 40: 40 * 8 + 2 = 322. Its low seven bits, 66, plus the continuation
          // bit give 194, and 322 >> 7 = 2, matching case 322 in MergeFrom(CodedInputStream).
          output.WriteRawTag(194, 2);
          output.WriteString(UnitId);
        }
        if (PsVer.Length != 0) {
          output.WriteRawTag(146, 3);
          output.WriteString(PsVer);
        }
        if (ShVer.Length != 0) {
          output.WriteRawTag(226, 3);
          output.WriteString(ShVer);
        }
        if (FpgaVer.Length != 0) {
          output.WriteRawTag(138, 4);
          output.WriteString(FpgaVer);
        }
        // Enums are written as their int value through WriteEnum. The omission test is tied to the
        // member Esi, which works because Esi is zero, so renumbering Ifs would change which value
        // is left out.
        if (Ifs != global::QTFL.ConfigInfoData.Types.Ifs.Esi) {
          output.WriteRawTag(176, 4);
          output.WriteEnum((int) Ifs);
        }
        if (SubIfs != global::QTFL.ConfigInfoData.Types.Sub_Ifs.Esisub) {
          output.WriteRawTag(216, 4);
          output.WriteEnum((int) SubIfs);
        }
        if (IfshvUse != false) {
          output.WriteRawTag(128, 5);
          output.WriteBool(IfshvUse);
        }
        if (AnalogUse != false) {
          output.WriteRawTag(168, 5);
          output.WriteBool(AnalogUse);
        }
        if (CdsSampleCalib.Length != 0) {
          output.WriteRawTag(210, 5);
          output.WriteString(CdsSampleCalib);
        }
        if (CdsSampleCorrect1.Length != 0) {
          output.WriteRawTag(218, 5);
          output.WriteString(CdsSampleCorrect1);
        }
        if (CdsSampleCorrect2.Length != 0) {
          output.WriteRawTag(226, 5);
          output.WriteString(CdsSampleCorrect2);
        }
        if (CdsSampleCorrect3.Length != 0) {
          output.WriteRawTag(234, 5);
          output.WriteString(CdsSampleCorrect3);
        }
        if (CdsSampleCorrect4.Length != 0) {
          output.WriteRawTag(242, 5);
          output.WriteString(CdsSampleCorrect4);
        }
        if (InputTerminal1 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) {
          output.WriteRawTag(160, 6);
          output.WriteEnum((int) InputTerminal1);
        }
        if (InputTerminal2 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) {
          output.WriteRawTag(168, 6);
          output.WriteEnum((int) InputTerminal2);
        }
        if (InputTerminal3 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) {
          output.WriteRawTag(176, 6);
          output.WriteEnum((int) InputTerminal3);
        }
        if (InputTerminal4 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) {
          output.WriteRawTag(184, 6);
          output.WriteEnum((int) InputTerminal4);
        }
        if (InputTerminal5 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) {
          output.WriteRawTag(192, 6);
          output.WriteEnum((int) InputTerminal5);
        }
        if (InputTerminal6 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) {
          output.WriteRawTag(200, 6);
          output.WriteEnum((int) InputTerminal6);
        }
        if (OutputTerminal1 != global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror) {
          output.WriteRawTag(240, 6);
          output.WriteEnum((int) OutputTerminal1);
        }
        if (OutputTerminal2 != global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror) {
          output.WriteRawTag(248, 6);
          output.WriteEnum((int) OutputTerminal2);
        }
        if (OutputTerminal3 != global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror) {
          // OutputTerminal3 is field 112: 112 * 8 + 0 = 896 = 7 * 128. The first byte is just the
          // continuation bit (128), and the second is 7.
          output.WriteRawTag(128, 7);
          output.WriteEnum((int) OutputTerminal3);
        }
        if (OutputTerminal4 != global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror) {
          output.WriteRawTag(136, 7);
          output.WriteEnum((int) OutputTerminal4);
        }
        // Submessages use wire type 2 and are written with a length prefix by WriteMessage.
        // Because the test is on null rather than on content, a present but empty submessage is
        // still written, as its tag followed by a zero length.
        if (autotuningSample_ != null) {
          output.WriteRawTag(194, 7);
          output.WriteMessage(AutotuningSample);
        }
        if (supplementSample_ != null) {
          output.WriteRawTag(146, 8);
          output.WriteMessage(SupplementSample);
        }
        if (syschkinfodata_ != null) {
          output.WriteRawTag(226, 8);
          output.WriteMessage(Syschkinfodata);
        }
        if (detailinfodata_ != null) {
          output.WriteRawTag(178, 9);
          output.WriteMessage(Detailinfodata);
        }
        if (startsettingdata_ != null) {
          output.WriteRawTag(130, 10);
          output.WriteMessage(Startsettingdata);
        }
        if (eeprominfodata_ != null) {
          // Field 170: 170 * 8 + 2 = 1362. Its low seven bits, 82, plus 128 give 210, and 1362 >>
          // 7 = 10.
          output.WriteRawTag(210, 10);
          output.WriteMessage(Eeprominfodata);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CalculateSize() {
        // Mirrors WriteTo field for field. The constant added before each Compute call is the tag
        // length: 1 byte for field numbers up to 15 and 2 bytes for 16 through 2047. A new field
        // must be added here and in WriteTo with the same condition and tag length.
        int size = 0;
        if (UseFlg != false) {
          // A bool varint is always one byte, so a true UseFlg costs 1 tag byte plus 1 value byte,
          // 2 in total.
          size += 1 + 1;
        }
        if (DeviceId != 0) {
          // ComputeInt32Size gives the varint length of the value. Under protobuf int32 encoding a
          // negative value is sign-extended to 10 bytes, so DeviceId = 5 costs 1 + 1 = 2 bytes
          // while DeviceId = -1 costs 1 + 10 = 11.
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(DeviceId);
        }
        if (DeviceName.Length != 0) {
          // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix.
          // DeviceName = "ABC" adds 2 (tag) + 1 (length) + 3 = 6 bytes, and a non-ASCII character
          // takes more than one byte.
          size += 2 + pb::CodedOutputStream.ComputeStringSize(DeviceName);
        }
        if (DeviceKind.Length != 0) {
          size += 2 + pb::CodedOutputStream.ComputeStringSize(DeviceKind);
        }
        if (UnitId.Length != 0) {
          size += 2 + pb::CodedOutputStream.ComputeStringSize(UnitId);
        }
        if (PsVer.Length != 0) {
          size += 2 + pb::CodedOutputStream.ComputeStringSize(PsVer);
        }
        if (ShVer.Length != 0) {
          size += 2 + pb::CodedOutputStream.ComputeStringSize(ShVer);
        }
        if (FpgaVer.Length != 0) {
          size += 2 + pb::CodedOutputStream.ComputeStringSize(FpgaVer);
        }
        if (Ifs != global::QTFL.ConfigInfoData.Types.Ifs.Esi) {
          size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Ifs);
        }
        if (SubIfs != global::QTFL.ConfigInfoData.Types.Sub_Ifs.Esisub) {
          size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SubIfs);
        }
        if (IfshvUse != false) {
          // Field 80 needs a two-byte tag, so a true IfshvUse costs 3 bytes where UseFlg, field
          // 10, costs 2.
          size += 2 + 1;
        }
        if (AnalogUse != false) {
          size += 2 + 1;
        }
        if (CdsSampleCalib.Length != 0) {
          size += 2 + pb::CodedOutputStream.ComputeStringSize(CdsSampleCalib);
        }
        if (CdsSampleCorrect1.Length != 0) {
          size += 2 + pb::CodedOutputStream.ComputeStringSize(CdsSampleCorrect1);
        }
        if (CdsSampleCorrect2.Length != 0) {
          size += 2 + pb::CodedOutputStream.ComputeStringSize(CdsSampleCorrect2);
        }
        if (CdsSampleCorrect3.Length != 0) {
          size += 2 + pb::CodedOutputStream.ComputeStringSize(CdsSampleCorrect3);
        }
        if (CdsSampleCorrect4.Length != 0) {
          size += 2 + pb::CodedOutputStream.ComputeStringSize(CdsSampleCorrect4);
        }
        if (InputTerminal1 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) {
          size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) InputTerminal1);
        }
        if (InputTerminal2 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) {
          size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) InputTerminal2);
        }
        if (InputTerminal3 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) {
          size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) InputTerminal3);
        }
        if (InputTerminal4 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) {
          size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) InputTerminal4);
        }
        if (InputTerminal5 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) {
          size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) InputTerminal5);
        }
        if (InputTerminal6 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) {
          size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) InputTerminal6);
        }
        if (OutputTerminal1 != global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror) {
          size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OutputTerminal1);
        }
        if (OutputTerminal2 != global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror) {
          size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OutputTerminal2);
        }
        if (OutputTerminal3 != global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror) {
          size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OutputTerminal3);
        }
        if (OutputTerminal4 != global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror) {
          size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OutputTerminal4);
        }
        if (autotuningSample_ != null) {
          // ComputeMessageSize includes the nested message's own size plus its length prefix, so
          // this total is only right if each submessage reports a size matching what its WriteTo
          // emits.
          size += 2 + pb::CodedOutputStream.ComputeMessageSize(AutotuningSample);
        }
        if (supplementSample_ != null) {
          size += 2 + pb::CodedOutputStream.ComputeMessageSize(SupplementSample);
        }
        if (syschkinfodata_ != null) {
          size += 2 + pb::CodedOutputStream.ComputeMessageSize(Syschkinfodata);
        }
        if (detailinfodata_ != null) {
          size += 2 + pb::CodedOutputStream.ComputeMessageSize(Detailinfodata);
        }
        if (startsettingdata_ != null) {
          size += 2 + pb::CodedOutputStream.ComputeMessageSize(Startsettingdata);
        }
        if (eeprominfodata_ != null) {
          size += 2 + pb::CodedOutputStream.ComputeMessageSize(Eeprominfodata);
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(ConfigInfoData other) {
        // A null source is ignored instead of throwing, so merging null leaves this message
        // unchanged.
        if (other == null) {
          return;
        }
        // Only non-default values in other overwrite this message, and a field that other holds at
        // its default leaves the current value alone. Merging a message whose DeviceId is 0 into
        // one whose DeviceId is 7 keeps 7, so a merge cannot reset a field to its default.
        if (other.UseFlg != false) {
          UseFlg = other.UseFlg;
        }
        if (other.DeviceId != 0) {
          DeviceId = other.DeviceId;
        }
        if (other.DeviceName.Length != 0) {
          // The assignment goes through the setter. The source value is never null, so the
          // CheckNotNull there does not throw.
          DeviceName = other.DeviceName;
        }
        if (other.DeviceKind.Length != 0) {
          DeviceKind = other.DeviceKind;
        }
        if (other.UnitId.Length != 0) {
          UnitId = other.UnitId;
        }
        if (other.PsVer.Length != 0) {
          PsVer = other.PsVer;
        }
        if (other.ShVer.Length != 0) {
          ShVer = other.ShVer;
        }
        if (other.FpgaVer.Length != 0) {
          FpgaVer = other.FpgaVer;
        }
        if (other.Ifs != global::QTFL.ConfigInfoData.Types.Ifs.Esi) {
          Ifs = other.Ifs;
        }
        if (other.SubIfs != global::QTFL.ConfigInfoData.Types.Sub_Ifs.Esisub) {
          SubIfs = other.SubIfs;
        }
        if (other.IfshvUse != false) {
          IfshvUse = other.IfshvUse;
        }
        if (other.AnalogUse != false) {
          AnalogUse = other.AnalogUse;
        }
        if (other.CdsSampleCalib.Length != 0) {
          CdsSampleCalib = other.CdsSampleCalib;
        }
        if (other.CdsSampleCorrect1.Length != 0) {
          CdsSampleCorrect1 = other.CdsSampleCorrect1;
        }
        if (other.CdsSampleCorrect2.Length != 0) {
          CdsSampleCorrect2 = other.CdsSampleCorrect2;
        }
        if (other.CdsSampleCorrect3.Length != 0) {
          CdsSampleCorrect3 = other.CdsSampleCorrect3;
        }
        if (other.CdsSampleCorrect4.Length != 0) {
          CdsSampleCorrect4 = other.CdsSampleCorrect4;
        }
        if (other.InputTerminal1 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) {
          InputTerminal1 = other.InputTerminal1;
        }
        if (other.InputTerminal2 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) {
          InputTerminal2 = other.InputTerminal2;
        }
        if (other.InputTerminal3 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) {
          InputTerminal3 = other.InputTerminal3;
        }
        if (other.InputTerminal4 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) {
          InputTerminal4 = other.InputTerminal4;
        }
        if (other.InputTerminal5 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) {
          InputTerminal5 = other.InputTerminal5;
        }
        if (other.InputTerminal6 != global::QTFL.ConfigInfoData.Types.Input_Terminal.None) {
          InputTerminal6 = other.InputTerminal6;
        }
        if (other.OutputTerminal1 != global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror) {
          OutputTerminal1 = other.OutputTerminal1;
        }
        if (other.OutputTerminal2 != global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror) {
          OutputTerminal2 = other.OutputTerminal2;
        }
        if (other.OutputTerminal3 != global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror) {
          OutputTerminal3 = other.OutputTerminal3;
        }
        if (other.OutputTerminal4 != global::QTFL.ConfigInfoData.Types.Output_Terminal.Mserror) {
          OutputTerminal4 = other.OutputTerminal4;
        }
        // A present submessage is merged rather than assigned. If this side has none, an empty
        // instance is created first, and then other's submessage is merged into it through that
        // type's MergeFrom, so the two messages do not end up holding the same instance.
        if (other.autotuningSample_ != null) {
          if (autotuningSample_ == null) {
            autotuningSample_ = new global::QTFL.SampleTableData();
          }
          AutotuningSample.MergeFrom(other.AutotuningSample);
        }
        if (other.supplementSample_ != null) {
          if (supplementSample_ == null) {
            supplementSample_ = new global::QTFL.SampleTableData();
          }
          SupplementSample.MergeFrom(other.SupplementSample);
        }
        if (other.syschkinfodata_ != null) {
          if (syschkinfodata_ == null) {
            syschkinfodata_ = new global::QTFL.SysChkInfoData();
          }
          Syschkinfodata.MergeFrom(other.Syschkinfodata);
        }
        if (other.detailinfodata_ != null) {
          if (detailinfodata_ == null) {
            detailinfodata_ = new global::QTFL.DetailInfoData();
          }
          Detailinfodata.MergeFrom(other.Detailinfodata);
        }
        if (other.startsettingdata_ != null) {
          if (startsettingdata_ == null) {
            startsettingdata_ = new global::QTFL.StartSettingData();
          }
          Startsettingdata.MergeFrom(other.Startsettingdata);
        }
        if (other.eeprominfodata_ != null) {
          if (eeprominfodata_ == null) {
            eeprominfodata_ = new global::QTFL.EepromInfoData();
          }
          Eeprominfodata.MergeFrom(other.Eeprominfodata);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // Reads tags until ReadTag returns 0, which marks the end of the input, or the end of the
        // current length-limited submessage when called through ReadMessage. For scalars, strings
        // and enums, a later occurrence of the same tag overwrites an earlier one.
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            // Tags not listed below land here, including known field numbers that arrive with a
            // different wire type, since that changes the tag value. SkipLastField consumes the
            // field's bytes, and the data is not kept, so WriteTo will not reproduce it.
            default:
              input.SkipLastField();
              break;
            case 80: {
              // Scalars go through the public setters. A false or 0 read here is stored, even
              // though WriteTo never produces one.
              UseFlg = input.ReadBool();
              break;
            }
            case 120: {
              DeviceId = input.ReadInt32();
              break;
            }
            case 162: {
              // Case values are whole decoded tags, not the bytes passed to WriteRawTag: 162 is
              // field 20 with wire type 2, which travels as the two bytes (162, 1).
              DeviceName = input.ReadString();
              break;
            }
            case 242: {
              DeviceKind = input.ReadString();
              break;
            }
            case 322: {
              UnitId = input.ReadString();
              break;
            }
            case 402: {
              PsVer = input.ReadString();
              break;
            }
            case 482: {
              ShVer = input.ReadString();
              break;
            }
            case 522: {
              FpgaVer = input.ReadString();
              break;
            }
            case 560: {
              // Enums are cast straight from the read int into the backing field, bypassing the
              // setter. A number with no matching member, such as 9 for Ifs, is kept as an unnamed
              // Ifs value, and WriteTo writes it back unchanged because it differs from Esi.
              ifs_ = (global::QTFL.ConfigInfoData.Types.Ifs) input.ReadEnum();
              break;
            }
            case 600: {
              subIfs_ = (global::QTFL.ConfigInfoData.Types.Sub_Ifs) input.ReadEnum();
              break;
            }
            case 640: {
              IfshvUse = input.ReadBool();
              break;
            }
            case 680: {
              AnalogUse = input.ReadBool();
              break;
            }
            case 722: {
              CdsSampleCalib = input.ReadString();
              break;
            }
            case 730: {
              CdsSampleCorrect1 = input.ReadString();
              break;
            }
            case 738: {
              CdsSampleCorrect2 = input.ReadString();
              break;
            }
            case 746: {
              CdsSampleCorrect3 = input.ReadString();
              break;
            }
            case 754: {
              CdsSampleCorrect4 = input.ReadString();
              break;
            }
            case 800: {
              // Input terminal tags step by 8 because each of the consecutive field numbers 100 to
              // 105 adds one before the shift by three: 800, 808, up to 840.
              inputTerminal1_ = (global::QTFL.ConfigInfoData.Types.Input_Terminal) input.ReadEnum();
              break;
            }
            case 808: {
              inputTerminal2_ = (global::QTFL.ConfigInfoData.Types.Input_Terminal) input.ReadEnum();
              break;
            }
            case 816: {
              inputTerminal3_ = (global::QTFL.ConfigInfoData.Types.Input_Terminal) input.ReadEnum();
              break;
            }
            case 824: {
              inputTerminal4_ = (global::QTFL.ConfigInfoData.Types.Input_Terminal) input.ReadEnum();
              break;
            }
            case 832: {
              inputTerminal5_ = (global::QTFL.ConfigInfoData.Types.Input_Terminal) input.ReadEnum();
              break;
            }
            case 840: {
              inputTerminal6_ = (global::QTFL.ConfigInfoData.Types.Input_Terminal) input.ReadEnum();
              break;
            }
            case 880: {
              // Output terminals are fields 110 to 113, so their tags run 880, 888, 896, 904. The
              // jump from 840 comes from the gap in field numbers, not from a change of wire type.
              outputTerminal1_ = (global::QTFL.ConfigInfoData.Types.Output_Terminal) input.ReadEnum();
              break;
            }
            case 888: {
              outputTerminal2_ = (global::QTFL.ConfigInfoData.Types.Output_Terminal) input.ReadEnum();
              break;
            }
            case 896: {
              outputTerminal3_ = (global::QTFL.ConfigInfoData.Types.Output_Terminal) input.ReadEnum();
              break;
            }
            case 904: {
              outputTerminal4_ = (global::QTFL.ConfigInfoData.Types.Output_Terminal) input.ReadEnum();
              break;
            }
            case 962: {
              // The instance is created only the first time this tag is seen. A repeated tag
              // merges into the existing submessage instead of replacing it, following the
              // protobuf rule that several occurrences of an embedded message are merged.
              if (autotuningSample_ == null) {
                autotuningSample_ = new global::QTFL.SampleTableData();
              }
              // ReadMessage reads the length prefix and parses exactly that many bytes into the
              // given instance, after which the outer loop carries on past them.
              input.ReadMessage(autotuningSample_);
              break;
            }
            case 1042: {
              if (supplementSample_ == null) {
                supplementSample_ = new global::QTFL.SampleTableData();
              }
              input.ReadMessage(supplementSample_);
              break;
            }
            case 1122: {
              if (syschkinfodata_ == null) {
                syschkinfodata_ = new global::QTFL.SysChkInfoData();
              }
              input.ReadMessage(syschkinfodata_);
              break;
            }
            case 1202: {
              if (detailinfodata_ == null) {
                detailinfodata_ = new global::QTFL.DetailInfoData();
              }
              input.ReadMessage(detailinfodata_);
              break;
            }
            case 1282: {
              if (startsettingdata_ == null) {
                startsettingdata_ = new global::QTFL.StartSettingData();
              }
              input.ReadMessage(startsettingdata_);
              break;
            }
            // Field 170 arrives as tag 1362 = 170 * 8 + 2, the highest case in this switch.
            case 1362: {
              if (eeprominfodata_ == null) {
                eeprominfodata_ = new global::QTFL.EepromInfoData();
              }
              input.ReadMessage(eeprominfodata_);
              break;
            }
          }
        }
      }

    }
    #endregion
}
