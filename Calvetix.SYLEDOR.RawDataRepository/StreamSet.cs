/*
 * Holds the named streams of a raw data file in a dictionary keyed by name, each wrapped in a
 * StreamAccessor by AddStream. Each property looks up one fixed name and throws
 * KeyNotFoundException until that name has been registered, so AddStream must run for every needed
 * stream after construction or after InitializeStream. IsDirty combines and broadcasts the
 * accessors' dirty flags. GetCheckSum and GetAllStreamSize cover every registered stream except
 * StreamInfo, including any registered under names outside the known list. GetStreamNameList and
 * GetStreamList yield the 21 known names and their accessors in the same order.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.SYLEDOR.Debugger;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// ストリーム群のラッパークラス
    /// </summary>
    public class StreamSet
    {
        /// <summary>
        /// GetCheckSum reads at most this many bytes per call, which bounds its buffer size; the
        /// value is even, so only the last chunk of a stream can have an odd length.
        /// </summary>
        private static long _maxReadChunkSizeBytes = 100 * 1000 * 1000; // 100Mbyte

        /// <summary>
        /// Holds every registered stream, whether or not its name is one of the constants below.
        /// </summary>
        private readonly Dictionary<string, StreamAccessor> _streams = new Dictionary<string, StreamAccessor>();
        /// <summary>
        /// These names are the keys the properties, InitializeStream and GetStreamNameList use;
        /// renaming one changes which registered stream each of them finds.
        /// </summary>
        private const string _configStreamName = "Config";
        private const string _acquisitionMethodStreamName = "AcqMethod";
        private const string _acquisitionInterfaceParameterStreamName = "AcqInterfaceParam";
        private const string _tuningParameterStreamName = "TuningParam";
        private const string _centroidSpectrumListIndexStreamName = "CentroidSpectrumIndex";
        private const string _centroidSpectrumListStreamName = "CentroidSpectrum";
        private const string _profileSpectrumListIndexStreamName = "ProfileSpectrumIndex";
        private const string _profileSpectrumListStreamName = "ProfileSpectrum";
        private const string _acquisitionStatusListStreamName = "AcqStatus";
        private const string _acquisitionStatusListIndexStreamName = "AcqStatusIndex";
        private const string _errorLogListStreamName = "ErrorLog";
        private const string _errorLogListIndexStreamName = "ErrorLogIndex";
        private const string _operationLogListStreamName = "OperationLog";
        private const string _operationLogListIndexStreamName = "OperationLogIndex";
        private const string _preAcquisitionLogStreamName = "PreApplicationLog";
        private const string _spectrumHeaderListIndexStreamName = "SpectrumHeaderIndex";
        private const string _spectrumHeaderListStreamName = "SpectrumHeader";
        private const string _sumTICIndexStreamName = "SumTICIndex";
        private const string _sumTICStreamName = "SumTIC";
        private const string _baseLevel = "BaseLevel";
        private const string _streamInfo = "StreamInfo";

        /// <summary>
        /// Configストリームプロパティ
        /// </summary>
        public StreamAccessor ConfigStream
        {
            // The dictionary indexer throws KeyNotFoundException if AddStream has not registered
            // this name.
            get { return _streams[_configStreamName]; }
        }

        /// <summary>
        /// AcquisitionMethodストリームプロパティ
        /// </summary>
        public StreamAccessor AcquisitionMethodStream
        {
            get { return _streams[_acquisitionMethodStreamName]; }
        }

        /// <summary>
        /// AcquisitionInterfaceParameterストリームプロパティ
        /// </summary>
        public StreamAccessor AcquisitionInterfaceParameterStream
        {
            get { return _streams[_acquisitionInterfaceParameterStreamName]; }
        }

        /// <summary>
        /// TuningParameterストリームプロパティ
        /// </summary>
        public StreamAccessor TuningParameterStream
        {
            get { return _streams[_tuningParameterStreamName]; }
        }

        /// <summary>
        /// CentroidSpectrumストリームインデックスプロパティ
        /// </summary>
        public StreamAccessor CentroidSpectrumListIndexStream
        {
            get { return _streams[_centroidSpectrumListIndexStreamName]; }
        }

        /// <summary>
        /// CentroidSpectrumストリームプロパティ
        /// </summary>
        public StreamAccessor CentroidSpectrumListStream
        {
            get { return _streams[_centroidSpectrumListStreamName]; }
        }

        /// <summary>
        /// SpectrumHeaderストリームインデックスプロパティ
        /// </summary>
        public StreamAccessor SpectrumHeaderListIndexStream
        {
            get { return _streams[_spectrumHeaderListIndexStreamName]; }
        }

        /// <summary>
        /// SumTICストリームインデックスプロパティ
        /// </summary>
        public StreamAccessor SumTICIndexStream
        {
            get { return _streams[_sumTICIndexStreamName]; }
        }

        /// <summary>
        /// SpectrumHeaderストリームプロパティ
        /// </summary>
        public StreamAccessor SpectrumHeaderListStream
        {
            get { return _streams[_spectrumHeaderListStreamName]; }
        }

        /// <summary>
        /// ProfileSpectrumストリームインデックスプロパティ
        /// </summary>
        public StreamAccessor ProfileSpectrumListIndexStream
        {
            get { return _streams[_profileSpectrumListIndexStreamName]; }
        }

        /// <summary>
        /// ProfileSpectrumストリームプロパティ
        /// </summary>
        public StreamAccessor ProfileSpectrumListStream
        {
            get { return _streams[_profileSpectrumListStreamName]; }
        }

        /// <summary>
        /// AcquisitionStatusストリームインデックスプロパティ
        /// </summary>
        public StreamAccessor AcquisitionStatusListIndexStream
        {
            get { return _streams[_acquisitionStatusListIndexStreamName]; }
        }

        /// <summary>
        /// AcquisitionStatusストリームプロパティ
        /// </summary>
        public StreamAccessor AcquisitionStatusListStream
        {
            get { return _streams[_acquisitionStatusListStreamName]; }
        }

        /// <summary>
        /// ErrorLogストリームプロパティ
        /// </summary>
        public StreamAccessor ErrorLogListStream
        {
            get { return _streams[_errorLogListStreamName]; }
        }

        /// <summary>
        /// ErrorLogIndexストリームプロパティ
        /// </summary>
        public StreamAccessor ErrorLogIndexStream
        {
            get { return _streams[_errorLogListIndexStreamName]; }
        }

        /// <summary>
        /// OperationLogストリームプロパティ
        /// </summary>
        public StreamAccessor OperationLogListStream
        {
            get { return _streams[_operationLogListStreamName]; }
        }

        /// <summary>
        /// OperationLogListIndexストリームプロパティ
        /// </summary>
        public StreamAccessor OperationLogListIndexStream
        {
            get { return _streams[_operationLogListIndexStreamName]; }
        }

        /// <summary>
        /// Looks up the "PreApplicationLog" name and throws the same way when it is not registered.
        /// </summary>
        public StreamAccessor PreacquitisionLogStream
        {
            get { return _streams[_preAcquisitionLogStreamName]; }
        }

        /// <summary>
        /// SumTICストリームプロパティ
        /// </summary>
        public StreamAccessor SumTICStream
        {
            get { return _streams[_sumTICStreamName]; }
        }

        /// <summary>
        /// BaseLevelストリームプロパティ
        /// </summary>
        public StreamAccessor BaseLevelStream
        {
            get { return _streams[_baseLevel]; }
        }

        /// <summary>
        /// StreamInfo
        /// </summary>
        public StreamAccessor StreamInfo
        {
            // Returned by name like the others, but skipped by GetCheckSum and GetAllStreamSize.
            get { return _streams[_streamInfo]; }
        }

        /// <summary>
        /// ダーティフラグのセット/取得
        /// </summary>
        public bool IsDirty
        {
            get
            {
                // True when any registered accessor is dirty; false when no stream is registered.
                return _streams.Any(x => x.Value.IsDirty);
            }
            set
            {
                foreach (var item in _streams)
                {
                    // Sets every registered accessor, including ones outside the known name list.
                    item.Value.IsDirty = value;
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StreamSet()
        {
            // The dictionary is empty here, so this call removes nothing and the set starts with
            // no streams.
            InitializeStream();
        }

        /// <summary>
        /// ストリームを追加する
        /// </summary>
        /// <param name="stream">ストリーム本体</param>
        /// <param name="name">ストリーム名</param>
        public void AddStream(IStream stream, string name)
        {
            // Registering an existing name replaces its accessor; the name given is stored in the
            // accessor and compared by GetCheckSum and GetAllStreamSize to skip StreamInfo.
            _streams[name] = new StreamAccessor(name, stream);
        }

        /// <summary>
        /// ストリームを初期化する
        /// </summary>
        public void InitializeStream()
        {
            // Removes the known names and their accessors, so AddStream must supply
            // them again before use.
            if (_streams.Count > 0)
            {
                // Only the known names are removed, so streams registered under other names stay
                // in the set.
                foreach (var name in StreamSet.GetStreamNameList())
                {
                    _streams.Remove(name);
                }
            }
        }

        /// <summary>
        /// ストリームの更新フラグを取得する
        /// </summary>
        /// <param name="name">ストリーム名</param>
        /// <returns>True:存在する　false:存在しない　IsDirty:更新がある</returns>
        public bool IsStreamDirty(string name)
        {
            // An unregistered name yields false instead of throwing.
            return _streams.TryGetValue(name, out StreamAccessor val) && val.IsDirty;
        }

        /// <summary>
        /// StreamInfo情報を除くすべてのストリームの 2バイトごとの合計値を返します。
        /// </summary>
        /// <returns>checksum value</returns>
        public ushort GetCheckSum()
        {
            // ushort addition wraps modulo 65536, so the result is the low 16 bits of the sum.
            ushort checksum = 0;
            foreach (var pair in _streams)
            {
                var streamAccessor = pair.Value;
                if (streamAccessor.Name == _streamInfo)
                {
                    // 検査から除く
                    continue;
                }

                var readSize = 0L;
                while (readSize < streamAccessor.Length)
                {
                    // A chunk never exceeds the constant above, so the cast to int below cannot
                    // overflow.
                    var size = Math.Min(streamAccessor.Length - readSize, _maxReadChunkSizeBytes);
                    var buffer = streamAccessor.Read(readSize, (int)size);
                    var bufferLength = buffer.Length;
                    // An odd-length chunk gets one zero byte appended so it ends in a full pair; a
                    // 5-byte stream adds the pairs (b0,b1), (b2,b3) and (b4,0).
                    byte[] even = new byte[bufferLength % 2 == 0 ? bufferLength : bufferLength + 1];
                    if ((bufferLength % 2) != 0)
                    {
                        byte[] newBuffer = new byte[bufferLength + 1];
                        buffer.CopyTo(newBuffer, 0);
                        newBuffer[bufferLength] = 0;
                        even = newBuffer;
                    }
                    else
                    {
                        even = buffer;
                    }

                    for (int i = 0; i < even.Length / 2; i++)
                    {
                        // The pair is read in the machine's byte order, so on little-endian
                        // hardware bytes 01 02 add 0x0201; the cast from Int16 keeps the same 16
                        // bits.
                        UInt16 add = (UInt16)BitConverter.ToInt16(new byte[] { even[2 * i], even[2 * i + 1] }, 0);
                        checksum += add;
                    }

                    // The offset advances by the amount requested for this chunk.
                    readSize += size;
                }

            }
            return checksum;
        }

        /// <summary>
        /// StreamInfo情報を除くすべてのストリームサイズの合計値を返します。
        /// </summary>
        /// <returns>Size</returns>
        public ulong GetAllStreamSize()
        {
            // Sums the lengths of all registered streams except StreamInfo, using a ulong so large
            // totals fit.
            ulong size = 0;
            foreach (var pair in _streams)
            {
                var streamAccessor = pair.Value;
                if (streamAccessor.Name == _streamInfo)
                {
                    continue;
                }

                size += (ulong)streamAccessor.Length;
            }
            return size;
        }

        /// <summary>
        /// 保持しているストリーム名のリストを取得
        /// </summary>
        public static IEnumerable<string> GetStreamNameList()
        {
            // InitializeStream removes exactly these names, and the order matches GetStreamList
            // one to one.
            yield return _configStreamName;
            yield return _acquisitionMethodStreamName;
            yield return _acquisitionInterfaceParameterStreamName;
            yield return _tuningParameterStreamName;
            yield return _centroidSpectrumListIndexStreamName;
            yield return _centroidSpectrumListStreamName;
            yield return _profileSpectrumListIndexStreamName;
            yield return _profileSpectrumListStreamName;
            yield return _acquisitionStatusListStreamName;
            yield return _errorLogListStreamName;
            yield return _errorLogListIndexStreamName;
            yield return _operationLogListStreamName;
            yield return _operationLogListIndexStreamName;
            yield return _acquisitionStatusListIndexStreamName;
            yield return _preAcquisitionLogStreamName;
            yield return _spectrumHeaderListIndexStreamName;
            yield return _sumTICIndexStreamName;
            yield return _spectrumHeaderListStreamName;
            yield return _sumTICStreamName;
            yield return _baseLevel;
            yield return _streamInfo;
        }

        /// <summary>
        /// 保持しているストリームのリストを取得
        /// </summary>
        public IEnumerable<StreamAccessor> GetStreamList()
        {
            // Each item goes through its property, so the enumeration throws at the first stream
            // that is not registered; since it is lazy, only the items actually enumerated are
            // looked up.
            yield return ConfigStream;
            yield return AcquisitionMethodStream;
            yield return AcquisitionInterfaceParameterStream;
            yield return TuningParameterStream;
            yield return CentroidSpectrumListIndexStream;
            yield return CentroidSpectrumListStream;
            yield return ProfileSpectrumListIndexStream;
            yield return ProfileSpectrumListStream;
            yield return AcquisitionStatusListStream;
            yield return ErrorLogListStream;
            yield return ErrorLogIndexStream;
            yield return OperationLogListStream;
            yield return OperationLogListIndexStream;
            yield return AcquisitionStatusListIndexStream;
            yield return PreacquitisionLogStream;
            yield return SpectrumHeaderListIndexStream;
            yield return SumTICIndexStream;
            yield return SpectrumHeaderListStream;
            yield return SumTICStream;
            yield return BaseLevelStream;
            yield return StreamInfo;
        }
    }
}
