/*
 * Holds the records for one raw-data format and reads its fixed-layout header. SQlmStatus.Load
 * pulls the whole header stream into memory and reads its fields one after another in file order.
 * It hands a 32-byte block to SQlmStatusHead.Load in the middle, and it tolerates a missing
 * centroid-threshold block only for format versions below 400. IsReadable then checks the version
 * that Load stored. RfProfile3 and TsPeak are per-scan and per-peak value holders with reset and
 * copy helpers.
 */
using System.Runtime.InteropServices.ComTypes;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Qlm
{
	/// <summary>
	/// ＱＬＭ RfProfile3構造体
	/// </summary>
	internal class RfProfile3
	{

		public uint _ScanNo; //!< スキャン番号
		public uint _BPRF; //!< スキャン波形最大Ｒｆ
		public int _BPInt; //!< スキャン波形最大intensity
		public int _RT; //!< スキャンのＲＴ
		public ushort _ColTemp; //!< スキャン時のカラム温度
		public ushort _DetGain; //!< スキャン時の検出器ゲイン値
		public ushort _RFGain; //!< スキャン時のRF回路ゲイン値
		public ushort _RFOffset; //!< スキャン時のRF回路オフセット値
		public ushort _ISMode; //!< スキャン時のInSource Voltage値
		public ushort _Status1; //!< スキャン時の真空度とMSステータス1
		public ushort _Status2; //!< スキャン時の衝突ガス供給量とMSステータス2
		public ushort _Ionset; //!< スキャン時のIonSet値
		public int _period;
		public uint _data_no; //!< スキャン波形数
		public int _lower_limit_mass; /*!< スキャン波形下限値 */
		public int _upper_limit_mass; /*!< スキャン波形上限値 */
		public ushort _start_rf; /*!< スキャン波形スタートRf */
		public short _drf; //!< スキャン波形DRf
		public short _cdl_voltage; //!< スキャン波形CDL-POP電圧値
		public short _deflector1_qpplate1; //!< スキャン波形デフレクター1・Qpプレート1
		public short _deflector2_qpplate2; //!< スキャン波形デフレクター2・Qpプレート2
		public short _deflector3_qpplate3; //!< スキャン波形デフレクター3・Qpプレート3
		public short _deflector4_qpplaterf; //!< スキャン波形デフレクター4・Qpプレートrf
		public short _ctrl_mode;
		public int[] _intensity; //!< スキャン波形intensity
		/// <summary>
		/// Resets all 25 fields to zero and drops the intensity array by setting it to null, so a
		/// reused instance carries nothing over from an earlier scan.
		/// </summary>
		internal void Clear()
		{
			_ScanNo = 0;
			_BPRF = 0;
			_BPInt = 0;
			_RT = 0;
			_ColTemp = 0;
			_DetGain = 0;
			_RFGain = 0;
			_RFOffset = 0;
			_ISMode = 0;
			_Status1 = 0;
			_Status2 = 0;
			_Ionset = 0;
			_period = 0;
			_data_no = 0;
			_lower_limit_mass = 0;
			_upper_limit_mass = 0;
			_start_rf = 0;
			_drf = 0;
			_cdl_voltage = 0;
			_deflector1_qpplate1 = 0;
			_deflector2_qpplate2 = 0;
			_deflector3_qpplate3 = 0;
			_deflector4_qpplaterf = 0;
			_ctrl_mode = 0;
			_intensity = null;
		}
	} // RfProfile3

	/// <summary>
	/// ＱＬＭ SQlmMcTable構造体
	/// </summary>
	internal class SQlmMcTable
	{
		/// <summary>
		/// Two fixed-length arrays of 32 floats each, allocated when the object is constructed.
		/// </summary>
		public float[] mz = new float[32];
		public float[] rf = new float[32];
	} // SQlmMcTable

	///*!
	// * ＱＬＭ SQlmStatus構造体
	// * @sa QlmRawDataAtReading SQlmStatus
	// */
	internal class SQlmStatus
	{
		/// <summary>
		/// These 64-entry limits set the length of every per-segment and per-event array below, and
		/// therefore how many values Load reads for each. Changing them shifts every later field in
		/// the parsed layout.
		/// </summary>
		private const int MAX_SEGMENT_QLM2011 = 64;
		private const int MAX_EVENT_QLM2011 = 64;

		// qlm formatversion:最終ファイルによる判断
		internal const int RAWDATA_FORMAT_VERSION_400 = 400;
		/// <summary>
		/// IsReadable rejects any header whose _format_ver exceeds this value: 500 is accepted, 501
		/// is not.
		/// </summary>
		internal const int RAWDATA_CURRENT_FORMAT_VERSION = 500;
		internal const int CENTROID_FACTOR_VERSION_400 = 8;

		public ushort _format_ver;
		public string _class_ver = "";
		public string _ms_ver = "";
		public ushort _energy;
		public int _total_time;
		public uint _total_scan_no;
		public ushort _total_scan_group;
		public ushort _s_mass;
		public ushort _e_mass;
		public DeviceIds _ms_type;
		public uint _thr;
		public short _total_segment;
		public short[] _event_in_segment = new short[MAX_SEGMENT_QLM2011];
		public uint[] _roop_in_segment = new uint[MAX_SEGMENT_QLM2011];
		public int[] _startrt_of_segment = new int[MAX_SEGMENT_QLM2011];
		public uint[] _startscan_of_segment = new uint[MAX_SEGMENT_QLM2011];
		public IonizationType _probe_type;
		public ushort _overflow;
		public ushort _checksum;
		public ulong _size;
		public SQlmStatusHead _ms_status = new SQlmStatusHead();
		// Uftpattern
		public ushort[] _start_rf_profile = new ushort[MAX_EVENT_QLM2011];
		public short[] _drf_profile = new short[MAX_EVENT_QLM2011];

		// CentroidThreshold
		public float[,] _baseLevel10 = new float[MAX_SEGMENT_QLM2011, MAX_EVENT_QLM2011];
		public float[,] _baseDispersion10 = new float[MAX_SEGMENT_QLM2011, MAX_EVENT_QLM2011];
		public float[,] _baseLevel2000 = new float[MAX_SEGMENT_QLM2011, MAX_EVENT_QLM2011];
		public float[,] _baseDispersion2000 = new float[MAX_SEGMENT_QLM2011, MAX_EVENT_QLM2011];

		// Centroid Configuration
		public uint _broad;
		public uint _tailCut;
		public uint _minimumIgnore;
		public uint _miIgApplyRange;

		// Scan Configuration
		public uint _settlingTime;
		public uint _polChangeTime;
		/*!
		 *  ヘッダ情報を読み取ります。
		 *  @param stream[in] 読み取るファイル
		 *  @return 読み取りの状態
		 *  @sa QlmRawDataAtReading CReadQlmData
		 */
		internal IoModuleResult Load(IStream stream)
		{
			// A null stream is rejected before any field is touched, so the object keeps its
			// earlier values.
			if (stream == null)
			{
				return IoModuleResult.E_UNSUPPORTEDFILE;
			}

			IoModuleResult res = IoModuleResult.E_UNSUPPORTEDFILE;

			try
			{
				// The fields carry no tags, so the order of reads below must match the on-disk
				// layout exactly; reading one field too many or too few misaligns everything after
				// it.
				using (var reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
				{
					_format_ver = reader.ReadUInt16();
					_energy = reader.ReadUInt16();
					_total_time = reader.ReadInt32();
					_total_scan_no = reader.ReadUInt32();
					_total_scan_group = reader.ReadUInt16();
					_s_mass = reader.ReadUInt16();
					_e_mass = reader.ReadUInt16();

					// ReadChars takes 16 characters using the reader's default UTF-8 encoding, so
					// it consumes exactly 16 bytes only when every character is single-byte.
					_class_ver = Tool.CharsToString(reader.ReadChars(16));
					_ms_ver = Tool.CharsToString(reader.ReadChars(16));

					_ms_type = (DeviceIds)reader.ReadInt16();
					_thr = reader.ReadUInt32();
					_total_segment = reader.ReadInt16();

					// All 64 slots are read whatever _total_segment says, because unused slots
					// still take space in the layout.
					for (int i = 0; i < _event_in_segment.Length; i++)
					{
						_event_in_segment[i] = reader.ReadInt16();
					}

					for (int i = 0; i < _roop_in_segment.Length; i++)
					{
						_roop_in_segment[i] = reader.ReadUInt32();
					}

					for (int i = 0; i < _startrt_of_segment.Length; i++)
					{
						_startrt_of_segment[i] = reader.ReadInt32();
					}

					for (int i = 0; i < _startscan_of_segment.Length; i++)
					{
						_startscan_of_segment[i] = reader.ReadUInt32();
					}

					_probe_type = (IonizationType)reader.ReadInt16();
					_overflow = reader.ReadUInt16();
					_checksum = reader.ReadUInt16();
					_size = reader.ReadUInt64();

					// The status head consumes 14 bytes of fields plus 18 skipped bytes, 32 bytes
					// in all, before the centroid configuration begins.
					_ms_status.Load(reader);

					_broad = reader.ReadUInt32();
					_tailCut = reader.ReadUInt32();
					_minimumIgnore = reader.ReadUInt32();
					_miIgApplyRange = reader.ReadUInt32();

					// Uft pattern
					for (int i = 0; i < _start_rf_profile.Length; i++)
					{
						_start_rf_profile[i] = reader.ReadUInt16();
					}
					for (int i = 0; i < _drf_profile.Length; i++)
					{
						_drf_profile[i] = reader.ReadInt16();
					}

					// CentroidThreshold
					// fail safe
					try
					{
						// If this block cannot be read, for example because the stream ends early,
						// versions below 400 swallow the error. Values read before the failure are
						// kept and the rest stay as they were.
						for (int i = 0; i < MAX_SEGMENT_QLM2011; i++)
						{
							for (int j = 0; j < MAX_EVENT_QLM2011; j++)
							{
								_baseLevel10[i, j] = reader.ReadSingle();
							}
						}
						for (int i = 0; i < MAX_SEGMENT_QLM2011; i++)
						{
							for (int j = 0; j < MAX_EVENT_QLM2011; j++)
							{
								_baseDispersion10[i, j] = reader.ReadSingle();
							}
						}
						for (int i = 0; i < MAX_SEGMENT_QLM2011; i++)
						{
							for (int j = 0; j < MAX_EVENT_QLM2011; j++)
							{
								_baseLevel2000[i, j] = reader.ReadSingle();
							}
						}
						for (int i = 0; i < MAX_SEGMENT_QLM2011; i++)
						{
							for (int j = 0; j < MAX_EVENT_QLM2011; j++)
							{
								_baseDispersion2000[i, j] = reader.ReadSingle();
							}
						}
						_settlingTime = reader.ReadUInt32();
						_polChangeTime = reader.ReadUInt32();
						// ReadBytes returns fewer bytes at end of stream instead of throwing, so a
						// short reserve area alone does not reach the catch.
						reader.ReadBytes(32); // reserve
					}
					catch
					{
						// LCMS LC/MS only
						if (_format_ver >= RAWDATA_FORMAT_VERSION_400)
						{
							// The rethrow lands in the outer catch, so Load returns
							// E_UNSUPPORTEDFILE even though earlier fields have already been
							// overwritten.
							throw;
						}
					}
				}
				// Reached only when every read succeeded, or when the threshold failure was
				// tolerated for an older format.
				res = IoModuleResult.S_OK;
			}
			catch
			{
			}

			return res;

		}

		/// <summary>
		/// Meaningful only after a successful Load; before that, _format_ver is 0 and this returns
		/// true.
		/// </summary>
		internal bool IsReadable()
		{
			// 読めるversionかどうかチェック
			if(_format_ver > RAWDATA_CURRENT_FORMAT_VERSION)
			{
				return false;
			}
			return true;

		}

	} // SQlmStatus


	/*!
	 * ＱＬＭ SQlmStatusHead構造体
	 * @sa QlmRawDataAtReading SQlmStatus
	 */
	internal class SQlmStatusHead
	{
		public ushort _item_no;
		public ushort _status_no;
		public uint _data_no;
		public int _interval;
		public short _int_mode;

		/// <summary>
		/// Always returns S_OK. A short stream throws out of this method instead, and
		/// SQlmStatus.Load turns that into E_UNSUPPORTEDFILE.
		/// </summary>
		internal IoModuleResult Load(BinaryReader reader)
		{
			_item_no = reader.ReadUInt16();
			_status_no = reader.ReadUInt16();
			_data_no = reader.ReadUInt32();
			_interval = reader.ReadInt32();
			_int_mode = reader.ReadInt16();
			// Skips 18 bytes so that the head occupies 32 bytes in total.
			reader.ReadBytes(18);
			return IoModuleResult.S_OK;
		}
	}

	// Differen from SQalmMcTable
	internal struct TsPeak
	{
		public uint CentreIndex;
		public uint LeftIndex;
		public uint RightIndex;
		public uint Intensity;
		public float Centre;
		public float LeftCut;
		public float RightCut;
		public uint Decchiage;

		/// <summary>
		/// Sets all eight fields to zero, giving the same state as default(TsPeak).
		/// </summary>
		public void Initialize()
		{
			CentreIndex = 0;
			LeftIndex = 0;
			RightIndex = 0;
			Intensity = 0;
			Centre = 0.0f;
			LeftCut = 0.0f;
			RightCut = 0.0f;
			Decchiage = 0;
		}

		/// <summary>
		/// Writes each field through ref, so the caller's variable, such as an array element, is
		/// updated in place. Since every field is a value type, this copies the whole value.
		/// </summary>
		internal void CopyTo(ref TsPeak trg)
		{
			trg.CentreIndex = CentreIndex;
			trg.LeftIndex = LeftIndex;
			trg.RightIndex = RightIndex;
			trg.Intensity = Intensity;
			trg.Centre = Centre;
			trg.LeftCut = LeftCut;
			trg.RightCut = RightCut;
			trg.Decchiage = Decchiage;
		}
	} // TsPeak
}
