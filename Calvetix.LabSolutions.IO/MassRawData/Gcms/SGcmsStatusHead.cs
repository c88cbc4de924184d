/*
 * Reads one 32-byte status header block from a shared BinaryReader: six numeric fields taking 16
 * bytes, then 16 more bytes that are skipped. Load always returns S_OK; a stream that is too short
 * throws from BinaryReader.
 */
using Calvetix.LabSolutions.IO.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.IO;

namespace Calvetix.LabSolutions.IO.MassRawData.Gcms
{
    /// <summary>
    /// AIAnalysisステータスヘッダファイルへのアクセスクラス
    /// </summary>
    internal class SGcmsStatusHead
    {

        public ushort _item_no;
        public ushort _status_no;   
        public uint _data_no;       
        public int _interval;       
        public short _int_mode;     
        public ushort _device_id;

        /// <summary>
        /// ファイルから構造体に値を読み込む
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        internal IoModuleResult Load(BinaryReader reader)
        {
            _item_no = reader.ReadUInt16();
            _status_no = reader.ReadUInt16();
            _data_no = reader.ReadUInt32();
            _interval = reader.ReadInt32();
            _int_mode = reader.ReadInt16();
            _device_id = reader.ReadUInt16();
            // Consumes these bytes without using them, so the caller's next read starts after the
            // block.
            reader.ReadBytes(16);

            return IoModuleResult.S_OK;
        }
    }
}
