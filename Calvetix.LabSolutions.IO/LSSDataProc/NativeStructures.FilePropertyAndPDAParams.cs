/*
 * Declares byte-exact mirrors of native records (file properties, sample file paths and options,
 * data-file attributes, retention index tables, and UV spectrum and noise parameters) so that
 * Marshal can copy them to and from unmanaged memory. Each record names its managed counterpart
 * with ConversionType and tags fields or wrapper properties with ConversionField or
 * ConversionListField. Its explicit IConvertible methods pass the record to the one static
 * Converter of that type. Fixed-size text and identifiers sit in ByValArray buffers, reached
 * through private properties that call Tool to decode and re-encode them. Each static constructor
 * calls Marshal.SizeOf, so a layout that cannot be marshaled fails on first use, and DefaultSize
 * records the expected byte total.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.LSSDataProc {
    internal static partial class NativeStructures {
        // ファイルプロパティ構造体
        [StructLayout (LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 8)]
        [ConversionType(typeof (LSSFileProperty))]
        public struct S_LSS_FILEPROPERTY : IConvertible {
            /// <summary>
            /// Fields are laid out in declaration order and pack with no gaps: 4-byte words and
            /// byte buffers add up to 260 bytes, the same as DefaultSize. Inserting, removing or
            /// reordering a field shifts every later offset and breaks the match with the native
            /// record. Properties take no space, so they can sit anywhere.
            /// </summary>
            [ConversionField ("FileType")]
            private UInt32 dwFileType;
            /// <summary>
            /// Each ByValArray buffer is embedded inline. The length passed to Tool.StringToBytes
            /// in its wrapper property must stay equal to its SizeConst, here 16, because the
            /// marshaler rejects an embedded array shorter than the declared size when writing to
            /// native memory.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            private byte[] szVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            private byte[] szGeneratedBy;
            /// <summary>
            /// The generation time is stored as two 32-bit halves, low then high, at offsets 52 and
            /// 56. The GeneratedDateTime property below reads and writes them as a pair.
            /// </summary>
            private UInt32 dwLowGeneratedDateTime;
            private UInt32 dwHighGeneratedDateTime;
            /// <summary>
            /// String wrappers decode the whole fixed buffer with Tool.BytesToString. On write they
            /// re-encode the value to the same length as the buffer's SizeConst.
            /// </summary>
            [ConversionField (null)]
            private string Version {
                get { return Tool.BytesToString(szVersion); }
                set { szVersion = Tool.StringToBytes(value, 16); }
            }
            [ConversionField (null)]
            private string GeneratedBy {
                get { return Tool.BytesToString(szGeneratedBy); }
                set { szGeneratedBy = Tool.StringToBytes(value, 32); }
            }
            [ConversionField (null)]
            private DateTime GeneratedDateTime {
                // The unsigned halves are cast to int for Tool. In the default unchecked context
                // that cast keeps all 32 bits, so a half with its top bit set reaches Tool as a
                // negative int rather than throwing.
                get { return Tool.FileTimeToDateTime((int)dwLowGeneratedDateTime, (int)dwHighGeneratedDateTime); }
                set { GeneratedDateTimeToFileTime(value); }
            }
            /// <summary>
            /// Splits a DateTime into the two fields through Tool.DateTimeToFileTime. low and high
            /// start at zero because ref arguments must be definitely assigned, and the int results
            /// are cast back to UInt32 bit for bit.
            /// </summary>
            private void GeneratedDateTimeToFileTime(DateTime value) {
                int low = 0, high = 0;
                Tool.DateTimeToFileTime(ref low, ref high, value);
                this.dwLowGeneratedDateTime = (UInt32)low;
                this.dwHighGeneratedDateTime = (UInt32)high;
            }
            /// <summary>
            /// The generation time zone text starts at offset 60, which is 4 for the file type + 16
            /// + 32 for the two strings + 8 for the time halves.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            private byte[] szLocGMTDiffGenDateTime;     // timezone
            [ConversionField (null)]
            private string LocGMTDiffGenDateTime {
                get { return Tool.BytesToString(szLocGMTDiffGenDateTime); }
                set { szLocGMTDiffGenDateTime = Tool.StringToBytes(value, 8); }
            }
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            private byte[] szModifiedBy; // modified by
            [ConversionField (null)]
            private string ModifiedBy {
                get { return Tool.BytesToString(szModifiedBy); }
                set { szModifiedBy = Tool.StringToBytes(value, 32); }
            }
            /// <summary>
            /// The modification time halves sit at offsets 100 and 104 and use the same low/high
            /// scheme as the generation time.
            /// </summary>
            private UInt32 dwLowModifiedDateTime;
            private UInt32 dwHighModifiedDateTime;
            [ConversionField (null)]
            private DateTime ModifiedDateTime {
                get { return Tool.FileTimeToDateTime((int)dwLowModifiedDateTime, (int)dwHighModifiedDateTime); }
                set { ModifiedDateTimeToFileTime(value); }
            }
            /// <summary>
            /// Each timestamp has its own helper because each setter must write its own pair of
            /// fields.
            /// </summary>
            private void ModifiedDateTimeToFileTime(DateTime value) {
                int low = 0, high = 0;
                Tool.DateTimeToFileTime(ref low, ref high, value);
                this.dwLowModifiedDateTime = (UInt32)low;
                this.dwHighModifiedDateTime = (UInt32)high;
            }
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            private byte[] szLocGMTDiffModDateTime; // timezone

            [ConversionField (null)]
            private string LocGMTDiffModDateTime {
                get { return Tool.BytesToString(szLocGMTDiffModDateTime); }
                set { szLocGMTDiffModDateTime = Tool.StringToBytes(value, 8); }
            }
            /// <summary>
            /// nModifiedCount starts at offset 116, straight after the 8-byte modification time
            /// zone buffer that ends there.
            /// </summary>
            [ConversionField ("ModifiedCount")]
            private uint nModifiedCount;    // update count

            [ConversionField ("GeneratedID")]
            private UInt32 lGeneratedID;
            [ConversionField ("ModifiedID")]
            private UInt32 lModifiedID;

            [ConversionField ("SignatureID")]
            private UInt32 lSignatureID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            private byte[] szSignatureName; // signature
            [ConversionField (null)]
            private string SignatureName {
                get { return Tool.BytesToString(szSignatureName); }
                set { szSignatureName = Tool.StringToBytes(value, 32); }
            }
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            private byte[] szSignatureStatus;   // signature
            [ConversionField (null)]
            private string SignatureStatus {
                get { return Tool.BytesToString(szSignatureStatus); }
                set { szSignatureStatus = Tool.StringToBytes(value, 32); }
            }
            /// <summary>
            /// The signature time halves sit at offsets 196 and 200, after the two 32-byte
            /// signature text buffers.
            /// </summary>
            private UInt32 dwLowSignatureDateTime;
            private UInt32 dwHighSignatureDateTime;
            [ConversionField (null)]
            private DateTime SignatureDateTime {
                get { return Tool.FileTimeToDateTime((int)dwLowSignatureDateTime, (int)dwHighSignatureDateTime); }
                set { SignatureDateTimeToFileTime(value); }
            }
            private void SignatureDateTimeToFileTime(DateTime value) {
                int low = 0, high = 0;
                Tool.DateTimeToFileTime(ref low, ref high, value);
                this.dwLowSignatureDateTime = (UInt32)low;
                this.dwHighSignatureDateTime = (UInt32)high;
            } 
            /// <summary>
            /// The checksum word at offset 204 is passed through as a plain UInt32 under the name
            /// CheckSum.
            /// </summary>
            [ConversionField ("CheckSum")]
            private UInt32 dwCheckSum;

            /// <summary>
            /// CreateFileID holds the 16 raw bytes of a Guid. The property below builds the Guid
            /// with new Guid(byte[]), which throws if the array is null or not exactly 16 bytes, so
            /// reading it on a default struct that was never filled fails. ToByteArray returns 16
            /// bytes in the same byte order the constructor reads, so a write followed by a read
            /// gives back the same Guid.
            /// </summary>
            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 16)]
            private byte[] CreateFileID;
            [ConversionField ("CreateFileID")]
            private Guid createFileID {
                get { return new Guid (CreateFileID); }
                set { CreateFileID = value.ToByteArray (); }
            }
            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 16)]
            private byte[] UpdateFileID;
            [ConversionField ("UpdateFileID")]
            private Guid updateFileID {
                get { return new Guid (UpdateFileID); }
                set { UpdateFileID = value.ToByteArray (); }
            }
            /// <summary>
            /// The three codes that follow take offsets 240 to 251, after the two 16-byte
            /// identifiers.
            /// </summary>
            [ConversionField ("ConvertType")]
            private UInt32 dwConvertType;	/* 変換情報 [column：3]　0:なし 1:変更なし変換 2:変換 */

            [ConversionField ("DummyConfig")]
            private UInt32 dwDummyConfig;	/* ファイル種別(通常ファイルorﾀﾞﾐｰﾌｧｲﾙ) [column：4]　0:normal 1:dummy */
            [ConversionField ("CodePage")]
            private UInt32 dwCodePage;	/* コードページ */

            /// <summary>
            /// reserved fills the last 8 bytes, 252 to 259, and has no wrapper property or
            /// conversion tag.
            /// </summary>
            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 8)]
            private byte[] reserved;		/* 予備　利用する場合は文字列のみ */

            /// <summary>
            /// One Converter per record type is shared by every instance and used by both interface
            /// methods below.
            /// </summary>
            public static readonly Converter<S_LSS_FILEPROPERTY, LSSFileProperty> Converter = new Converter<S_LSS_FILEPROPERTY, LSSFileProperty> ();
            /// <summary>
            /// 260 equals the byte total of the field list above, so any layout edit must keep the
            /// two in step.
            /// </summary>
            private const int DefaultSize = 260;

            /// <summary>
            /// The result of Marshal.SizeOf is discarded. The call runs once, when the type is
            /// first used, and throws if the layout cannot be marshaled. That error surfaces as a
            /// TypeInitializationException at first use rather than later, during a copy.
            /// </summary>
            static S_LSS_FILEPROPERTY () {
                Marshal.SizeOf (typeof (S_LSS_FILEPROPERTY));
            }

            /// <summary>
            /// Because this is a struct, the Converter receives a copy of its current field values.
            /// </summary>
            object IConvertible.ConvertTo () {
                return Converter.ConvertTo (this);
            }

            /// <summary>
            /// The Converter gets a copy of this struct along with the destination object. The
            /// outcome comes back only through the return value, and the fields of this instance
            /// are left unchanged.
            /// </summary>
            object IConvertible.ConvertFrom (object destinationObject) {
                return Converter.ConvertFrom (this, destinationObject);
            }
        }

        // サンプル情報ファイル構造体
        [StructLayout (LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 8)]
        [ConversionType (typeof (LSSSampleInfoFile))]
        public struct S_LSS_SAMPLE_INFO_FILE : IConvertible {

            /// <summary>
            /// Ten 384-byte ANSI path buffers follow one another, 10 × 384 = 3840 bytes, which
            /// matches DefaultSize. Their order must follow the native record.
            /// </summary>
            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 384)]
            private byte[] datafile;		    /* データ ファイル */

            /// <summary>
            /// Each path property decodes its whole buffer and writes back a 384-byte array, the
            /// same as the SizeConst of that buffer.
            /// </summary>
            [ConversionField ("DataFile")]
            private string DataFile {
                get { return Tool.BytesToString(datafile); }
                set { datafile = Tool.StringToBytes(value, 384); }
            }

            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 384)]
            private byte[] methodfile;	    /* メソッド ファイル */
            [ConversionField ("MethodFile")]
            private string MethodFile {
                get { return Tool.BytesToString(methodfile); }
                set { methodfile = Tool.StringToBytes(value, 384); }
            }

            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 384)]
            private byte[] tunefile;	        /* チューン ファイル */
            [ConversionField ("TuneFile")]
            private string TuneFile {
                get { return Tool.BytesToString(tunefile); }
                set { tunefile = Tool.StringToBytes(value, 384); }
            }

            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 384)]
            private byte[] repfmtfile;	    /* レポートフォーマット ファイル */
            [ConversionField ("RepFmtFile")]
            private string RepFmtFile {
                get { return Tool.BytesToString(repfmtfile); }
                set { repfmtfile = Tool.StringToBytes(value, 384); }
            }

            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 384)]
            private byte[] batchfile;	        /* バッチ ファイル */
            [ConversionField ("BatchFile")]
            private string BatchFile {
                get { return Tool.BytesToString(batchfile); }
                set { batchfile = Tool.StringToBytes(value, 384); }
            }

            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 384)]
            private byte[] backfile;	        /* バック グラウンド ファイル */
            [ConversionField ("BackFile")]
            private string BackFile {
                get { return Tool.BytesToString(backfile); }
                set { backfile = Tool.StringToBytes(value, 384); }
            }


            /// <summary>
            /// The Org buffers repeat the method, batch, report format and background entries,
            /// starting at offset 6 × 384 = 2304.
            /// </summary>
            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 384)]
            private byte[] orgmethodfile;	    /* メソッド ファイル */
            [ConversionField ("OrgMethodFile")]
            private string OrgMethodFile {
                get { return Tool.BytesToString(orgmethodfile); }
                set { orgmethodfile = Tool.StringToBytes(value, 384); }
            }

            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 384)]
            private byte[] orgbatchfile;	        /* バッチ ファイル */
            [ConversionField ("OrgBatchFile")]
            private string OrgBatchFile {
                get { return Tool.BytesToString(orgbatchfile); }
                set { orgbatchfile = Tool.StringToBytes(value, 384); }
            }

            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 384)]
            private byte[] orgrepfmtfile;	    /* レポートフォーマット ファイル */
            [ConversionField ("OrgRepFmtFile")]
            private string OrgRepFmtFile {
                get { return Tool.BytesToString(orgrepfmtfile); }
                set { orgrepfmtfile = Tool.StringToBytes(value, 384); }
            }

            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 384)]
            private byte[] orgbackfile;	        /* バック グラウンド ファイル */
            [ConversionField ("OrgBackFile")]
            private string OrgBackFile {
                get { return Tool.BytesToString(orgbackfile); }
                set { orgbackfile = Tool.StringToBytes(value, 384); }
            }

            public static readonly Converter<S_LSS_SAMPLE_INFO_FILE, LSSSampleInfoFile> Converter = new Converter<S_LSS_SAMPLE_INFO_FILE, LSSSampleInfoFile> ();
            private const int DefaultSize = 3840;

            /// <summary>
            /// As in the other records, this only forces a layout check when the type is first
            /// used.
            /// </summary>
            static S_LSS_SAMPLE_INFO_FILE () {
                Marshal.SizeOf (typeof (S_LSS_SAMPLE_INFO_FILE));
            }

            object IConvertible.ConvertTo () {
                return Converter.ConvertTo (this);
            }

            object IConvertible.ConvertFrom (object destinationObject) {
                return Converter.ConvertFrom (this, destinationObject);
            }
        }

        // サンプル情報構造体
        [StructLayout (LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 8)]
        [ConversionType (typeof(LSSSampleInfoOption))]
        public struct S_LSS_SAMPLE_INFO_OPTION : IConvertible {
            /// <summary>
            /// OptionTitle and Option are 510-byte buffers, followed by 64 shorts (128 bytes): 510
            /// + 510 + 128 = 1148, matching DefaultSize.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255 * 2)]
            byte[] OptionTitle;             /* オプションタイトル */
            /// <summary>
            /// OptionTitle1 covers only the first 51 bytes of OptionTitle. The getter decodes bytes
            /// 0 to 50. The setter encodes the value to 510 bytes but copies only the first 51 into
            /// OptionTitle, leaving bytes 51 to 509 as they were. Because it writes into the
            /// existing array, OptionTitle must already be allocated, for example by marshaling
            /// from native memory.
            /// </summary>
            [ConversionField("OptionTitle1")]
            private string OptionTitle1 {
                get { return Tool.BytesToString(OptionTitle.Skip(0).Take(51).ToArray()); }
                set { Buffer.BlockCopy(Tool.StringToBytes(value, 255 * 2), 0, OptionTitle, 0, 51); }
            }
            /// <summary>
            /// Option carries no ConversionField tag and has no wrapper property.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255 * 2)]
            byte[] Option;                  /* オプション */

            /* 拡張用予約エリア   */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            short[] reserve2;               /* 予備 */

            public static readonly Converter<S_LSS_SAMPLE_INFO_OPTION, LSSSampleInfoOption> Converter = new Converter<S_LSS_SAMPLE_INFO_OPTION, LSSSampleInfoOption>();
            private const int DefaultSize = 1148;

            static S_LSS_SAMPLE_INFO_OPTION() {
                Marshal.SizeOf(typeof(S_LSS_SAMPLE_INFO_OPTION));
            }

            object IConvertible.ConvertTo() {
                return Converter.ConvertTo(this);
            }

            object IConvertible.ConvertFrom(object destinationObject) {
                return Converter.ConvertFrom(this, destinationObject);
            }
        }

        // データファイルプロパティ構造体
        [StructLayout (LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 8)]
        [ConversionType (typeof (LSSDataFileProperty))]
        public struct S_LSS_DATAFILEPROPERTY : IConvertible {

            /// <summary>
            /// Seven 2-byte fields fill offsets 0 to 13, and each numeric field in this record is
            /// tagged with a null ConversionField name. The value codes are given in the trailing
            /// comments.
            /// </summary>
            [ConversionField (null)]
            private Int16 equipment;		/* Equipment：-1:無 / 0：ＭＳ、非ＭＳ / 1：ＰＤＡ */
            [ConversionField (null)]
            private Int16 ms_data;		    /* MS Product Data：-1:無 / 1：有 */
            [ConversionField (null)]
            private UInt16 inlet;		    /* Inlet Type：0：無 / 1：ＧＣ（キャピラリ）／２：ＬＣ／３：ＣＥ（キャピラリ）／４：ＧＣ（パックド） / 5:Direct */
            [ConversionField (null)]
            private UInt16 ion_source;		/* Ion Source：0：無 / 1：EI / 2:CI / 3:FAB / 4:TSP / 5:ESI / 6:UI / 7:APCI / 8:JET / 9:APPI */
            [ConversionField (null)]
            private UInt16 nci_mode;		/* NCI MODE：0：normal / 1：NCI */
            [ConversionField (null)]
            private UInt16 acq_mode;		/* Acquisition Mode：0：SCAN / 1：SIM / 2:MRM */
            [ConversionField (null)]
            private UInt16 pda_data;		/* PDA Product Data：-1:無 / 1：有 */

            /// <summary>
            /// szVersion is 14 bytes at offset 14 and has no wrapper. It keeps the UInt16 fields
            /// that follow 2-byte aligned from offset 28.
            /// </summary>
            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 14)]
            private byte[] szVersion;		/* Version */
            [ConversionField (null)]
            private UInt16 ms_level;		/* MS Data Level：1：MS1 / 2：MS2 / 3：MS3 */
            [ConversionField (null)]
            private UInt16 software;		/* Software Type：0：NethsⅡ / 1：ICMS / 2：TSQ / 3：XA / 4：LC / 5：Harmony */
            [ConversionField (null)]
            private UInt16 instrument_id;	/* Instrument ID：0：制御系のみ / 1：データ作成時のＩＤ */
            [ConversionField (null)]
            private UInt16 data_2d;		    /* Data Format：0：Line / 1：Rect / 2：NETCDF*/
            [ConversionField (null)]
            private UInt16 line;		    /* Line：0(ファイルの属性) / 1(レコードの属性) */

            /// <summary>
            /// Eleven ushorts (22 bytes) bring the record from 38 to 60 bytes, matching
            /// DefaultSize.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
            ushort[] reserved; /* 予備 */

            public static readonly Converter<S_LSS_DATAFILEPROPERTY, LSSDataFileProperty> Converter = new Converter<S_LSS_DATAFILEPROPERTY, LSSDataFileProperty>();
            private const int DefaultSize = 60;

            static S_LSS_DATAFILEPROPERTY() {
                Marshal.SizeOf(typeof(S_LSS_DATAFILEPROPERTY));
            }

            object IConvertible.ConvertTo() {
                return Converter.ConvertTo(this);
            }

            object IConvertible.ConvertFrom(object destinationObject) {
                return Converter.ConvertFrom(this, destinationObject);
            }
        }

        /// <summary>
        /// With Pack = 4, lRetTime sits at 0, fRetIndex at 4, the 128-byte name at 8 and reserve at
        /// 136, 140 bytes in all, which matches DefaultSize. This record is also the element type
        /// of the list in S_LSS_RETENTION_INDEX_PARAM.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
        [ConversionType(typeof(LSSRetentionIndex))]
        internal struct S_LSS_RETENTION_INDEX : IConvertible {
            private const int COMP_NAME_SIZE_MAX = 128;

            [ConversionField("RetentionTime")]
            private int lRetTime;		/* リテンションタイム */
            [ConversionField("RetentionIndex")]
            private float fRetIndex;		/* リテンションインデックス */
            
            /// <summary>
            /// CompName is declared before cCompName but takes no space, so the name buffer still
            /// follows fRetIndex. Its setter encodes to COMP_NAME_SIZE_MAX bytes, the same constant
            /// used for SizeConst.
            /// </summary>
            [ConversionField("CompoundName")]
            private string CompName {
                get { return Tool.BytesToString(cCompName); }
                set { cCompName = Tool.StringToBytes(value, COMP_NAME_SIZE_MAX); }
            }
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = COMP_NAME_SIZE_MAX)]
            private byte[] cCompName;		/* 化合物名 */
            private int reserve;


            public static readonly Converter<S_LSS_RETENTION_INDEX, LSSRetentionIndex> Converter = new Converter<S_LSS_RETENTION_INDEX, LSSRetentionIndex>();

            static S_LSS_RETENTION_INDEX() {
                Marshal.SizeOf(typeof(S_LSS_RETENTION_INDEX));
            }

            object IConvertible.ConvertTo() {
                return Converter.ConvertTo(this);
            }

            object IConvertible.ConvertFrom(object destinationObject) {
                return Converter.ConvertFrom(this, destinationObject);
            }

            private const int DefaultSize = 140;
        }

        /// <summary>
        /// With Pack = 4, two shorts take 4 bytes and the 260-byte alkane file name runs to 264.
        /// Then 32 ints (128 bytes) run to 392, and one inline S_LSS_RETENTION_INDEX of 140 bytes
        /// brings the total to 532, matching DefaultSize.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
        [ConversionType(typeof(LSSRetentionIndexParam))]
        internal struct S_LSS_RETENTION_INDEX_PARAM : IConvertible {
            /// <summary>
            /// nRetIndexMax is the count field named in the ConversionListField on ret_index below.
            /// </summary>
            private short nRetIndexMax;		/* リテンションインデックス群の数 */
            private short reserve1;		    /* 予備 */
            internal const int ALKANE_DATA_FILE_MAX_LENGTH = 260;

            /// <summary>
            /// This wrapper is public, unlike the others. ALKANE_DATA_FILE_MAX_LENGTH sets both its
            /// encoded length and the SizeConst of its buffer, so the two cannot drift apart.
            /// </summary>
            [ConversionField(null)]
            public string AlkaneDataFile {
                get => Tool.BytesToString(cAlkaneDataFile);
                set => cAlkaneDataFile = Tool.StringToBytes(value, ALKANE_DATA_FILE_MAX_LENGTH); 
            }
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALKANE_DATA_FILE_MAX_LENGTH)]
            private byte[] cAlkaneDataFile;	/* アルカンデータファイル名 */
            internal const int RESERVE2_SIZE = 32;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = RESERVE2_SIZE)]
            private int[] reserve2;			/* 予備 */
            /// <summary>
            /// SizeConst = 1 gives the layout room for a single 140-byte S_LSS_RETENTION_INDEX,
            /// whatever nRetIndexMax holds. The marshaler copies only that one element into
            /// ret_index.
            /// </summary>
            [ConversionListField("RetentionIndices", "nRetIndexMax", true), MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            private S_LSS_RETENTION_INDEX[] ret_index;


            public static readonly Converter<S_LSS_RETENTION_INDEX_PARAM, LSSRetentionIndexParam> Converter = new Converter<S_LSS_RETENTION_INDEX_PARAM, LSSRetentionIndexParam>();

            static S_LSS_RETENTION_INDEX_PARAM() {
                Marshal.SizeOf(typeof(S_LSS_RETENTION_INDEX_PARAM));
            }

            object IConvertible.ConvertTo() {
                return Converter.ConvertTo(this);
            }

            object IConvertible.ConvertFrom(object destinationObject) {
                return Converter.ConvertFrom(this, destinationObject);
            }
            
            private const int DefaultSize = 532;
        }

        // UV解析パラメータ設定($SPC_PARAM$)構造体
        [StructLayout (LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 8)]
        [ConversionType (typeof (PDASpectrumParam))]
        public class S_PDA_SPC_PARAM : IConvertible {

            /// <summary>
            /// This record is a class with sequential layout, so instances are references. Its 40
            /// bytes are four shorts (0–7), two ints (8–15), LDecimal and reserve1 (16–19), two
            /// ints (20–27), two shorts (28–31) and four reserved shorts (32–39).
            /// </summary>
            [ConversionField ("FilterType")]
            private Int16 filter_type;          // ﾌｨﾙﾀ処理:[ 0:off 1:移動平均 2:Savitzcky-Golay ]
            [ConversionField ("BGCorrect")]
            private Int16 enable_background;	// 0:off 1:on
            [ConversionField ("Interporate")]
            private Int16 enable_interporate;	// 0:off 1:on
            [ConversionField ("SmoothPoints")]
            private Int16 smxg_point;          // スムージング点数 奇数

            [ConversionField ("StartLamdaWavelength")]
            private Int32 Lstart_wave;		// λｽﾀｰﾄ波長
            [ConversionField ("EndLamdaWavelength")]
            private Int32 Lend_wave;		// λｴﾝﾄﾞ波長
            [ConversionField ("DecimalOfLambda")]
            private Int16 LDecimal;		    // λ小数点以下の桁数

            /// <summary>
            /// reserve1 fills offsets 18–19, so Sistart_wave starts at 20, a 4-byte boundary.
            /// </summary>
            private Int16 reserve1;			// 予備

            [ConversionField ("StartSimilarityWavelength")]
            private Int32 Sistart_wave;		// 類ｽﾀｰﾄ波長
            [ConversionField ("EndSimilarityWavelength")]
            private Int32 Siend_wave;		// 類ｴﾝﾄﾞ波長
            [ConversionField ("DecimalOfSimilarity")]
            private Int16 SiDecimal;		// 類小数点以下の桁数
            [ConversionField ("CalcMatchfactor")]
            private Int16 calc_matchfactor;

            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 4)]
            private Int16[] reserve;		// 予備

            /// <summary>
            /// 40 matches the byte total traced above.
            /// </summary>
            private static readonly int DefaultSize = 40;
            public static readonly Converter<S_PDA_SPC_PARAM, PDASpectrumParam> Converter = new Converter<S_PDA_SPC_PARAM, PDASpectrumParam> ();

            static S_PDA_SPC_PARAM () {
                Marshal.SizeOf (typeof (S_PDA_SPC_PARAM));
            }

            /// <summary>
            /// Because this record is a class, the Converter receives a reference to this instance,
            /// not a copy.
            /// </summary>
            object IConvertible.ConvertTo () {
                return Converter.ConvertTo (this);
            }

            object IConvertible.ConvertFrom (object destinationObject) {
                return Converter.ConvertFrom (this, destinationObject);
            }
        }


        // UVノイズ解析パラメータ設定($NOISE_SPC_PARA$)構造体
        [StructLayout (LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 8)]
        [ConversionType (typeof (PDANoiseSpectrumParam))]
        public class S_PDA_NOISE_SPC_PARAM : IConvertible {

            /// <summary>
            /// The layout is three shorts plus reserve1 (0–7), then two arrays of three ints
            /// (8–31), then compute_noise and reserve2 (32–39). N is an 8-byte double at 40 and
            /// reserve3 fills 48–55, for 56 bytes, matching DefaultSize. reserve2 keeps N on an
            /// 8-byte boundary.
            /// </summary>
            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 3)]
            [ConversionField ("EnableRange")]
            private Int16[] enable_range;		// 0:off 1:on
            private Int16 reserve1;			// 予備

            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 3)]
            [ConversionField ("StartMin")]
            private Int32[] start_min; // Rangeのスタート時間
            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 3)]
            [ConversionField ("EndMin")]
            private Int32[] end_min;	// Rangeのエンド時間

            private Int16 compute_noise;		// 下記以外のデータでは、ノイズを再計算する　[0 : on (計算する), 1 : off (計算しない)]
            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 3)]
            private Int16[] reserve2;		// 予備
            [ConversionField ("N")]
            private Double N;			// 最大ノイズの検出数

            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 4)]
            private Int16[] reserve3;		// 予備

            private static readonly int DefaultSize = 56;
            public static readonly Converter<S_PDA_NOISE_SPC_PARAM, PDANoiseSpectrumParam> Converter = new Converter<S_PDA_NOISE_SPC_PARAM, PDANoiseSpectrumParam> ();

            /// <summary>
            /// compute_noise is exposed as a bool: any nonzero value reads as true and 0 reads as
            /// false. Writing stores 1 or 0, so any other stored code is not kept after a write.
            /// </summary>
            [ConversionField ("ComputeNoiseFromCurrentData")]
            private bool ComputeNoiseFromCurrentData {
                get { return compute_noise != 0; }
                set { compute_noise = (short)(value ? 1 : 0); }
            }

            /// <summary>
            /// As in the other records, the discarded size call only validates the layout on first
            /// use.
            /// </summary>
            static S_PDA_NOISE_SPC_PARAM () {
                Marshal.SizeOf (typeof (S_PDA_NOISE_SPC_PARAM));
            }

            object IConvertible.ConvertTo () {
                return Converter.ConvertTo (this);
            }

            object IConvertible.ConvertFrom (object destinationObject) {
                return Converter.ConvertFrom (this, destinationObject);
            }
        }

        /// <summary>
        /// UV標準スペクトル構造体（標準スペクトル構造  restoN.h）
        /// </summary>
        [StructLayout (LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
        [ConversionType (typeof(UVStdSpectrumTable))]
        public partial class S_UV_STDSPECTRUM_TBL : IConvertible {
            /// <summary>
            /// With Pack = 4, spectrum_total and three reserved shorts fill 0–7, and the 1000-short
            /// index takes 2000 bytes from 8 to 2007. One inline S_UV_STDSPECTRUM_DATA follows;
            /// with DefaultSize 2312, that element takes 2312 − 2008 = 304 bytes.
            /// </summary>
            private short spectrum_total;
            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 3)]
            private short[] reserved;
            /// <summary>
            /// 500 * 2 gives 1000 shorts, tagged with a null ConversionField name.
            /// </summary>
            [ConversionField(null)]
            [MarshalAs (UnmanagedType.ByValArray, SizeConst = 500 * 2)]
            private short[] index;  // 標準スペクトルのindex飛び飛びの数値
            /// <summary>
            /// The list tag names spectrum_total as its count field, while SizeConst = 1 leaves
            /// room for only one element in the marshaled layout.
            /// </summary>
            [ConversionListField("StdSpecData","spectrum_total", true), MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            private S_UV_STDSPECTRUM_DATA[] std_spectrum_data;

            private static readonly int DefaultSize = 2312;
            public static readonly Converter <S_UV_STDSPECTRUM_TBL, UVStdSpectrumTable> Converter = new Converter<S_UV_STDSPECTRUM_TBL, UVStdSpectrumTable>();

            static S_UV_STDSPECTRUM_TBL () {
                Marshal.SizeOf (typeof (S_UV_STDSPECTRUM_TBL));
            }

            /// <summary>
            /// The Converter receives a reference to this class instance.
            /// </summary>
            object IConvertible.ConvertTo () {
                return Converter.ConvertTo (this);
            }
        }
    }
}
