/*
 * Presents TLM8080 mass raw data through the common MassRawDataObject API by forwarding almost
 * every request to a Tlm8080RawDataMain engine that ConnectFileObj creates. Caller-facing
 * retention times include the MS detector delay, and the engine works on times without it. Time
 * inputs are therefore reduced by the delay before the engine is called. Chromatograms and times
 * coming back are moved forward again, either through ShiftChromWithDelayTime or by adding the
 * delay. Members the format does not serve return E_NOTIMPL or E_UNSUPPORTEDFILE after giving
 * their out parameters empty or zero values, so callers always get defined outputs.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{
    /// <summary>
    /// Adapter between the MassRawDataObject contract and the TLM8080 engine. It keeps no data of
    /// its own beyond the engine reference and a cached readability state, so its behaviour depends
    /// entirely on the engine and the delay time it reports.
    /// </summary>
    class Tlm8080RawDataObject : MassRawDataObject
    {
        /// <summary>
        /// Becomes this object's storage name in the constructor, so the base class locates the
        /// object's data under this name inside the compound file.
        /// </summary>
        const string STGN_TLM8080RAWDATA = "TLM8080 Raw Data";
        /// <summary>
        /// Name of the stream that SerializeMassParameters reads as raw bytes.
        /// </summary>
        const string STMN_TLM8080_MASSPARAMETERS = "Mass Parameters";

        /// <summary>
        /// Engine that does the actual reading. It is null until ConnectFileObj runs, so every
        /// delegating member assumes that the connection has already happened.
        /// </summary>
        Tlm8080RawDataMain _tlmRawDataMain;
        /// <summary>
        /// 読み込み可能かどうかのフラグ
        /// </summary>
        StateFlag _isReadable;

        /// <summary>
        /// 状態が変更されているかどうか
        /// </summary>
        internal override bool IsModified { get { return false; } }

        /// <summary>
        /// 読み込める状態かどうかを確認する
        /// </summary>
        /// <returns></returns>
        internal override bool IsReadable()
        {
            // Only the first call asks the engine. The Possible or Impossible answer is then
            // cached, and later calls skip IsReadableParam, even if the file contents change
            // afterwards.
            if (_isReadable == StateFlag.Uninitialize)
            {
                if (_tlmRawDataMain.IsReadableParam())
                    _isReadable = StateFlag.Possible;
                else
                    _isReadable = StateFlag.Impossible;
            }
            // Any cached state other than Possible counts as not readable.
            if (_isReadable != StateFlag.Possible)
                return false;
            return true;
        }

        public Tlm8080RawDataObject()
        {
            // Only the storage name is set here; the engine cannot be built until a file object is
            // connected.
            _myStorageName = STGN_TLM8080RAWDATA;
        }

        /// <summary>
        /// 親IOファイルオブジェクトをコネクトする
        /// </summary>
        /// <param name="fileObj"></param>
        public override void ConnectFileObj(FileObject fileObj)
        {
            base.ConnectFileObj(fileObj);
            // Created after the base connection and given _fileObj and this object. Calling any
            // forwarding member before ConnectFileObj would dereference a null engine.
            _tlmRawDataMain = new Tlm8080RawDataMain(_fileObj, this);
        }

        /// <summary>
        /// セグメント数を取得する
        /// </summary>
        /// <returns> セグメント数</returns>
        public override short GetSegmentMax()
        {
            return _tlmRawDataMain.GetSegmentMax();
        }

        /// <summary>
        /// イベント数を取得する
        /// </summary>
        /// <param name="segmentNo">　セグメント番号</param>
        /// <returns>セグメント番号</returns>
        public override short GetEventCount(short segmentNo)
        {
            return _tlmRawDataMain.GetEventCount(segmentNo);
        }

        /// <summary>
        /// スキャン数を取得する
        /// TLMでは、プロダクトイオンとプリカーサのトータルスキャン数を返す
        /// </summary>
        /// <returns>スキャン数</returns>
        public override uint GetTotalScanNumber()
        {
            return _tlmRawDataMain.GetTotalScanNumber();
        }

        /// <summary>
        /// トータルタイムを取得する
        /// </summary>
        /// <returns>トータルタイム</returns>
        public override int GetTotalTime()
        {
            return _tlmRawDataMain.GetTotalTime();
        }

        /// <summary>
        /// リテンションタイム範囲内のエベントの中で最大のTICを
        /// クロマトグラムリストを用いて作成する。
        /// </summary>
        /// <param name="chrom">格納クロマトグラムクラス</param>
        /// <param name="startRT">開始リテンションタイム</param>
        /// <param name="endRT">終了リテンションタイム</param>
        /// <param name="eventNo">イベント番号</param>
        /// <returns>エラーコード</returns>
        /// <remarks>
        /// 設計書番号   設計2-GA67-0070-DPK-OS16a SW-003-1
        /// LC/MSムービー表示機能設計書 Ver1.00
        /// PrintVer1.00
        /// </remarks>
        public override IoModuleResult GetTIC(MassChromatogramObject chrom, int startRT, int endRT, short eventNo)
        {
            //MSディテクタ遅延時間を取得
            int delayTime = 0;
            // Every later step is guarded by Tool.Succeeded. If reading the delay fails, no
            // chromatogram is built and this failure status is returned unchanged.
            IoModuleResult retStatus = _tlmRawDataMain.GetMSDetectorDelayTime(ref delayTime);

            //取得したディレイタイムでAPI指定のスタートタイムとエンドタイムをいじる
            if (Tool.Succeeded(retStatus))
            {
                // Moves the requested window onto the engine's time scale. For example, a delay of
                // 500 and a window of 10000–20000 becomes 9500–19500 before the engine is queried.
                startRT -= delayTime;
                endRT -= delayTime;
            }

            if (Tool.Succeeded(retStatus))
            {
                // The engine fills chrom from the delay-free window.
                retStatus = _tlmRawDataMain.GetTIC(chrom, startRT, endRT, eventNo);
            }

            if (Tool.Succeeded(retStatus))
            {
                // Puts the delay back onto the chromatogram, so the caller sees times on the same
                // scale it asked in. Skipping this would leave every point early by delayTime.
                retStatus = _tlmRawDataMain.ShiftChromWithDelayTime(chrom, delayTime);
            }

            return retStatus;
        }

        /// <summary>
        /// リテンションタイム範囲内のエベントの指定したマスクロマトグラムを
        /// クロマトグラムリストを用いて作成する。
        /// </summary>
        /// <param name="chrom">格納クロマトグラムクラス</param>
        /// <param name="startRT">開始リテンションタイム</param>
        /// <param name="endRT">終了リテンションタイム</param>
        /// <param name="micPageId">ＭＩＣページ(1～)</param>
        /// <param name="eventNo">イベント番号</param>
        /// <returns>エラーコード</returns>
        /// <remarks>
        /// 設計書番号   設計2-GA67-0070-DPK-OS16a SW-003-1
        ///  LC/MSムービー表示機能設計書 Ver1.00
        /// PrintVer1.00
        /// </remarks>
        public override IoModuleResult GetMIC(MassChromatogramObject chrom, int startRT, int endRT, int micPageId,
            short eventNo)
        {
            // MIC is rejected for this format, and chrom is left untouched.
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// リテンションタイム範囲内のエベントの指定したマスクロマトグラムを
        /// クロマトグラムリストを用いて作成する。
        ///   micPageIdとして 1 or 2を受付け、 1-8 の範囲のレンジを選ぶ。
        /// </summary>
        /// <param name="chrom">格納クロマトグラムクラス</param>
        /// <param name="startRT">開始リテンションタイム</param>
        /// <param name="endRT">終了リテンションタイム</param>
        /// <param name="rt">リテンションタイム</param>
        /// <param name="micPageId">ＭＩＣページ(1～)</param>
        /// <param name="eventNo">イベント番号</param>
        /// <returns>エラーコード</returns>
        public override IoModuleResult GetMICbyRT(MassChromatogramObject chrom, int startRT, int endRT, int rt,
            int micPageId, short eventNo)
        {
            // The by-RT variant is rejected the same way, whatever page or event is given.
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// リテンションタイム範囲内のＥＩＣ用クロマトグラムを作成する。
        ///　⇒ リテンションタイム範囲内のエベントの指定したマスクロマトグラム,MRMトランジション
        /// </summary>
        /// <param name="chrom">格納クロマトグラムクラス</param>
        /// <param name="startRT">開始リテンションタイム</param>
        /// <param name="endRT">終了リテンションタイム</param>
        /// <param name="mzTrans">トランジション情報</param>
        /// <param name="setMassRangeOnMRM">MRMマルチレンジの使用</param>
        /// <returns>エラーコード</returns>
        /// PGD_J19-0285
        public override IoModuleResult GetMC(MassChromatogramObject chrom, int startRT, int endRT,
            MzTransition mzTrans, bool setMassRangeOnMRM = false)
        {
            //MSディテクタ遅延時間を取得
            int delayTime = 0;
            // Same three-step pattern as GetTIC: read the delay, shift the window, query, then
            // shift the result back. Each step runs only if the previous one succeeded.
            IoModuleResult retStatus = _tlmRawDataMain.GetMSDetectorDelayTime(ref delayTime);

            //取得したディレイタイムでAPI指定のスタートタイムとエンドタイムをいじる
            if (Tool.Succeeded(retStatus))
            {
                startRT -= delayTime;
                endRT -= delayTime;
            }

            if (Tool.Succeeded(retStatus))
            {
                // setMassRangeOnMRM is passed through unchanged; only the times are adjusted here.
                retStatus = _tlmRawDataMain.GetMC(chrom, startRT, endRT, mzTrans, setMassRangeOnMRM);
            }

            if (Tool.Succeeded(retStatus))
            {
                // Without this shift the extracted chromatogram would sit delayTime earlier than
                // the window the caller requested.
                retStatus = _tlmRawDataMain.ShiftChromWithDelayTime(chrom, delayTime);
            }

            return retStatus;
        }

        /// <summary>
        /// 指定RT（指定スキャン）からスペクトルを算出
        ///  QA01874 対応
        /// </summary>
        public override IoModuleResult GetSpectrum(out MassSpectrumObject spectrum, int rt, short eventNo, bool bProfile)
        {
            // Set first so the out parameter is null whenever an early step fails.
            spectrum = null;
            //MSディテクタ遅延時間を取得
            int delayTime = 0;
            IoModuleResult retStatus = _tlmRawDataMain.GetMSDetectorDelayTime(ref delayTime);

            //取得したディレイタイムでAPI指定のスタートタイムとエンドタイムをいじる
            if (Tool.Succeeded(retStatus))
            {
                // Only the lookup time is shifted. No delay adjustment is applied afterwards to
                // the returned spectrum.
                rt -= delayTime;
            }

            if (Tool.Succeeded(retStatus))
            {
                // bProfile is not forwarded, so the engine decides the profile or centroid form on
                // its own.
                retStatus = _tlmRawDataMain.GetSpectrum(out spectrum, rt, eventNo);
            }

            return retStatus;
        }

        /// <summary>
        /// 指定のスキャンで使用したレンジ範囲を用いて、スペクトルを算出
        /// </summary>
        public override IoModuleResult GetSpectrumByScan(out MassSpectrumObject spectrum, uint scanNo, bool bProfile)
        {
            // A scan number does not depend on time, so no delay correction is needed. bProfile is
            // not passed on here either.
            return _tlmRawDataMain.GetSpectrumByScan(out spectrum, scanNo);
        }

        /// <summary>
        /// スペクトルリストのスペクトルを、スペクトル算出条件を使用して算出する
        /// </summary>
        /// <param name="spectrum">取得したスペクトル</param>
        /// <param name="spcList">スペクトルリスト</param>
        /// <param name="averagedScanList">平均化したスキャンNoのリスト</param>
        /// <param name="retTimeList">平均化したスキャンNoのRTのリスト</param>
        /// <param name="loopTimeList">平均化したスキャンNoのループのリスト</param>
        /// <param name="bProfile">プロファイルの選択（True:Profile、False:Centroid）</param>
        /// <returns>エラーコード</returns>
        /// <remarks>
        /// 設計書番号PGD_J19-0139
        /// </remarks>
        public override IoModuleResult GetSpcListSpectrum(out MassSpectrumObject spectrum, MassSpecListObject spcList, bool bProfile, List<uint> averagedScanList = null, List<int> retTimeList = null, List<int> loopTimeList = null)
        {
            // Ensures spectrum is null on every failure path, including a null list.
            spectrum = null;

            // A null list is rejected before any file access or delay lookup.
            if (spcList == null)
                return IoModuleResult.E_INVALIDARG;
            // The delay shift below modifies this clone, so the caller's list keeps its original,
            // delay-including times.
            MassSpecListObject copyMassSpecList = spcList.Clone();

            //MSディテクタ遅延時間を取得
            int delayTime = 0;
            IoModuleResult retStatus = _tlmRawDataMain.GetMSDetectorDelayTime(ref delayTime);

            //取得したディレイタイムでAPI指定のスタートタイムとエンドタイムをいじる
            if (Tool.Succeeded(retStatus))
            {
                // All three times of both the raw and the background window are moved by the same
                // amount. With a delay of 500, a top time of 12000 becomes 11500.
                copyMassSpecList.RawSpc.TopRetentionTime -= delayTime;
                copyMassSpecList.RawSpc.StartRetentionTime -= delayTime;
                copyMassSpecList.RawSpc.EndRetentionTime -= delayTime;
                copyMassSpecList.BackSpc.TopRetentionTime -= delayTime;
                copyMassSpecList.BackSpc.StartRetentionTime -= delayTime;
                copyMassSpecList.BackSpc.EndRetentionTime -= delayTime;
            }

            if (Tool.Succeeded(retStatus))
            {
                // The optional averaged-scan, retention-time and loop lists are not forwarded and
                // are never filled here.
                retStatus = _tlmRawDataMain.GetSpcListSpectrum(out spectrum, copyMassSpecList);
            }

            return retStatus;
        }

        /// <summary>
        /// ディレイタイムを取得する
        /// </summary>
        public override IoModuleResult GetInternalDelayTime(out int delayTime)
        {
            // A ref argument must already be assigned, and the value also serves as the out result
            // if the engine leaves it alone. The delay is returned raw, without any conversion.
            delayTime = 0;
            return _tlmRawDataMain.GetMSDetectorDelayTime(ref delayTime);
        }

        /// <summary>
        /// スキャン番号からリテンションタイムを取得する
        /// </summary>
        public override IoModuleResult ScanToRTime(out int rt, uint scanNo)
        {
            // This runs in the opposite direction to the time-to-scan methods. The engine first
            // gives the delay-free time, and the delay is added afterwards. For example, a stored
            // 9500 with a delay of 500 is reported as 10000.
            IoModuleResult retStatus = _tlmRawDataMain.ScanToRTime(out rt, scanNo);
            int delayTime = 0;
            if (Tool.Succeeded(retStatus))
            {
                retStatus = _tlmRawDataMain.GetMSDetectorDelayTime(ref delayTime);
            }
            if (Tool.Succeeded(retStatus))
            {
                // Done only when both calls succeeded. If the delay lookup fails, rt keeps the
                // engine's value without the delay, next to the failure status.
                rt += delayTime;
            }

            return retStatus;
        }

        /// <summary>
        /// リテンションタイムからスキャン番号を取得する
        /// </summary>
        public override IoModuleResult RTimeToScan(out uint scanNo, int rt, short eventNo)
        {
            // Defined result for the case where reading the delay fails.
            scanNo = 0;

            //MSディテクタ遅延時間を取得
            int delayTime = 0;
            IoModuleResult retStatus = _tlmRawDataMain.GetMSDetectorDelayTime(ref delayTime);

            //取得したディレイタイムでAPI指定のスタートタイムとエンドタイムをいじる
            if (Tool.Succeeded(retStatus))
            {
                // Converts the caller's time to the engine scale. This keeps
                // ScanToRTime(RTimeToScan(t)) on the same scale as t.
                rt -= delayTime;
            }

            if (Tool.Succeeded(retStatus))
            {
                // The engine resolves the shifted time to a scan within eventNo.
                retStatus = _tlmRawDataMain.RTimeToScan(out scanNo, rt, eventNo);
            }

            return retStatus;
        }

        /// <summary>
        /// 指定された範囲のスキャン番号リストを取得する
        /// </summary>
        public override IoModuleResult RTimeToScan(out IList<uint> scanNos, int startRT, int endRT, IEnumerable<short> eventNos)
        {
            //NotImpl
            scanNos = new List<uint>();
            // The range variant returns an empty list together with E_NOTIMPL.
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// リテンションタイムから対応するセグメント番号を取得する
        /// </summary>
        public override IoModuleResult RTimeToSegment(out short segmentNo, int rt)
        {
            // Stays 0 if reading the delay fails.
            segmentNo = 0;

            //MSディテクタ遅延時間を取得
            int delayTime = 0;
            IoModuleResult retStatus = _tlmRawDataMain.GetMSDetectorDelayTime(ref delayTime);

            //取得したディレイタイムでAPI指定のスタートタイムとエンドタイムをいじる
            if (Tool.Succeeded(retStatus))
            {
                rt -= delayTime;
            }

            if (Tool.Succeeded(retStatus))
            {
                // Segments are looked up on the delay-free time scale.
                retStatus = _tlmRawDataMain.RTimeToSegment(out segmentNo, rt);
            }

            return retStatus;
        }

        /// <summary>
        /// セグメント番号からリテンションタイムの開始時間・終了時間を取得する
        /// </summary>
        public override IoModuleResult SegmentToRTime(out int startRT, out int endRT, short segmentNo)
        {
            // The segment's stored bounds come first. The delay is fetched only if this call
            // succeeded.
            IoModuleResult retStatus = _tlmRawDataMain.SegmentToRTime(out startRT, out endRT, segmentNo);

            //MSディテクタ遅延時間を取得
            int delayTime = 0;

            if (Tool.Succeeded(retStatus))
            {
                retStatus = _tlmRawDataMain.GetMSDetectorDelayTime(ref delayTime);
            }

            if (Tool.Succeeded(retStatus))
            {
                // Both bounds move forward by the delay. A stored segment of 0–30000 with a delay
                // of 500 is reported as 500–30500.
                startRT += delayTime;
                endRT += delayTime;
            }

            return retStatus;
        }

        /// <summary>
        /// 指定したセグメント内のイベント番号を取得する
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <param name="eventIndex"></param>
        /// <returns></returns>
        public override short GetEventNo(short segmentNo, short eventIndex)
        {
            // Forwarded with no delay handling, since neither argument is a time.
            return _tlmRawDataMain.GetEventNo(segmentNo, eventIndex);
        }

        /// <summary>
        /// 次のスキャンを取得する
        /// </summary>
        public override uint GetNextScanNo(uint scanNo, short direction, short eventNo)
        {
            // Always returns 0, whatever the scan number, direction or event.
            return 0;
        }

        /// <summary>
        /// 質量校正ファイルをシリアライズ化する
        /// </summary>
        /// <returns>バイト配列</returns>
        public override byte[] SerializeMassParameters()
        {
            // Stays null unless the stream is opened and read, so a null return means the
            // parameters could not be obtained.
            byte[] byteArray = null;
            IStream stream;

            // Both the status and a non-null stream are required before reading.
            if (Tool.Succeeded(GetStream(STMN_TLM8080_MASSPARAMETERS, out stream)) && stream != null)
            {
                // Reads the entire stream content into a new array.
                byteArray = CompoundFile.ReadStream(stream);
            }

            // Runs whether or not the read happened, handing CloseStream whatever GetStream left
            // in the out parameter.
            CloseStream(stream);
            stream = null;

            return byteArray;
        }

        /// <summary>
        /// リテンションタイム範囲内のエベントの指定したマスクロマトグラムを
        /// クロマトグラムリストを用いて作成する。
        /// このリテンションタイムはMLAP OF画面よりコールお願いしたい。。。
        /// </summary>
        /// <param name="massChrom">格納クロマトグラムクラス</param>
        /// <param name="startRT">開始リテンションタイム</param>
        /// <param name="endRT">終了リテンションタイム</param>
        /// <param name="rt">リテンションタイム</param>
        /// <param name="mzTrans">マスフラグメントトランジション情報</param>
        /// <returns>エラーコード</returns>
        public override IoModuleResult GetMCbyRT(MassChromatogramObject massChrom, int startRT, int endRT, int rt,
            MzTransition mzTrans)
        {
            //MSディテクタ遅延時間を取得
            int delayTime = 0;
            // Same guarded pattern as GetMC, with a third time to adjust.
            IoModuleResult retStatus = _tlmRawDataMain.GetMSDetectorDelayTime(ref delayTime);
            //取得したディレイタイムでAPI指定のスタートタイムとエンドタイムをいじる
            if (Tool.Succeeded(retStatus))
            {
                // The window and the reference rt are all shifted by the same delay. With a delay
                // of 500, a window of 10000–20000 and an rt of 15000 become 9500–19500 and 14500.
                startRT -= delayTime;
                endRT -= delayTime;
                rt -= delayTime;
            }

            if (Tool.Succeeded(retStatus))
            {
                retStatus = _tlmRawDataMain.GetMCbyRT(massChrom, startRT, endRT, rt, mzTrans);
            }

            if (Tool.Succeeded(retStatus))
            {
                // Returns the chromatogram to the caller's time scale, as in GetTIC and GetMC.
                retStatus = _tlmRawDataMain.ShiftChromWithDelayTime(massChrom, delayTime);
            }

            return retStatus;
        }

        /// <summary>
        /// 機能VVVの平均スペクトル取得処理
        /// </summary>
        /// <param name="massSpectrum">結果の平均化ｽﾍﾟｸﾄﾙ</param>
        /// <param name="scanNoList">指定した複数のスキャン番号リスト</param>
        /// <param name="isCentroid">取得データの指定（True:Centroid、False:Profile）</param>
        /// <param name="retTimeList">平均化したスキャンNoのRTのリスト</param>
        /// <param name="loopTimeList">平均化したスキャンNoのループのリスト</param>
        /// <returns>エラーコード</returns>
        /// <remarks>
        /// PGD_J19-0139
        /// </remarks>
        public override IoModuleResult GetAveragedScanData(out MassSpectrumObject massSpectrum, List<uint> scanNoList,
            bool isCentroid, List<int> retTimeList, List<int> loopTimeList, bool bProfile)
        {
            // isCentroid and both time lists are forwarded, but bProfile is not. Scan numbers need
            // no delay correction.
            return _tlmRawDataMain.GetAveragedScanData(out massSpectrum, scanNoList, isCentroid, retTimeList,
                loopTimeList);
        }

        public override IoModuleResult OnMemoryRawData()
        {
            // Forwarded directly to the engine; OffMemoryRawData below is its counterpart.
            return _tlmRawDataMain.OnMemoryRawData();
        }

        public override void OffMemoryRawData()
        {
            // Forwarded without any result status.
            _tlmRawDataMain.OffMemoryRawData();
        }

        public override IoModuleResult GetParentScanList(out List<uint[]> parentAveragedScanList, uint[] averagedScan)
        {
            parentAveragedScanList = new List<uint[]>();
            // Outputs an empty list together with E_NOTIMPL.
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Does nothing for this format.
        /// </summary>
        public override void ReleaseLargeMemory()
        {
        }

        internal override IoModuleResult GetDependentScanList(int startRT, int endRT, short eventNo, int precursorMz,
            out List<uint> dependentScanList)
        {
            dependentScanList = new List<uint>();
            // Reports success with an empty list. Callers cannot tell this apart from a range that
            // contains no dependent scans.
            return IoModuleResult.S_OK;
        }

        // ------------------------------------------------
        //  指定した測定時間範囲内のプリカーサーm/z値リストを返す。
        //  - DDAのdependent取り込みリストの生成用。
        // ------------------------------------------------
        internal override IoModuleResult GetPrecursorListForDependent(int startRT, int endRT, short eventNo,
            out List<int> precursorMzAry)
        {
            precursorMzAry = new List<int>();
            // Likewise reports S_OK with no precursors, whatever the time range and event.
            return IoModuleResult.S_OK;
        }

        internal override IoModuleResult GetMultiMC(out List<MassChromatogramObject> massChromList, short mcCount,
            int startRT, int endRT, List<MzTransition> tranitionList, short eventNo)
        {
            massChromList = new List<MassChromatogramObject>();
            // Rejected as an unsupported file, with an empty chromatogram list.
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// イベント指定でRTimeを合わせる用API
        /// 本当はLoopでも使いたいが、リテンションタイムのみの引数で指示されるようで、
        /// スキャン番号を使い調整＋差分補間をまとめる。RTimeで指定するからにはそう言うことなのだろう。。。。
        /// AcquisitionModeからの移植 CalcRetintionTimeForMRMSetting
        /// </summary>
        /// <param name="newRtList"></param>
        /// <param name="rtList">RTimeのリスト（計算済み）</param>
        /// <param name="standardRt">標準に合わせるRTime</param>
        /// <param name="convertEventNo">変換したいイベント番号</param>
        /// <returns>計算の結果、変換されたRTリスト</returns>
        public override IoModuleResult ConvertToRTimeForSpecifiedEvent(out List<int> newRtList, List<int> rtList, int standardRt,
            short convertEventNo)
        {
            // The output is a copy of rtList with unchanged values. A null rtList makes the List
            // constructor throw ArgumentNullException before E_NOTIMPL can be returned.
            newRtList = new List<int>(rtList);
            return IoModuleResult.E_NOTIMPL;
        }

        public override IoModuleResult ShiftScanOnConnectChrom(uint scanSrcNo, int shift, int startLimitRT, int endLimitRT,
            ref uint scanDstNo, ref int shiftActual, ref short endActual, ref int rtActual)
        {
            // All ref outputs are zeroed before E_NOTIMPL is returned, so callers do not keep
            // stale values.
            scanDstNo = 0;
            shiftActual = 0;
            endActual = 0;
            rtActual = 0;

            return IoModuleResult.E_NOTIMPL;
        }

        // ------------------------------------
        //  セグメント番号、イベント番号から、
        //    開始RT,終了RT, 開始scanNo, 終了scanNo を返す
        //  →これを使って上層でスキャンデータをとってくる
        // ------------------------------------
        public override IoModuleResult GetStartEndRTScanNo(short segmentNo, short eventNo, out int startRT, out int endRT,
            out uint startScanNo, out uint endScanNo)
        {
            // Zeroed first, although the three calls below overwrite all four outputs.
            startRT = 0;
            endRT = 0;
            startScanNo = 0;
            endScanNo = 0;

            //内部でディレイタイム考慮はしないようにRTdelay正規URFはこのAPI結果を利用して
            //getStartEndRTScanNo関数をコールすることになっている。
            //そのため、処理を増やす方向で考える
            SegmentToRTime(out startRT, out endRT, segmentNo);
            // SegmentToRTime has already added the delay, and RTimeToScan subtracts it again. The
            // scan lookups therefore see the stored segment times, and the reported times still
            // include the delay.
            RTimeToScan(out startScanNo, startRT, eventNo);
            RTimeToScan(out endScanNo, endRT, eventNo);

            // The statuses of the three calls are not examined before S_OK is returned.
            return IoModuleResult.S_OK;
        }

        public override IoModuleResult GetPrecursorList(DdaPrecursorFilter precursorFilter,
            out PrecursorResultData precursorResultData)
        {
            // An empty result object is handed back with E_NOTIMPL.
            precursorResultData = new PrecursorResultData();
            return IoModuleResult.E_NOTIMPL;
        }

        public override IoModuleResult GetLoopTop(out uint scanNo, int rt)
        {
            // Scan 0 together with E_NOTIMPL.
            scanNo = 0;
            return IoModuleResult.E_NOTIMPL;
        }

        internal override IoModuleResult GetSpcListSpectrumWithSubtractInfo(out MassSpectrumObject spectrum,
            MassSpecListObject spcList, List<MassSpecSubtractObject> subtractList, bool bProfile)
        {
            // A null spectrum together with E_NOTIMPL; the subtract list is not read.
            spectrum = null;
            return IoModuleResult.E_NOTIMPL;
        }

        public override IoModuleResult GetPreNextScanNoInSameEvent(out uint targetScanNo, uint startScanNo,
            bool previousSearch)
        {
            // No search is done; the target scan is 0.
            targetScanNo = 0;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// 指定したスペクトルリスト内にターゲットのマススキャンで変動があるか
        /// </summary>
        /// <param name="spcList"></param>
        /// <param name="targetMass"></param>
        /// <param name="targetEndMass"></param>
        /// <param name="identMassList"></param>
        /// <param name="identEndMassList"></param>
        /// <param name="targetInt"></param>
        /// <param name="actIntList"></param>
        /// <returns></returns>
        public override IoModuleResult GetReferenceIonIntensityBySpectrum(MassSpecListObject spcList, int targetMass,
            int targetEndMass, List<int> identMassList, List<int> identEndMassList, out double targetInt,
            out List<double> actIntList)
        {
            // Zero intensity and an empty list, whatever the masses given.
            targetInt = 0;
            actIntList = new List<double>();
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// 引数のマスフラグメントリスト内にターゲットのマススキャンで変動があるか
        /// </summary>
        /// <param name="spcList"></param>
        /// <param name="targetMass"></param>
        /// <param name="targetEndMass"></param>
        /// <param name="identMassList"></param>
        /// <param name="identEndMassList"></param>
        /// <param name="identEventNoList"></param>
        /// <param name="targetInt"></param>
        /// <param name="actIntList"></param>
        /// <returns></returns>
        public override IoModuleResult GetReferenceIonIntensityBySpectrum(MassSpecListObject spcList, int targetMass,
            int targetEndMass, List<int> identMassList, List<int> identEndMassList, List<short> identEventNoList,
            out double targetInt, out List<double> actIntList)
        {
            // The event-list overload returns the same empty result.
            targetInt = 0;
            actIntList = new List<double>();
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// 指定時間・指定イベント, mass dataCache,機能GGGの複数MIC(複数質量範囲)を一気に取る。
        /// </summary>
        /// <param name="chrom"></param>
        /// <param name="startRT"></param>
        /// <param name="endRT"></param>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <param name="mzTransitionList"></param>
        /// <param name="executesMergingMzRange">マスレンジをマージするか</param>
        /// <returns></returns>
        public override IoModuleResult GetMICForMzList(MassChromatogramObject chrom, int startRT, int endRT, short segmentNo,
            short eventNo, IEnumerable<MzTransition> mzTransitionList, bool executesMergingMzRange = false)
        {
            // Returns E_NOTIMPL and leaves chrom unchanged.
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        ///  Cashの解除
        /// </summary>
        public override void ClearMICForMzListCash()
        {
        }

        /// <summary>
        /// Returns E_NOTIMPL without reading either scan list.
        /// </summary>
        public override IoModuleResult GetSpectrumByScanNoList(out MassSpectrumObject massSpectrum, out List<int> retTimeList,
            out List<int> loopTimeList, List<uint> averageScanNoList, List<uint> subtractScanNoList, bool bProfile)
        {
            // Unlike most members here, the lists are set to null, not empty, so callers must
            // check for null.
            massSpectrum = null;
            retTimeList = null;
            loopTimeList = null;
            return IoModuleResult.E_NOTIMPL;
        }

        public override IoModuleResult GetMergedMaximumIntensityMSSpectrum(out MassSpectrumObject massSpectrum,
            out List<int> retTimeList, out List<int> loopTimeList, List<uint> mergeScanNoList, bool bProfile)
        {
            // Also null outputs with E_NOTIMPL, matching GetSpectrumByScanNoList.
            massSpectrum = null;
            retTimeList = null;
            loopTimeList = null;
            return IoModuleResult.E_NOTIMPL;
        }
    }
}
