/*
 * Sequential-layout spectrum index entry: byte size, event number, reserved word, 64-bit offset,
 * scan loop and next scan number.
 */
using System;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    /// <summary>
    /// <para>tlm_rawdata</para>
    /// <para>raw data ストリーム中スペクトルデータ検索用情報部作成データ</para>
    /// <para>array_SpecIndex 用データ作成時使用情報退避</para>
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    class STlmSpecIndex
    {
        public UInt32 _size;
        public Int16 _eventNo;
        public Int16 _reserve;
        public UInt64 _offset;
        public UInt32 _scanLoop;
        public UInt32 _nextScanNo;
    }
}
