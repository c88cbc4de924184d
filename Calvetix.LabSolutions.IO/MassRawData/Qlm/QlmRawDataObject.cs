/*
 * Adapts a mass raw data file to the shared MassRawDataObject interface by handing nearly every
 * query to a QlmRawDataMain helper. ConnectFileObj creates that helper from the connected file
 * object and this instance, so it must run before any call that uses the helper; until then the
 * helper field is null. Chromatogram and spectrum requests first read the spectrum form and derive
 * a scale factor from its HcompReal and HcompInt values, then pass that factor to the helper. On
 * success, each result is stamped as having no ionization interface. Many members return fixed
 * status codes with empty or null outputs instead of reading data.
 */
using Google.Protobuf;
using System.Collections;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Qlm
{
	#region Qlmローデータクラス
	internal class QlmRawDataObject : MassRawDataObject
	{
		/// <summary>
		/// Storage name this object registers under; the constructor copies it into the inherited
		/// _myStorageName.
		/// </summary>
		private const string STGN_MASSRAWDATA = "Mass Raw Data";
		/// <summary>
		/// Reader that does the actual file access; it is null until ConnectFileObj runs, and each
		/// further ConnectFileObj call replaces it with a new instance.
		/// </summary>
		private QlmRawDataMain _qlmRawDataMain;
		/// <summary>
		/// Caches the readability check, so the helper's IsReadableParam is asked only while the
		/// flag is NotConfirmed.
		/// </summary>
		private Calvetix.LabSolutions.IO.Generic.StateFlag _isReadable;

		// @VarName   : IsModified
		// @Summary   : データファイルを編集したかどうか
		// @Returns   : 編集した場合はtrue,編集しなかった場合はfalse
		// @Else      : なし
		internal override bool IsModified { get { return false; } }

		// @Summary   : データを読み込み可能か判定する
		// @Returns   : true:読み込み可能, false:読み込み不可
		internal override bool IsReadable()
		{
			// The first call with an unconfirmed flag asks the helper once and stores Possible or
			// Impossible; later calls reuse that stored answer without touching the file.
			if (_isReadable == Generic.StateFlag.NotConfirmed)
			{
				if (_qlmRawDataMain.IsReadableParam())
				{
					_isReadable = Generic.StateFlag.Possible;
				}
				else
				{
					_isReadable = Generic.StateFlag.Impossible;
				}
			}
			// The double negation amounts to a plain equality test: the result is true only when
			// the cached flag is Possible.
			return !(_isReadable != Generic.StateFlag.Possible);
		}

		// @FuncName  : QlmRawDataObject
		// @Summary   : コンストラクタ
		// @Returns   : なし
		public QlmRawDataObject()
		{
			// strage名の登録
			_myStorageName = STGN_MASSRAWDATA;

		}

		// @FuncName  : ConnectFileObj
		// @Summary   : ファイルに接続する
		// @Returns   : なし
		public override void ConnectFileObj(Calvetix.LabSolutions.IO.Generic.FileObject fileObj)
		{
			// 親クラスのメソッドを呼ぶ
			base.ConnectFileObj(fileObj);

			// データクラス生成
			_qlmRawDataMain = new QlmRawDataMain(_fileObj, this);
		}

		// @FuncName  : GetSegmentMax
		// @Summary   : 最大セグメント番号を返す
		// @Returns   : 最大セグメント番号
		// @Else      : 最大値がない場合は0を返す
		public override short GetSegmentMax()
		{
			// Like the other plain pass-through queries here, this uses the helper without a null
			// check, so ConnectFileObj must have been called first.
			return _qlmRawDataMain.GetSegmentMax();
		}

		// @FuncName  : GetEventCount
		// @Summary   : セグメント番号で指定された中の最大イベント番号を返す
		// @Returns   : 最大イベント番号
		// @Else      : セグメントNoに誤りがある場合は0を返す。最大イベント番号がない場合は0を返す
		public override short GetEventCount(short segmentNo)
		{
			return _qlmRawDataMain.GetEventCount(segmentNo);
		}

		// @FuncName  : GetTotalScanNumber
		// @Summary   : 指定した条件のスキャン数を返す
		// @Returns   : スキャン数
		public override uint GetTotalScanNumber()
		{
			return _qlmRawDataMain.GetTotalScanNumber();
		}

		// @FuncName  : GetTotalTime
		// @Summary   : トータルタイムを返す
		// @Returns   : トータルタイム
		// @Else      : エラー時は0を返す
		public override int GetTotalTime()
		{
			return _qlmRawDataMain.GetTotalTime();
		}

		// @FuncName  : GetTIC
		// @Summary   : TICを取得する
		// @Returns   : IoModuleResult
		public override Generic.IoModuleResult GetTIC(
			Generic.MassChromatogramObject massChrom,
			int startRT,
			int endRT,
			short eventNo)
		{
			// The helper fills massChrom over the startRT to endRT window for one event; the
			// interface fields are overwritten only when the status counts as success, so a failed
			// call leaves them as they were.
			Generic.IoModuleResult ret = _qlmRawDataMain.GetTIC(startRT, endRT, massChrom, eventNo);
			if (Generic.Tool.Succeeded(ret))
			{
				GetInterfaceInformation(massChrom);
			}
			return ret;
		}

		// @FuncName  : GetMIC
		// @Summary   : マスパラメータより、指定されたマスのMICを作成する
		// @Returns   : IoModuleResult
		public override Generic.IoModuleResult GetMIC(
			Generic.MassChromatogramObject massChrom,
			int startRT,
			int endRT,
			int micPageId,
			short eventNo)
		{
			// Unlike GetTIC, this checks its argument and the connection state up front, returning
			// E_INVALIDARG or E_FAIL instead of dereferencing null.
			if (massChrom == null)
			{
				return Generic.IoModuleResult.E_INVALIDARG;
			}

			Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;

			//必要なストレージのチェック

			if (_qlmRawDataMain == null)
			{
				return Generic.IoModuleResult.E_FAIL;
			}

			// isChange tells the helper's GetMIC whether to treat the MIC table as changed; it
			// becomes true only when the load-format storage exists but has no _massMicTableList,
			// and it stays false when that storage is missing altogether.
			bool isChange = false;
			MassDataLoadFormat.MassDataLoadFormatObject massDataLoadFormat = (MassDataLoadFormat.MassDataLoadFormatObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataLoadFormat.MassDataLoadFormatObject");
			if (massDataLoadFormat != null)
			{
				if (massDataLoadFormat._massMicTableList == null)
				{
					isChange = true;
				}
			}

			//最大MIC数の取得
			MassDataLoadFormat.MassMicTable micTable;
			// Fetches the MIC table for the requested page; if this fails, the spectrum form is
			// not read and the failure status is returned below.
			result = _qlmRawDataMain.GetMICTable(out micTable, micPageId);

			//  Default spectra of xy
			MassDataLoadFormat.MassSpcForm spcForm = null;
			//Z方向の拡張パラメータ
			if (Generic.Tool.Succeeded(result))
			{
				result = _qlmRawDataMain.GetSpcForm(out spcForm);
			}

			if (Generic.Tool.Failed(result))
			{
				return result;
			}

			// zRate defaults to 1.0 and also stays 1.0 when no spectrum form comes back.
			double zRate = 1.0;

			if (spcForm != null)
			{
				// Bit 16 of ProcFlag must be set and both compensation values must be positive,
				// which also keeps the division away from zero. For chromatograms the ratio is
				// HcompReal over HcompInt, so HcompReal 2.0 and HcompInt 4.0 give 0.5.
				if ((spcForm.ProcFlag & 16) != 0 && spcForm.HcompInt > 0.0 && spcForm.HcompReal > 0.0)
				{
					zRate = spcForm.HcompReal / spcForm.HcompInt;
				}
				else
				{
					zRate = 1.0;
				}
			}


			// The table from GetMICTable, the page id, zRate and isChange go to the helper
			// together, with startRT and endRT bounding the window.
			result = _qlmRawDataMain.GetMIC(
				massChrom,
				micTable,
				startRT,
				endRT,
				micPageId,
				zRate,
				eventNo,
				isChange);
			if (Generic.Tool.Succeeded(result))
			{
				GetInterfaceInformation(massChrom);
			}
			return result;
		}

		// @FuncName  : GetMICbyRT
		// @Summary   : マスパラメータより、指定されたマスのMICを作成する
		// @Returns   : IoModuleResult
		public override Generic.IoModuleResult GetMICbyRT(
			Generic.MassChromatogramObject massChrom,
			int startRT,
			int endRT,
			int rt,
			int micPageId,
			short eventNo)
		{
			if (massChrom == null)
			{
				return Generic.IoModuleResult.E_INVALIDARG;
			}

			Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;

			//必要なストレージのチェック
			if (_qlmRawDataMain == null)
			{
				return Generic.IoModuleResult.E_FAIL;
			}

			// Uses the same isChange rule and zRate derivation as GetMIC; the only difference is
			// the extra rt argument forwarded to the helper's GetMICbyRT.
			bool isChange = false;
			MassDataLoadFormat.MassDataLoadFormatObject massDataLoadFormat = (MassDataLoadFormat.MassDataLoadFormatObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataLoadFormat.MassDataLoadFormatObject");
			if (massDataLoadFormat != null)
			{
				if (massDataLoadFormat._massMicTableList == null)
				{
					isChange = true;
				}
			}

			//最大MIC数の取得
			MassDataLoadFormat.MassMicTable micTable;
			result = _qlmRawDataMain.GetMICTable(out micTable, micPageId);

			//  Default spectra of xy
			MassDataLoadFormat.MassSpcForm spcForm = null;
			//Z方向の拡張パラメータ
			if (Generic.Tool.Succeeded(result))
			{
				result = _qlmRawDataMain.GetSpcForm(out spcForm);
			}

			if (Generic.Tool.Failed(result))
			{
				return result;
			}

			double zRate = 1.0;

			if (spcForm != null)
			{
				if ((spcForm.ProcFlag & 16) != 0 && spcForm.HcompInt > 0.0 && spcForm.HcompReal > 0.0)
				{
					zRate = spcForm.HcompReal / spcForm.HcompInt;
				}
				else
				{
					zRate = 1.0;
				}
			}

			result = _qlmRawDataMain.GetMICbyRT(
				massChrom,
				micTable,
				startRT,
				endRT,
				rt,
				micPageId,
				zRate,
				eventNo,
				isChange);

			if (Generic.Tool.Succeeded(result))
			{
				GetInterfaceInformation(massChrom);
			}
			return result;
		}

		// @FuncName  : GetMC
		// @Summary   : マスパラメータよりイベント指定したマスクロマトグラムを作成する
		// @Returns   : IoModuleResult
		public override Generic.IoModuleResult GetMC(
			Generic.MassChromatogramObject massChrom,
			int startRT,
			int endRT,
			Generic.MzTransition mzTrans,
			bool setMassRangeOnMRM = false)
		{
			// StartMass doubles as a selector: 0 requests the TIC of the event, while negative
			// values are tested through their unsigned bit pattern.
			if (mzTrans.StartMass == 0)
			{
				return GetTIC(massChrom, startRT, endRT, mzTrans.Event);
			}
			else if ((uint)mzTrans.StartMass >= 0xfffffff2)
			{
				// 0xFFFFFFF2 and above covers StartMass -14 through -1, which is passed on as the
				// MIC page id; for example, -3 reads as 0xFFFFFFFD and takes this path.
				return GetMIC(massChrom, startRT, endRT, mzTrans.StartMass, mzTrans.Event);
			}
			else if ((uint)mzTrans.StartMass >= 0xffffff00 && (uint)mzTrans.StartMass <= 0xffffff7f)
			{
				//ファンクションスキャン指定の時はERRORを返す
				return Generic.IoModuleResult.E_FAIL;
			}

			// Values from 0xFFFFFF00 to 0xFFFFFF7F, that is -256 through -129, were rejected
			// above. Every other StartMass, including other negative values, reaches this ordinary
			// transition path, which requires the load-format storage to be present.
			MassDataLoadFormat.MassDataLoadFormatObject massDataLoadFormat = (MassDataLoadFormat.MassDataLoadFormatObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataLoadFormat.MassDataLoadFormatObject");
			if (massDataLoadFormat == null)
			{
				return Generic.IoModuleResult.E_FAIL;
			}

			Generic.IoModuleResult ret = Generic.IoModuleResult.S_OK;

			//  Default spectra of xy
			MassDataLoadFormat.MassSpcForm spcForm = null;
			//Z方向の拡張パラメータ
			if (Generic.Tool.Succeeded(ret))
			{
				ret = _qlmRawDataMain.GetSpcForm(out spcForm);
			}

			if (Generic.Tool.Failed(ret))
			{
				return ret;
			}

			double zRate = 1.0;

			if (spcForm != null)
			{
				if ((spcForm.ProcFlag & 16) != 0 && spcForm.HcompInt > 0.0 && spcForm.HcompReal > 0.0)
				{
					zRate = spcForm.HcompReal / spcForm.HcompInt;
				}
				else
				{
					zRate = 1.0;
				}
			}


			// Both page numbers are fixed at 0 and handed to the helper together with the whole
			// transition.
			int tofPageNo = 0;
			int otherPageNo = 0;

			ret = _qlmRawDataMain.GetMC(
				zRate,
				startRT,
				endRT,
				mzTrans,
				tofPageNo,
				otherPageNo,
				massChrom);
			if (Generic.Tool.Succeeded(ret))
			{
				GetInterfaceInformation(massChrom);
			}
			return ret;
		}

		// @FuncName  : GetSpectrum
		// @Summary   : 指定された時間のスペクトルを得る
		// @Returns   : IoModuleResult
		public override Generic.IoModuleResult GetSpectrum(
			out Generic.MassSpectrumObject spectrum,
			int rt,
			short eventNo,
			bool bProfile)
		{
			Generic.IoModuleResult ret = Generic.IoModuleResult.S_OK;
			// The output spectrum is allocated before anything can fail, so callers receive a
			// non-null object even when an error status comes back; bProfile is not forwarded.
			spectrum = new Generic.MassSpectrumObject();
			//  Default spectra of xy
			MassDataLoadFormat.MassSpcForm spcForm = null;
			//Z方向の拡張パラメータ
			if (Generic.Tool.Succeeded(ret))
			{
				ret = _qlmRawDataMain.GetSpcForm(out spcForm);
			}

			if (Generic.Tool.Failed(ret))
			{
				return ret;
			}

			double zRate = 1.0;

			if (spcForm != null)
			{
				if ((spcForm.ProcFlag & 16) != 0 && spcForm.HcompInt > 0.0 && spcForm.HcompReal > 0.0)
				{
					// For spectra the ratio is inverted relative to the chromatogram paths:
					// HcompInt 4.0 and HcompReal 2.0 give 2.0 here, where GetMIC would use 0.5.
					zRate = spcForm.HcompInt / spcForm.HcompReal;
				}
				else
				{
					zRate = 1.0;
				}
			}
			// The spectrum form itself, which may be null, is passed along with zRate, the
			// retention time and the event number.
			ret = _qlmRawDataMain.GetSpectrum(spcForm, zRate, rt, spectrum, eventNo);
			if (Generic.Tool.Succeeded(ret))
			{
				GetInterfaceInformation(spectrum);
			}
			return ret;
		}

		// @FuncName  : GetSpectrumByScan
		// @Summary   : 指定されたスキャン番号のスペクトルを得る
		// @Returns   : IoModuleResult
		public override Generic.IoModuleResult GetSpectrumByScan(
			out Generic.MassSpectrumObject spectrum,
			uint scanNo,
			bool bProfile)
		{
			Generic.IoModuleResult ret = Generic.IoModuleResult.S_OK;
			// As in GetSpectrum, the spectrum exists before the form is read; the scan number
			// alone selects the data, with no event number.
			spectrum = new Generic.MassSpectrumObject();
			//  Default spectra of xy
			MassDataLoadFormat.MassSpcForm spcForm = null;
			//Z方向の拡張パラメータ
			if (Generic.Tool.Succeeded(ret))
			{
				ret = _qlmRawDataMain.GetSpcForm(out spcForm);
			}

			if (Generic.Tool.Failed(ret))
			{
				return ret;
			}

			double zRate = 1.0;

			if (spcForm != null)
			{
				// This uses HcompInt over HcompReal, under the same guard on bit 16 and on
				// positive values.
				if ((spcForm.ProcFlag & 16) != 0 && spcForm.HcompInt > 0.0 && spcForm.HcompReal > 0.0)
				{
					zRate = spcForm.HcompInt / spcForm.HcompReal;
				}
				else
				{
					zRate = 1.0;
				}
			}
			ret = _qlmRawDataMain.GetSpectrumByScan(spcForm, zRate, scanNo, spectrum);
			if (Generic.Tool.Succeeded(ret))
			{
				GetInterfaceInformation(spectrum);
			}
			return ret;
		}

		// @FuncName  : GetSpcListSpectrum
		// @Summary   : スペクトルリストのスペクトルを得る
		// @Returns   : IoModuleResult
		public override Generic.IoModuleResult GetSpcListSpectrum(
			out Generic.MassSpectrumObject spectrum,
			Generic.MassSpecListObject spcList,
			bool bProfile,
			List<uint> averagedScanList = null,
			List<int> retTimeList = null,
			List<int> loopTimeList = null)
		{
			Generic.IoModuleResult ret = Generic.IoModuleResult.S_OK;
			// Uses the same early allocation and inverted ratio as GetSpectrum; the optional
			// averaged-scan, retention-time and loop-time lists are accepted but not passed to the
			// helper.
			spectrum = new Generic.MassSpectrumObject();
			//  Default spectra of xy
			MassDataLoadFormat.MassSpcForm spcForm = null;
			//Z方向の拡張パラメータ
			if (Generic.Tool.Succeeded(ret))
			{
				ret = _qlmRawDataMain.GetSpcForm(out spcForm);
			}

			if (Generic.Tool.Failed(ret))
			{
				return ret;
			}

			double zRate = 1.0;

			if (spcForm != null)
			{
				if ((spcForm.ProcFlag & 16) != 0 && spcForm.HcompInt > 0.0 && spcForm.HcompReal > 0.0)
				{
					zRate = spcForm.HcompInt / spcForm.HcompReal;
				}
				else
				{
					zRate = 1.0;
				}
			}
			ret = _qlmRawDataMain.GetSpcListSpectrum(spcForm, zRate, spcList, spectrum);
			if (Generic.Tool.Succeeded(ret))
			{
				GetInterfaceInformation(spectrum);
			}
			return ret;
		}

		// @FuncName  : SetDelayTimeExternally
		// @Summary   : 外部より遅延時間を設定
		// @Returns   : IoModuleResult
		public override Generic.IoModuleResult SetDelayTimeExternally(int delaytime)
		{
			// Always reports S_OK, whatever the helper does with the value.
			_qlmRawDataMain.SetDelayTimeExternally(delaytime);
			return Generic.IoModuleResult.S_OK;
		}

		public override Generic.IoModuleResult GetInternalDelayTime(out int delaytime)
		{
			// Unlike the external setter, this returns the helper's own status together with its
			// delay.
			return _qlmRawDataMain.GetInternalDelayTime(out delaytime);
		}


		// @FuncName  : ScanToRTime
		// @Summary   : スキャン番号を保持時間に変換
		// @Returns   : IoModuleResult
		public override Generic.IoModuleResult ScanToRTime(out int rt, uint scanNo)
		{
			// SetDelayTime runs before each scan/time conversion here and in the two RTime
			// conversions below.
			_qlmRawDataMain.SetDelayTime();
			return _qlmRawDataMain.ScanToRTime(out rt, scanNo);

		}

		// @FuncName  : RTimeToScan
		// @Summary   : 保持時間をスキャン番号に変換
		// @Returns   : IoModuleResult
		public override Generic.IoModuleResult RTimeToScan(out uint scanNo, int rt, short eventNo)
		{
			_qlmRawDataMain.SetDelayTime();
			// The helper takes its arguments in a different order, with rt first and scanNo as its
			// out parameter.
			return _qlmRawDataMain.RTimeToScan(rt, out scanNo, eventNo);
		}

		// @FuncName  : RTimeToScan
		// @Summary   : 開始RT～終了RTまでの中で該当するすべてのスキャン番号を時系列で取得する
		public override Generic.IoModuleResult RTimeToScan(
			out IList<uint> scanNos,
			int startRT,
			int endRT,
			IEnumerable<short> eventNos)
		{
			// The list is created so the out parameter is never null, even though the status is
			// E_NOTIMPL.
			scanNos = new List<uint>();

			return Generic.IoModuleResult.E_NOTIMPL;
		}

		// @FuncName  : RTimeToSegment
		// @Summary   : 保持時間をセグメント番号に変換
		// @Returns   : IoModuleResult
		public override Generic.IoModuleResult RTimeToSegment(out short segmentNo, int rt)
		{
			_qlmRawDataMain.SetDelayTime();
			return _qlmRawDataMain.RTimeToSegment(out segmentNo, rt);
		}

		// @FuncName  : SegmentToRTime
		// @Summary   : セグメント番号を保持時間に変換
		// @Returns   : IoModuleResult
		public override Generic.IoModuleResult SegmentToRTime(out int startRT, out int endRT, short segmentNo)
		{
			// No SetDelayTime call comes before this conversion, unlike the three conversions
			// above.
			return _qlmRawDataMain.SegmentToRTime(out startRT, out endRT, segmentNo);
		}

		// @FuncName  : GetEventNo
		// @Summary   : eventIndexに対応するイベント番号を返す
		public override short GetEventNo(short segmentNo, short eventIndex)
		{
			// Segment and event indices are 1-based; anything below 1 yields -1.
			if (segmentNo < 1 || eventIndex < 1)
			{
				return -1;
			}

			short maxSegmentNo = GetSegmentMax();
			if (segmentNo > maxSegmentNo)
			{
				return -1;
			}

			// Example: with 3 segments and 4 events in segment 2, GetEventNo(2, 3) returns 3,
			// GetEventNo(2, 5) returns -1 here, and GetEventNo(4, 1) returns -1 at the segment
			// check.
			short maxEventCount = GetEventCount(segmentNo);
			if (eventIndex > maxEventCount)
			{
				return -1;
			}

			// Qlmの場合はfileObjectのスキャンテーブルは0,0が返る。イベント番号を特定できないので、
			// そのままイベントインデックスを返す
			return eventIndex;
		}

		// @FuncName  : GetNextScanNo
		// @Summary   : 次のスキャン番号を得る
		// @Returns   : uint
		public override uint GetNextScanNo(uint scanNo, short direction, short eventNo)
		{
			return _qlmRawDataMain.GetNextScanNo(scanNo, direction, eventNo);
		}

		public override byte[] SerializeMassParameters()
		{
			// No mass parameters are serialized; callers get null rather than an empty array.
			return null;
		}

		// @Summary  : 指定したトランジションのMCを取得する
		public override Generic.IoModuleResult GetMCbyRT(Generic.MassChromatogramObject massChrom, int startRT, int endRT, int rt, Generic.MzTransition mzTrans)
		{
			// Dispatches on StartMass exactly like GetMC: 0 goes to the retention-time TIC, -14
			// through -1 go to GetMICbyRT as the page id, -256 through -129 fail, and any other
			// value builds an ordinary chromatogram around rt.
			Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;

			if (mzTrans.StartMass == 0)
			{
				return GetTICbyRT(startRT, endRT, rt, massChrom, mzTrans.Event);
			}
			else if ((uint)mzTrans.StartMass >= 0xFFFFFFF2)
			{
				result = GetMICbyRT(massChrom, startRT, endRT, rt, mzTrans.StartMass, mzTrans.Event);
				return result;
			}
			else if ((uint)mzTrans.StartMass >= 0xFFFFFF00 && (uint)mzTrans.StartMass <= 0xFFFFFF7F)
			{
				//ファンクションスキャン指定の時はERRORを返す
				return Generic.IoModuleResult.E_FAIL;
			}

			MassDataLoadFormat.MassDataLoadFormatObject massDataLoadFormat = (MassDataLoadFormat.MassDataLoadFormatObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataLoadFormat.MassDataLoadFormatObject");

			if (massDataLoadFormat == null)
			{
				return Generic.IoModuleResult.E_FAIL;
			}

			result = Generic.IoModuleResult.S_OK;

			//  Default spectra of xy
			MassDataLoadFormat.MassSpcForm spcForm = null;
			//Z方向の拡張パラメータ
			if (Generic.Tool.Succeeded(result))
			{
				result = _qlmRawDataMain.GetSpcForm(out spcForm);
			}

			if (Generic.Tool.Failed(result))
			{
				return result;
			}

			double zRate = 1.0;

			if (spcForm != null)
			{
				// Uses the chromatogram orientation of the ratio, HcompReal over HcompInt,
				// matching GetMC.
				if ((spcForm.ProcFlag & 16) != 0 && spcForm.HcompInt > 0.0 && spcForm.HcompReal > 0.0)
				{
					zRate = spcForm.HcompReal / spcForm.HcompInt;
				}
				else
				{
					zRate = 1.0;
				}

			}

			int tofPageNo = 0;
			int otherPageNo = 0;

			// rt is forwarded alongside the window and the two zero page numbers.
			result = _qlmRawDataMain.GetMCbyRT(zRate, startRT, endRT, rt, mzTrans, tofPageNo, otherPageNo, massChrom);
			if (Generic.Tool.Succeeded(result))
			{
				GetInterfaceInformation(massChrom);
			}
			return result;
		}

		/// <summary>
		/// インターフェイスとオーバーラップ情報をMassChromatogarapyObjectにセットする。
		/// </summary>
		/// <param name="massChrom"></param>
		private void GetInterfaceInformation(Generic.MassChromatogramObject massChrom)
		{
			// Stamps fixed values instead of reading anything from the file, so every successful
			// chromatogram from this class reports no ionization interface and a detail of 0.
			massChrom.IfKind = Generic.IonizationType.None;
			massChrom.IfDetail = 0;
		}
		/// <summary>
		/// インターフェイスとオーバーラップ情報をMassSpectrumObjectにセットする。
		/// </summary>
		/// <param name="massSpectrum"></param>
		private void GetInterfaceInformation(Generic.MassSpectrumObject massSpectrum)
		{
			// Applies the same fixed values to spectra.
			massSpectrum.IfKind = Generic.IonizationType.None;
			massSpectrum.IfDetail = 0;
		}
		private Generic.IoModuleResult GetTICbyRT(
					int startRT,
					int endRT,
					int rt,
					Generic.MassChromatogramObject massChrom,
					short eventNo)
		{
			// Private counterpart of GetTIC, called by GetMCbyRT; it adds the rt argument and uses
			// the same success-only stamping.
			Generic.IoModuleResult ret = _qlmRawDataMain.GetTICbyRT(startRT, endRT, rt, massChrom, eventNo);
			if (Generic.Tool.Succeeded(ret))
			{
				GetInterfaceInformation(massChrom);
			}
			return ret;
		}

		// @FuncName  : GetAveragedScanData
		// @Summary   : 複数スキャン番号を指定して、そのスキャン番号のデータを平均化して返す
		// @Returns   : 常にE_FAIL
		public override Generic.IoModuleResult GetAveragedScanData(
					out Generic.MassSpectrumObject massSpectrum,
					List<uint> scanNoList,
					bool isCentroid,
					List<int> retTimeList,
					List<int> loopTimeList,
					bool bProfile)
		{
			// The out spectrum is null here, so callers must check the E_FAIL status before using
			// it.
			massSpectrum = null;
			return Generic.IoModuleResult.E_FAIL;
		}

		// @FuncName  : OnMemoryRawData
		// @Summary   : Rawデータをオンメモリに展開する
		// @Returns   : IoModuleResult
		// @Else      : LSPDのオンメモリ関数を元に作成。
		public override Generic.IoModuleResult OnMemoryRawData()
		{
			// Nothing is loaded into memory; success is reported so callers proceed as usual.
			return Generic.IoModuleResult.S_OK;
		}

		// @FuncName  : OffMemoryRawData
		// @Summary   : Rawデータのオンメモリ解除
		// @Returns   : IoModuleResult
		// @Else      : LSPDのオフメモリ関数を元に作成。
		public override void OffMemoryRawData()
		{
		}


		/// <summary>
		/// Reports success with an empty list, so callers see no parent scans rather than an error.
		/// </summary>
		public override Generic.IoModuleResult GetParentScanList(out List<uint[]> parentAveragedScanList, uint[] averagedScan)
		{

			parentAveragedScanList = new List<uint[]>();

			return Generic.IoModuleResult.S_OK;
		}
		/// <summary>
		/// The call has no effect; nothing is released.
		/// </summary>
		public override void ReleaseLargeMemory()
		{
		}

		/// <summary>
		/// Success with an empty list means no dependent scans are reported for any window or
		/// precursor.
		/// </summary>
		internal override Generic.IoModuleResult GetDependentScanList(int startRT, int endRT, short eventNo, int precursorMz, out List<uint> dependentScanList)
		{
			dependentScanList = new List<uint>();

			return Generic.IoModuleResult.S_OK;
		}

		/// <summary>
		/// データに含まれるPrecursor質量一覧を取得する
		/// </summary>
		/// <param name="startRT">開始RT(msec)</param>
		/// <param name="endRT">終了RT(msec)</param>
		/// <param name="eventNo">イベント番号</param>
		/// <param name="precursorMzAry">取得したPrecursor質量一覧</param>
		/// <returns>取得結果</returns>		
		internal override Generic.IoModuleResult GetPrecursorListForDependent(int startRT, int endRT, short eventNo, out List<int> precursorMzAry)
		{
			// Returns an empty precursor list with S_OK, in line with GetDependentScanList.
			precursorMzAry = new List<int>();

			return Generic.IoModuleResult.S_OK;
		}

		/// <summary>
		/// Returns E_UNSUPPORTEDFILE rather than E_NOTIMPL, with an empty, non-null list.
		/// </summary>
		internal override Generic.IoModuleResult GetMultiMC(out List<Generic.MassChromatogramObject> massChromList, short mcCount, int startRT, int endRT, List<Generic.MzTransition> tranitionList, short eventNo)
		{
			massChromList = new List<Generic.MassChromatogramObject>();
			return Generic.IoModuleResult.E_UNSUPPORTEDFILE;
		}

		/// <summary>
		/// 指定したイベントの絶対時間にrtListを変換し、リストを返す
		/// </summary>
		/// <param name="newRtList"></param>
		/// <param name="rtList"></param>
		/// <param name="standardRt"></param>
		/// <param name="convertEventNo"></param>
		/// <returns></returns>
		public override Generic.IoModuleResult ConvertToRTimeForSpecifiedEvent(
				out List<int> newRtList,
				List<int> rtList,
				int standardRt,
				short convertEventNo)
		{
			// The input list is copied unchanged, so callers that read newRtList despite E_NOTIMPL
			// get the original times; a null rtList makes the List constructor throw
			// ArgumentNullException.
			newRtList = new List<int>(rtList);

			return Generic.IoModuleResult.E_NOTIMPL;
		}

		public override Generic.IoModuleResult ShiftScanOnConnectChrom(
					uint scanSrcNo, int shift,
					int startLimitRT, int endLimitRT,
					ref uint scanDstNo, ref int shiftActual, ref short endActual, ref int rtActual)
		{
			// All ref outputs are zeroed before E_NOTIMPL is returned, so the caller's earlier
			// values do not remain.
			scanDstNo = 0;
			shiftActual = 0;
			endActual = 0;
			rtActual = 0;

			return Generic.IoModuleResult.E_NOTIMPL;
		}

		public override Generic.IoModuleResult GetStartEndRTScanNo(
							short segmentNo,
							short eventNo,
							out int startRT,
							out int endRT,
							out uint startScanNo,
							out uint endScanNo)
		{
			startRT = 0;
			endRT = 0;
			startScanNo = 0;
			endScanNo = 0;

			// The results come from the helper, whose out parameters overwrite the zeros set
			// above.
			return _qlmRawDataMain.GetStartEndRTScanNo(segmentNo, eventNo, out startRT, out endRT, out startScanNo, out endScanNo);
		}

		// The necessary information is passed in GetPrecursorListForDependent for LT, but not for GCMS.
		// To avoid unnecessary overloads in two classes, this method is created new.
		// 目的のイベント(Precursor)の絶対時間のTargeting MS2に対応する前駆体Massリストの取得(GetMSXのEvent情報はDependent Scanの番号が入る)
		public override Generic.IoModuleResult GetPrecursorList(
			Generic.DdaPrecursorFilter precursorFilter,
			out Generic.PrecursorResultData precursorResultData)
		{
			// A fresh, empty result object is returned with E_NOTIMPL, so the out value is never
			// null.
			precursorResultData = new Generic.PrecursorResultData();
			return Generic.IoModuleResult.E_NOTIMPL;
		}


		public override Generic.IoModuleResult GetLoopTop(out uint scanNo, int fromRTime)
		{
			scanNo = 0;

			// The helper's out value replaces the 0 set above.
			return _qlmRawDataMain.GetLoopTop(out scanNo, fromRTime);
		}

		internal override Generic.IoModuleResult GetSpcListSpectrumWithSubtractInfo(
				out Generic.MassSpectrumObject spectrum,
				Generic.MassSpecListObject spcList,
				List<Generic.MassSpecSubtractObject> subtractList,
				bool bProfile)
		{
			// spectrum is null with E_NOTIMPL, and no subtraction is applied.
			spectrum = null;
			return Generic.IoModuleResult.E_NOTIMPL;
		}


		public override Generic.IoModuleResult GetPreNextScanNoInSameEvent(out uint targetScanNo, uint startScanNo, bool previousSearch)
		{
			int startRt;
			// The scan's retention time feeds GetLoopTop, which gives the first scan of the loop
			// containing that time.
			ScanToRTime(out startRt, startScanNo);

			uint loopTop;
			GetLoopTop(out loopTop, startRt);

			// The scan's offset from the loop top, counted from 1, serves as its event number:
			// startScanNo 105 with loopTop 101 gives event 5. The direction is -1 for a backward
			// search and 1 otherwise.
			uint startScanNoOffsetInEvent = (uint)startScanNo - loopTop + 1;
			targetScanNo = _qlmRawDataMain.GetNextScanNo(startScanNo, (short)(previousSearch ? -1 : 1), (short)startScanNoOffsetInEvent);

			// S_OK is returned whatever statuses the two lookups above produced, and targetScanNo
			// is whatever the helper returns.
			return Generic.IoModuleResult.S_OK;
		}

		// 指定されたMass, 指定されたイベントのスペクトラルから該当ピークのリファレンス強度、強度リストを取得する
		public override Generic.IoModuleResult GetReferenceIonIntensityBySpectrum(
			Generic.MassSpecListObject spcList,     // スペクトラル(時間分割スペクトル)
			int targetMass,                         // TargetのMass  (0.0001～)
			int targetEndMass,                      // TargetのMass END  (Endがない場合は 0、あるときは 0.0001～)
			List<int> identMassList,                // IdentifyのMass   (0.0001～)
			List<int> identEndMassList,             // IdentifyのMass END  (Endがない場合は 0、あるときは 0.0001～)
			out double targetInt,                   // Targetに対応する該当ピークのリファレンス強度、検出不可能の場合は0を戻す
			out List<double> actIntList)            // Identifyリストに対応する該当ピークの強度リスト、検出不可能の場合は0を戻す
		{
			// The outputs are set to 0.0 and an empty list before E_NOTIMPL is returned.
			targetInt = 0.0;
			actIntList = new List<double>();

			return Generic.IoModuleResult.E_NOTIMPL;
		}
		// 指定されたMass, 指定されたイベントのスペクトラルから該当ピークのリファレンス強度、強度リストを取得する
		public override Generic.IoModuleResult GetReferenceIonIntensityBySpectrum(
			Generic.MassSpecListObject spcList,     // スペクトラル(時間分割スペクトル)
			int targetMass,                         // TargetのMass  (0.0001～)
			int targetEndMass,                      // TargetのMass END  (Endがない場合は 0、あるときは 0.0001～)
			List<int> identMassList,                // IdentifyのMass   (0.0001～)
			List<int> identEndMassList,             // IdentifyのMass END  (Endがない場合は 0、あるときは 0.0001～)
			List<short> identEventNoList,           // イベント番号リスト(タンデム型のtypeRA, typeNLのみ)
			out double targetInt,                   // Targetに対応する該当ピークのリファレンス強度、検出不可能の場合は0を戻す
			out List<double> actIntList)            // Identifyリストに対応する該当ピークの強度リスト、検出不可能の場合は0を戻す
		{
			// The event number list makes no difference here: the outputs are zero and empty, and
			// the status is E_NOTIMPL, as in the overload above.
			targetInt = 0.0;
			actIntList = new List<double>(); 

			return Generic.IoModuleResult.E_NOTIMPL;
		}

		// マスリストに対応するマスクロマトグラムを作成する
		public override Generic.IoModuleResult GetMICForMzList(
			Generic.MassChromatogramObject chrom,
			int startRT,
			int endRT,
			short segmentNo,
			short eventNo,
			IEnumerable<Generic.MzTransition> mzTransitionList,
			bool executesMergingMzRange = false)
		{
			MassDataLoadFormat.MassSpcForm spcForm = null;
			// The spectrum form is read first, and any failure returns before the transitions are
			// touched.
			Generic.IoModuleResult ret = _qlmRawDataMain.GetSpcForm(out spcForm);
			if (Generic.Tool.Failed(ret)) { return ret; }

			double zRate = 1.0;
			if (spcForm != null)
			{
				if ((spcForm.ProcFlag & 16) != 0 &&
				    spcForm.HcompInt > 0.0 && spcForm.HcompReal > 0.0)
				{
					// Uses the chromatogram orientation of the ratio, HcompReal over HcompInt, as
					// GetMIC does.
					zRate = spcForm.HcompReal / spcForm.HcompInt;
				}
				else
				{
					zRate = 1.0;
				}
			}

			// m/zの結合は今後対応するかも知れないので、MIC用のm/zレンジ設定処理は、外部に出して仮想関数にしておく
			if (executesMergingMzRange)
			{
				// 内部で作成するマスレンジリストに変換
				ret = MergeMzRange(ref mzTransitionList);
				// Only an exact S_OK from MergeMzRange lets processing continue; because
				// MergeMzRange takes mzTransitionList by ref, it may replace the list iterated
				// below.
				if (ret != Generic.IoModuleResult.S_OK) { return ret; }
			}

			// A fresh table with zeroed counters stands in for the paged table that GetMIC reads
			// through GetMICTable.
			MassDataLoadFormat.MassMicTable micTable = new MassDataLoadFormat.MassMicTable()
			{
				MicMax = 0,
				MicPageNo = 0,
				UseTic = 0,
				MicMaxSub = 0,
			};
			short index = 0;
			foreach (var mz in mzTransitionList)
			{
				// Each transition fills one MicList slot in order, and more transitions than slots
				// return E_FAIL before any chromatogram is built. For example, 3 transitions fill
				// slots 0, 1 and 2, and MicMax becomes 3 when those slots started empty.
				if (micTable.MicList.Length <= index) { return Generic.IoModuleResult.E_FAIL; }
				if (micTable.MicList[index] == null)
				{
					micTable.MicList[index] = new MassDataLoadFormat.MassMicTableList()
					{
						StartMass = mz.StartMass,
						EndMass = mz.EndMass,
					};
					micTable.MicMax = (short)(index + 1);
				}
				else
				{
					micTable.MicList[index].StartMass = mz.StartMass;
					micTable.MicList[index].EndMass = mz.EndMass;
				}
				index += 1;
			}

			int micPageId = 0;
			// The page id is fixed at 0 and isChange at true, regardless of the load-format
			// storage that GetMIC consults.
			bool isChange = true;
			ret = _qlmRawDataMain.GetMIC(chrom, micTable, startRT, endRT, micPageId, zRate, eventNo, isChange);
			if (Generic.Tool.Succeeded(ret))
			{
				GetInterfaceInformation(chrom);
			}
			return ret;
		}
		// マスリストに対応するマスクロマトグラムリストのキャッシュを消去する
		public override void ClearMICForMzListCash()
		{
		}

		public override Generic.IoModuleResult GetSpectrumByScanNoList(
				out Generic.MassSpectrumObject massSpectrum,
				out List<int> retTimeList,
				out List<int> loopTimeList,
				List<uint> averageScanNoList,
				List<uint> subtractScanNoList,
				bool bProfile)
		{
			// All three outputs are null on E_NOTIMPL, so callers must check the status before
			// iterating them.
			massSpectrum = null;
			retTimeList = null;
			loopTimeList = null;

			return Generic.IoModuleResult.E_NOTIMPL;
		}
		/// <summary>
		/// 指定したスキャン番号リストの極大強度スペクトルを求める
		/// </summary>
		/// <param name="massSpectrum">スペクトル情報格納オブジェクト</param>
		/// <param name="retTimeList">取得したスキャン番号の保持時間（msec, 絶対時間）リスト</param>
		/// <param name="loopTimeList">取得したスキャン番号のループ時間（msec, イベント内の相対時間）リスト</param>
		/// <param name="mergeScanNoList">極大強度を求めるスキャン番号リスト</param>
		/// <param name="bProfile">True: Profile の場合には 1, Centroid の場合はFalse</param>
		/// <returns>常にE_NOTIMPL</returns>
		public override Generic.IoModuleResult GetMergedMaximumIntensityMSSpectrum(
			out Generic.MassSpectrumObject massSpectrum,
			out List<int> retTimeList,
			out List<int> loopTimeList,
			List<uint> mergeScanNoList,
			bool bProfile)
		{
			// Returns the same null outputs and E_NOTIMPL as GetSpectrumByScanNoList.
			massSpectrum = null;
			retTimeList = null;
			loopTimeList = null;

			return Generic.IoModuleResult.E_NOTIMPL;
		}
	}
	#endregion
}
