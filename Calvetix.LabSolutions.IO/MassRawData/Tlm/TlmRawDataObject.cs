/*
 * Reads the "TLM Raw Data" storage of a mass raw data file by handing almost every query to an
 * ITlmRawDataMain reader. ConnectFileObj picks that reader: the compressed one if it reports
 * compressed data, otherwise the plain one. ConnectFileObj must run before any other method,
 * because _tlmRawDataMain stays null until then. Callers work in delay-shifted retention time.
 * Each time-based call first runs SetDelayTime, subtracts the delay from incoming times, and after
 * a successful read adds it back to returned times or shifts the chromatogram. Several operations
 * are not supported; they fill their outputs with empty defaults and return E_NOTIMPL or
 * E_UNSUPPORTEDFILE.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
	/// <summary>
	/// TLMのMainファイルクラス。
	/// </summary>
	internal class TlmRawDataObject : MassRawDataObject
	{
		/// <summary>
		/// ストレージの名称
		/// </summary>
		private const string STGN_TLMRAWDATA = "TLM Raw Data";
		/// <summary>
		/// ストリームの名称
		/// </summary>
		private const string STMN_TLM_MASSPARAMETERS = "Mass Parameters";
		
		/// <summary>
		/// TLM Main Data クラスのインスタンス
		/// </summary>
		private ITlmRawDataMain _tlmRawDataMain;

		/// <summary>
		/// このファイルが読めるか調べるためのフラグ
		/// </summary>
		private Generic.StateFlag _isReadable;

		/// <summary>
		/// ファイルが変更されているかどうかを取得する
		/// </summary>
		internal override bool IsModified
		{
			// Always reports unmodified. Nothing in this class writes to the file, so no state
			// feeds this value.
			get
			{
				return false;
			}
		}

		/// <summary>
		/// TRUE:読み取り可能 FALSE:読み取り不能。
		/// _isReadableをチェックしてStateFlag.Unknownであれば 必要なパラメータがあるかをチェック。 
		/// </summary>
		internal override bool IsReadable()
		{
			// The check runs only while the flag is still Unknown. After the first call it is
			// fixed at Possible or Impossible and later calls reuse it. It needs the reader from
			// ConnectFileObj.
			if (_isReadable == Generic.StateFlag.Unknown)
			{
				if (_tlmRawDataMain.IsReadableParam())
				{
					_isReadable = Generic.StateFlag.Possible;
				}
				else
				{
					_isReadable = Generic.StateFlag.Impossible;
				}
			}
			// True only for Possible, so both Impossible and a never-resolved state read as not
			// readable.
			return Generic.StateFlag.Possible == _isReadable;
		}

		/// <summary>
		/// ストレージの名称を設定して初期化を行う
		/// </summary>
		public TlmRawDataObject()
		{
			// Stores the storage name in the inherited field before any file object is connected.
			this._myStorageName = STGN_TLMRAWDATA;
		}

		/// <summary>
		///  ファイルオブジェクトと自身を結びつける
		/// </summary>
		public override void ConnectFileObj(Generic.FileObject fileObj)
		{
			// The base call runs first so that _fileObj is set before it is passed to either
			// reader constructor below.
			base.ConnectFileObj(fileObj);
			// The compressed reader is built as a probe. Its IsCompressedData decides whether it
			// is kept or replaced by the plain reader.
			TlmRawDataMainCompress comp = new TlmRawDataMainCompress(this._fileObj, this);
			if (comp.IsCompressedData)
			{
				_tlmRawDataMain = comp;
			}
			else
			{
				// Not compressed, so the probe is dropped and the plain reader, built on the same
				// file object and owner, handles all later calls.
				_tlmRawDataMain = new TlmRawDataMain(this._fileObj, this);
			}
		}

		#region 抽象メソッド実装

		/// <summary>
		///  最大セグメント番号を返す
		/// </summary>
		public override short GetSegmentMax()
		{
			// Passed through unchanged; segment numbers carry no delay time.
			return _tlmRawDataMain.GetSegmentMax();
		}

		/// <summary>
		///  指定したセグメントのイベント数を返す
		/// </summary>
		public override short GetEventCount(short segmentNo)
		{
			// The segment number goes to the reader as is, with no range check here.
			return _tlmRawDataMain.GetEventCount(segmentNo);
		}

		/// <summary>
		///  総スキャン数を返す
		/// </summary>
		public override uint GetTotalScanNumber()
		{
			// Scan counts need no delay conversion.
			return _tlmRawDataMain.GetTotalScanNumber();
		}

		/// <summary>
		///  ファイルの回収時間を返す（msec）  
		/// </summary>
		public override int GetTotalTime()
		{
			// Returned as the reader gives it; no delay time is added to this total.
			return _tlmRawDataMain.GetTotalTime();
		}

		/// <summary>
		///  TICを返す。開始時間／終了時間を指定して、クロマトグラムを取得する。  
		/// </summary>
		public override Generic.IoModuleResult GetTIC(
																 Generic.MassChromatogramObject chrom, 
																 int startRT,
																 int endRT,
																 short eventNo)
		{

			// SetDelayTime runs before every SubDelayTime or AddDelayTime in this class. Example,
			// with a 500 ms delay: a request for 3000–8000 ms reaches the reader as 2500–7500 ms.
			_tlmRawDataMain.SetDelayTime();
			startRT = _tlmRawDataMain.SubDelayTime(startRT);
			endRT = _tlmRawDataMain.SubDelayTime(endRT);
			
			Generic.IoModuleResult hr = _tlmRawDataMain.GetTIC(chrom, startRT, endRT, eventNo);
			if (Generic.Tool.Succeeded(hr))
			{
				// The chromatogram is shifted back into caller time only after a successful read.
				// On failure the reader's result is returned and chrom is left unshifted.
				hr = _tlmRawDataMain.ShiftChromWithDelayTime(chrom);
			}
			return hr;
		}

		/// <summary>
		///  MIC取得
		/// </summary>
		/// <param name="chrom"></param>
		public override Generic.IoModuleResult GetMIC(
																 Generic.MassChromatogramObject chrom, 
																 int startRT,
																 int endRT,
																 int micPageId,
																 short eventNo)
		{
			// This initial S_OK is always overwritten by the reader's result below.
			Generic.IoModuleResult ret = Generic.IoModuleResult.S_OK;

			_tlmRawDataMain.SetDelayTime();
			startRT = _tlmRawDataMain.SubDelayTime(startRT);
			endRT = _tlmRawDataMain.SubDelayTime(endRT);

			ret = _tlmRawDataMain.GetMIC(chrom, startRT, endRT, micPageId, eventNo);
			if (Generic.Tool.Succeeded(ret))
			{
				// Same rule as GetTIC: the shift happens only after a successful read, and its
				// result becomes the return value.
				ret = _tlmRawDataMain.ShiftChromWithDelayTime(chrom);
			}
			return ret;
		}

		/// <summary>
		///  MIC取得 (retention time(rt) 指定）
		/// </summary>
		/// <param name="chrom"></param>
		/// <param name="startRT"></param>
		/// <param name="endRT"></param>
		/// <param name="rt"></param>
		/// <param name="micPageId"></param>
		/// <param name="eventNo"></param>
		/// <returns></returns>
		public override Generic.IoModuleResult GetMICbyRT(
																 Generic.MassChromatogramObject chrom, 
																 int startRT,
																 int endRT,
																 int rt,
																 int micPageId,
																 short eventNo)
		{
			// The rt argument is not used. The call behaves exactly like GetMIC over the same
			// range, page and event.
			return GetMIC(chrom, startRT, endRT, micPageId, eventNo);
		}

		/// <summary>
		///  MASSクロマトグラムを返す。
		/// </summary>
		public override Generic.IoModuleResult GetMC(
																 Generic.MassChromatogramObject chrom, 
																 int startRT,
																 int endRT,
																 Generic.MzTransition mzTrans, bool setMassRangeOnMRM = false)
		{
			_tlmRawDataMain.SetDelayTime();
			startRT = _tlmRawDataMain.SubDelayTime(startRT);
			endRT = _tlmRawDataMain.SubDelayTime(endRT);

			// setMassRangeOnMRM is passed through unchanged. The transition itself needs no time
			// shift.
			Generic.IoModuleResult hr = _tlmRawDataMain.GetMC(chrom, startRT, endRT, mzTrans, setMassRangeOnMRM);
			if (Generic.Tool.Succeeded(hr))
			{
				hr = _tlmRawDataMain.ShiftChromWithDelayTime(chrom);
			}
			return hr;
		}

		/// <summary>
		///  マススペクトル取得  
		/// </summary>
		public override Generic.IoModuleResult GetSpectrum(
				out Generic.MassSpectrumObject spectrum,
				int rt,
				short eventNo,
			    bool bProfile)
		{
			// The out parameter is set before the reader call, which assigns it again.
			spectrum = null;
			_tlmRawDataMain.SetDelayTime();
			rt = _tlmRawDataMain.SubDelayTime(rt);
			// Only the requested time is shifted. bProfile is not passed on, because the reader's
			// GetSpectrum takes no such argument.
			return _tlmRawDataMain.GetSpectrum(out spectrum, rt, eventNo);
		}

		/// <summary>
		///  指定スキャン番号のマススペクトルを取得する。
		/// </summary>
		public override Generic.IoModuleResult GetSpectrumByScan(
				   out Generic.MassSpectrumObject spectrum,
				   uint scanNo,
			       bool bProfile)
		{
			// Scan numbers need no delay conversion, and bProfile is not passed to the reader.
			return _tlmRawDataMain.GetSpectrumByScan(out spectrum, scanNo);
		}
		
		/// <summary>
		///  SpcListObjectからマススペクトルを取得する。
		/// </summary>
		public override Generic.IoModuleResult GetSpcListSpectrum(out Generic.MassSpectrumObject spectrum, Generic.MassSpecListObject spcList, bool bProfile, List<uint> averagedScanList = null, List<int> retTimeList = null, List<int> loopTimeList = null)
		{
			spectrum = null;
			// A null list returns E_INVALIDARG with spectrum left null.
			if( spcList == null )
			{
				return Generic.IoModuleResult.E_INVALIDARG;
			}
			
			// The shifts below are written to the object returned by Clone, not to spcList itself.
			Generic.MassSpecListObject spcListTmp = spcList.Clone();
			_tlmRawDataMain.SetDelayTime();
			// The top, start and end times of both the raw and the background spectrum are all
			// moved back by the same delay.
			spcListTmp.RawSpc.TopRetentionTime = _tlmRawDataMain.SubDelayTime(spcListTmp.RawSpc.TopRetentionTime);
			spcListTmp.RawSpc.StartRetentionTime = _tlmRawDataMain.SubDelayTime(spcListTmp.RawSpc.StartRetentionTime);
			spcListTmp.RawSpc.EndRetentionTime = _tlmRawDataMain.SubDelayTime(spcListTmp.RawSpc.EndRetentionTime);
			spcListTmp.BackSpc.TopRetentionTime = _tlmRawDataMain.SubDelayTime(spcListTmp.BackSpc.TopRetentionTime);
			spcListTmp.BackSpc.StartRetentionTime = _tlmRawDataMain.SubDelayTime(spcListTmp.BackSpc.StartRetentionTime);
			spcListTmp.BackSpc.EndRetentionTime = _tlmRawDataMain.SubDelayTime(spcListTmp.BackSpc.EndRetentionTime);

			// averagedScanList, retTimeList, loopTimeList and bProfile are not passed to the
			// reader.
			return _tlmRawDataMain.GetSpcListSpectrum(out spectrum, spcListTmp);
		}

		/// <summary>
		/// 外部のディレイタイムを設定する
		/// </summary>
		/// <param name="delaytime">外部ディレイタイム（ミリ秒）</param>
		/// <returns>処理結果</returns>
		public override Generic.IoModuleResult SetDelayTimeExternally(int delaytime)
		{
			// Returns S_OK whatever the reader does with the value.
			_tlmRawDataMain.SetDelayTimeExternally(delaytime);
			return Generic.IoModuleResult.S_OK;

		}
		/// <summary>
		/// 内部のディレイタイムを取得する
		/// </summary>
		/// <param name="delaytime">内部ディレイタイム（ミリ秒）</param>
		/// <returns>処理結果</returns>
		public override Generic.IoModuleResult GetInternalDelayTime(out int delaytime)
		{
			// delaytime is passed by ref. If the reader does not write it, the caller receives 0.
			delaytime = 0;
			_tlmRawDataMain.GetMSDetectorDelayTime(ref delaytime);
			return Generic.IoModuleResult.S_OK;
		}

		/// <summary>
		///  スキャン番号を保持時間に変換する。  
		/// </summary>
		/// <param name="rt">保持時間（msec）</param>
		/// <param name="scanNo">変換するスキャン番号</param>
		/// <returns>処理結果を返す</returns>
		public override Generic.IoModuleResult ScanToRTime(out int rt, uint scanNo)
		{
			// This is the reverse direction: the reader returns file time, and the delay is added
			// only on success. With a 500 ms delay, a file time of 2500 ms comes back as 3000 ms.
			Generic.IoModuleResult hr = _tlmRawDataMain.ScanToRTime(out rt, scanNo);
			if (Generic.Tool.Succeeded(hr))
			{
				this._tlmRawDataMain.SetDelayTime();
				rt = _tlmRawDataMain.AddDelayTime(rt);
			}
			return hr;
		}

		/// <summary>
		///  指定保持時間、イベント番号のスキャン番号を返す。  
		/// </summary>
		/// <param name="scanNo">スキャン番号</param>
		/// <param name="rt">保持時間（msec）</param>
		/// <param name="eventNo">イベント番号</param>
		/// <returns>処理結果を返す</returns>
		public override Generic.IoModuleResult RTimeToScan(out uint scanNo, int rt, short eventNo)
		{
			// Zeroed first. The reader's out parameter then replaces it.
			scanNo = 0;
			_tlmRawDataMain.SetDelayTime();
			rt = _tlmRawDataMain.SubDelayTime(rt);
			return _tlmRawDataMain.RTimeToScan(out scanNo, rt, eventNo);
		}

		/// <summary>
		///  開始保持時間、終了保持時間にあるスキャン番号リストを取得する。
		/// </summary>
		public override Generic.IoModuleResult RTimeToScan(out IList<uint> scanNos, int startRT, int endRT, IEnumerable<short> eventNos)
		{
			// The reader's out parameter replaces this empty list.
			scanNos = new List<uint>();
			_tlmRawDataMain.SetDelayTime();
			startRT = _tlmRawDataMain.SubDelayTime(startRT);
			endRT = _tlmRawDataMain.SubDelayTime(endRT);
			return _tlmRawDataMain.RTimeToScan(out scanNos, startRT, endRT, eventNos);
		}

		/// <summary>
		///  指定保持時間のセグメント番号を取得する
		/// </summary>
		public override Generic.IoModuleResult RTimeToSegment(out short segmentNo, int rt)
		{
			// The segment is found at the delay-adjusted time, so segment boundaries are compared
			// in file time.
			segmentNo = 0;
			_tlmRawDataMain.SetDelayTime();
			rt = _tlmRawDataMain.SubDelayTime(rt);

			return _tlmRawDataMain.RTimeToSegment(out segmentNo, rt);
		}

		/// <summary>
		///  指定したセグメント番号の開始・終了保持時間を取得する。
		/// </summary>
		public override Generic.IoModuleResult SegmentToRTime(out int startRT, out int endRT, short segmentNo)
		{
			// On failure, both times keep whatever the reader wrote, without the delay.
			Generic.IoModuleResult hr = _tlmRawDataMain.SegmentToRTime(out startRT, out endRT, segmentNo);
			if (Generic.Tool.Succeeded(hr))
			{
				this._tlmRawDataMain.SetDelayTime();
				startRT = _tlmRawDataMain.AddDelayTime(startRT);
				endRT = _tlmRawDataMain.AddDelayTime(endRT);
			}
			return hr;
		}

		/// <summary>
		///  指定セグメント、指定イベントインデックスのイベント番号を返す
		///  <param name="segmentNo">セグメント番号</param>
		///  <param name="eventIndex">イベント番号インデックス</param>
		/// </summary>
		public override short GetEventNo(short segmentNo, short eventIndex)
		{
			// Pure index lookup; no time conversion.
			return _tlmRawDataMain.GetEventNo(segmentNo, eventIndex);
		}

		/// <summary>
		///  指定方向の指定イベントのスキャン番号を返す
		/// </summary>
		public override uint GetNextScanNo(uint scanNo, short direction, short eventNo)
		{
			// direction and eventNo are forwarded unchanged. The method returns a scan number
			// directly, with no result code.
			return _tlmRawDataMain.GetNextScanNo(scanNo, direction, eventNo);
		}

		/// <summary>
		///  質量分析の条件パラメータを返す。
		/// </summary>
		public override byte[] SerializeMassParameters()
		{
			// Stays null unless the stream opens and is non-null, so a missing parameter stream
			// yields null rather than an empty array.
			byte[] outByteArray = null;
			IStream stm;
			if (Generic.Tool.Succeeded(GetStream(STMN_TLM_MASSPARAMETERS, out stm)))
			{
				if (stm != null)
				{
					// Reads the whole "Mass Parameters" stream into a byte array.
					outByteArray = Generic.CompoundFile.ReadStream(stm);
				}
			}
			// CloseStream runs on both the success and failure paths. stm is always assigned as an
			// out parameter, so it may be null here.
			CloseStream(stm);
			stm = null;
			return outByteArray;
		}

		/// <summary>
		/// MASSクロマトグラムを返す。保持時間指定
		/// </summary>
		public override Generic.IoModuleResult GetMCbyRT(Generic.MassChromatogramObject massChrom, int startRT, int endRT, int rt, Generic.MzTransition mzTrans)
		{
			// Unlike GetMC, the reference rt is also moved into file time together with the range.
			_tlmRawDataMain.SetDelayTime();
			startRT = _tlmRawDataMain.SubDelayTime(startRT);
			endRT = _tlmRawDataMain.SubDelayTime(endRT);
			rt = _tlmRawDataMain.SubDelayTime(rt);

			Generic.IoModuleResult hr = _tlmRawDataMain.GetMCbyRT(massChrom, startRT, endRT, rt, mzTrans);
			if (Generic.Tool.Succeeded(hr))
			{
				// The shift back into caller time applies only after success, matching the other
				// chromatogram calls.
				hr = _tlmRawDataMain.ShiftChromWithDelayTime(massChrom);
			}
			return hr;
		}

		/// <summary>
		/// 指定したスキャンの平均化データを取得する
		/// </summary>
		/// <param name="massSpectrum">[out]スキャンの平均化データ</param>
		/// <param name="scanNoList">[in]スキャン番号Listへのリスト</param>
		/// <param name="isCentroid">[in]Centroid処理オプション(true:ON/false:OFF(デフォルト))</param>
		/// <param name="retTimeList">[out,省略可]スキャンの保持時間Listへのリスト</param>
		/// <param name="loopTimeList">[out,省略可]スキャンのループタイムへのリスト</param>
		/// <param name="bProfile">プロファイルデータで取得するかどうか</param>
		/// <returns>処理結果</returns>
		public override Generic.IoModuleResult GetAveragedScanData(out Generic.MassSpectrumObject massSpectrum, List<uint> scanNoList, bool isCentroid, List<int> retTimeList, List<int> loopTimeList, bool bProfile)
		{
			// Scan numbers need no delay shift. bProfile is not forwarded, and any times written
			// into retTimeList come straight from the reader.
			return _tlmRawDataMain.GetAveragedScanData(out massSpectrum, scanNoList, isCentroid, retTimeList, loopTimeList);
		}


		/// <summary>
		/// メモリ上にデータを常駐させる
		/// </summary>
		/// <returns></returns>
		public override Generic.IoModuleResult OnMemoryRawData()
		{
			// Loading the raw data into memory is left to the reader; its result code is returned.
			return _tlmRawDataMain.OnMemoryRawData();
		}
		/// <summary>
		/// RawDataからオンメモリデータをオフにして使われているメモリを解放する
		/// </summary>
		public override void OffMemoryRawData()
		{
			// Releases what OnMemoryRawData loaded, through the same reader.
			_tlmRawDataMain.OffMemoryRawData();
		}

		/// <summary>
		/// 指定した平均化格納スキャンが、どのスキャンで平均化されたのか平均化格納スキャン毎に取得する。
		/// </summary>
		/// <param name="parentAveragedScanList"></param>
		/// <param name="averagedScan"></param>
		/// <returns></returns>
		public override Generic.IoModuleResult GetParentScanList(out List<uint[]> parentAveragedScanList, uint[] averagedScan)
		{
			// Works only on scan numbers, so no delay conversion is needed.
			return _tlmRawDataMain.GetParentScanList(out parentAveragedScanList,averagedScan);
		}

		/// <summary>
		/// spectraメモリ情報解放
		/// </summary>
		public override void ReleaseLargeMemory()
		{
			// Memory release is left to the reader.
			_tlmRawDataMain.ReleaseLargeMemory();
		}

		/// <summary>
		/// 指定した時間の間にある自動検出のスキャンのスキャン番号リストを取得する
		/// </summary>
		/// <param name="startRT"></param>
		/// <param name="endRT"></param>
		/// <param name="eventNo"></param>
		/// <param name="precursorMz"></param>
		/// <param name="dependentScanList"></param>
		/// <returns></returns>
		internal override Generic.IoModuleResult GetDependentScanList(int startRT, int endRT, short eventNo, int precursorMz, out List<uint> dependentScanList)
		{
			// Unlike the chromatogram calls, startRT and endRT reach the reader without the delay
			// subtracted.
			return _tlmRawDataMain.GetDependentScanList(startRT, endRT, eventNo, precursorMz, out dependentScanList);
		}
		
		/// <summary>
		/// 指定した時間の間にある自動検出のデータの親イオンリストを取得する
		/// </summary>
		/// <param name="startRT"></param>
		/// <param name="endRT"></param>
		/// <param name="eventNo"></param>
		/// <param name="precursorMzAry"></param>
		/// <returns></returns>
		internal override Generic.IoModuleResult GetPrecursorListForDependent(int startRT, int endRT, short eventNo,out List<int> precursorMzAry)
		{
			// The times are again forwarded without the delay subtracted.
			return _tlmRawDataMain.GetPrecursorListForDependent(startRT,endRT,eventNo,out precursorMzAry);
		}

		/// <summary>
		/// MASSクロマトグラムを複数返す。このファイルでは未対応。
		/// </summary>
		/// <param name="massChromList">[out] 取得したクロマトグラムのリストが戻る。</param>
		/// <param name="mcCount">[in] mzTransitionListの件数。</param>
		/// <param name="startRT">[in] 取得開始RT（ミリ秒）</param>
		/// <param name="endRT">[in] 取得終了RT（ミリ秒）</param>
		/// <param name="tranitionList">[in] MS/MSトランジション情報のリスト。</param>
		/// <param name="eventNo">[in] EventNo</param>
		/// <returns></returns>
		internal override Generic.IoModuleResult GetMultiMC(out List<Generic.MassChromatogramObject> massChromList, short mcCount, int startRT, int endRT, List<Generic.MzTransition> tranitionList, short eventNo)
		{
			// Callers get an empty list rather than null, together with E_UNSUPPORTEDFILE.
			massChromList = new List<Generic.MassChromatogramObject>();
			return Generic.IoModuleResult.E_UNSUPPORTEDFILE;
		}
		
		/// <summary>
		/// 指定したイベントの保持時間に変換する。このファイルでは未対応のため、入力をそのまま複製して返す。
		/// </summary>
		/// <param name="newRtList">保持時間のリスト（msec)</param>
		/// <param name="rtList">変換元の保持時間のリスト（msec)</param>
		/// <param name="standardRt">基準保持時間（msec)</param>
		/// <param name="convertEventNo">変換先のイベント番号</param>
		/// <returns></returns>
		public override Generic.IoModuleResult ConvertToRTimeForSpecifiedEvent(out List<int> newRtList, List<int> rtList, int standardRt, short convertEventNo)
		{
			// Returns a copy of rtList with E_NOTIMPL, so callers that ignore the code still get
			// the unchanged times. A null rtList makes the List constructor throw
			// ArgumentNullException.
			newRtList = new List<int>(rtList);
			return Generic.IoModuleResult.E_NOTIMPL;
		}

		/// <summary>
		/// スキャン番号の操作。このファイルでは未対応。
		/// </summary>
		/// <param name="scanSrcNo">操作するスキャン番号</param>
		/// <param name="shift">ずらすスキャン数（プラス・マイナス）</param>
		/// <param name="scanDstNo">変換後のスキャン番号</param>
		/// <param name="shiftActual">実際にずらしたスキャン数</param>
		/// <param name="endActual">スキャンが範囲を超えたかどうか</param>
		public override Generic.IoModuleResult ShiftScanOnConnectChrom(uint scanSrcNo, int shift, int startLimitRT,int endLimitRT,
			ref uint scanDstNo, ref int shiftActual, ref short endActual,ref int rtActual)
		{
			//- 初期化
			scanDstNo = 0;
			// Every ref output is zeroed before returning E_NOTIMPL.
			shiftActual = 0;
			endActual = 0;
			rtActual = 0;

			return Generic.IoModuleResult.E_NOTIMPL;
		}

		/// <summary>
		/// 引数で受けたセグメント、イベントの開始・終了保持時間と開始終了スキャン番号を返す
		/// </summary>
		/// <param name="segmentNo">取得元セグメント</param>
		/// <param name="eventNo">取得元イベント</param>
		/// <param name="startRT">セグメント開始保持時間</param>
		/// <param name="endRT">セグメント終了保持時間</param>
		/// <param name="startScanNo">指定したセグメント、イベントの開始スキャン番号</param>
		/// <param name="endScanNo">指定したセグメント、イベントの終了スキャン番号</param>
		/// <returns></returns>
		public override Generic.IoModuleResult GetStartEndRTScanNo(short segmentNo, short eventNo, out int startRT, out int endRT, out uint startScanNo, out uint endScanNo)
		{
			startRT = 0;
			endRT = 0;
			startScanNo = 0;
			endScanNo = 0;

			Generic.IoModuleResult hr = Generic.IoModuleResult.S_OK;

			//- RT,ScanNoをファイルから取得
			hr = _tlmRawDataMain.GetStartEndRTScanNo(segmentNo, eventNo, out startRT, out endRT, out startScanNo, out endScanNo);
			// On failure, returns at once with the reader's outputs as written and no delay added.
			if(Generic.Tool.Failed(hr))
			{
				return hr;
			}

			//- RTにディレイタイムを付与して返却
			_tlmRawDataMain.SetDelayTime();
			// Only the times get the delay; the scan numbers are returned as the reader gave them.
			startRT = _tlmRawDataMain.AddDelayTime(startRT);
			endRT = _tlmRawDataMain.AddDelayTime(endRT);

			return hr;
		}

		/// <summary>
		/// データ依存取得モードで分析したデータから親イオンのm/zリストを取得する。このファイルでは未対応。
		/// </summary>
		/// <param name="precursorFilter"></param>
		/// <param name="precursorResultData"></param>
		/// <returns></returns>
		public override Generic.IoModuleResult GetPrecursorList(
			Generic.DdaPrecursorFilter precursorFilter, out Generic.PrecursorResultData precursorResultData)
		{
			// An empty result object is returned rather than null.
			precursorResultData = new Generic.PrecursorResultData();
			return Generic.IoModuleResult.E_NOTIMPL;
		}

		/// <summary>
		/// 指定した保持時間のループトップのスキャン番号を取得する
		/// </summary>
		/// <param name="scanNo"></param>
		/// <param name="fromRTime"></param>
		/// <returns></returns>
		public override Generic.IoModuleResult GetLoopTop(out uint scanNo, int fromRTime)
		{
			scanNo = 0;

			// 保持時間にディレイタイムを減算
			_tlmRawDataMain.SetDelayTime();
			// The delay is subtracted so the loop top is looked up in file time.
			fromRTime = _tlmRawDataMain.SubDelayTime(fromRTime);
			
			// スキャンループの先頭スキャン番号を取得
			return _tlmRawDataMain.GetLoopTop(out scanNo, fromRTime);
		}
		
		/// <summary>
		///  自動集約で集約したデータを取得する。このファイルでは未対応。
		/// </summary>
		internal override Generic.IoModuleResult GetSpcListSpectrumWithSubtractInfo(out Generic.MassSpectrumObject spectrum, Generic.MassSpecListObject spcList, List<Generic.MassSpecSubtractObject> subtractList, bool bProfile)
		{
			// spectrum is null with E_NOTIMPL.
			spectrum = null;
			return Generic.IoModuleResult.E_NOTIMPL;
		}

		/// <summary>
		///  指定したスキャンと同一イベント内の前または次のスキャン番号を返す
		/// </summary>
		/// <param name="targetScanNo">該当のスキャン番号</param>
		/// <param name="startScanNo">スキャン番号</param>
		/// <param name="previousSearch">前方検索か後方検索</param>
		/// <returns>成功失敗</returns>
		public override Generic.IoModuleResult GetPreNextScanNoInSameEvent(out uint targetScanNo, uint startScanNo, bool previousSearch)
		{
			int tlmTargetRt;
			// Gives the caller-time retention time of startScanNo, because ScanToRTime adds the
			// delay.
			ScanToRTime(out tlmTargetRt, startScanNo); //同一イベント内の保持時間
			uint tlmTargetLoopTopNum;
			// GetLoopTop subtracts the same delay again, so the lookup happens at the scan's own
			// file time.
			GetLoopTop(out tlmTargetLoopTopNum, tlmTargetRt); // 同一イベント内のループの最初のスキャン番号
			// Position within the loop, counted from 1. Example: loop top 101 and start 103 give
			// 3. This value is then used as the event number.
			uint tlmTargetScanNoInEvent = startScanNo - tlmTargetLoopTopNum + 1; //同一イベント内のスキャン番号
			// 同一イベント内で次のスキャン番号を探す
			targetScanNo = _tlmRawDataMain.GetNextScanNo(startScanNo, previousSearch ? (short)(-1) : (short)(1), (short)tlmTargetScanNoInEvent);
			// Returns S_OK whatever the three inner calls return. Direction is -1 for a previous
			// search and 1 otherwise.
			return Generic.IoModuleResult.S_OK;
		}

		/// <summary>
		///  リファレンスイオンと、リファレンスイオンの各アウトライアーイオンのマススペクトルの強度を取得する。
		///  このファイルでは未対応。
		/// </summary>
		/// <param name="spcList">対象のスキャンループ</param>
		/// <param name="targetMass">リファレンスイオン</param>
		/// <param name="targetEndMass">リファレンスイオン（マージ終了点）</param>
		/// <param name="identMassList">リファレンスイオンの各アウトライアーイオン</param>
		/// <param name="identEndMassList">リファレンスイオンの各アウトライアーイオン（マージ終了点）</param>
		/// <param name="targetInt">リファレンスイオンの強度</param>
		/// <param name="actIntList">リファレンスイオンの各アウトライアーイオンの強度</param>
		/// <returns></returns>
		public override Generic.IoModuleResult GetReferenceIonIntensityBySpectrum(Generic.MassSpecListObject spcList, int targetMass,
			int targetEndMass,List<int> identMassList, List<int> identEndMassList,out double targetInt, out List<double> actIntList)
		{
			// The intensity is 0 and the list is empty, with E_NOTIMPL.
			targetInt = 0;
			actIntList = new List<double>();
			return Generic.IoModuleResult.E_NOTIMPL;
		}

		/// <summary>
		///  リファレンスイオンと、リファレンスイオンの各アウトライアーイオンのマススペクトルの強度を取得する。
		///  このファイルでは未対応。
		/// </summary>
		/// <param name="spcList">対象のスキャンループ</param>
		/// <param name="targetMass">リファレンスイオン</param>
		/// <param name="targetEndMass">リファレンスイオン（マージ終了点）</param>
		/// <param name="identMassList">リファレンスイオンの各アウトライアーイオンm/z</param>
		/// <param name="identEndMassList">リファレンスイオンの各アウトライアーイオンm/z（マージ終了点）</param>
		/// <param name="identEventNoList">リファレンスイオンの各アウトライアーが属するイベント番号</param>
		/// <param name="targetInt">リファレンスイオンの強度</param>
		/// <param name="actIntList">リファレンスイオンの各アウトライアーイオンの強度</param>
		/// <returns></returns>
		public override Generic.IoModuleResult GetReferenceIonIntensityBySpectrum(Generic.MassSpecListObject spcList, int targetMass,
			int targetEndMass, List<int> identMassList, List<int> identEndMassList, List<short> identEventNoList, out double targetInt, out List<double> actIntList)
		{
			// Same defaults as the overload without event numbers.
			targetInt = 0;
			actIntList = new List<double>();
			return Generic.IoModuleResult.E_NOTIMPL;
		}

		/// <summary>
		///  複数のm/zについてクロマトグラムを取得する。このファイルでは未対応。
		/// </summary>
		/// <param name="chrom"></param>
		/// <param name="startRT"></param>
		/// <param name="endRT"></param>
		/// <param name="segmentNo"></param>
		/// <param name="eventNo"></param>
		/// <param name="mzTransitionList"></param>
		/// <param name="executesMergingMzRange">m/z範囲を結合して取得するかどうか</param>
		/// <returns></returns>
		public override Generic.IoModuleResult GetMICForMzList(Generic.MassChromatogramObject chrom, int startRT, int endRT
			, short segmentNo, short eventNo,
			IEnumerable<Generic.MzTransition> mzTransitionList, bool executesMergingMzRange = false)
		{
			// chrom is left untouched.
			return Generic.IoModuleResult.E_NOTIMPL;
		}

		/// <summary>
		///  クロマトグラムの取得をする際に保持するデータを破棄する
		/// </summary>
		public override void ClearMICForMzListCash()
		{
		}

		/// <summary>
		///  加算・引算スキャンの一覧からマススペクトルを取得する。このファイルでは未対応。
		/// </summary>
		/// <param name="massSpectrum">作成したマススペクトルオブジェクト</param>
		/// <param name="retTimeList">スキャンの保持時間</param>
		/// <param name="loopTimeList">スキャンのループタイム</param>
		/// <param name="averageScanNoList">加算スキャンのスキャン番号一覧</param>
		/// <param name="subtractScanNoList">引算スキャンのスキャン番号一覧</param>
		/// <param name="bProfile">プロファイルデータとして取得する場合はtrue</param>
		/// <returns></returns>
		public override Generic.IoModuleResult GetSpectrumByScanNoList(out Generic.MassSpectrumObject massSpectrum,
			out List<int> retTimeList, out List<int> loopTimeList, List<uint> averageScanNoList, List<uint> subtractScanNoList, bool bProfile)
		{
			massSpectrum = null;
			retTimeList = null;
			loopTimeList = null;
			return Generic.IoModuleResult.E_NOTIMPL;
		}

		/// <summary>
		///  スキャンをマージしたデータを取得する。このファイルでは未対応。
		/// </summary>
		/// <param name="massSpectrum"></param>
		/// <param name="retTimeList"></param>
		/// <param name="loopTimeList"></param>
		/// <param name="mergeScanNoList"></param>
		/// <param name="bProfile"></param>
		/// <returns></returns>
		public override Generic.IoModuleResult GetMergedMaximumIntensityMSSpectrum(out Generic.MassSpectrumObject massSpectrum,
			out List<int> retTimeList, out List<int> loopTimeList, List<uint> mergeScanNoList, bool bProfile)
		{
			massSpectrum = null;
			retTimeList = null;
			loopTimeList = null;
			return Generic.IoModuleResult.E_NOTIMPL;
		}

		/// <summary>
		/// スペクトルのキャッシュをクリアする
		/// </summary>		
		public override void ClearSpectraCache()
		{
			// Cache clearing is left to the reader.
			_tlmRawDataMain.ClearSpectraCache();
		}
		#endregion

	}
}
