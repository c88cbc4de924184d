/*
 * Carries one index record as public fields of 4, 2, 2, 8, 4 and 4 bytes, 24 bytes in total, in
 * the order listed.
 */
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{
	class STlmSpecIndex
	{
		public uint      _size;                  //Indexサイズ
		public short     _eventNo;               //イベント番号
		public short     _reserve;               //予約
		public ulong     _offset;                //ファイルオフセット
		public uint      _scanLoop;              //全体のScan数
		public uint      _nextScanNo;            //次のScan番号
	}
}
