/*
 * Carries the instrument status (field 10) and instrument configuration (field 20) as a protobuf
 * message, and can save itself to and reload from a numbered file. Dump writes the serialized
 * message to the first unused generation file in a log directory taken from the registry.
 * RestoreFromDump parses such a file and copies both fields into this instance. Both fields start
 * as empty messages, so a new or parsed instance has non-null fields unless they are later set to
 * null.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Calvetix.MIVILIA.Device;
using System.Diagnostics;
using System.IO;

namespace Calvetix.MIVILIA
{
    public sealed class WhiteBoard : IMessage<WhiteBoard>
    {
        public const int InstrumentStatusFieldNumber = 10;
        private InstrumentStatusMSNT instrumentStatus_;
        public const int ConfigFieldNumber = 20;
        private InstrumentConfigurationMSNT config_;

        /// <summary>
        /// The parameterless constructor runs first and fills both fields with empty messages, and
        /// these assignments then replace them. Passing null therefore leaves that field null.
        /// </summary>
        public WhiteBoard(InstrumentStatusMSNT instStatus, InstrumentConfigurationMSNT config) : this()
        {
            InstrumentStatus = instStatus;
            Config = config;
        }

        /// <summary>
        /// 保持している情報をダンプファイルとして保存する
        /// ファイル名が重複しないように、世代が存在する場合は次の世代としてダンプする。
        /// 世代は1から199までとし、全て存在する場合は200番世代に保存する。保存先が既に存在する場合は保存しない
        /// </summary>
        /// <returns>正常時はTrue、異常時はFalse</returns>
        public bool Dump(string serialNo)
        {
            var filePath = GetDumpFilePath(serialNo);

            // GetDumpFilePath returns a free file among generations 1 to 199 when one exists. This
            // check fails only when all of those exist and generation 200 exists too; the file is
            // then left untouched and false is returned.
            if (!File.Exists(filePath))
            {
                var directory = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);

                // Exceptions from creating or writing the file, or from the registry and directory
                // steps above, are not caught here and reach the caller.
                using (var file = File.Create(filePath))
                {
                    this.WriteTo(file);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// ダンプ済みの情報から保持情報を復元する
        /// </summary>
        /// <param name="filePath">ダンプ済み情報のファイルパス</param>
        /// <returns>正常時は True、異常時は False</returns>
        public bool RestoreFromDump(string filePath)
        {
            if (File.Exists(filePath))
            {
                using (var infile = File.OpenRead(filePath))
                {
                    try
                    {
                        // The parser starts from a new WhiteBoard, so fields missing from the file
                        // come back as empty messages, not null. This instance changes only after
                        // the whole file has parsed.
                        var restoreStatus = WhiteBoard.Parser.ParseFrom(infile);
                        this.InstrumentStatus = restoreStatus.InstrumentStatus;
                        this.Config = restoreStatus.Config;
                    }
                    catch (System.Exception)
                    {
                        // A malformed file returns false and leaves the current fields unchanged.
                        // An error while opening the file happens outside the try block and is
                        // thrown to the caller.
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        private string GetDumpFilePath(string serialNo)
        {
            var log_directory = GetDumpFileDirectory();

            // 1~199世代のうち、未使用のものを返す
            // 全て生成済みならば、200世代のパスを返す
            var max_generation_number = 200;
            // Scans from generation 1 and returns the first gap. With 0001, 0003 and 0004 present,
            // the result is 0002, not 0005. After a full loop, i is 200.
            var i = 1;
            for (; i < max_generation_number; i++)
            {
                var file_name = GetDumpFileName(serialNo, i);
                var file_path = Path.Combine(log_directory, file_name);

                if (File.Exists(file_path) == false)
                {
                    return file_path;
                }
            }

            // 200世代未満には、新規作成できるファイルは存在しない
            var outofrange_file_name = GetDumpFileName(serialNo, i);
            var outofrange_file_path = Path.Combine(log_directory, outofrange_file_name);
            return outofrange_file_path;
        }

        private string GetDumpFileDirectory()
        {
            // Reads a log path value from HKEY_LOCAL_MACHINE, falling back to a fixed path when
            // the key or value is missing. The dump folder is a fixed subfolder of whichever path
            // is used.
            var log_directory_path = Microsoft.Win32.Registry.LocalMachine
                .OpenSubKey(@"SOFTWARE\\CALVETIX\\LabSolutions\\LabSolutions2\\CurrentVersion\\Path")
                ?.GetValue("Log Path")?.ToString() ?? @"C:\LabSolutions\Log";

            return Path.Combine(log_directory_path, "Debug", "MIVILIA");
        }

        private string GetDumpFileName(string serialNo, int generation)
        {
            // The generation is padded to four digits. Serial A1 with generation 7 gives
            // InstStatus_Log_A1_0007.dat, and generation 200 gives _0200.
            return "InstStatus_Log_" + serialNo + "_" + generation.ToString("d4") + ".dat";
        }

        private static readonly MessageParser<WhiteBoard> _parser =
            new MessageParser<WhiteBoard>(() => new WhiteBoard());

        [DebuggerNonUserCode]
        public static MessageParser<WhiteBoard> Parser => _parser;

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor => MIVILIAWhiteBoardReflection.Descriptor.MessageTypes[0];

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor => Descriptor;

        [DebuggerNonUserCode]
        public WhiteBoard()
        {
            OnConstruction();
        }

        /// <summary>
        /// Gives both fields an empty message, so a new instance never starts with null fields.
        /// </summary>
        private void OnConstruction()
        {
            Config = new InstrumentConfigurationMSNT();
            InstrumentStatus = new InstrumentStatusMSNT();
        }

        [DebuggerNonUserCode]
        public WhiteBoard(WhiteBoard other) : this()
        {
            // this() has already created empty messages. They are replaced by Clone copies of
            // other's fields, or by null where other has null.
            InstrumentStatus = other.instrumentStatus_ != null ? other.InstrumentStatus.Clone() : null;
            Config = other.config_ != null ? other.Config.Clone() : null;
        }

        [DebuggerNonUserCode]
        public WhiteBoard Clone()
        {
            return new WhiteBoard(this);
        }

        [DebuggerNonUserCode]
        public InstrumentStatusMSNT InstrumentStatus
        {
            get { return instrumentStatus_; }
            set { instrumentStatus_ = value; }
        }

        [DebuggerNonUserCode]
        public InstrumentConfigurationMSNT Config
        {
            get { return config_; }
            set { config_ = value; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as WhiteBoard);
        }

        [DebuggerNonUserCode]
        public bool Equals(WhiteBoard other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(other, this)) return true;
            // Both fields are compared through their Equals, and two nulls count as equal.
            if (!object.Equals(InstrumentStatus, other.InstrumentStatus)) return false;
            if (!object.Equals(Config, other.Config)) return false;
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            var hash = 1;
            // XOR of the hashes of the non-null fields.
            if (instrumentStatus_ != null) hash ^= InstrumentStatus.GetHashCode();
            if (config_ != null) hash ^= Config.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            // 82 = (10 << 3) | 2, and the bytes 162, 1 encode (20 << 3) | 2 = 162 as a varint. A
            // null field is not written.
            if (instrumentStatus_ != null)
            {
                output.WriteRawTag(82);
                output.WriteMessage(InstrumentStatus);
            }
            if (config_ != null)
            {
                output.WriteRawTag(162, 1);
                output.WriteMessage(Config);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            var size = 0;
            // The tag takes 1 byte for field 10 and 2 bytes for field 20, matching WriteTo.
            if (instrumentStatus_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(InstrumentStatus);
            if (config_ != null) size += 2 + CodedOutputStream.ComputeMessageSize(Config);
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(WhiteBoard other)
        {
            if (other == null) return;
            if (other.instrumentStatus_ != null)
            {
                if (instrumentStatus_ == null) instrumentStatus_ = new InstrumentStatusMSNT();
                // Fields merge into the existing messages instead of replacing them. A null field
                // in other changes nothing.
                InstrumentStatus.MergeFrom(other.InstrumentStatus);
            }
            if (other.config_ != null)
            {
                if (config_ == null) config_ = new InstrumentConfigurationMSNT();
                Config.MergeFrom(other.Config);
            }
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // Loops until ReadTag returns 0 at the end of the input. The tags matched are the
            // decoded values of those written by WriteTo; any other field is skipped and not kept.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 82:
                        // Construction fills both fields, so this null check matters only after a
                        // field has been set to null. Otherwise the data merges into the existing
                        // message.
                        if (instrumentStatus_ == null) instrumentStatus_ = new InstrumentStatusMSNT();
                        input.ReadMessage(instrumentStatus_);
                        break;
                    case 162:
                        if (config_ == null) config_ = new InstrumentConfigurationMSNT();
                        input.ReadMessage(config_);
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
