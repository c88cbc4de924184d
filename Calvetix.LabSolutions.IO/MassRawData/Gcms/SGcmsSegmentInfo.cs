/*
 * Holds one segment record read from the status stream. DeSerialize reads a 16-bit value then
 * three 32-bit values, 14 bytes in all, and always returns S_OK; a stream that is too short throws
 * from BinaryReader instead. The reader constructor reads at once, while the parameterless one
 * leaves every field zero.
 */
using System.Runtime.InteropServices.ComTypes;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Gcms
{
    /// <summary>
    /// AIAnalysisセグメントの定義情報へのアクセスクラス
    /// </summary>
    internal class SGcmsSegmentInfo
    {

        // 制御情報分析単位情報
        public short _totalGroup;     // 本セグメントの繰り返し回数
        public uint _totalLoop;       // 本セグメントのイベント数
        public long _startRT;         // 開始時間[ms]
        public uint _startScan;       // 開始スキャン番号

        public SGcmsSegmentInfo() { }

        public SGcmsSegmentInfo(BinaryReader reader)
        {
            DeSerialize(reader);
        }

        /// <summary>
        /// ファイルから構造体に値を読み込む
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public IoModuleResult DeSerialize(BinaryReader reader)
        {

            _totalGroup = reader.ReadInt16();
            _totalLoop = reader.ReadUInt32();
            // Only 4 bytes are read here, and the value is widened into the long field.
            _startRT = reader.ReadInt32();
            _startScan = reader.ReadUInt32();

            return IoModuleResult.S_OK;
        }


    }
}
