/*
 * Holds the retention time of every scan in memory. Load copies a stream of consecutive
 * little-endian 32-bit values into an array, and the indexer then returns the value for an
 * absolute scan number. Load must succeed before the indexer is used.
 */
using System;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassRawData.Gcms
{
    /// <summary>
    /// RetensionTimeのデータを保存したファイルへアクセスするクラス
    /// </summary>
    internal class GcmsRetensiontime
    {
        /// <summary>
        /// Stays null until Load succeeds, then holds exactly totalScanNo entries, one per scan in
        /// file order.
        /// </summary>
        private int[] _rTime;

        /// <summary>
        /// 指定したスキャン番号に対応したRetensionTimeを復元する
        /// </summary>
        /// <param name="i">スキャン番号(絶対スキャン番号)</param>
        /// <returns>RetensionTime(ms)</returns>
        public int this[uint i]
        {
            get
            {
                return _rTime[i];
            }
        }

        /// <summary>
        /// ファイルからインデックスを読み込む
        /// </summary>
        /// <param name="stream">ファイルから読み込むストリーム</param>
        /// <param name="totalScanNo">総スキャン数</param>
        /// <returns></returns>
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
                    // Integer division counts whole 4-byte entries, so 100 scans need at least 400
                    // bytes: 399 bytes give 99 and fail, and any bytes beyond those needed are
                    // ignored.
                    if (reader.BaseStream.Length / sizeof(int) < totalScanNo)
                    {
                        return ret;
                    }
                    _rTime = new int[totalScanNo];
                    for (int i = 0; i < totalScanNo; i++)
                    {
                        _rTime[i] = reader.ReadInt32();
                    }
                }

                ret = IoModuleResult.S_OK;
            }
            catch (Exception) { }

            return ret;
        }
    }
}
