/*
 * Computes the average intensity of one spectrum over a wavelength band by trapezoidal integration
 * along the wavelength axis of the access data, then dividing by the band width. Each intensity is
 * the spectrum value minus the baseline at the same element, with both arrays indexed in parallel
 * with _accessData.Wavelength. The baseline is copied when the object is built, the spectrum by
 * SetSpectrumData, so use is construction, then SetSpectrumData, then GetDt. Band ends outside the
 * wavelength axis are clamped to its first or last wavelength.
 */
using System;
using System.Linq;


namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// Fineモードの計算結果を保存するクラス
    /// </summary>
    internal class PDAFineModeCalc
    {
        //////////////////////////////////
        // メンバ変数
        //
        private PDARawDataAccessData _accessData;

        //ベースラインのスペクトル
        private int[] _BaseData;
        /// <summary>
        /// Copy of the spectrum given to SetSpectrumData; null until then, and CalcAreaAverage
        /// returns 0 while it is null.
        /// </summary>
        private int[] _SpecData;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDAFineModeCalc()
        {
            //メンバ変数の初期化
            _accessData = null;
            // Without access data every GetDt call returns 0.
            _BaseData = null;
            _SpecData = null;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDAFineModeCalc(PDARawDataAccessData accessData, int[] baseData)
        {
            //メンバ変数の初期化
            _accessData = accessData;
            if (baseData != null)
            {
                // Cloned so that later changes to the caller's array do not alter the baseline; a
                // null baseline means raw intensities are used.
                _BaseData = (int[])baseData.Clone();
            }
            _SpecData = null;
        }

        #region 内部行列計算
        /// <summary>
        /// CalcAreaAverage
        /// 指定された波長間のピークエリアの平均値を求める。
        /// </summary>
        /// <param name="BegWave">積分開始波長</param>
        /// <param name="EndWave">積分終了波長</param>
        /// <param name="BegEle">積分開始波長に最も近い要素番</param>
        /// <param name="EndEle">積分終了波長に最も近い要素番</param>
        /// <returns>エリアの平均値</returns>
        private double CalcAreaAverage(int BegWave, int EndWave, int BegEle, int EndEle)
        {
            double dArea = 0;

            // Checked before any indexing; a missing spectrum or access data gives an average of
            // 0.
            if (_SpecData == null || _accessData == null)
            {
                return dArea;
            }


            //要素番と、最小二乗で使用する　要素番　1  要素番２
            //　積分開始点 BegWave = BegEle　もしくは　BegEle+1 の小さい方
            //　積分終了点 EndWave = EndEle　もしくは　EndEle-1 の大きい方
            int iBegChosenEle1 = -1;
            // The -1 values are placeholders; each branch below overwrites both members of the
            // begin pair and the end pair.
            int iBegChosenEle2 = -1;
            int iEndChosenEle1 = -1;
            int iEndChosenEle2 = -1;

            bool isBegExWave = false;		//積分開始波長が波長配列に含まれている場合（true)
            bool isEndExWave = false;		//積分終了波長が波長配列に含まれている場合（true)
            // When true, the value is an interpolated intensity rather than an area, so the final
            // division is skipped.
            bool isSameWave = false;		//積分開始波長と積分終了波長が同じ場合（true)

            //積分点を開始点に対するエレメントに決定
            if (BegWave < _accessData.Wavelength[BegEle])
            {
                // A start below the first wavelength is moved onto it and treated as an exact grid
                // point.
                if (BegEle == 0)
                {
                    //スペクトルの最初のデータより、積分開始波長が小さい場合は、
                    //スペクトルの最初のデータに積分開始波長を合わせる。
                    BegWave = _accessData.Wavelength.First();
                    // 1要素目
                    iBegChosenEle1 = 0;
                    // 2要素目
                    iBegChosenEle2 = 0;
                    isBegExWave = true;
                }
                else 
                {
                    // BegWave lies between elements BegEle-1 and BegEle; with wavelengths 200,
                    // 202, 204, BegEle 1 and BegWave 201, the pair is (0, 1).
                    iBegChosenEle2 = BegEle;
                    iBegChosenEle1 = BegEle - 1;
                }
            }
            else if (BegWave == _accessData.Wavelength[BegEle])
            {
                // 1要素目
                iBegChosenEle1 = BegEle;
                // 2要素目
                iBegChosenEle2 = BegEle;
                // An exact match needs no partial segment at the start.
                isBegExWave = true;
            }
            else
            {
                iBegChosenEle1 = BegEle;
                // BegWave lies above BegEle, so element BegEle+1 must exist for this pair to be
                // read.
                iBegChosenEle2 = BegEle + 1;
            }

            //積分点を終了点に対するエレメントに決定
            if (EndWave > _accessData.Wavelength[EndEle])
            {
                // An end above the last wavelength is moved onto it and treated as exact.
                if (EndEle == _accessData.Wavelength.Count - 1)
                {
                    //スペクトルの最後のデータより、積分終了波長が大きい場合は、
                    //スペクトルの最後のデータに積分終了波長を合わせる。

                    EndWave = _accessData.Wavelength[EndEle];
                    // 1要素目
                    iEndChosenEle1 = EndEle;
                    // 2要素目
                    iEndChosenEle2 = EndEle;
                    isEndExWave = true;
                }
                else 
                {
                    iEndChosenEle1 = EndEle;
                    // EndWave lies between EndEle and EndEle+1.
                    iEndChosenEle2 = EndEle + 1;
                }
            }
            else if (EndWave == _accessData.Wavelength[EndEle])
            {
                // 1要素目
                iEndChosenEle1 = EndEle;
                // 2要素目
                iEndChosenEle2 = EndEle;
                isEndExWave = true;
            }
            else
            {
                iEndChosenEle2 = EndEle;
                // EndWave lies below EndEle, so EndEle must be at least 1 here.
                iEndChosenEle1 = EndEle - 1;
            }

            //積分開始波長と積分終了波長が同じ場合は積分値＝その波長での線形補間した強度とする。
            if (BegWave == EndWave)
            {
                // With a zero-width band the result is the intensity interpolated at that
                // wavelength; for 200 nm at 10 and 202 nm at 20, a band of 201 to 201 gives 15.
                double dBegInten = GetIntensity(iBegChosenEle1);
                double dEndInten = GetIntensity(iBegChosenEle2);
                long lBegChEleWave = _accessData.Wavelength[iBegChosenEle1];
                long lEndChEleWave = _accessData.Wavelength[iBegChosenEle2];
                double dWave = BegWave;

                double dTempVal = dBegInten;
                // Both members of the pair are the same element on an exact match, and this guard
                // then returns that element's intensity without dividing by zero.
                if ((lEndChEleWave - lBegChEleWave) != 0)
                {
                    dTempVal += ((dEndInten - dBegInten) * (double)(dWave - lBegChEleWave) / (lEndChEleWave - lBegChEleWave));
                }
                dArea += dTempVal;
                isSameWave = true;
            }
            else
            {
                //積分開始点の始点と終点が同じ場合は、始点と終点の線形補間し
                //四角か三角の面積を求める
                if ((iBegChosenEle1 == iEndChosenEle1) &&
                    (iBegChosenEle2 == iEndChosenEle2))
                {
                    //線形補間での始点の強度
                    double dBegInten = GetIntensity(iBegChosenEle1);
                    //線形補間での終点の強度
                    double dEndInten = GetIntensity(iBegChosenEle2);
                    //線形補間での始点の波長
                    double dChEleBegWave = _accessData.Wavelength[iBegChosenEle1];
                    //線形補間での終点の波長
                    double dChEleEndWave = _accessData.Wavelength[iBegChosenEle2];

                    //始点での線形補間した強度
                    double dTrapeBegInten = dBegInten + ((dEndInten - dBegInten) * (BegWave - dChEleBegWave) / (dChEleEndWave - dChEleBegWave));
                    //終点での線形補間した強度
                    double dTrapeEndInten = dBegInten + ((dEndInten - dBegInten) * (EndWave - dChEleBegWave) / (dChEleEndWave - dChEleBegWave));
                    // Both ends lie in one segment, so one trapezoid is enough; for 200 nm at 10
                    // and 204 nm at 30 with a band of 201 to 203, the end intensities are 15 and
                    // 25 and the area is 40.
                    double dAreaTemp = (dTrapeBegInten + dTrapeEndInten) * (EndWave - BegWave) / 2;
                    dArea = dArea + dAreaTemp;
                }
                else 
                {
                    //積分開始点と積分終了点が異なる場合

                    //積分開始位置の終点部分から終点までをエリアに加算する	
                    //((始点の強度＋終点の強度)/2)×(終点の波長−始点の波長)　で算出
                    if (isBegExWave == false)
                    {

                        // 強度
                        double dBegInten = GetIntensity(iBegChosenEle1);
                        double dEndInten = GetIntensity(iBegChosenEle2);
                        // ピークの始点
                        double dChEleBegWave = _accessData.Wavelength[iBegChosenEle1];
                        double dChEleEndWave = _accessData.Wavelength[iBegChosenEle2];
                        // 始点での線形補間した強度
                        double dWave = BegWave;
                        double dTrapeBegInten = dBegInten + ((dEndInten - dBegInten) * (dWave - dChEleBegWave) / (dChEleEndWave - dChEleBegWave));
                        // Partial trapezoid from BegWave up to the upper element of its pair; for
                        // the same two points and BegWave 201, this gives (15 + 30) * 3 / 2 =
                        // 67.5.
                        double dAreaTemp = (dTrapeBegInten + dEndInten) * (dChEleEndWave - dWave) / 2;

                        //エリアを加算
                        dArea = dArea + dAreaTemp;
                    }

                    //積分開始と積分終了波長間のエリアを合計する。
                    //|始点の強度＋終点強度|×(終点波長−始点波長)/2をスペクトル数分合計する。
                    for (int iIndex = iBegChosenEle2; iIndex < iEndChosenEle1; iIndex++)
                    {
                        // Whole segments between the inner grid points; when both ends are exact
                        // matches, this loop alone covers the band.
                        double dIntenBegPoint = GetIntensity(iIndex);
                        double dIntenEndPoint = GetIntensity(iIndex + 1);
                        double dWaveBegPoint = _accessData.Wavelength[iIndex];
                        double dWaveEndPoint = _accessData.Wavelength[iIndex + 1];
                        double dAreaTemp = (dIntenBegPoint + dIntenEndPoint) * (dWaveEndPoint - dWaveBegPoint) / 2;

                        //エリアを加算
                        dArea = dArea + dAreaTemp;
                    }

                    //終了に対して二要素前の終点部分まで加算する
                    //同じく|始点の強度＋終点強度|×(終点波長−始点波長)/2をスペクトル数分合計する。
                    if (isEndExWave == false)
                    {
                        // 強度
                        double dBegInten = GetIntensity(iEndChosenEle1);
                        double dEndInten = GetIntensity(iEndChosenEle2);
                        // ピークの始点
                        double dChEleBegWave = _accessData.Wavelength[iEndChosenEle1];
                        double dChEleEndWave = _accessData.Wavelength[iEndChosenEle2];
                        // 終点での線形補間した強度
                        double dWave = EndWave;
                        double dTrapeEndInten = dBegInten + ((dEndInten - dBegInten) * (dWave - dChEleBegWave) / (dChEleEndWave - dChEleBegWave));
                        // Partial trapezoid from the lower element of the end pair up to EndWave,
                        // using the interpolated intensity at EndWave.
                        double dAreaTemp = (dTrapeEndInten + dBegInten) * (dWave - dChEleBegWave) / 2;

                        //エリアを加算
                        dArea = dArea + dAreaTemp;
                    }
                }
            }

            //積分値　＝　強度の平均　を求めるので積分波長帯域で割る　
            if (isSameWave == false)
            {
                // Turns the area into an average over the band; the area of 40 over 201 to 203
                // gives 20. BegWave equals EndWave only on the zero-width path, which skips this
                // division.
                dArea = dArea / (EndWave - BegWave);
            }

            return dArea;
        }

        /// <summary>
        /// GetIntensity
        /// ベースラインを引いた強度を返す
        /// </summary>
        /// <param name="Index">要素番号</param>
        /// <returns>強度</returns>
        private double GetIntensity(int Index)
        {
            // No bounds check here; Index must be valid for the spectrum and, when set, for the
            // baseline.
            double inten = _SpecData[Index];

            //ベースラインが設定されている場合は差し引く
            if (_BaseData != null)
            {
                // The baseline is subtracted element by element, so it must be at least as long as
                // the spectrum.
                inten -= _BaseData[Index];
            }

            return inten;
        }

        #endregion

        /// <summary>
        /// SetSpectrumData
        /// スペクトル強度配列を設定する。
        /// </summary>
        /// <param name="specData">スペクトル強度</param>
        public void SetSpectrumData(int[] specData)
        {
            // A null argument is ignored and the previous spectrum is kept.
            if (specData != null)
            {
                int size = specData.Length;
                _SpecData = new int[size];
                System.Array.Copy(specData, 0, _SpecData, 0, size);
            }
        }

        /// <summary>
        /// GetDt
        /// 指定された波長間のピークエリアの平均値を返す。
        /// </summary>
        /// <param name="BegWave">前処理の積分開始波長</param>
        /// <param name="EndWave">前処理の積分終了波長</param>
        /// <param name="BegEle">積分開始波長に最も近いスペクトルの要素番号</param>
        /// <param name="EndEle">積分終了波長に最も近いスペクトルの要素番号</param>
        /// <returns>PDAの積分結果</returns>
        public double GetDt(int BegWave, int EndWave, int BegEle, int EndEle)
        {
            // BegEle and EndEle are taken as the elements closest to BegWave and EndWave; the
            // bracketing pairs above depend on that.
            return CalcAreaAverage(BegWave, EndWave, BegEle, EndEle);
        }

    }
}
