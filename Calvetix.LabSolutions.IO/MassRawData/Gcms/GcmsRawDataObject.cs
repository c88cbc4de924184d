/*
 * Serves GCMS raw data through the MassRawDataObject interface by handing almost every query to a
 * GcmsRawDataMain, which ConnectFileObj creates from the file object, so that call must come
 * first. Chromatogram methods route on the transition's StartMass to TIC, MIC or mass-range
 * extraction. They read MIC tables and spectrum-form settings from the load-format object or the
 * main object, and turn the form's compensation fields into a scaling factor. Mass ranges are
 * converted to raw instrument units before extraction and converted back afterwards, with negative
 * end masses marking static ranges. Spectra fetched by time or scan pass through ConvertSpcFormat
 * before their masses are converted, while the ionization type and readability are read once and
 * cached in fields.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.GummInformation;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;
using Calvetix.LabSolutions.IO.MassParameters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.MassRawData.Gcms
{
    /// <summary>
    /// GCMS生データクラス
    /// </summary>
    class GcmsRawDataObject : MassRawDataObject
    {
        /// <summary>
        /// MassRawDataオブジェクトのストレージ名
        /// </summary>
        private const string STGN_GCMSRAWDATA = "GCMS Raw Data";

        /// <summary>
        /// Bit flags tested against MassSpcForm.ProcFlag with a bitwise AND; each is a separate
        /// power of two, so several can be set together. Example: ProcFlag 19 sets MASSRANGE (1),
        /// THRESHOLD (2) and HCOMPENSE (16), so ConvertSpcFormat runs the mass-range and threshold
        /// steps and the chromatogram paths compute a compensation factor.
        /// </summary>
        private const ushort SPC_PROC_MASSRANGE = 1;
        private const ushort SPC_PROC_THRESHOLD = 2;
        private const ushort SPC_PROC_BASEPEAK = 4;
        private const ushort SPC_PROC_MAGFACTOR = 8;
        private const ushort SPC_PROC_HCOMPENSE = 16;

        /// <summary>GCMS生データ主要部</summary>
        private GcmsRawDataMain _gcmsRawDataMain;

        /// <summary>読み込み可能状態</summary>
        private StateFlag _isReadable;

        /// <summary>イオン化法</summary>
        private IonizationType _ifKind = IonizationType.None;


        /// <summary>
        /// Fixed at false: nothing in this class marks the raw data as changed.
        /// </summary>
        internal override bool IsModified
        {
            get { return false; }
        }

        /// <summary>
        /// Readability is worked out once from the parameter object and cached as Possible or
        /// Impossible; later calls return the cached answer.
        /// </summary>
        internal override bool IsReadable()
        {
            // The first call takes the final else branch, which dereferences _gcmsRawDataMain, so
            // ConnectFileObj must have run first; after that the cached flag answers every call,
            // since _isReadable is assigned nowhere else.
            if (StateFlag.Possible == this._isReadable)
            {
                return true;
            }
            else if (StateFlag.Impossible == this._isReadable)
            {
                return false;
            }
            else
            {
                // MassParameterObjectの読み込み可能状態判定
                if (this._gcmsRawDataMain.IsReadableParam())
                {
                    this._isReadable = StateFlag.Possible;
                }
                else
                {
                    this._isReadable = StateFlag.Impossible;
                }
            }

            // Reached only right after the flag was decided, so this reads back the value just
            // stored above.
            if (StateFlag.Possible != this._isReadable)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GcmsRawDataObject()
        {
            // _myStorageName comes from the base class; setting it in the constructor gives the
            // object its storage name before ConnectFileObj is called.
            _myStorageName = STGN_GCMSRAWDATA;
        }

        /// <summary>
        /// FileObjectとの接続
        /// </summary>
        /// <param name="fileObj"></param>
        public override void ConnectFileObj(FileObject fileObj)
        {
            // 親クラスのメソッドを呼び出す
            base.ConnectFileObj(fileObj);

            // Every data call is delegated to this object; before ConnectFileObj it is null, and
            // most methods then return E_NOTLOADDATA.
            _gcmsRawDataMain = new GcmsRawDataMain(fileObj, this);
        }

        /// <summary>
        /// Delegates directly, so ConnectFileObj must have run; GetEventCount and GetEventNo use
        /// this value as the upper bound for 1-based segment numbers.
        /// </summary>
        public override short GetSegmentMax()
        {
            return _gcmsRawDataMain.GetSegmentMax();
        }

        public override short GetEventCount(short segmentNo)
        {
            // The do/while(false) block gives a single exit: each break jumps to the return,
            // leaving eventCount at 0. Example: with 3 segments, segmentNo 0 or 4 returns 0, while
            // segmentNo 2 returns that segment's event count.
            short eventCount = 0;
            do
            {
                if (_gcmsRawDataMain == null)
                {
                    break;
                }

                // Segment numbers are 1-based; out-of-range values yield 0 events.
                if (0 >= segmentNo || GetSegmentMax() < segmentNo)
                {
                    break;
                }

                eventCount = _gcmsRawDataMain.GetEventCount(segmentNo);

            } while (false);

            return eventCount;
        }

        public override uint GetTotalScanNumber()
        {
            // Stays 0 when no file object has been connected; otherwise the value comes straight
            // from the main object.
            uint totalScanNumber = 0;
            do
            {
                if (_gcmsRawDataMain == null)
                {
                    break;
                }
                totalScanNumber = _gcmsRawDataMain.GetTotalScanNumber();
            } while (false);

            return totalScanNumber;
        }

        public override int GetTotalTime()
        {
            // Same single-exit pattern as GetTotalScanNumber: 0 when not connected.
            int totalTime = 0;
            do
            {
                if (_gcmsRawDataMain == null)
                {
                    break;
                }
                totalTime = _gcmsRawDataMain.GetTotalTime();
            } while (false);

            return totalTime;
        }

        public override IoModuleResult GetTIC(MassChromatogramObject massChrom, int startRT, int endRT, short eventNo)
        {
            // Event 0 is rejected here, whereas GetMIC, GetMC and GetSpectrum map it to event 1.
            if (0 >= eventNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // A scan group of 0 for the start time and event means there is no data there, which
            // is reported as S_FALSE rather than as an error.
            var mode = _gcmsRawDataMain.GetScanGroupFromRTEvent(startRT, eventNo);      // データ有無の確認
            if (mode == 0)                                                              // データが無い場合
            {
                return IoModuleResult.S_FALSE;
            }

            // Extraction covers startRT to endRT for the given event; the result's Transition
            // masses are converted to the caller's unit only when extraction succeeded, so a
            // failed result keeps whatever the main object left there.
            var ioResult = _gcmsRawDataMain.GetTIC(startRT, endRT, massChrom, eventNo);
            if (Tool.Succeeded(ioResult))
            {
                ConvertMassUnitFromGcms(massChrom.Transition);    // マス数の単位を変換
            }

            return ioResult;
        }

        /// <summary>
        /// Reads the MIC table for micPageId and the spectrum form from the load-format object,
        /// derives the compensation factor, then extracts around rt within startRT to endRT. Unlike
        /// GetMICSub it passes no cache-reset flag and takes no caller-supplied table.
        /// </summary>
        public override IoModuleResult GetMICbyRT(MassChromatogramObject chrom, int startRT, int endRT, int rt, int micPageId, short eventNo)
        {
            // 引数チェック
            if (chrom == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (_gcmsRawDataMain == null)
            {
                return IoModuleResult.E_NOTLOADDATA;
            }

            // MassDataLoadFormatObject取得
            var massDataLoadView = (MassDataLoadFormatObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataLoadFormat.MassDataLoadFormatObject");
            // The load-format object is looked up in the file's storage by its full type name;
            // without it there is no MIC table or spectrum form to read, so the call fails before
            // any extraction.
            if (massDataLoadView == null)
            {
                return IoModuleResult.E_FAIL;
            }

            if (eventNo < 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (eventNo == 0)
            {
                // Event 0 is accepted and treated as the first event; negative event numbers are
                // rejected.
                eventNo = 1;       // eventNo=0が指定された場合は1として扱う
            }

            IoModuleResult result = IoModuleResult.S_OK;
            // These instances are replaced by the out parameters of GetMicTable and GetSpcForm
            // below.
            Calvetix.LabSolutions.IO.MassDataLoadFormat.MassMicTable MassMicTable = new Calvetix.LabSolutions.IO.MassDataLoadFormat.MassMicTable();
            Calvetix.LabSolutions.IO.MassDataLoadFormat.MassSpcForm MassSpcForm = new Calvetix.LabSolutions.IO.MassDataLoadFormat.MassSpcForm();

            // GetSpcForm is tried only if the MIC table was read, and whichever call fails first
            // has its result returned unchanged.
            result = massDataLoadView.GetMicTable(out MassMicTable, micPageId);
            if (Tool.Succeeded(result))
            {
                result = massDataLoadView.GetSpcForm(out MassSpcForm);
            }
            if (Tool.Failed(result))
            {
                return result;
            }

            // 1 is the neutral factor handed on when the spectrum form is null or compensation is
            // off.
            double hcompEmax = 1;
            if (MassSpcForm != null)
            {
                // The compensation factor is used only when its flag is set and both HcompInt and
                // HcompReal are positive; otherwise 1 means no scaling. Example: HcompReal 3 over
                // HcompInt 2 gives 1.5, computed as a double division.
                if (0 < (MassSpcForm.ProcFlag & SPC_PROC_HCOMPENSE) && 0 < MassSpcForm.HcompInt && 0 < MassSpcForm.HcompReal)
                {
                    hcompEmax = MassSpcForm.HcompReal / MassSpcForm.HcompInt;
                }
                else
                {
                    hcompEmax = 1;                              // 質量換算不可
                }
            }

            // The event number passed here is at least 1 after the mapping above.
            result = _gcmsRawDataMain.GetMICbyRT(chrom, MassMicTable, startRT, endRT, rt, micPageId, hcompEmax, eventNo);
            return result;
        }


        /// <summary>
        /// Routing happens before argument checks: StartMass 0 goes to GetTIC, a positive EndMass
        /// is rejected, and StartMass values at or above IonMode.SimChrom go to GetMIC. Only the
        /// remaining mass-range case reaches the null and event checks below, so the delegated
        /// paths rely on their own validation.
        /// </summary>
        public override IoModuleResult GetMC(MassChromatogramObject massChrom, int startRT, int endRT, MzTransition mzTrans, bool setMassRangeOnMRM = false)
        {
            // マスレンジが無い場合はTIC抽出へ
            if (0 == mzTrans.StartMass)
            {
                return GetTIC(massChrom, startRT, endRT, mzTrans.Event);
            }

            // EndMassが正の値の場合はエラーを返す
            if (0 < mzTrans.EndMass)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // 抽出対象がSimChromの場合はGetMIC()に分岐
            if (IonMode.SimChrom <= (IonMode)mzTrans.StartMass)
            {
                // On this branch StartMass is forwarded as the micPageId, so it selects a MIC page
                // rather than giving a mass.
                return GetMIC(massChrom, startRT, endRT, mzTrans.StartMass, mzTrans.Event);
            }

            // 引数チェック
            if (massChrom == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (_gcmsRawDataMain == null)
            {
                return IoModuleResult.E_NOTLOADDATA;
            }
            if (0 > mzTrans.Event)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (0 == mzTrans.Event)
            {
                mzTrans.Event = 1;            // eventNo=0が指定された場合は1として扱う
            }

            // result starts at S_OK, so the spectrum form is requested whenever this point is
            // reached; here it comes from the main object, not from the load-format object used by
            // the MIC paths.
            IoModuleResult result = IoModuleResult.S_OK;

            // 質量換算用変数
            MassSpcForm massSpcForm = null;
            // スペクトル換算の取得
            if (Tool.Succeeded(result))
            {
                result = _gcmsRawDataMain.GetSpcForm(out massSpcForm);
            }
            if (Tool.Failed(result))
            {
                return result;
            }

            // RT範囲内のスキャングループを確認する
            short scanGroup = _gcmsRawDataMain.GetScanGroupFromRTEvent(startRT, mzTrans.Event);
            // The scan group is looked up at startRT for the event; 0 means no data and yields
            // S_FALSE before any unit conversion touches mzTrans.
            if (0 == scanGroup)// データが無い場合
            {
                return IoModuleResult.S_FALSE;
            }

            // 質量換算用の値を算出
            double hcompEmax = 1;
            if (massSpcForm != null)
            {
                if (0 < (massSpcForm.ProcFlag & SPC_PROC_HCOMPENSE) && 0 < massSpcForm.HcompInt && 0 < massSpcForm.HcompReal)
                {
                    hcompEmax = massSpcForm.HcompReal / massSpcForm.HcompInt;
                }
                else
                {
                    hcompEmax = 1;  // 質量換算不可
                }
            }

            // Masses must be in raw instrument units before the extraction call; the result's
            // transition is converted back to the caller's unit afterwards.
            ConvertMassUnitToGcms(mzTrans);

            // Triple以外の場合、Channelが0であれば-1に変換する
            // TripleかどうかはAcqModesで判別
            if (AcqModes.Triple != GetAnalysisMode(0, 0) && 0 == mzTrans.Channel)
            {
                // The acquisition mode is read with segment 0 and event 0, not for the requested
                // event.
                mzTrans.Channel = -1;
            }

            // Both reserved-field arguments are passed as 0.
            int reserveName = 0;            // 予約フィールドの名前
            int reserveValue = 0;           // 予約フィールドの値

            // At this point mzTrans holds raw masses and an event number of at least 1.
            result = _gcmsRawDataMain.GetMC(hcompEmax, startRT, endRT, mzTrans, reserveName, reserveValue, massChrom);

            // This conversion runs even when GetMC failed, so it relies on massChrom.Transition
            // being present in that case.
            ConvertMassUnitFromGcms(massChrom.Transition);    // マス数の単位を変換
            return result;
        }

        /// <summary>
        /// Passing null for the table makes GetMICSub use the table read for micPageId.
        /// </summary>
        public override IoModuleResult GetMIC(MassChromatogramObject chrom, int startRT, int endRT, int micPageId, short eventNo)
        {
            return GetMICSub(chrom, startRT, endRT, micPageId, eventNo, null);
        }

        /// <summary>
        /// Shared by GetMIC and by callers that bring their own XIC table. It reads the page's MIC
        /// table and spectrum form from the load-format object, derives the compensation factor and
        /// passes the cache-reset flag on to the main object's extraction.
        /// </summary>
        public IoModuleResult GetMICSub(MassChromatogramObject massChrom, int startRT, int endRT, int micPageId, short eventNo, Calvetix.LabSolutions.IO.MassDataLoadFormat.MassMicTable micTableXIC)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            // 引数チェック
            if (massChrom == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (_gcmsRawDataMain == null)
            {
                return IoModuleResult.E_NOTLOADDATA;
            }

            // MIC抽出データキャッシュリセット要求確認用フラグ
            bool isResetMicCash = false;

            // MassDataLoadFormatObject取得
            var massDataLoadView = (MassDataLoadFormatObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataLoadFormat.MassDataLoadFormatObject");
            // A missing MIC table list on the load-format object asks the extraction to reset its
            // cached MIC data.
            if (massDataLoadView != null && massDataLoadView._massMicTableList == null)
            {
                isResetMicCash = true;
            }
            // The cache-flag test above guards its own null access, so this check can come after
            // it; a missing object ends the call with E_FAIL.
            if (massDataLoadView == null)
            {
                return IoModuleResult.E_FAIL;
            }

            if (eventNo < 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (eventNo == 0)
            {
                eventNo = 1;       // eventNo=0が指定された場合は1として扱う
            }

            // MassMicTable (MACRO部)
            MassMicTable micTable;
            // If reading the page's table fails, that result is returned below, even when the
            // caller supplied micTableXIC.
            result = massDataLoadView.GetMicTable(out micTable, micPageId);

            // MassSpcForm (スペクトル換算部) 質量換算に使用する
            MassSpcForm spcForm = null;
            if (Tool.Succeeded(result))
            {
                // When the form comes back null the factor stays 1.
                result = massDataLoadView.GetSpcForm(out spcForm);
            }
            else if (Tool.Failed(result))    // MICテーブルの取得に失敗した場合
            {
                return result;
            }

            double hcompEmax = 1;
            if (spcForm != null)
            {
                if (0 < (spcForm.ProcFlag & SPC_PROC_HCOMPENSE) && 0 < spcForm.HcompInt && 0 < spcForm.HcompReal)
                {
                    hcompEmax = spcForm.HcompReal / spcForm.HcompInt;
                }
                else
                {
                    hcompEmax = 1;                              // 質量換算不可
                }
            }

            // A caller-supplied table replaces the one read from the page, but only after the page
            // read and spc-form read have succeeded.
            if (micTableXIC != null)
            {
                micTable = micTableXIC;
            }
            // The cache-reset flag set above tells the main object whether to discard previously
            // extracted MIC data.
            result = _gcmsRawDataMain.GetMIC(massChrom, micTable, startRT, endRT, micPageId, hcompEmax, eventNo, isResetMicCash);
            return result;
        }

        private IonizationType GetIonizationType()
        {
            // The ionization type is read from storage once and then cached; None means it has not
            // been read yet.
            if (IonizationType.None == _ifKind)
            {
                // Looks up the GUMM information object by its full type name in the file's
                // storage.
                GummInformationObject gummInformation = (GummInformationObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.GummInformation.GummInformationObject");
                this._ifKind = gummInformation.GetIonizationType();
            }
            return _ifKind;
        }

        /// <summary>
        /// spectrum is created before any check, so the out value is a fresh empty object even when
        /// an error code is returned.
        /// </summary>
        public override IoModuleResult GetSpectrum(out MassSpectrumObject spectrum, int rt, short eventNo, bool bProfile)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            spectrum = new MassSpectrumObject();

            if (_gcmsRawDataMain == null)
            {
                return IoModuleResult.E_NOTLOADDATA;
            }
            if (0 > eventNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (0 == eventNo)
            {
                eventNo = 1;       // eventNo=0が指定された場合は1として扱う
            }

            // 質量換算用変数
            MassSpcForm massSpcForm = new MassSpcForm();
            double hcompEmax = 1.0;

            // スペクトル取得
            result = _gcmsRawDataMain.GetSpectrum(massSpcForm, hcompEmax, rt, spectrum, eventNo);
            // Post-processing and the ionization type are applied only on success, but the unit
            // conversion after this block runs either way; a failing ConvertSpcFormat result
            // replaces the success code.
            if (Tool.Succeeded(result))
            {
                result = ConvertSpcFormat(spectrum, ref massSpcForm);
                spectrum.IfKind = GetIonizationType();
            }

            // マス数の単位を変換
            ConvertMassUnitFromGcms(spectrum);

            return result;
        }

        /// <summary>
        /// Applies the spectrum-form processing in a fixed order: mass range, then base peak, then
        /// threshold, then total intensity. The order matters because the threshold is relative to
        /// the BPInt produced by the two earlier steps.
        /// </summary>
        internal IoModuleResult ConvertSpcFormat(MassSpectrumObject spectrum, ref MassSpcForm specForm)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // Counters are UInt16, matching the casts of the list count below.
            UInt16 i;
            int max_int;
            UInt32 max_mass, start_mass;
            UInt16 num, new_num;

            // A null form is rejected along with a null spectrum, before any list is touched.
            if (spectrum == null || specForm == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // An empty base peak means the spectrum has no usable intensity. Its lists are cleared
            // and BPMass is zeroed, and the mass-range, base-peak and threshold steps are skipped,
            // leaving TotalInt unchanged.
            if (0 == spectrum.BPInt)
            {
                // Reallocation to 0 is skipped when the centroid list is already empty.
                if (0 < spectrum.CentroidList.Count)
                {
                    spectrum.ReallocateMassCentroid(0);
                    spectrum.ReallocateMassSaturate(0);
                }
                spectrum.BPMass = 0;
                return result;
            }

            // マスレンジの処理
            if (0 != (specForm.ProcFlag & SPC_PROC_MASSRANGE))
            {
                // Count is cast to UInt16, as is the loop index, so the loop assumes the spectrum
                // has at most 65535 centroids.
                num = (UInt16)spectrum.CentroidList.Count;
                // new_num is the write position for peaks kept in the window, and max_mass and
                // max_int track the strongest kept peak; the same forward copy as in the threshold
                // step keeps CentroidList and SaturateList aligned.
                new_num = 0;
                max_mass = 0;
                max_int = 0;
                // The lower mass bound is widened by 8 raw units and clamped at 0, since the bound
                // is unsigned. Example: StartMass 50 gives 42, StartMass 5 gives 0.
                if (specForm.StartMass > 8)
                {
                    start_mass = (uint)(specForm.StartMass - 8);
                }
                else
                {
                    start_mass = 0;
                }
                for (i = 0; i < num; i++)
                {
                    // The upper bound is widened by 11 raw units, so the kept window is
                    // StartMass-8 through EndMass+11, both inclusive.
                    if (spectrum.CentroidList[i].Mass >= start_mass && spectrum.CentroidList[i].Mass <= (specForm.EndMass + 11))
                    {
                        spectrum.CentroidList[new_num].Mass = spectrum.CentroidList[i].Mass;
                        spectrum.CentroidList[new_num].Intensity = spectrum.CentroidList[i].Intensity;
                        spectrum.SaturateList[new_num] = spectrum.SaturateList[i];
                        // Using >= means that among equal-intensity peaks the last one in list
                        // order becomes the base peak.
                        if (spectrum.CentroidList[i].Intensity >= max_int)
                        {
                            // The peak mass is held as uint here and narrowed to short when
                            // written to BPMass.
                            max_mass = (uint)spectrum.CentroidList[i].Mass;
                            max_int = spectrum.CentroidList[i].Intensity;
                        }
                        new_num++;
                    }
                }
                // Lists are resized only when some peaks fell outside the window. Example:
                // StartMass 50 and EndMass 200 give a window of 42 to 211; masses 30, 100 and 220
                // leave only 100, so new_num is 1 and both lists shrink to one entry.
                if (num != new_num)
                {
                    spectrum.ReallocateMassCentroid(new_num);
                    spectrum.ReallocateMassSaturate(new_num);
                }
                // BPMass and BPInt are reset to the largest peak left inside the window; if none
                // is left, both become 0.
                spectrum.BPMass = (short)max_mass;
                spectrum.BPInt = max_int;
            }
            // ベースピーク変換
            if (0 != (specForm.ProcFlag & SPC_PROC_BASEPEAK))
            {
                // Runs on the list left by the mass-range step when both flags are set, so a base
                // peak outside the window cannot be chosen.
                num = (UInt16)spectrum.CentroidList.Count;
                for (i = 0; i < num; i++)
                {
                    // Base-peak match compares masses in buckets of 20 raw units, offset by 8.
                    // Example: BasePeak 100 gives (108)/20 = 5, and any centroid mass from 92 to
                    // 111 also gives 5, so the first centroid in that window becomes the base
                    // peak.
                    if ((specForm.BasePeak + 8) / 20
                         == (spectrum.CentroidList[i].Mass + 8) / 20)
                    {
                        // Only the first matching centroid is taken; if none matches, the base
                        // peak from the mass-range step or the source spectrum is left unchanged.
                        spectrum.BPMass = spectrum.CentroidList[i].Mass;
                        spectrum.BPInt = spectrum.CentroidList[i].Intensity;
                        break;
                    }
                }
            }
            // しきい値の処理
            if (0 != (specForm.ProcFlag & SPC_PROC_THRESHOLD) && 0 != spectrum.BPInt)
            {
                num = (UInt16)spectrum.CentroidList.Count;
                // Threshold filter: a peak survives only if its intensity relative to BPInt,
                // scaled to 10000, exceeds Thresh. Example: intensity 250 with BPInt 10000 gives
                // 250, so with Thresh 300 that peak is dropped. The BPInt check on the enclosing
                // condition keeps the division away from zero.
                new_num = 0;
                // Compaction is in place: survivors are copied forward to index new_num, which
                // never passes i, so no unread entry is overwritten. SaturateList is moved in step
                // so the two lists stay aligned.
                max_mass = 0;
                max_int = 0;
                for (i = 0; i < num; i++)
                {
                    // The comparison is strict, so a peak exactly at the threshold is dropped.
                    // Example: BPInt 10000, intensity 300 and Thresh 300 give 300, which is not
                    // greater, so the peak goes; peaks stronger than BPInt give more than 10000
                    // and stay for any Thresh below that.
                    if (specForm.Thresh < ((double)(spectrum.CentroidList[i].Intensity) / (double)(spectrum.BPInt) * 10000.0))
                    {
                        spectrum.CentroidList[new_num].Mass = spectrum.CentroidList[i].Mass;
                        spectrum.CentroidList[new_num].Intensity = spectrum.CentroidList[i].Intensity;
                        spectrum.SaturateList[new_num] = spectrum.SaturateList[i];
                        new_num++;
                    }
                }
                if (num != new_num)
                {
                    spectrum.ReallocateMassCentroid(new_num);
                    spectrum.ReallocateMassSaturate(new_num);
                }
            }
            // TotalIntensityを計算
            UInt32 totalInt = 0;
            // TotalInt is recomputed from the peaks that survived every enabled step; if no step
            // was enabled it is the plain sum of the centroid list.
            for (i = 0; i < spectrum.CentroidList.Count; i++)
            {
                // Summing in UInt32 lets totals above int.MaxValue be clamped below. Example:
                // peaks of 1,500,000,000 and 1,200,000,000 sum to 2,700,000,000, so TotalInt
                // becomes 2,147,483,647.
                totalInt += (UInt32)(spectrum.CentroidList[i].Intensity);
            }
            if (totalInt > int.MaxValue)
            {
                spectrum.TotalInt = int.MaxValue;
            }
            else
            {
                spectrum.TotalInt = (int)totalInt;
            }

            return result;
        }

        /// <summary>
        /// Same pipeline as GetSpectrum with the scan chosen by number: default form and factor
        /// 1.0, format conversion and ionization type on success, then unit conversion in every
        /// case.
        /// </summary>
        public override IoModuleResult GetSpectrumByScan(out MassSpectrumObject spectrum, uint scanNo, bool bProfile)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            // 質量換算用変数
            MassSpcForm massSpcForm = new MassSpcForm();
            double hcompEmax = 1.0;

            // スペクトル取得
            spectrum = new MassSpectrumObject();
            result = _gcmsRawDataMain.GetSpectrumByScan(massSpcForm, hcompEmax, scanNo, spectrum);
            if (Tool.Succeeded(result))
            {
                result = ConvertSpcFormat(spectrum, ref massSpcForm);
                spectrum.IfKind = GetIonizationType();
            }

            // マス数の単位を変換
            ConvertMassUnitFromGcms(spectrum);

            return result;
        }

        /// <summary>
        /// Unlike GetSpectrum and GetSpectrumByScan, the result is not passed through
        /// ConvertSpcFormat; only the ionization type and the unit conversion are applied.
        /// </summary>
        public override IoModuleResult GetSpcListSpectrum(out MassSpectrumObject spectrum, MassSpecListObject spcList, bool bProfile, List<uint> averagedScanList = null, List<int> retTimeList = null, List<int> loopTimeList = null)
        {
            // 質量換算用変数
            MassSpcForm massSpcForm = new MassSpcForm();
            double hcompEmax = 1.0;

            // スペクトル取得
            spectrum = new MassSpectrumObject();
            IoModuleResult result = _gcmsRawDataMain.GetSpcListSpectrum(massSpcForm, hcompEmax, spcList, spectrum);
            if (Tool.Succeeded(result))
            {
                spectrum.IfKind = GetIonizationType();
            }
            // マス数の単位を変換
            ConvertMassUnitFromGcms(spectrum);

            return result;
        }

        public override IoModuleResult ScanToRTime(out int rt, uint scanNo)
        {
            // rt is set to 0 first so the out value is defined when the object is not connected.
            rt = 0;
            if (_gcmsRawDataMain == null)
            {
                return IoModuleResult.E_NOTLOADDATA;
            }

            return _gcmsRawDataMain.ScanToRTime(out rt, scanNo);
        }

        public override IoModuleResult RTimeToScan(out uint scanNo, int rt, short eventNo)
        {
            // scanNo stays 0 on every early return: E_NOTLOADDATA when not connected, E_INVALIDARG
            // for a non-positive event and S_FALSE when the event has no scan group at rt.
            scanNo = 0;
            if (_gcmsRawDataMain == null)
            {
                return IoModuleResult.E_NOTLOADDATA;
            }
            if (0 >= eventNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            var mode = _gcmsRawDataMain.GetScanGroupFromRTEvent(rt, eventNo);   // データ有無の確認
            if (mode == 0)                                                      // データが無い場合
            {
                return IoModuleResult.S_FALSE;
            }
            return _gcmsRawDataMain.RTimeToScan(rt, out scanNo, eventNo);
        }

        public override IoModuleResult RTimeToScan(out IList<uint> scanNos, int startRT, int endRT, IEnumerable<short> eventNos)
        {
            // The range overload is not supported for GCMS data: it returns an empty list with
            // E_NOTIMPL.
            scanNos = new List<uint>();
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Both segment conversions go straight to the main object, which also decides how
        /// out-of-range input is handled.
        /// </summary>
        public override IoModuleResult RTimeToSegment(out short segmentNo, int rt)
        {
            return _gcmsRawDataMain.RTimeToSegment(out segmentNo, rt);
        }

        public override IoModuleResult SegmentToRTime(out int startRT, out int endRT, short segmentNo)
        {
            return _gcmsRawDataMain.SegmentToRTime(out startRT, out endRT, segmentNo);
        }


        /// <summary>
        /// Within a segment the event number equals the 1-based event index; -1 marks an invalid
        /// segment or index.
        /// </summary>
        public override short GetEventNo(short segmentNo, short eventIndex)
        {
            // Checks run cheapest first: sign, then segment count, then the segment's event count.
            // Example: in a segment with 2 events, eventIndex 2 returns 2 and eventIndex 3 returns
            // -1.
            if (segmentNo < 1 || eventIndex < 1)
            {
                return -1;
            }

            short segmentMax = GetSegmentMax();
            if (segmentNo > segmentMax)
            {
                return -1;
            }

            short eventMax = GetEventCount(segmentNo);
            if (eventIndex > eventMax)
            {
                return -1;
            }

            return eventIndex;
        }

        public override uint GetNextScanNo(uint scanNo, short direction, short eventNo)
        {
            // The direction and event number are passed through unused; the next loop-top scan is
            // found from the scan number alone.
            return _gcmsRawDataMain.GetNextLoopTopScanNo(scanNo, direction);
        }

        /// <summary>
        /// GCMS parameters are not serialized; callers get null rather than an empty array.
        /// </summary>
        public override byte[] SerializeMassParameters()
        {
            // GCMSでは対応しない
            return null;
        }

        /// <summary>
        /// None is returned when not connected; GetMC and GetMCbyRT check the main object before
        /// calling this, so there the mode comes from the data.
        /// </summary>
        internal AcqModes GetAnalysisMode(short segmentNo, short eventNo)
        {
            AcqModes mode = AcqModes.None;
            if (_gcmsRawDataMain == null)
            {
                return mode;
            }
            return _gcmsRawDataMain.GetAnalysisMode(segmentNo, eventNo);
        }


        /// <summary>
        /// Differs from GetMC in four ways: event 0 is rejected rather than mapped to 1, a positive
        /// EndMass is not rejected, the load-format object must exist even though the spectrum form
        /// comes from the main object, and the scan group is checked at rt rather than at startRT.
        /// </summary>
        public override IoModuleResult GetMCbyRT(MassChromatogramObject massChrom, int startRT, int endRT, int rt, MzTransition mzTrans)
        {
            // マスレンジが無い場合はTIC抽出へ
            if (0 == mzTrans.StartMass)
            {
                return GetTICbyRT(startRT, endRT, rt, massChrom, mzTrans.Event);
            }

            // 抽出対象がSimChromの場合はGetMICbyRT()に分岐
            if (IonMode.SimChrom <= (IonMode)mzTrans.StartMass)
            {
                // As in GetMC, StartMass is forwarded as the MIC page id.
                return GetMICbyRT(massChrom, startRT, endRT, rt, mzTrans.StartMass, mzTrans.Event);
            }

            // 引数チェック
            if (massChrom == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (_gcmsRawDataMain == null)
            {
                return IoModuleResult.E_NOTLOADDATA;
            }

            if (0 >= mzTrans.Event)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult result = IoModuleResult.S_OK;

            // MassDataLoadFormatObject取得
            var massDataLoadView = (MassDataLoadFormatObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataLoadFormat.MassDataLoadFormatObject");
            if (massDataLoadView == null)
            {
                return IoModuleResult.E_FAIL;
            }

            // スペクトル換算の取得
            MassSpcForm massSpcForm = null;
            if (Tool.Succeeded(result))
            {
                result = _gcmsRawDataMain.GetSpcForm(out massSpcForm);
            }
            if (Tool.Failed(result))
            {
                return result;
            }

            // RT範囲内のスキャングループを確認する
            short scanGroup = _gcmsRawDataMain.GetScanGroupFromRTEvent(rt, mzTrans.Event);
            // No data for the event at rt yields S_FALSE before mzTrans is converted.
            if (0 == scanGroup)                 // データが無い場合
            {
                return IoModuleResult.S_FALSE;
            }

            // 質量換算用の値を算出
            double hcompEmax = 1;
            if (massSpcForm != null)
            {
                if (0 < (massSpcForm.ProcFlag & SPC_PROC_HCOMPENSE) && 0 < massSpcForm.HcompInt && 0 < massSpcForm.HcompReal)
                {
                    hcompEmax = massSpcForm.HcompReal / massSpcForm.HcompInt;
                }
                else
                {
                    hcompEmax = 1;    // 質量換算不可
                }
            }

            // Triple以外の場合、Channelが0であれば-1に変換する
            // TripleかどうかはAcqModesで判別
            if (AcqModes.Triple != GetAnalysisMode(0, 0) && 0 == mzTrans.Channel)
            {
                mzTrans.Channel = -1;
            }

            // Masses go to raw units only after every early return, so an S_FALSE or error leaves
            // the masses of mzTrans in the caller's unit.
            ConvertMassUnitToGcms(mzTrans);

            int reserveName = 0;            // 予約フィールドの名前
            int reserveValue = 0;           // 予約フィールドの値

            result = _gcmsRawDataMain.GetMCbyRT(hcompEmax, startRT, endRT, rt, mzTrans, reserveName, reserveValue, massChrom);
            // The result's Transition is converted back whether or not extraction succeeded.
            ConvertMassUnitFromGcms(massChrom.Transition);

            return result;
        }

        /// <summary>
        /// Reached only through GetMCbyRT when StartMass is 0, a route that skips that method's own
        /// checks, so the chromatogram, event and connection checks are made here.
        /// </summary>
        private IoModuleResult GetTICbyRT(int startRT, int endRT, int rt, MassChromatogramObject massChrom, short eventNo)
        {
            if (null == massChrom || 0 >= eventNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (_gcmsRawDataMain == null)
            {
                return IoModuleResult.E_NOTLOADDATA;
            }

            // RT範囲内のスキャングループを確認する
            short scanGroup = _gcmsRawDataMain.GetScanGroupFromRTEvent(rt, eventNo);
            if (0 == scanGroup)               // データが無い場合
            {
                return IoModuleResult.S_FALSE;
            }

            IoModuleResult ioResult = _gcmsRawDataMain.GetTICbyRT(startRT, endRT, rt, massChrom, eventNo);
            if (Tool.Succeeded(ioResult))
            {
                ConvertMassUnitFromGcms(massChrom.Transition);    // マス数の単位を変換
            }

            return ioResult;
        }


        /// <summary>
        /// Averaged scan data is not supported: massSpectrum is null and E_NOTIMPL is returned.
        /// </summary>
        public override IoModuleResult GetAveragedScanData(
            out MassSpectrumObject massSpectrum,
            List<uint> scanNoList,
            bool isCentroid,
            List<int> retTimeList,
            List<int> loopTimeList,
            bool bProfile)
        {
            massSpectrum = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Loading raw data into memory is not supported, and the matching OffMemoryRawData and
        /// ReleaseLargeMemory do nothing.
        /// </summary>
        public override IoModuleResult OnMemoryRawData()
        {
            return IoModuleResult.E_NOTIMPL;
        }

        public override void OffMemoryRawData()
        {
        }

        /// <summary>
        /// Returns S_OK with an empty list, so callers see success with no parent scans rather than
        /// an error.
        /// </summary>
        public override IoModuleResult GetParentScanList(out List<uint[]> parentAveragedScanList, uint[] averagedScan)
        {
            parentAveragedScanList = new List<uint[]>();
            return IoModuleResult.S_OK;
        }

        public override void ReleaseLargeMemory()
        {
        }

        /// <summary>
        /// Dependent-scan queries likewise succeed with empty lists.
        /// </summary>
        internal override IoModuleResult GetDependentScanList(int startRT, int endRT, short eventNo, int precursorMz, out List<uint> dependentScanList)
        {
            dependentScanList = new List<uint>();
            return IoModuleResult.S_OK;
        }

        internal override IoModuleResult GetPrecursorListForDependent(int startRT, int endRT, short eventNo, out List<int> precursorMzAry)
        {
            precursorMzAry = new List<int>();
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Casting to ushort before conversion assumes the stored masses are raw instrument units
        /// within 0..65535.
        /// </summary>
        internal void ConvertMassUnitFromGcms(MassSpectrumObject spectrum)
        {
            // スペクトルのマスを換算する
            for (int i = 0; i < spectrum.CentroidList.Count; i++)
            {
                // Both the observed mass and Q1Mass of each centroid are converted.
                spectrum.CentroidList[i].Mass = Tool.ConvertAmuUnitFromGCMS((ushort)spectrum.CentroidList[i].Mass);
                spectrum.CentroidList[i].Q1Mass = Tool.ConvertAmuUnitFromGCMS((ushort)spectrum.CentroidList[i].Q1Mass);
            }
        }

        internal void ConvertMassUnitFromGcms(MzTransition mzTrans)
        {
            // start～endのマスを換算する
            mzTrans.StartMass = Tool.ConvertAmuUnitFromGCMS((ushort)mzTrans.StartMass);
            // A negated EndMass is the convention used on this path for a static range. Converting
            // back to the caller's unit flips the sign again, keeping the result negative.
            mzTrans.EndMass = Tool.ConvertAmuUnitFromGCMS((ushort)mzTrans.EndMass) * -1;
            // The raw-mass pair follows the same rule, with EndMassRaw negated.
            mzTrans.StartMassRaw = Tool.ConvertAmuUnitFromGCMS((ushort)mzTrans.StartMassRaw);
            mzTrans.EndMassRaw = Tool.ConvertAmuUnitFromGCMS((ushort)mzTrans.EndMassRaw) * -1;
        }

        /// <summary>
        /// GetMC and GetMCbyRT call this before extraction and then convert the result's Transition
        /// with ConvertMassUnitFromGcms.
        /// </summary>
        internal void ConvertMassUnitToGcms(MzTransition mzTrans)
        {
            // start～endのマスを換算する
            mzTrans.StartMass = Tool.ConvertAmuUnitToGCMS(mzTrans.StartMass);
            // ConvertAmuUnitToGCMS is given the magnitude because it rejects negative values. The
            // sign is not restored afterwards, so after this call EndMass holds the positive raw
            // value.
            if (0 > mzTrans.EndMass)                    // Staticの場合、EndMassが負の値でセットされている。
            {
                mzTrans.EndMass = mzTrans.EndMass * -1;      // Staticの場合、 ConvertAmuUnitToGCMS()で負の値をはじくので補正を行う。
                mzTrans.EndMass = Tool.ConvertAmuUnitToGCMS(mzTrans.EndMass);
            }
            else
            {
                mzTrans.EndMass = Tool.ConvertAmuUnitToGCMS(mzTrans.EndMass);
            }
            // StartMassRaw is converted directly; only the end values are tested for the negative
            // marker.
            mzTrans.StartMassRaw = Tool.ConvertAmuUnitToGCMS(mzTrans.StartMassRaw);
            if (0 > mzTrans.EndMassRaw)                 // Staticの場合、EndMassRawが負の値でセットされている。
            {
                mzTrans.EndMassRaw = mzTrans.EndMassRaw * -1;// ConvertAmuUnitToGCMS()で負の値をはじくので補正を行う。
                mzTrans.EndMassRaw = Tool.ConvertAmuUnitToGCMS(mzTrans.EndMassRaw);
            }
            else
            {
                mzTrans.EndMassRaw = Tool.ConvertAmuUnitToGCMS(mzTrans.EndMassRaw);
            }
        }

        public override IoModuleResult ConvertToRTimeForSpecifiedEvent(out List<int> newRtList, List<int> rtList, int standardRt, short convertEventNo)
        {
            if (_gcmsRawDataMain == null)
            {
                // newRtList is null when not connected; otherwise the main object fills it.
                newRtList = null;
                return IoModuleResult.E_NOTLOADDATA;
            }
            return _gcmsRawDataMain.ConvertToRTimeForSpecifiedEvent(out newRtList, rtList, standardRt, convertEventNo);
        }

        public override IoModuleResult GetStartEndRTScanNo(short segmentNo, short eventNo, out int startRT, out int endRT, out uint startScanNo, out uint endScanNo)
        {
            // All four outputs start at 0 so they are defined when E_NOTLOADDATA is returned.
            startRT = 0;
            endRT = 0;
            startScanNo = 0;
            endScanNo = 0;

            if (_gcmsRawDataMain == null)
            {
                return IoModuleResult.E_NOTLOADDATA;
            }
            return _gcmsRawDataMain.GetStartEndRTScanNo(segmentNo, eventNo, out startRT, out endRT, out startScanNo, out endScanNo);
        }

        public override IoModuleResult GetConnectedEventInfo(out Dictionary<short, short> dicConnectedEvent, short targetSegmentNo, short targetEventNo, short startSegmentNo, short endSegmentNo)
        {
            dicConnectedEvent = null;
            if (_gcmsRawDataMain == null)
            {
                return IoModuleResult.E_NOTLOADDATA;
            }

            // All numbers are 1-based and the segment range must not be reversed. Example:
            // startSegmentNo 3 with endSegmentNo 2 returns E_INVALIDARG, while 2 to 2 is accepted.
            if (0 >= targetSegmentNo || 0 >= targetEventNo ||
                0 >= startSegmentNo || 0 >= endSegmentNo || startSegmentNo > endSegmentNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            return _gcmsRawDataMain.GetConnectedEventInfo(out dicConnectedEvent, targetSegmentNo, targetEventNo, startSegmentNo, endSegmentNo);
        }

        internal override IoModuleResult GetMultiMC(out List<MassChromatogramObject> massChromList, short mcCount, int startRT, int endRT, List<MzTransition> tranitionList, short eventNo)
        {
            massChromList = new List<MassChromatogramObject>();
            // Extracting several chromatograms in one call is reported as unsupported for this
            // file type, a different code from the E_NOTIMPL members.
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        public override IoModuleResult GetPrecursorList(DdaPrecursorFilter precursorFilter, out PrecursorResultData precursorResultData)
        {
            // Precursor lists, loop tops, subtract-info spectra and same-event scan stepping are
            // not implemented; each returns E_NOTIMPL with a default out value.
            precursorResultData = new PrecursorResultData();
            return IoModuleResult.E_NOTIMPL;
        }

        public override IoModuleResult GetLoopTop(out uint scanNo, int fromRTime)
        {
            scanNo = 0;
            return IoModuleResult.E_NOTIMPL;
        }

        internal override IoModuleResult GetSpcListSpectrumWithSubtractInfo(out MassSpectrumObject spectrum, MassSpecListObject spcList, List<MassSpecSubtractObject> subtractList, bool bProfile)
        {
            spectrum = null;
            return IoModuleResult.E_NOTIMPL;
        }

        public override IoModuleResult GetPreNextScanNoInSameEvent(out uint targetScanNo, uint startScanNo, bool previousSearch)
        {
            targetScanNo = 0;
            return IoModuleResult.E_NOTIMPL;
        }

        public override IoModuleResult ShiftScanOnConnectChrom(uint scanSrcNo, int shift, int startLimitRT, int endLimitRT, ref uint scanDstNo, ref int shiftActual, ref short endActual, ref int rtActual)
        {
            // massParamObj stays null when no file object is connected.
            MassParametersObject massParamObj = null;
            if (_fileObj != null)
            {
                // Fetched by full type name, then cast to GcmsParametersObject in the call below.
                massParamObj = (MassParametersObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.MassParametersObject");
            }

            // The parameters object is passed through even when the file object is absent, in
            // which case it is null.
            return _gcmsRawDataMain.ShiftScanOnConnectChrom(2, (GcmsParametersObject)massParamObj, scanSrcNo, shift, startLimitRT, endLimitRT, ref scanDstNo, ref shiftActual, ref endActual, ref rtActual);
        }

        public override IoModuleResult GetReferenceIonIntensityBySpectrum(MassSpecListObject spcList, int targetMass, int targetEndMass, List<int> identMassList, List<int> identEndMassList, out double targetInt, out List<double> actIntList)
        {
            // Reference-ion intensity is not computed for GCMS data: both overloads return 0, an
            // empty list and E_NOTIMPL.
            targetInt = 0;
            actIntList = new List<double>();
            return IoModuleResult.E_NOTIMPL;
        }

        public override IoModuleResult GetReferenceIonIntensityBySpectrum(MassSpecListObject spcList, int targetMass, int targetEndMass, List<int> identMassList, List<int> identEndMassList, List<short> identEventNoList, out double targetInt, out List<double> actIntList)
        {
            targetInt = 0;
            actIntList = new List<double>();
            return IoModuleResult.E_NOTIMPL;
        }

        public override IoModuleResult GetMICForMzList(MassChromatogramObject chrom, int startRT, int endRT, short segmentNo, short eventNo, IEnumerable<MzTransition> mzTransitionList, bool executesMergingMzRange = false)
        {
            //GCMS生データでは未対応のためE_NOTIMPLを返す
            return IoModuleResult.E_NOTIMPL;
        }


        /// <summary>
        /// Nothing to clear, since GetMICForMzList keeps no cache here.
        /// </summary>
        public override void ClearMICForMzListCash()
        {
            //NOP
        }

        public override IoModuleResult GetSpectrumByScanNoList(out MassSpectrumObject massSpectrum, out List<int> retTimeList, out List<int> loopTimeList, List<uint> averageScanNoList, List<uint> subtractScanNoList, bool bProfile)
        {
            // Scan-list spectra and merged maximum-intensity spectra are not implemented; all
            // outputs are null and E_NOTIMPL is returned.
            massSpectrum = null;
            retTimeList = null;
            loopTimeList = null;
            return IoModuleResult.E_NOTIMPL;
        }

        public override IoModuleResult GetMergedMaximumIntensityMSSpectrum(out MassSpectrumObject massSpectrum, out List<int> retTimeList, out List<int> loopTimeList, List<uint> mergeScanNoList, bool bProfile)
        {
            massSpectrum = null;
            retTimeList = null;
            loopTimeList = null;
            return IoModuleResult.E_NOTIMPL;
        }

    }
}
