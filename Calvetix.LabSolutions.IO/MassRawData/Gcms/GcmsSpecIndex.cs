/*
 * Maps each absolute scan number to the byte position of its mass spectrum and accepts two stream
 * layouts. Load reads a 16-bit version from the start of the stream. Version 0 means the stream is
 * a bare array of 32-bit positions, and any other value is followed by 64-bit positions. Both
 * layouts end up in one ulong array that the indexer reads, so callers need not know the version.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Gcms
{
    /// <summary>
    /// SpecIndexのデータを保存したファイルへアクセスするクラス
    /// </summary>
    internal class GcmsSpecIndex
    {
        const short SPECINDEXVER_SINGLE = 0x0000; // 古い単色ファイル用のバージョン番号
        const int STREAM_SEEK_SET = 0;            // ストリーム先頭からのシーク

        short _specIndexVersion;
        uint[] _specIndex;
        /// <summary>
        /// Both layouts fill this array, and the 32-bit entries of the old layout are widened into
        /// it.
        /// </summary>
        ulong[] _pulSpecIndex;

        /// <summary>
        /// 指定したスキャン番号に対応したマススペクトル情報バイナリの位置を復元する
        /// </summary>
        /// <param name="i">スキャン番号(絶対スキャン番号)</param>
        /// <returns>マススペクトル情報バイナリファイルの位置(バイト)</returns>
        public ulong this[ulong i]
        {
            get
            {
                return _pulSpecIndex[i];
            }
        }

        /// <summary>
        /// ファイルからスペクトルインデックスを読み込む
        /// </summary>
        /// <param name="stream">ファイルから読み込むストリーム</param>
        /// <param name="totalScanNo">総スキャン数</param>
        /// <returns>処理結果</returns>
        internal IoModuleResult Load(IStream stream, uint totalScanNo)
        {
            if (stream == null)
            {
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }
            IoModuleResult ret = IoModuleResult.E_UNSUPPORTEDFILE;

            try
            {
                using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                {
                    _specIndexVersion = reader.ReadInt16();

                    if (_specIndexVersion == SPECINDEXVER_SINGLE)
                    {
                        // The stream is rewound and read again from its start, so the two bytes
                        // just taken as the version belong to the first 32-bit entry rather than
                        // to a header; a 400-byte stream holds 100 entries.
                        stream.Seek(0L, STREAM_SEEK_SET, IntPtr.Zero);
                        using (BinaryReader reader2 = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                        {
                            // バージョン1以前
                            if (reader2.BaseStream.Length / sizeof(uint) < totalScanNo)
                            {
                                return ret;
                            }
                            _specIndex = new uint[totalScanNo];
                            _pulSpecIndex = new ulong[totalScanNo];
                            for (int i = 0; i < totalScanNo; i++)
                            {
                                _specIndex[i] = reader2.ReadUInt32();
                                _pulSpecIndex[i] = _specIndex[i];
                            }
                        }
                    }
                    else
                    {
                        // バージョン2以上から
                        if ((reader.BaseStream.Length - reader.BaseStream.Position) / sizeof(ulong) < totalScanNo)
                        {
                            // Reached when the bytes after the 2-byte version hold fewer than
                            // totalScanNo 8-byte entries; for example, an 802-byte stream gives
                            // 800 / 8 = 100, enough for 100 scans but not for 101.
                            return ret;
                        }
                        _pulSpecIndex = new ulong[totalScanNo];
                        for (int i = 0; i < totalScanNo; i++)
                        {
                            _pulSpecIndex[i] = reader.ReadUInt64();
                        }
                        // Rewinds the IStream to its start once the newer layout has been read.
                        stream.Seek(0L, STREAM_SEEK_SET, IntPtr.Zero);
                    }
                }
                ret = IoModuleResult.S_OK;
            }
            catch (Exception) { }

            return ret;
        }

    }
}
