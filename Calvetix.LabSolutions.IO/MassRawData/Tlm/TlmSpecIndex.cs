/*
 * Parses a stream of fixed 24-byte index records, one per scan, into a list and returns them by
 * zero-based scan index. Each record holds a 32-bit size, two 16-bit values, a 64-bit offset and
 * two 32-bit values, read in that order.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
	internal class TlmSpecIndex
	{
		List<STlmSpecIndex> _tlmSpecIndexList = new List<STlmSpecIndex>();
		public TlmSpecIndex()
		{}
		/// <summary>
		/// The index is cast to int for the list, and an index at or past Count throws.
		/// </summary>
		public STlmSpecIndex this[uint i]
		{
			get { return _tlmSpecIndexList[(int)i]; }
		}

		public int Count
		{
			get
			{
				if (_tlmSpecIndexList != null)
				{
					return _tlmSpecIndexList.Count;
				}
				return 0;
			}
		}
		public IoModuleResult Load(IStream stream, int totalScanNo)
		{
			// The list is cleared before the null check. A null stream therefore leaves it empty,
			// and a stream that ends early keeps only the records read before the exception.
			_tlmSpecIndexList.Clear();

			if (stream == null)
			{
				return IoModuleResult.E_UNSUPPORTEDFILE;
			}
			IoModuleResult func_result = IoModuleResult.E_UNSUPPORTEDFILE;
			try
			{
				using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
				{
					for (int i = 0; i < totalScanNo; i++)
					{
						STlmSpecIndex index = new STlmSpecIndex();
						index._size = reader.ReadUInt32();              //Indexサイズ
						index._eventNo = reader.ReadInt16();            //イベント番号
						index._reserve = reader.ReadInt16();            //予約
						index._offset = reader.ReadUInt64();            //ファイルオフセット
						index._scanLoop = reader.ReadUInt32();          //全体のScan数
						index._nextScanNo = reader.ReadUInt32();        //次のScan番号

						_tlmSpecIndexList.Add(index);
					}
				}
				func_result = IoModuleResult.S_OK;
			}
			catch
			{ }
			return func_result;
		}
	}
}
