/*
 * Computes column-performance figures for each peak of a chromatogram peak table. These are plate
 * numbers and plate heights by several width definitions, resolution against the previous counted
 * peak, k', separation factor and three tailing factors. Callers set the conditions with SetParam
 * and the peaks with SetPeakTable, both kept as clones, then call Update, which writes results
 * into those internal copies, and read them back with GetResultTable. For each eligible peak,
 * GetPreviousPeak finds the nearest earlier eligible peak, and SetErrorFlag turns the boundary
 * error bits of both peaks into a mask and marks ColchkErrFlag. Update then forces each figure
 * whose mask bit is set to zero instead of computing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Generic.Param;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// クロマトカラムチェッククラス
    /// </summary>
    class MassColumnPerformance
    {
        
        /// <summary>
        /// Bits of the mask SetErrorFlag builds for each peak; Update tests each one to decide
        /// whether the matching figure is computed or set to 0.
        /// </summary>
        private readonly UInt32 ERRFLG_PLATENUM_USP   = 0x00000001; //!<USP理論段数錯誤フラグ
        private readonly UInt32 ERRFLG_PLATENUM_EMG   = 0x00000002; //!<Glueckauf理論段数錯誤フラグ
        private readonly UInt32 ERRFLG_PLATENUM_DAB   = 0x00000004; //!<DIN-Ph.Eur.DAB理論段数錯誤フラグ
        private readonly UInt32 ERRFLG_PLATENUM_USER  = 0x00000008; //!<UserSet理論段数錯誤フラグ
        private readonly UInt32 ERRFLG_RESOLUTION_USP = 0x00000010; //!<USP分離度錯誤フラグ
        private readonly UInt32 ERRFLG_RESOLUTION_EMG = 0x00000020; //!<Glueckauf分離度錯誤フラグ
        private readonly UInt32 ERRFLG_RESOLUTION_DAB = 0x00000040; //!<DIN-Ph.Eur.DAB分離度錯誤フラグ
        private readonly UInt32 ERRFLG_RESOLUTION_USER= 0x00000080; //!<UserSet分離度錯誤フラグ
        private readonly UInt32 ERRFLG_RESOLUTION_AH  = 0x00000100; //!<AHの分離度錯誤フラグ
        /// <summary>
        /// Union of the five resolution bits 0x10 to 0x100, set together when a peak has no
        /// previous eligible peak.
        /// </summary>
        private readonly UInt32 ERRFLG_RESOLUTION_ALLBIT = 0x000001F0; //!<分離度錯誤フラグ全ビット
        private readonly UInt32 ERRFLG_SEPARATION     = 0x00000200; //!<分離係数異常フラグ関連
        private readonly UInt32 ERRFLG_TAILING        = 0x00000400; //!<Tailing係数関連
        private readonly UInt32 ERRFLG_TAILING10      = 0x00000800; //!<T5条件のないTailing係数関連
        private readonly UInt32 ERRFLG_TAILING_USER   = 0x00001000; //!<UserSetTailing係数関連
        
        /// <summary>
        /// Masks tested against a peak's PeaktErr; each start/end pair is checked together, so an
        /// error at either boundary counts as a failure of that width.
        /// </summary>
        private readonly UInt16 PKTERR_T5_S             = 0x0001; //!<T5の開始エラー
	    private readonly UInt16 PKTERR_T5_E             = 0x0002; //!<T5の終了エラー
        private readonly UInt16 PKTERR_T10_S            = 0x0004; //!<T10の開始エラーフラグ
        private readonly UInt16 PKTERR_T10_E            = 0x0008; //!<T10の終了エラーフラグ
        private readonly UInt16 PKTERR_T50_S            = 0x0010; //!<T50の開始エラーフラグ
        private readonly UInt16 PKTERR_T50_E            = 0x0020; //!<T50の終了エラーフラグ
        private readonly UInt16 PKTERR_USP_S            = 0x0040; //!<USPの開始エラーフラグ
        private readonly UInt16 PKTERR_USP_E            = 0x0080; //!<USPの終了エラーフラグ
	    private readonly UInt16 PKTERR_USER_PLATE_S     = 0x0100; //!<UserSet理論段数開始エラー
	    private readonly UInt16 PKTERR_USER_PLATE_E     = 0x0200; //!<UserSet理論段数終了エラー
	    private readonly UInt16 PKTERR_USER_TAILING_S   = 0x0400; //!<UserSetテーリング係数開始エラー
	    private readonly UInt16 PKTERR_USER_TAILING_E   = 0x0800; //!<UserSetテーリング係数終了エラー
        private readonly UInt16 PKTERR_USER_RESOL_S     = 0x1000; //!<UserSet分離度開始エラーフラグ
        private readonly UInt16 PKTERR_USER_RESOL_E     = 0x2000; //!<UserSet分離度終了エラーフラグ

        // カラムチェック用
        private List<MassPeakTable> _peakDataList; //!<カラムチェック後の固定長ピークテーブル
        /// <summary>
        /// Clone taken by SetParam; null until then or after Initialize, in which case Update
        /// returns E_FAIL.
        /// </summary>
        private ColPerfomParam _colPerformParam;

        /// <summary>
        /// Together with IdentPeakFlag == 1, makes CheckPeak skip peaks whose IdNo is zero or
        /// below.
        /// </summary>
        private bool _bIdPeak;

        /// <summary>
        /// データ初期化
        /// </summary>
        public IoModuleResult Initialize()
        {
            // Clears both inputs so Update and GetResultTable return E_FAIL until new data is set;
            // _bIdPeak keeps its last value.
            this._peakDataList = null;
            this._colPerformParam = null;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// カラムチェック条件をset
        /// </summary>
        /// <param name="pColPerformParam">[in]カラムチェック条件データ</param>
        public IoModuleResult SetParam(ColPerfomParam pColPerformParam)
        {
            if (pColPerformParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // Stored as a clone so later edits by the caller do not change the conditions Update
            // uses.
            this._colPerformParam = pColPerformParam.Clone();
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// ピークテーブルをset
        /// </summary>
        /// <param name="pPeakData">[in/out]ピークテーブルデータ(固定長）</param>
        /// <param name="bIDPeak">[in]指定ピークのみを計算対象とするか</param>
        public IoModuleResult SetPeakTable(List<MassPeakTable> pPeakData, bool bIDPeak)
        {
            // The list is replaced before the null check, so a null argument leaves an empty list:
            // Update then returns S_FALSE, GetResultTable returns S_OK with no rows, and _bIdPeak
            // is left unchanged.
            this._peakDataList = new List<MassPeakTable>();
            if (pPeakData == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            foreach (MassPeakTable data in pPeakData)
            {
                // Update writes its results into these clones, not into the caller's entries.
                this._peakDataList.Add(data.Clone());
            }

            this._bIdPeak = bIDPeak;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// カラムチェック
        /// </summary>
        public IoModuleResult GetResultTable(out List<MassPeakTable> peakDataList)
        {
            // The out list is non-null even when E_FAIL is returned.
            peakDataList = new List<MassPeakTable>();
            if (this._peakDataList == null)
            {
                return IoModuleResult.E_FAIL;
            }

            foreach (MassPeakTable data in this._peakDataList)
            {
                // Results are handed out as Clone() results, so the returned list is separate from
                // the internal one used by a later Update.
                peakDataList.Add(data.Clone());
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// カラムチェック計算
        /// </summary>
        public IoModuleResult Update()
        {
            // All working values are per peak; they are overwritten for every eligible peak, and
            // the Pre* values are reset to 0 when there is no previous peak.
            double DeadTime = 0;
            double RetentionTime = 0;
            double PreRetentionTime = 0;
            double Width_USP = 0;
            double Width_AH = 0;
            double Width_DAB = 0;
            double Width_EMG = 0;
            double Width_T5 = 0;
            double Width_USER = 0;
            double Width_USER_Resol = 0;
            double PreWidth_USP = 0;
            double PreWidth_AH = 0;
            double PreWidth_EMG = 0;
            double PreWidth_DAB = 0;
            double PreWidth_USER = 0;
            double One_Half_Width_EMG_5 = 0;
            double One_Half_Width_EMG_10 = 0;
            double Latter_Half_Width_EMG_10 = 0;
            double Width_USER_Tailing = 0;
            double One_Half_Width_USER = 0;
            double Plate = 0;
            double Plate_EMG = 0;
            double Plate_DAB = 0;
            double Plate_DAB2 = 0;
            double Plate_AH = 0;
            double Plate_USER = 0;
            double Height = 0;
            double Height_EMG = 0;
            double Height_DAB = 0;
            double Height_DAB2 = 0;
            double Height_AH = 0;
            double Height_USER = 0;
            double Resolution = 0;
            double ResolutionEMG = 0;
            double ResolutionDAB = 0;
            double ResolutionAH = 0;
            double ResolutionUSER = 0;
            double KPrimeValue = 0;
            double SparatFactValue = 0;
            double TailingFactValue = 0;
            double TailingFactor_10 = 0;
            double TailingFactor_User = 0;
            // Error mask for the current peak; SetErrorFlag resets it to 0 before building it, so
            // bits do not carry over from one peak to the next.
            UInt32 FenKind_Old = 0;
            MassPeakTable prePeak = null;
            IoModuleResult ret = IoModuleResult.S_OK;

            // SetParam and SetPeakTable must both have been called since the last Initialize.
            if ((this._peakDataList == null) || (this._colPerformParam == null))
            {
                return IoModuleResult.E_FAIL;
            }
            if (this._peakDataList.Count == 0)
            {
                return IoModuleResult.S_FALSE;
            }
            // デッドタイム取得
            DeadTime = this.GetDeadTime();

            // The dead time is read once before this loop. The index is carried along so
            // GetPreviousPeak can search backwards from this position.
            foreach (var item in this._peakDataList.Select((pPeak, index) => new { pPeak, index }))
            {
                // ピーク情報のPeakFlagでチェックを行う
                if (!this.CheckPeak(item.pPeak))
                {
                    // Skipped peaks keep whatever result fields they already had; nothing is
                    // written to them.
                    continue;
                }

                // The previous peak is the nearest earlier entry that also passes CheckPeak, not
                // simply the entry before; for the first eligible peak it is null.
                prePeak = null;

                // パラメータセット
                prePeak = this.GetPreviousPeak((Int16)item.index);

                // エラーフラグ取得
                SetErrorFlag(item.pPeak, prePeak, ref FenKind_Old);

                //リテンションタイム
                RetentionTime = item.pPeak.Rt;

                // Each width is the end time minus the start time of that definition's boundaries
                // on the peak; a zero or negative width makes the later formulas return 0.
                Width_USP = item.pPeak.TUsp_e - item.pPeak.TUsp_s;

                // 面積と高さから幅を計算
                Width_AH = this.CalcWidth_AreaHeight(((Double)item.pPeak.Area) * 1000, (Double)item.pPeak.Height);

                // The user-set plate width and the user-set resolution width come from different
                // boundary pairs.
                Width_USER = item.pPeak.TUserPlate_e - item.pPeak.TUserPlate_s;

                Width_USER_Resol = item.pPeak.TUserResolution_e - item.pPeak.TUserResolution_s;

                // 一つ前のピークあり
                if (prePeak != null)
                {
                    //一つ前のリテンションタイム
                    PreRetentionTime = prePeak.Rt;

                    PreWidth_USP = prePeak.TUsp_e - prePeak.TUsp_s;

                    // The previous peak's area is scaled by 1000 before the area/height width, the
                    // same as for the current peak.
                    PreWidth_AH = this.CalcWidth_AreaHeight(((Double)prePeak.Area) * 1000, (Double)prePeak.Height);

                    PreWidth_DAB = prePeak.T50_e - prePeak.T50_s;

                    PreWidth_EMG = prePeak.T10_e - prePeak.T10_s;

                    // The previous peak's user width uses its resolution boundaries, matching
                    // Width_USER_Resol on the current peak.
                    PreWidth_USER = prePeak.TUserResolution_e - prePeak.TUserResolution_s;
                }
                else
                {
                    // With no previous peak all previous widths are 0, so Calc_Resolution would
                    // return 0 even if a mask bit were not set.
                    PreRetentionTime = 0;
                    PreWidth_USP = 0;
                    PreWidth_AH = 0;
                    PreWidth_DAB = 0;
                    PreWidth_EMG = 0;
                    PreWidth_USER = 0;
                }

                Width_T5 = item.pPeak.T5_e - item.pPeak.T5_s;

                Width_EMG = item.pPeak.T10_e - item.pPeak.T10_s;

                Width_DAB = item.pPeak.T50_e - item.pPeak.T50_s;

                // Leading part of the peak from a boundary start to the apex; used as the divisor
                // in the tailing factors and, for T10, in the EMG plate formula.
                One_Half_Width_EMG_5 = RetentionTime - item.pPeak.T5_s;

                One_Half_Width_EMG_10 = RetentionTime - item.pPeak.T10_s;

                // Trailing part from the apex to the T10 end; its ratio to the leading part enters
                // the EMG denominator.
                Latter_Half_Width_EMG_10 = item.pPeak.T10_e - RetentionTime;

                Width_USER_Tailing = item.pPeak.TUserTailing_e - item.pPeak.TUserTailing_s;

                One_Half_Width_USER = RetentionTime - item.pPeak.TUserTailing_s;

                // USPの理論段数計算
                if ((FenKind_Old & this.ERRFLG_PLATENUM_USP) != 0)
                {
                    Plate = 0; // 幅補正により、異常値となっている		
                }
                else
                {
                    // Example: RT 6000 and width 300 give 16 × 20² = 6400.
                    Plate = this.Calc_PlateNum(16, RetentionTime, Width_USP);
                }


                //E.M.G理論段数計算
                if ((FenKind_Old & this.ERRFLG_PLATENUM_EMG) != 0)
                {
                    Plate_EMG = 0;
                }
                else
                {
                    // Example: RT 6000, T10 width 400, leading part 180 and trailing part 220 give
                    // 41.7 × 15² / (220/180 + 1.25) ≈ 9382.5 / 2.472 ≈ 3795.
                    Plate_EMG = Calc_PlateNum_EMG(41.7, RetentionTime, Width_EMG, One_Half_Width_EMG_10, Latter_Half_Width_EMG_10);
                }

                // DIN-Ph.Eur.DABの理論段数計算
                if ((FenKind_Old & this.ERRFLG_PLATENUM_DAB) != 0)
                {
                    Plate_DAB = 0;       // 幅補正により、異常値となっている
                    Plate_DAB2 = 0;
                }
                else
                {
                    // Two variants that differ only in the coefficient; Plate_DAB2 is stored only
                    // in slot 2.
                    Plate_DAB = this.Calc_PlateNum(5.54, RetentionTime, Width_DAB);
                    Plate_DAB2 = this.Calc_PlateNum(5.55, RetentionTime, Width_DAB);

                }

                // AHの理論段数計算
                Plate_AH = this.Calc_PlateNum(16, RetentionTime, Width_AH);


                // ユーザーセット理論段数計算
                if ((FenKind_Old & this.ERRFLG_PLATENUM_USER) != 0)
                {
                    Plate_USER = 0;	// 幅補正により、異常値となっている
                }
                else
                {
                    // The coefficient comes from the parameters; item.pPeak.Rt is the same value
                    // as RetentionTime.
                    Plate_USER = this.Calc_PlateNum(this._colPerformParam.UserCoePlate, item.pPeak.Rt, Width_USER);
                }

                // USPの理論段数より段高さを計算
                if ((FenKind_Old & this.ERRFLG_PLATENUM_USP) != 0)
                {
                    Height = 0; // 幅補正により、異常値となっている
                }
                else
                {
                    // Plate heights reuse the plate numbers above under the same mask bits. The
                    // area/height plate number and its height are always computed, since no mask
                    // bit guards them.
                    Height = this.Calc_PlateHeight(this._colPerformParam.ColumnLen, Plate);
                }
                // E.M.G理論段数より段高さを計算
                if ((FenKind_Old & this.ERRFLG_PLATENUM_EMG) != 0)
                {
                    Height_EMG = 0; // 幅補正により、異常値となっている	
                }
                else
                {
                    Height_EMG = this.Calc_PlateHeight(this._colPerformParam.ColumnLen, Plate_EMG);
                }

                // DIN-Ph.Eur.DABの理論段数より段高さを計算
                if ((FenKind_Old & this.ERRFLG_PLATENUM_DAB) != 0)
                {
                    Height_DAB = 0;  //  幅補正により、異常値となっている
                    Height_DAB2 = 0;
                }
                else
                {
                    Height_DAB = this.Calc_PlateHeight(this._colPerformParam.ColumnLen, Plate_DAB);
                    Height_DAB2 = this.Calc_PlateHeight(this._colPerformParam.ColumnLen, Plate_DAB2);
                }
                // AHの理論段数より段高さを計算
                Height_AH = this.Calc_PlateHeight(this._colPerformParam.ColumnLen, Plate_AH);

                // ユーザーセット理論段数より段高さを計算
                if ((FenKind_Old & this.ERRFLG_PLATENUM_USER) != 0)
                {
                    Height_USER = 0;  // 幅補正により、異常値となっている
                }
                else
                {
                    Height_USER = this.Calc_PlateHeight(this._colPerformParam.ColumnLen, Plate_USER);
                }

                // USPの分離度計算
                if ((FenKind_Old & this.ERRFLG_RESOLUTION_USP) != 0)
                {
                    Resolution = 0; // 幅補正により、異常値となっている		
                }
                else
                {
                    // Example: coefficient 2, RT 6000, previous RT 5000, widths 300 and 260 give 2
                    // × 1000 / 560 ≈ 3.57.
                    Resolution = this.Calc_Resolution(2.00, PreRetentionTime, PreWidth_USP, RetentionTime, Width_USP);
                }

                // E.M.Gの分離度計算
                if ((FenKind_Old & this.ERRFLG_RESOLUTION_EMG) != 0)
                {
                    ResolutionEMG = 0; // 幅補正により、異常値となっている		
                }
                else
                {
                    ResolutionEMG = this.Calc_Resolution(2.15, PreRetentionTime, PreWidth_EMG, RetentionTime, Width_EMG);
                }

                // DIN-Ph.Eur.DABの分離度計算
                if ((FenKind_Old & this.ERRFLG_RESOLUTION_DAB) != 0)
                {
                    ResolutionDAB = 0;  // 幅補正により、異常値となっている
                }
                else
                {
                    ResolutionDAB = this.Calc_Resolution(1.18, PreRetentionTime, PreWidth_DAB, RetentionTime, Width_DAB);
                }
                // AHの分離度計算
                if ((FenKind_Old & this.ERRFLG_RESOLUTION_AH) != 0)
                {
                    ResolutionAH = 0; // 幅補正により、異常値となっている		
                }
                else
                {
                    // The AH bit is set only as part of ERRFLG_RESOLUTION_ALLBIT, so only a
                    // missing previous peak, not a boundary error, zeroes this resolution.
                    ResolutionAH = this.Calc_Resolution(2.00, PreRetentionTime, PreWidth_AH, RetentionTime, Width_AH);
                }

                // ユーザーセットの分離度計算
                if ((FenKind_Old & this.ERRFLG_RESOLUTION_USER) != 0)
                {
                    ResolutionUSER = 0; // 幅補正により、異常値となっている
                }
                else
                {
                    // The coefficient comes from the parameters, and the current peak uses its
                    // resolution boundaries rather than its plate boundaries.
                    ResolutionUSER = this.Calc_Resolution(this._colPerformParam.UserCoeResolution, PreRetentionTime, PreWidth_USER, RetentionTime, Width_USER_Resol);
                }

                //見かけの分配係数
                KPrimeValue = this.Calc_kPrime(RetentionTime, DeadTime);

                //分離係数
                if ((FenKind_Old & this.ERRFLG_SEPARATION) != 0)
                {
                    SparatFactValue = 0; // 幅補正により、異常値となっている		
                }
                else
                {
                    // Example: dead time 1200, previous RT 5000, RT 6000 give 4800 / 3800 ≈ 1.26.
                    SparatFactValue = this.Calc_SeparatFact(PreRetentionTime, RetentionTime, DeadTime);
                }

                //テーリング係数
                if ((FenKind_Old & this.ERRFLG_TAILING) != 0)
                {
                    TailingFactValue = 0; // 幅補正により、異常値となっている		
                }
                else
                {
                    // Uses the T5 width and the leading part from the T5 start; zeroed when either
                    // T5 boundary has an error.
                    TailingFactValue = this.Calc_TailingFact(Width_T5, One_Half_Width_EMG_5);
                }

                // T5条件のないテーリング係数の計算
                if ((FenKind_Old & this.ERRFLG_TAILING10) != 0)
                {
                    TailingFactor_10 = 0; // 幅補正により、異常値となっている		
                }
                else
                {
                    // Same formula with the T10 width; a T10 boundary error zeroes this and the
                    // EMG plate number together.
                    TailingFactor_10 = this.Calc_TailingFact(Width_EMG, One_Half_Width_EMG_10);
                }

                // UserSetテーリング係数の計算
                if ((FenKind_Old & this.ERRFLG_TAILING_USER) != 0)
                {
                    TailingFactor_User = 0; // 幅補正により、異常値となっている		
                }
                else
                {
                    // Uses the user-set tailing boundaries for both the width and the leading
                    // part.
                    TailingFactor_User = this.Calc_TailingFact(Width_USER_Tailing, One_Half_Width_USER);
                }

                // Result arrays are indexed by method slot, and each slot matches the
                // ColchkErrFlag slot SetErrorFlag marked: 0 USP, 1 to 5 and 9 DIN-Ph.Eur.DAB, 6
                // and 7 EMG, 8 area/height, 15 user-set. Other slots are not written here.
                item.pPeak.NumberTheoPlate[0] = Plate;
                item.pPeak.HeightTheoPlate[0] = Height;
                item.pPeak.Resolution[0] = Resolution;

                // Slot 7 takes the EMG plate number and height but the DAB resolution, which is
                // why SetErrorFlag builds its bits from T10 plate errors and T50 resolution
                // errors.
                item.pPeak.NumberTheoPlate[6] = Plate_EMG;
                item.pPeak.NumberTheoPlate[7] = Plate_EMG;
                item.pPeak.HeightTheoPlate[6] = Height_EMG;
                item.pPeak.HeightTheoPlate[7] = Height_EMG;
                item.pPeak.Resolution[6] = ResolutionEMG;
                item.pPeak.Resolution[7] = ResolutionDAB;

                item.pPeak.NumberTheoPlate[5] = Plate_DAB;
                item.pPeak.NumberTheoPlate[3] = Plate_DAB;
                item.pPeak.NumberTheoPlate[4] = Plate_DAB;
                item.pPeak.NumberTheoPlate[1] = Plate_DAB;
                // Only slot 2 uses the 5.55 coefficient variant; every DAB slot gets the same
                // resolution value.
                item.pPeak.NumberTheoPlate[2] = Plate_DAB2;
                item.pPeak.HeightTheoPlate[5] = Height_DAB;
                item.pPeak.HeightTheoPlate[3] = Height_DAB;
                item.pPeak.HeightTheoPlate[4] = Height_DAB;
                item.pPeak.HeightTheoPlate[1] = Height_DAB;
                item.pPeak.HeightTheoPlate[2] = Height_DAB2;
                item.pPeak.Resolution[5] = ResolutionDAB;
                item.pPeak.Resolution[3] = ResolutionDAB;
                item.pPeak.Resolution[4] = ResolutionDAB;
                item.pPeak.Resolution[1] = ResolutionDAB;
                item.pPeak.Resolution[2] = ResolutionDAB;

                item.pPeak.NumberTheoPlate[8] = Plate_AH;
                item.pPeak.HeightTheoPlate[8] = Height_AH;
                item.pPeak.Resolution[8] = ResolutionAH;

                item.pPeak.NumberTheoPlate[9] = Plate_DAB;
                item.pPeak.HeightTheoPlate[9] = Height_DAB;
                item.pPeak.Resolution[9] = ResolutionDAB;

                item.pPeak.NumberTheoPlate[15] = Plate_USER;
                item.pPeak.HeightTheoPlate[15] = Height_USER;
                item.pPeak.Resolution[15] = ResolutionUSER;

                // k' has no mask bit; it is 0 only when the dead time is not positive.
                item.pPeak.KPrime = KPrimeValue;
                item.pPeak.SeparationFactor = SparatFactValue;

                item.pPeak.TailingFactor = TailingFactValue;
                item.pPeak.TailingFactor10 = TailingFactor_10;
                item.pPeak.TailingFactorUser = TailingFactor_User;


            }

            // ret is never reassigned, so a completed pass returns S_OK.
            return ret;
        }
        /// <summary>
        /// 面積と高さからピーク幅を計算する
        /// </summary>
        /// <param name="dfArea">ピーク面積</param>
        /// <param name="dfHeight">ピーク高さ</param>
        /// <returns>ピーク幅</returns>
        private double CalcWidth_AreaHeight(double dfArea, double dfHeight)
        {
            double tempArea = 0.0;

            if ((double)0.0 != dfHeight)
            {
                // Example: area 10 scaled to 10000 and height 50 give 1.596 × 10000 / 50 = 319.2.
                // Zero height returns 0 instead of dividing.
                tempArea = (double)1.596 * (dfArea / dfHeight);
            }

            return tempArea;
        }

        /// <summary>
        /// 理論段数計算 理論段数 = 係数９ *（RT/1/2R）^2
        /// </summary>
        /// <param name="dfCoe">係数</param>
        /// <param name="dfRT">RT</param>
        /// <param name="dfWidth">1/2R</param>
        /// <returns>理論段数</returns>
        private double Calc_PlateNum(double dfCoe, double dfRT, double dfWidth)
        {
            double df = 0.0;

            // A zero or negative width returns 0, the same value a masked result gets.
            if (dfWidth > 0)
            {
                df = dfCoe * (dfRT / dfWidth) * (dfRT / dfWidth);
            }

            return df;
        }

        /// <summary>
        /// 理論段数計算 理論段数 = 係数９ *（RT/1/2R）^2 / （t/b + 1.25）  EMG式
        /// </summary>
        /// <param name="dfCoe">係数</param>
        /// <param name="dfRT">RT</param>
        /// <param name="dfWidth">1/2R</param>
        /// <param name="df1stHalfW">前半の1/2R</param>
        /// <param name="df2ndHalfW">後半の1/2R</param>
        /// <returns>理論段数</returns>
        private double Calc_PlateNum_EMG(double dfCoe, double dfRT, double dfWidth, double df1stHalfW, double df2ndHalfW)
        {
            double dfPlateNum_EMG = 0.0;

            // The full width and the leading part must be positive; the trailing part is not
            // checked.
            if (dfWidth > 0 && df1stHalfW > 0)
            {
                dfPlateNum_EMG = dfCoe * (dfRT / dfWidth) * (dfRT / dfWidth) / (df2ndHalfW / df1stHalfW + (double)1.25);
            }

            return dfPlateNum_EMG;
        }

        /// <summary>
        /// カラム長さから該当段高計算
        /// </summary>
        /// <param name="dfColLength">カラム長さ</param>
        /// <param name="dfPlateNum">段数</param>
        /// <returns>段高</returns>
        private double Calc_PlateHeight(double dfColLength, double dfPlateNum)
        {
            double dfPlateHeight = 0.0;

            // Example: column length 150 and 6400 plates give 150 × 1000 / 6400 ≈ 23.44. Zero
            // plates, including every masked case, give 0.
            if (dfPlateNum != 0)
            {
                dfPlateHeight = dfColLength * 1000 / dfPlateNum;
            }

            return dfPlateHeight;
        }

        /// <summary>
        /// テーリング係数計算 = ピーク幅/(2 * 開始から極大値までの幅) 
        /// </summary>
        /// <param name="dfWidth">ピーク幅</param>
        /// <param name="df1stHalfW">開始から極大値までの幅</param>
        /// <returns>テーリング係数</returns>
        private double Calc_TailingFact(double dfWidth, double df1stHalfW)
        {
            double dfTailingFact = 0.0;

            if (df1stHalfW > 0)
            {
                // Example: width 500 and leading part 200 give 500 / 400 = 1.25; a leading part of
                // exactly half the width gives 1.0.
                dfTailingFact = dfWidth / ((double)2.0 * df1stHalfW);
            }

            return dfTailingFact;
        }

        /// <summary>
        /// 分離度計算 = 係数*（今回RT-前回RT）/（1/2R＋前回1/2R)
        /// </summary>
        /// <param name="dfCoe">係数</param>
        /// <param name="dfPreRT">前回RT</param>
        /// <param name="dfPreW">前回1/2R</param>
        /// <param name="dfRT">今回RT</param>
        /// <param name="dfWidth">今回1/2R</param>
        /// <returns>分離度</returns>
        private double Calc_Resolution(double dfCoe, double dfPreRT, double dfPreW, double dfRT, double dfWidth)
        {
            double dfResolution = 0.0;

            // Both widths must be positive, so the first eligible peak, whose previous widths are
            // 0, gets 0.
            if (dfPreW > 0 && dfWidth > 0)
            {
                dfResolution = dfCoe * (dfRT - dfPreRT) / (dfWidth + dfPreW);
            }

            return dfResolution;

        }

        /// <summary>
        /// 見かけの分配係数計算 = RT / デッドタイム -1
        /// </summary>
        /// <param name="dfRT">RT</param>
        /// <param name="dfDeadTime">デッドタイム</param>
        /// <returns>見かけの分配係数</returns>
        private double Calc_kPrime(double dfRT, double dfDeadTime)
        {
            double dfKPrime = 0.0;

            if (dfDeadTime > 0)
            {
                // Example: RT 6000 and dead time 1200 give 6000 / 1200 − 1 = 4.
                dfKPrime = dfRT / dfDeadTime - (double)1.0;
            }

            return dfKPrime;
        }

        /// <summary>
        /// 分離係数計算 = （今回RT - デッドタイム）/（前回RT - デッドタイム）
        /// </summary>
        /// <param name="dfPreRT">前回RT</param>
        /// <param name="dfRT">今回RT</param>
        /// <param name="dfDeadTime">デッドタイム</param>
        /// <returns>分離係数</returns>
        private double Calc_SeparatFact(double dfPreRT, double dfRT, double dfDeadTime)
        {
            double dfSeparatFact = 0.0;

            // The previous RT must be later than the dead time; the current RT is not checked.
            if (dfPreRT - dfDeadTime > 0)
            {
                dfSeparatFact = (dfRT - dfDeadTime) / (dfPreRT - dfDeadTime);
            }

            return dfSeparatFact;
        }

        /// <summary>
        /// デッドタイム取得
        /// </summary>
        /// <returns>デッドタイム</returns>
        private double GetDeadTime()
        {
            // -1 remains only when the flag is not 1 and the list is empty; Update never calls
            // this with an empty list, and Calc_kPrime returns 0 for a non-positive dead time.
            double deadTime = -1;

            // デッドタイム種別判定
            if (this._colPerformParam.KDeadFlag == 1) // 溶媒ピーク
            {
                // Example: KDeadTime 2 gives 2 × 60 × 1000 = 120000.
                deadTime = this._colPerformParam.KDeadTime * 60 * 1000; // Minutes 2 mili-Sec
            }
            else // 最初の化合物ピーク			
            {
                if (this._peakDataList != null && this._peakDataList.Count > 0)
                {
                    // Entry 0 is used without CheckPeak, so a first peak that is excluded from
                    // calculation still sets the dead time.
                    deadTime = this._peakDataList[0].Rt;
                }
            }

            return deadTime;
        }

        /// <summary>
        /// カラムチェック用ピーク情報取得
        /// </summary>
        /// <param name="nPeakNo">ピークインデックス</param>
        /// <returns>その前の計算対象ピーク情報</returns>
        private MassPeakTable GetPreviousPeak(Int16 nPeakNo)
        {
            // Index 0 has no entry before it.
            if (nPeakNo < 1 || (this._peakDataList == null))
            {
                return null;
            }

            MassPeakTable prePeakData = null;
            MassPeakTable tempPeak = null;

            // Walks back one entry at a time and stops at the first peak CheckPeak accepts;
            // returns null if none does.
            for (Int16 index = (Int16)(nPeakNo - 1); index >= 0; index--)
            {
                // 一つ前のピーク情報取得
                tempPeak = this._peakDataList[index];

                // ピーク情報のPeakFlagでチェックを行う
                if (!CheckPeak(tempPeak))
                {
                    continue;
                }

                prePeakData = tempPeak;
                break;
            }

            return prePeakData;
        }

        /// <summary>
        /// ピーク情報のPeakFlagでチェックを行う
        /// </summary>
        /// <param name="pPeakData">ピーク情報</param>
        /// <returns>チェック結果 true(計算対象) or false(計算対象外)</returns>
        private bool CheckPeak(MassPeakTable pPeakData)
        {
            // 指定ピークチェックのチェック
            if (this._bIdPeak &&
                1 == this._colPerformParam.IdentPeakFlag &&
                0 >= pPeakData.IdNo)
            {
                // All three conditions must hold; with _bIdPeak false or IdentPeakFlag other than
                // 1, identification does not matter.
                return false;
            }
            // 未知ピーク扱いのピーク除去
            if ((pPeakData.PeakFlag & (uint)PeakFlag.FlagUnknownPeak) != 0)
            {
                // Peaks flagged as unknown are neither calculated nor used as another peak's
                // previous peak.
                return false;
            }

            return true;

        }

        /// <summary>
        /// カラムチェックの異常検知判定結果
        /// </summary>
        /// <param name="pPeak">ピーク情報</param>
        /// <param name="pPrePeak">その前のピーク情報</param>
        /// <param name="pdwErrorFlg">異常検知判定結果</param>
        private void SetErrorFlag(MassPeakTable pPeak, MassPeakTable pPrePeak, ref UInt32 pdwErrorFlg)
        {
            if (pPeak == null)
            {
                // Returns without touching pdwErrorFlg, so the caller's mask keeps its earlier
                // value.
                return;
            }

            UInt16 peakError = 0;
            UInt16 prePeakError = 0;

            UInt16 bit_USP = 0;
            UInt16 bit_EMG = 0;
            UInt16 bit_EMG_DAB = 0;
            UInt16 bit_DAB = 0;
            UInt16 bit_USER = 0;
            UInt16 bit_AH = 0;

            // Reset first so the mask reflects only this peak and its previous peak.
            pdwErrorFlg = 0;

            // Peakのエラーフラグ取得
            peakError = pPeak.PeaktErr;

            // 前回ピークあり
            if (pPrePeak != null)
            {
                // PreviousPeakのエラーフラグ取得
                prePeakError = pPrePeak.PeaktErr;
            }
            else
            {
                prePeakError = 0;
            }

            // USP理論段数計算順の判定と立つビットを設定
            if ((peakError & (PKTERR_USP_S | PKTERR_USP_E)) != 0)
            {
                // In the local words, 0x0002 and 0x0004 mark a plate-number error for that slot,
                // 0x0008 tailing, 0x0010 resolution, and 0x0020 appears only in the
                // no-previous-peak case.
                bit_USP |= 0x0002 | 0x0004;
                // 理論段数種類別エラーが発生したことを示すビットを立てる
                pdwErrorFlg |= ERRFLG_PLATENUM_USP;
            }

            // EMG理論段数計算順の判定と立つビットを設定
            if ((peakError & (PKTERR_T10_S | PKTERR_T10_E)) != 0)
            {
                // A T10 error affects both the EMG slot and slot 7, which shares the EMG plate
                // number; it also sets the T10 tailing bits below.
                bit_EMG |= 0x0002 | 0x0004;
                bit_EMG_DAB |= 0x0002 | 0x0004;
                pdwErrorFlg |= ERRFLG_PLATENUM_EMG;
            }

            // DIN-Ph.Eur.DAB理論段数計算順の判定と立つビットを設定
            if ((peakError & (PKTERR_T50_S | PKTERR_T50_E)) != 0)
            {
                bit_DAB |= 0x0002 | 0x0004;
                pdwErrorFlg |= ERRFLG_PLATENUM_DAB;
            }

            // UserSet理論段数計算順の判定と立つビットを設定
            if ((peakError & (PKTERR_USER_PLATE_S | PKTERR_USER_PLATE_E)) != 0)
            {
                bit_USER |= 0x0002 | 0x0004;
                pdwErrorFlg |= ERRFLG_PLATENUM_USER;
            }

            // テーリング計算順の判定と立つビットを設定
            if ((peakError & (PKTERR_T5_S | PKTERR_T5_E)) != 0)
            {
                // A T5 error marks tailing in every standard slot but not the user-set slot, which
                // has its own tailing boundaries.
                bit_USP |= 0x0008;
                bit_EMG |= 0x0008;
                bit_EMG_DAB |= 0x0008;
                bit_DAB |= 0x0008;
                bit_AH |= 0x0008;

                pdwErrorFlg |= ERRFLG_TAILING;
            }

            // UserSetテーリング計算順の判定と立つビットを設定
            if ((peakError & (PKTERR_USER_TAILING_S | PKTERR_USER_TAILING_E)) != 0)
            {
                bit_USER |= 0x0008;
                pdwErrorFlg |= ERRFLG_TAILING_USER;
            }

            // T5条件のないテーリング計算順の判定と立つビットを設定
            if ((peakError & (PKTERR_T10_S | PKTERR_T10_E)) != 0)
            {
                // A T10 error marks tailing in every slot, including the user-set slot.
                bit_USP |= 0x0008;
                bit_EMG |= 0x0008;
                bit_EMG_DAB |= 0x0008;
                bit_DAB |= 0x0008;
                bit_AH |= 0x0008;
                bit_USER |= 0x0008;

                pdwErrorFlg |= ERRFLG_TAILING10;
            }

            // 前回データが無い場合立つビットを設定
            if (pPrePeak == null)
            {
                // Without a previous peak every resolution and the separation factor are masked,
                // and 0x0020 is added to every slot.
                bit_USP |= 0x0010 | 0x0020;
                bit_EMG |= 0x0010 | 0x0020;
                bit_EMG_DAB |= 0x0010 | 0x0020;
                bit_DAB |= 0x0010 | 0x0020;
                bit_AH |= 0x0010 | 0x0020;
                bit_USER |= 0x0010 | 0x0020;

                pdwErrorFlg |= ERRFLG_RESOLUTION_ALLBIT;
                pdwErrorFlg |= ERRFLG_SEPARATION;
            }
            else
            {
                // USP分離度計算順の判定と立つビットを設定
                if ((peakError & (PKTERR_USP_S | PKTERR_USP_E)) != 0 ||
                    (prePeakError & (PKTERR_USP_S | PKTERR_USP_E)) != 0)
                {
                    // A resolution is masked when either the current or the previous peak has an
                    // error at that width's boundaries.
                    bit_USP |= 0x0010;

                    pdwErrorFlg |= ERRFLG_RESOLUTION_USP;
                }

                // EMG分離度計算順の判定と立つビットを設定
                if ((peakError & (PKTERR_T10_S | PKTERR_T10_E)) != 0 ||
                    (prePeakError & (PKTERR_T10_S | PKTERR_T10_E)) != 0)
                {
                    bit_EMG |= 0x0010;
                    pdwErrorFlg |= ERRFLG_RESOLUTION_EMG;
                }

                // DIN-Ph.Eur.DAB分離度計算順の判定と立つビットを設定
                if ((peakError & (PKTERR_T50_S | PKTERR_T50_E)) != 0 ||
                    (prePeakError & (PKTERR_T50_S | PKTERR_T50_E)) != 0)
                {
                    // T50 resolution errors mark slot 7 as well, because slot 7 stores the DAB
                    // resolution.
                    bit_EMG_DAB |= 0x0010;
                    bit_DAB |= 0x0010;
                    pdwErrorFlg |= ERRFLG_RESOLUTION_DAB;
                } 

                // UserSet分離度計算順の判定と立つビットを設定
                if ((peakError & (PKTERR_USER_RESOL_S | PKTERR_USER_RESOL_E)) != 0 ||
                    (prePeakError & (PKTERR_USER_RESOL_S | PKTERR_USER_RESOL_E)) != 0)
                {
                    bit_USER |= 0x0010;

                    pdwErrorFlg |= ERRFLG_RESOLUTION_USER;
                }
            }

            // 各エラーフラグを立てる
            pPeak.ColchkErrFlag[0] |= bit_USP;
            // Bits are OR-ed in and never cleared here, so they accumulate if Update runs again on
            // the same peaks; the slot numbers match the result slots Update writes.
            pPeak.ColchkErrFlag[1] |= bit_DAB;
            pPeak.ColchkErrFlag[2] |= bit_DAB;
            pPeak.ColchkErrFlag[3] |= bit_DAB;
            pPeak.ColchkErrFlag[4] |= bit_DAB;
            pPeak.ColchkErrFlag[5] |= bit_DAB;
            pPeak.ColchkErrFlag[6] |= bit_EMG;
            pPeak.ColchkErrFlag[7] |= bit_EMG_DAB;
            pPeak.ColchkErrFlag[8] |= bit_AH;
            pPeak.ColchkErrFlag[9] |= bit_DAB;
            pPeak.ColchkErrFlag[15] |= bit_USER;
        }


    }

}
