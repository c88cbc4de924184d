/*
 * Keeps stream accessors in a dictionary keyed by a fixed set of stream names, and each named
 * property looks its accessor up there, so a property throws KeyNotFoundException until AddStream
 * has registered that name. IsDirty reads or sets the dirty flag across every registered accessor.
 * GetCheckSum and GetAllStreamSize walk all registered accessors except the one named StreamInfo,
 * and the checksum reads each stream in bounded chunks. GetStreamNameList and GetStreamList yield
 * the same eighteen entries in the same order, and InitializeStream uses the name list to decide
 * which entries to drop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.MIVILIA.DataRepository
{
    /// <summary>
    /// The class for the IStrem set
    /// </summary>
    public class StreamSet
    {
        /// <summary>A dictionary for IStream</summary>
        private readonly Dictionary<string, StreamAccessor> _streams = new Dictionary<string, StreamAccessor>();

        /// <summary>
        /// These strings are the dictionary keys; AddStream must be given exactly these names for
        /// the matching property to find its accessor.
        /// </summary>
        private const string _acquisitionMethodStreamName = "AcqMethod";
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
        private const string _preAcquisitionLogStreamName = "PreAcquisitionLog";
        private const string _spectrumHeaderListIndexStreamName = "SpectrumHeaderIndex";
        private const string _spectrumHeaderListStreamName = "SpectrumHeader";
        private const string _sumTICIndexStreamName = "SumTICIndex";
        private const string _sumTICStreamName = "SumTIC";
        private const string _baseLevel = "BaseLevel";
        private const string _streamInfo = "StreamInfo";
        /// <summary>
        /// Byte count per read chunk. It must stay within int range because each chunk is cast to
        /// int for Read.
        /// </summary>
        private static long _maxReadChunkSizeBytes = 100000000;

        /// <summary>
        /// The dictionary is still empty here, so InitializeStream removes nothing; the set only
        /// becomes usable once AddStream has supplied each name.
        /// </summary>
        public StreamSet()
        {
            InitializeStream();
        }

        /// <summary>Access IStream with a key</summary>
        public StreamAccessor AcquisitionMethodStream => _streams[_acquisitionMethodStreamName];

        /// <summary>Access IStream with a key</summary>
        public StreamAccessor CentroidSpectrumListIndexStream => _streams[_centroidSpectrumListIndexStreamName];

        /// <summary>Access IStream with a key</summary>
        public StreamAccessor CentroidSpectrumListStream => _streams[_centroidSpectrumListStreamName];

        /// <summary>Access IStream with a key</summary>
        public StreamAccessor SpectrumHeaderListIndexStream => _streams[_spectrumHeaderListIndexStreamName];

        /// <summary>Access IStream with a key</summary>
        public StreamAccessor SumTICIndexStream => _streams[_sumTICIndexStreamName];

        /// <summary>Access IStream with a key</summary>
        public StreamAccessor SpectrumHeaderListStream => _streams[_spectrumHeaderListStreamName];

        /// <summary>Access IStream with a key</summary>
        public StreamAccessor ProfileSpectrumListIndexStream => _streams[_profileSpectrumListIndexStreamName];

        /// <summary>Access IStream with a key</summary>
        public StreamAccessor ProfileSpectrumListStream => _streams[_profileSpectrumListStreamName];

        /// <summary>Access IStream with a key</summary>
        public StreamAccessor AcquisitionStatusListIndexStream => _streams[_acquisitionStatusListIndexStreamName];

        /// <summary>Access IStream with a key</summary>
        public StreamAccessor AcquisitionStatusListStream => _streams[_acquisitionStatusListStreamName];

        /// <summary>Access IStream with a key</summary>
        public StreamAccessor ErrorLogListStream => _streams[_errorLogListStreamName];

        /// <summary>Access IStream with a key</summary>
        public StreamAccessor ErrorLogIndexStream => _streams[_errorLogListIndexStreamName];

        /// <summary>Access IStream with a key</summary>
        public StreamAccessor OperationLogListStream => _streams[_operationLogListStreamName];

        /// <summary>Access IStream with a key</summary>
        public StreamAccessor OperationLogListIndexStream => _streams[_operationLogListIndexStreamName];

        /// <summary>Access IStream with a key</summary>
        public StreamAccessor PreacquitisionLogStream => _streams[_preAcquisitionLogStreamName];
        /// <summary>
        /// Like the properties above, these throw KeyNotFoundException if their name has not been
        /// added.
        /// </summary>
        public StreamAccessor SumTICStream => _streams[_sumTICStreamName];
        public StreamAccessor BaseLevelStream => _streams[_baseLevel];
        public StreamAccessor StreamInfo => _streams[_streamInfo];

        /// <summary> Returns true if any of the stream  is dirty; otherwise false</summary>
        public bool IsDirty
        {
            // True as soon as one registered accessor is dirty; an empty set reports false.
            get => _streams.Any(x => x.Value.IsDirty);
            // Writes the same flag onto every registered accessor, so setting false clears all of
            // them at once.
            set
            {
                foreach (KeyValuePair<string, StreamAccessor> item in _streams)
                {
                    item.Value.IsDirty = value;
                }
            }
        }

        /// <summary>
        /// Assigning through the indexer replaces any accessor already stored under that name
        /// instead of throwing. A name outside the fixed list is still stored and counted by
        /// GetCheckSum and GetAllStreamSize, but no property returns it.
        /// </summary>
        public void AddStream(IStream stream, string name) => _streams[name] = new StreamAccessor(name, stream);

        /// <summary>Initialize StreamSet</summary>
        public void InitializeStream()
        {
            // Only runs when streams exist; every known name and its accessor is then removed, so
            // AddStream must supply them again before use.
            if (_streams.Count > 0)
            {
                // Only the fixed names are removed, so an accessor added under any other name
                // survives. Dictionary.Remove on an absent key just returns false.
                foreach (string key in GetStreamNameList())
                {
                    _streams.Remove(key);
                }
            }
        }

        /// <summary>Check if this set any duty stream </summary>
        public bool IsStreamDirty(string name) => _streams.TryGetValue(name, out StreamAccessor stream) && stream.IsDirty;

        /// <summary> Generate checksum from stream sets </summary>
        /// <returns>check sum</returns>
        public ushort GetCheckSum()
        {
            // A 16-bit additive checksum; under the default unchecked context the ushort sum wraps
            // modulo 65536 instead of overflowing.
            ushort sum = 0;

            foreach (KeyValuePair<string, StreamAccessor> item in _streams)
            {
                // StreamInfo is excluded, so its contents never change the checksum.
                if (item.Value.Name != _streamInfo)
                {
                    long readPos = 0;
                    while (readPos < item.Value.Length)
                    {
                        // The chunk is the smaller of the remaining bytes and the cap, e.g. a
                        // 250,000,000-byte stream is read as 100,000,000, 100,000,000 and
                        // 50,000,000 bytes.
                        long readByteSize = Math.Min(item.Value.Length - readPos, _maxReadChunkSizeBytes);

                        byte[] datas = item.Value.Read(readPos, (int)readByteSize);

                        byte[] read;
                        int datanum = datas.Length;

                        // An odd-length chunk gets one zero byte appended so that its final byte
                        // still forms a pair and is added to the sum rather than dropped.
                        if (datanum % 2 == 0) read = datas;
                        else
                        {
                            byte[] temp = new byte[datanum + 1];
                            datas.CopyTo(temp, 0);
                            temp[datanum] = 0;
                            read = temp;
                        }

                        for (int i = 0; i < read.Length / 2; i++)
                        {
                            // Each consecutive byte pair is read as a 16-bit value in the
                            // machine's byte order and reinterpreted as unsigned; on a
                            // little-endian machine bytes 0x01, 0x02 give 0x0201, which is 513.
                            ushort read_half = (ushort)BitConverter.ToInt16(new byte[] { read[2 * i], read[2 * i + 1] }, 0);
                            sum += read_half;
                        }

                        // The position advances by the size that was requested, not by the length
                        // Read returned.
                        readPos = readPos + readByteSize;
                    }
                }
            }

            return sum;
        }

        /// <summary> Get the total size of the streams </summary>
        /// <returns>total size</returns>
        public ulong GetAllStreamSize()
        {
            // Adds the Length of each registered accessor except StreamInfo, matching the streams
            // that GetCheckSum covers.
            ulong size = 0;

            foreach (KeyValuePair<string, StreamAccessor> item in _streams)
            {
                if (item.Value.Name != _streamInfo)
                {
                    size = size + (ulong)item.Value.Length;
                }
            }

            return size;
        }
        /// <summary>Get the stream name</summary>
        public static IEnumerable<string> GetStreamNameList()
        {
            // Eighteen names in a fixed order, the last being StreamInfo; GetStreamList yields the
            // matching accessors in this same order.
            yield return _acquisitionMethodStreamName;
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


        /// <summary>Get StreamAccessor list</summary>
        public IEnumerable<StreamAccessor> GetStreamList()
        {
            // The iterator is lazy, so each property lookup happens only as the caller reaches it,
            // and a name that was never added throws KeyNotFoundException at that point rather
            // than when the method is called.
            yield return AcquisitionMethodStream;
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
