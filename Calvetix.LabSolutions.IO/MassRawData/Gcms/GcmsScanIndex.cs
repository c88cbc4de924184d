/*
 * Keeps the byte offset of each scan in memory. Load reads the whole stream through
 * CompoundFile.ReadStream, checks that it holds enough 32-bit entries and copies the first
 * totalScanNo of them. The indexer then returns the offset for an absolute scan number.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Gcms
{
    /// <summary>
    /// ScanIndexのデータを保存したファイルへアクセスするクラス
    /// </summary>
    internal class GcmsScanIndex
    {
        /// <summary>
        /// Stays null until Load succeeds, then holds one unsigned offset per scan.
        /// </summary>
        private uint[] _scanIndex;

        /// <summary>
        /// 指定したスキャン番号に対応したスキャンインデックスを復元する
        /// </summary>
        /// <param name="i">スキャン番号(絶対スキャン番号)</param>
        /// <returns>スキャンインデックス(バイト)</returns>
        public uint this[uint i]
        {
            get
            {
                return _scanIndex[i];
            }
        }

        /// <summary>
        /// ファイルからインデックスを読み込む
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
                byte[] byteData = CompoundFile.ReadStream(stream);
                // A null buffer, or fewer than totalScanNo whole 4-byte entries, returns
                // E_UNSUPPORTEDFILE with _scanIndex left unchanged; for example, 10 bytes hold 2
                // entries, too few for 3 scans.
                if (byteData == null || byteData.Length / sizeof(uint) < totalScanNo)
                {
                    return ret;
                }
                _scanIndex = new uint[totalScanNo];
                // The check above ensures the buffer holds every value the loop below reads.
                ret = IoModuleResult.S_OK;

                using (BinaryReader reader = new BinaryReader(new MemoryStream(byteData)))
                {
                    for (int i = 0; i < totalScanNo; i++)
                    {
                        _scanIndex[i] = reader.ReadUInt32();
                    }
                }
            }
            catch (Exception) { }

            return ret;
        }
    }
}
