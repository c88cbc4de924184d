/*
 * Parses a status header stream into public fields and a list of per-event records, then answers
 * lookups by one-based event number. Load reads a 16-bit format version and dispatches on it.
 * Versions below 202 store per-event values as fixed 512-entry arrays spread through the header,
 * and these are regrouped into 512 records. Version 202 and above use a count-prefixed event list.
 * Load also parses versions above 202 with the newer layout, and IsReadable is the separate check
 * that reports those as unsupported.
 */
namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
	using Calvetix.LabSolutions.IO.Generic;
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Runtime.InteropServices.ComTypes;

	internal class TlmStatus
	{
		/// <summary>
		/// This is both the highest version IsReadable accepts and the point where Load switches
		/// layout: 201 and below go to LoadVer201, 202 and above to LoadVer202Upper.
		/// </summary>
		private const int READABLE_VERSION = 202;
		
		/// <summary>
		/// Number of per-event slots in the version-201 layout, so each per-event array there spans
		/// 512 elements, for example 1024 bytes of shorts or 2048 bytes of floats.
		/// </summary>
		private static readonly int MAX_EVENT_TLM_V201 = 0x200;
		public ushort _format_ver;
		public ushort _energy;
		public int _total_time;
		public uint _total_scan_no;
		public ushort _total_scan_group;
		public ushort _s_mass;
		public ushort _e_mass;
		public byte[] _class_ver = new byte[0x10];
		public byte[] _ms_ver = new byte[0x10];
		public DeviceIds _ms_type;
		public uint _thr;
		public short _total_segment;		//検索用
		public short _probe_type;
		public ushort _overflow;
		public ushort _checksum;
		public long _size;
		public short _filterMode;
		public short _filterNum;
		public short _filterInterval;
		public short _medianFilterMode;
		public short _medianFilterNum;
		public short _filterCount;			//フィルタ回数
		public short _medianFilterCount;    //移動メディアン回数
		public short[] _reserve1 = new short[12];
		public ushort _decchi;
		public ushort _peakPickContinuousIncPoints;
		public ushort _peakPickWidthPoints;
		public ushort _peakPickEndRatioFromMaxInt;
		public short[] _reserve2 = new short[0x10];
		public uint _settlingTime;
		public uint _polChangeTime;
		public short[] _reserve3 = new short[12];
		/// <summary>
		/// Load appends to this list without clearing it, so each Load call on the same object adds
		/// another set of events.
		/// </summary>
		public List<STlmStatusEvent> _listStatusEvent = new List<STlmStatusEvent>();

		public TlmStatus()
		{}
		
		internal bool IsReadable()
		{
			// Example: version 203 returns false, while 202 and 201 return true.
			if (_format_ver > READABLE_VERSION)		//未対応バージョン
			{
				return false;
			}
			return true;
		}

		public IoModuleResult Load(IStream stream)
		{
			if (stream == null)
			{
				return IoModuleResult.E_UNSUPPORTEDFILE;
			}
			IoModuleResult func_result = IoModuleResult.E_UNSUPPORTEDFILE;
			try
			{
				using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
				{
					_format_ver = reader.ReadUInt16();
					if (_format_ver < READABLE_VERSION)
					{
						this.LoadVer201(reader);
					}
					else
					{
						this.LoadVer202Upper(reader);
					}
				}
				// Both layout readers return S_OK. Failures, such as the data ending early, arrive
				// only as exceptions caught below, which yield E_UNSUPPORTEDFILE and leave the
				// fields read so far assigned.
				func_result = IoModuleResult.S_OK;

			}
			catch
			{ }
			return func_result;
		}

		/// <summary>
		/// Reads each field in on-disk order, so adding or moving a read shifts every later field.
		/// The reserve blocks of 12, 16 and 12 shorts are consumed only to keep the position
		/// aligned.
		/// </summary>
		private IoModuleResult LoadVer202Upper(BinaryReader reader)
		{
			IoModuleResult func_result = IoModuleResult.S_OK;
			this._energy = reader.ReadUInt16();
			this._total_time = reader.ReadInt32(); ;
			this._total_scan_no = reader.ReadUInt32(); ;
			this._total_scan_group = reader.ReadUInt16(); ;
			this._s_mass = reader.ReadUInt16();
			this._e_mass = reader.ReadUInt16();
			this._class_ver = reader.ReadBytes(16);
			this._ms_ver = reader.ReadBytes(16);
			this._ms_type = (DeviceIds)reader.ReadInt16();
			this._thr = reader.ReadUInt32();
			this._total_segment = reader.ReadInt16();
			this._probe_type = reader.ReadInt16();
			this._overflow = reader.ReadUInt16();
			this._checksum = reader.ReadUInt16();
			this._size = reader.ReadInt64();
			this._filterMode = reader.ReadInt16();
			this._filterNum = reader.ReadInt16();
			this._filterInterval = reader.ReadInt16();
			this._medianFilterMode	= reader.ReadInt16();		//移動メディアンモード
			this._medianFilterNum	= reader.ReadInt16();		//移動メディアン計算点数
			this._filterCount = reader.ReadInt16();
			this._medianFilterCount = reader.ReadInt16();
			for (int i = 0; i < 12; i++)
			{
				this._reserve1[i] = reader.ReadInt16();
			}
			this._decchi = reader.ReadUInt16();							// ヒータ温度
			this._peakPickContinuousIncPoints = reader.ReadUInt16();    //度傾斜連続増加点数
			this._peakPickWidthPoints = reader.ReadUInt16();			//度傾斜検出幅
			this._peakPickEndRatioFromMaxInt = reader.ReadUInt16();     //最大強度からのピークエンド比率
			for (int i = 0; i < 16; i++)
			{
				this._reserve2[i] = reader.ReadInt16();
			}
			this._settlingTime = reader.ReadUInt32();					//安定時間
			this._polChangeTime = reader.ReadUInt32();					//極性変更待ち時間
			for (int i = 0; i < 12; i++)
			{
				this._reserve3[i] = reader.ReadInt16();
			}
			// The count is a 16-bit prefix, so at most 65535 events follow, and a count of zero
			// adds none.
			ushort count = reader.ReadUInt16();
			for (int i = 0; i < count; i++)
			{
				// Each event is built from the same reader in sequence, so the bytes its
				// constructor consumes decide where the next event begins.
				STlmStatusEvent statusEvent = new STlmStatusEvent(reader);
				_listStatusEvent.Add(statusEvent);
			}
			return func_result;
		}

		/// <summary>
		/// Reads the older layout, where segment counts, start scans and four float tables are
		/// separate 512-entry arrays interleaved with header fields. They are read into locals in
		/// file order and combined by index at the end, so this path always adds 512 events
		/// whatever _total_segment says.
		/// </summary>
		private IoModuleResult LoadVer201(BinaryReader reader)
		{
			IoModuleResult func_result = IoModuleResult.S_OK;
			_energy = reader.ReadUInt16();
			_total_time = reader.ReadInt32();
			_total_scan_no = reader.ReadUInt32();
			_total_scan_group = reader.ReadUInt16();
			_s_mass = reader.ReadUInt16();
			_e_mass = reader.ReadUInt16();
			_class_ver = reader.ReadBytes(16);
			_ms_ver = reader.ReadBytes(16);
			_ms_type = (DeviceIds)reader.ReadInt16();
			_thr = reader.ReadUInt32();
			_total_segment = reader.ReadInt16();

			// All 512 segment counts come before all 512 start scan numbers, each array read in
			// full before the next.
			short[] actual_segment = new short[MAX_EVENT_TLM_V201];           //Scan区間分割数
			UInt32[] start_scan_no = new UInt32[MAX_EVENT_TLM_V201];
			for (int loop = 0; loop < MAX_EVENT_TLM_V201; loop++)
			{
				actual_segment[loop] = reader.ReadInt16();
			}
			for (int loop = 0; loop < MAX_EVENT_TLM_V201; loop++)
			{
				start_scan_no[loop] = reader.ReadUInt32();
			}
			_probe_type = reader.ReadInt16();
			_overflow = reader.ReadUInt16();
			_checksum = reader.ReadUInt16();
			_size = reader.ReadInt64();

			_filterMode = reader.ReadInt16();
			_filterNum = reader.ReadInt16();
			_filterInterval = reader.ReadInt16();
			_medianFilterMode = reader.ReadInt16();		//!< 移動メディアンモード
			_medianFilterNum = reader.ReadInt16();      //!< 移動メディアン計算点数
			_filterCount = reader.ReadInt16();			//!< Filter回数
			_medianFilterCount = reader.ReadInt16();	//!< 移動メディアン回数
			// These loops use the field arrays' lengths of 12, 16 and 12, which match the fixed
			// counts in LoadVer202Upper.
			for (int index = 0; index < _reserve1.Length; index++)
			{
				this._reserve1[index] = reader.ReadInt16();
			}
			this._decchi = reader.ReadUInt16();							//!< ヒータ温度
			this._peakPickContinuousIncPoints = reader.ReadUInt16();    //!< 度傾斜連続増加点数
			this._peakPickWidthPoints = reader.ReadUInt16();			//!< 度傾斜検出幅
			this._peakPickEndRatioFromMaxInt = reader.ReadUInt16();     //!< 最大強度からのピークエンド比率
			for (int index = 0; index < _reserve2.Length; index++)
			{
				this._reserve2[index] = reader.ReadInt16();
			}
			// Four float tables of 512 entries each, 2048 bytes apiece, follow in this order:
			// level, dispersion, level, dispersion.
			float[] base_level10 = new float[MAX_EVENT_TLM_V201];
			for (int index = 0; index < base_level10.Length; index++)
			{
				base_level10[index] = reader.ReadSingle();
			}
			float[] base_dist10 = new float[MAX_EVENT_TLM_V201];
			for (int index = 0; index < base_dist10.Length; index++)
			{
				base_dist10[index] = reader.ReadSingle();
			}
			float[] base_level2000 = new float[MAX_EVENT_TLM_V201];
			for (int index = 0; index < base_level2000.Length; index++)
			{
				base_level2000[index] = reader.ReadSingle();
			}
			float[] base_dist2000 = new float[MAX_EVENT_TLM_V201];
			for (int index = 0; index < base_dist2000.Length; index++)
			{
				base_dist2000[index] = reader.ReadSingle();
			}
			this._settlingTime = reader.ReadUInt32();					//!< 安定時間
			this._polChangeTime = reader.ReadUInt32();					//!< 極性変更待ち時間
			for (int index = 0; index < _reserve3.Length; index++)
			{
				this._reserve3[index] = reader.ReadInt16();
			}
			// Slot i becomes event number i + 1 for the lookup methods below.
			for (int i = 0; i < MAX_EVENT_TLM_V201; i++)
			{
				STlmStatusEvent item = new STlmStatusEvent();
				item._segment_of_event = actual_segment[i];
				item._startscan_of_event = start_scan_no[i];
				item._baseLevel10 = base_level10[i];
				item._baseDispersion10 = base_dist10[i];
				item._baseLevel2000 = base_level2000[i];
				item._baseDispersion2000 = base_dist2000[i];
				_listStatusEvent.Add(item);
			}
			return func_result;
		}

		/// <summary>
		/// Event numbers are one-based, so eventNo 1 reads list index 0. Example: with 512 events,
		/// eventNo 0 or 513 returns 0, which cannot be told apart from a stored zero.
		/// </summary>
		public uint GetStartScanOfEvent(int eventNo)
		{
			if (_listStatusEvent != null && eventNo > 0 && eventNo <= _listStatusEvent.Count)
			{
				return _listStatusEvent[eventNo - 1]._startscan_of_event;
			}
			return 0;
		}

		/// <summary>
		/// Uses the same one-based bounds check as GetStartScanOfEvent, and each float getter below
		/// repeats it for its own event field.
		/// </summary>
		internal short GetSegmentOfEvent(short eventNo)
		{
			if (eventNo > 0 && eventNo <= _listStatusEvent.Count)
			{
				return _listStatusEvent[eventNo - 1]._segment_of_event;
			}
			return 0;
		}

		internal float GetBaseLevel10(short eventNo)
		{
			if (eventNo > 0 && eventNo <= _listStatusEvent.Count)
			{
				return _listStatusEvent[eventNo - 1]._baseLevel10;
			}
			return 0;
		}

		internal float GetBaseDispersion10(short eventNo)
		{
			if (eventNo > 0 && eventNo <= _listStatusEvent.Count)
			{
				return _listStatusEvent[eventNo - 1]._baseDispersion10;
			}
			return 0;
		}

		internal float GetBaseLevel2000(short eventNo)
		{
			if (eventNo > 0 && eventNo <= _listStatusEvent.Count)
			{
				return _listStatusEvent[eventNo - 1]._baseLevel2000;
			}
			return 0;
		}

		internal float GetBaseDispersion2000(short eventNo)
		{
			if (eventNo > 0 && eventNo <= _listStatusEvent.Count)
			{
				return _listStatusEvent[eventNo - 1]._baseDispersion2000;
			}
			return 0;
		}
	}
}
