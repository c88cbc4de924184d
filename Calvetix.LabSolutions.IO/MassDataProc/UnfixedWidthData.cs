/*
 * Computes smoothing weights and applies them to one chromatogram point at a time, writing the
 * smoothed integer intensity back into the chromatogram's ChromIntList. An instance plays one of
 * two roles: built with a point count and a chromatogram it holds that chromatogram's intensities
 * as doubles, and sized with SetNumData its array is filled as a weight kernel by one of the
 * weight methods. Convolution, CalcBilateral and CalcBilateral2 run on the data instance and read
 * the kernel instance's array through GetDataRef, while CalcSavitzkyData fits directly from the
 * data. Reads before the first or past the last of _totalNum samples are clamped for intensity and
 * extrapolated for retention time, so windows may reach beyond the chromatogram's ends.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal class UnfixedWidthData
    {
        /// <summary>
        /// Length of _dataArray and _tempAreaArray, 0 while nothing is allocated.
        /// </summary>
        uint _numData;
        /// <summary>
        /// Number of valid chromatogram samples; GetRT and GetIntensity treat indexes 0 to
        /// _totalNum - 1 as inside the data and clamp or extrapolate the rest.
        /// </summary>
        uint _totalNum;
        double[] _dataArray;
        MassChromatogramObject _massChromData;
        /// <summary>
        /// Scratch space the same length as _dataArray, used by CalcTriangle for relative times.
        /// </summary>
        double[] _tempAreaArray;

        internal UnfixedWidthData()
        {
            _dataArray = null;
            _massChromData = null;
            _numData = 0;
            _totalNum = 0;
            _tempAreaArray = null;
        }

        /// <summary>
        /// numData serves both as array length and as sample count, so the chromatogram's intensity
        /// list is copied whole into the array.
        /// </summary>
        internal UnfixedWidthData(uint numData, MassChromatogramObject massChrom)
        {
            _dataArray = null;
            _totalNum = numData;
            _massChromData = massChrom;
            _numData = 0;
            _tempAreaArray = null;

            if (SetNumData(numData))
            {
                // Array.CopyTo widens each int intensity to double; it throws if ChromIntList is
                // longer than numData.
                massChrom.ChromIntList.CopyTo(_dataArray, 0);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="massChrom">データ処理を行うクロマトグラム</param>
        /// <param name="totalNum">闊値等の比較に使用する、読み込みサンプル数</param>
        /// <remarks>世代によってはtotalNumが0として、呼び出されている場合がある</remarks>
        internal UnfixedWidthData(MassChromatogramObject massChrom, uint totalNum) 
        {
            _dataArray = null;
            _totalNum = totalNum;
            _numData = 0;
            _massChromData = massChrom;
            _tempAreaArray = null;
        }

        internal bool SetNumData(uint arg)
        {
            // A repeated call with the current size keeps both arrays and their contents; any
            // other size drops them and allocates zero-filled arrays.
            if (_numData == arg)
            {
                return true;
            }

            FreeData();
            _dataArray = new double[arg];
            try
            {
                // Only this second allocation is guarded; if it fails both arrays are dropped and
                // false is returned with _numData left at 0 by FreeData.
                _tempAreaArray = new double[arg];
            }
            catch (Exception)
            {
                _tempAreaArray = null;
            }

            if (_tempAreaArray == null)
            {
                _dataArray = null;
                return false;
            }

            _numData = arg;
            return true;
        }

        private void FreeData()
        {
            this._dataArray = null;
            this._numData = 0;
            this._tempAreaArray = null;

        }

        #region capsule defence  getter/setter

        /// <summary>
        /// RetTimeを取得する。
        /// </summary>
        /// <param name="index">ScanNo?的な単位</param>
        /// <returns>retTime</returns>
        private int GetRT(int index) {
            int retTime = 0;
            int interval = 0;

            // Inside the sample range the stored time is returned; a null chromatogram yields 0.
            if (_massChromData != null && 0 <= index && index < this._totalNum)
            {
                retTime = _massChromData.RetTimeList[index];
            }
            // Negative indexes extrapolate backward with the first spacing: times 0, 10, ... give
            // index -2 a time of -20; this needs at least two samples.
            if (_massChromData != null && index < 0)
            {
                interval = _massChromData.RetTimeList[1] - _massChromData.RetTimeList[0];
                retTime = _massChromData.RetTimeList[0] + (index * interval);
            }
            // Indexes at or past _totalNum extrapolate with the last spacing: with five samples
            // ending 30, 40, index 6 gives 40 + (7 - 5) * 10 = 60.
            if (_massChromData != null && this._totalNum <= index)
            {
                interval = _massChromData.RetTimeList[this._totalNum - 1] - _massChromData.RetTimeList[this._totalNum - 2];
                retTime = (int)(_massChromData.RetTimeList[this._totalNum - 1] + (((index + 1) - this._totalNum) * interval));
            }
            return retTime;
        }

        /// <summary>
        /// 加重配列の指定した位置の値を取得する。
        /// </summary>
        /// <param name="index">取得する添え字</param>
        /// <returns>取得した値。</returns>
        internal double GetIntensity(int index)
        {
            double result = 0;

            if (_dataArray != null && 0 <= index && index < this._totalNum)
            {
                result = _dataArray[index];
            }
            // Out-of-range indexes repeat the nearest end value, so windows at the edges see flat
            // extensions; without an array the result is 0.
            if (_dataArray != null && index < 0)
            {
                result = _dataArray[0];
            }
            if (_dataArray != null && this._totalNum <= index)
            {
                result = _dataArray[this._totalNum - 1];
            }

            return result;

        }

        /// <summary>
        /// データ配列自体を返す
        /// </summary>
        /// <returns>加重配列自体</returns>
        private double[] GetDataRef()
        {
            return this._dataArray;
        }

        #endregion //capsule defence  getter/setter

        /// <summary>
        /// クロマトグラムデータを加重配列を使用して畳み込み積分を行い、クロマトグラムに代入する。
        /// </summary>
        /// <param name="weight">( I ) 加重データが格納されているオブジェクトへの参照</param>
        /// <param name="num">( I ) 加重配列のポイント数</param>
        /// <param name="index">( I ) 畳み込み積分を行うクロマグラムの添え字</param>
        /// <param name="indexST">( I ) 畳み込み積分を行うクロマトグラムの開始添え字</param>
        /// <returns>成功した場合はtrue。失敗した場合はfalse。</returns>
        internal bool Convolution(UnfixedWidthData weight, int num, int index, int indexST)
        {

            double[] wgt = null;
            double spectrum;

            // The kernel is read from weight while intensities come from this instance, so the two
            // roles must not be swapped; wgt needs at least num entries.
            wgt = weight.GetDataRef();

            spectrum = 0;
            // The sum is not divided by the weight total, so the kernel must already sum to 1, as
            // the CalcSavitzky2, CalcTriangle and CalcTriangle2 kernels do.
            for (int i = 0; i < num; i++)
            {
                spectrum += (this.GetIntensity(indexST + i) * wgt[i]);
            }

            // Negative results are clamped to 0 and the fraction is truncated by the int cast; the
            // method returns true on every path.
            if (spectrum < 0)
            {
                spectrum = 0;
            }
            _massChromData.ChromIntList[index] = (int)spectrum;


            return true;
        }

        /// <summary>
        /// クロマトグラムデータをSavitzuk Golay法で平滑化指定された位置のクロマトグラムを平滑化する。
        /// </summary>
        internal void CalcSavitzky2() {

            double weight;

            // Fewer than three points gives an identity kernel with weight 1 at slot 0.
            if (this._numData < 3)
            {
                this._dataArray[0] = 1.0;
                return;
            }

            // levelIndex is the half-width plus one, with the centre at slot levelIndex - 1; for
            // an even count it is reduced so the 2 * levelIndex - 1 window fits, leaving the last
            // slot unwritten: 4 points give levelIndex 2 and slots 0 to 2.
            uint levelIndex = (this._numData / 2) + 1;
            if (((levelIndex * 2) - 1) > this._numData)
            {
                levelIndex--;
            }

            weight = 0.0;
            for (uint i = 0; i < levelIndex; i++)
            {
                // Quadratic Savitzky-Golay weights for half-width m = levelIndex - 1, w(i) = 3(3m²
                // + 3m - 1 - 5i²) / ((2m + 3)(2m + 1)(2m - 1)); for 5 points m is 2 and the kernel
                // is -3, 12, 17, 12, -3 over 35, summing to 1.
                weight = 3.0 * ((3.0 * (levelIndex - 1) * (levelIndex - 1)) + (3.0 * (levelIndex - 1)) - 1.0 - (5.0 * i * i))
                    / ((2.0 * (levelIndex - 1) + 3.0) * (2.0 * (levelIndex - 1) + 1.0) * (2.0 * (levelIndex - 1) - 1.0));
                this._dataArray[(int)(levelIndex + i) - 1] = weight;    // +
                this._dataArray[(int)(levelIndex - i) - 1] = weight;    // -
            }

        }

        /// <summary>
        /// 指定された位置のクロマトグラムをSavitzuk Golay法で平滑化する。
        /// </summary>
        /// <param name="index">( I ) 畳み込み積分を行うクロマトグラムの添え字</param>
        /// <param name="indexST">( I ) 平滑化を行うクロマトグラムの始点添え字</param>
        /// <param name="num">( I ) 平滑化を行うクロマトグラムのポイント数</param>
        internal void CalcSavitzkyData(uint index, int indexST, uint num)
        {

            double k = 0;
            double meanX = 0;
            double[] retTimeList = null;
            double[] intensityList = null;
            double sumX = 0;
            double a1 = 0;
            double a2 = 0;
            double b2 = 0;
            double c1 = 0;
            double wa = 0;
            double xn = 0;
            double x1 = 0;
            double x2 =0;
            double result = 0;

            int stRT = 0;

            // Under three points a quadratic cannot be fitted, so the point keeps its own value
            // read through GetIntensity.
            if (num < 3)
            {
                this._massChromData.ChromIntList[(int)index] = (int)GetIntensity((int)index);
                return;
            }

            // Times are made relative to the window start and then centred on their mean, which
            // makes their sum 0 so the fit below can use orthogonal terms.
            k = num;
            meanX = 0;
            retTimeList = new double[num];
            stRT = GetRT(indexST);
            for (uint i = 0; i < num; i++)
            {
                retTimeList[i] = GetRT(indexST + (int)i) - stRT;
                meanX = meanX + retTimeList[i];
            }
            meanX = meanX / k;
            for (uint i = 0; i < num; i++)
            {
                retTimeList[i] = retTimeList[i] - meanX;
            }
            intensityList = new double[num];
            for (uint i = 0; i < num; i++)
            {
                intensityList[i] = GetIntensity((int)(indexST + i));
            }

            a1 = 0;
            a2 = 0;
            b2 = 0;
            c1 = 0;
            wa = 0;
            xn = 0;
            x1 = 0;
            x2 = 0;
            result = 0;

            // Accumulates the sums of x², x³, x⁴, y, xy and x²y over the window, where x is the
            // centred time and y the intensity.
            for (uint i = 0; i < num; i++)
            {

                x1 = retTimeList[i];
                x2 = x1 * x1;
                xn = intensityList[i];

                a1 = a1 + x2;
                a2 = a2 + (x2 * x1);
                b2 = b2 + (x2 * x2);
                c1 = c1 + xn;
                wa = wa + (x1 * xn);
                result = result + (x2 * xn);
            }
            // sumX is the sum of squares of the orthogonal quadratic p(x) = x² - (a2/a1)x - a1/k;
            // a value of zero means no quadratic term can be fitted.
            sumX = b2 - ((a2 * a2) / a1) - ((a1 * a1) / k);

            // Tool.CompareDouble with 11 decides the zero test, and the point then keeps its
            // windowed intensity; index must lie inside the window that starts at indexST.
            if (Tool.CompareDouble(sumX, (double)0, 11) == 0)
            {
                _massChromData.ChromIntList[(int)index] = (int)intensityList[index - indexST];
            }
            else
            {
                x1 = retTimeList[index - indexST];
                x2 = result - ((a2 / a1) * wa) - ((a1 / k) * c1);
                // Fitted value = (Σp·y / sumX)·p(x) + (Σxy / Σx²)·x + mean of y at the target's
                // centred time; real times are used, so uneven spacing is handled, and negative
                // fits are clamped to 0.
                x1 = ((x2 / sumX) * ((x1 * x1) - ((a2 / a1) * x1) - (a1 / k))) + ((wa / a1) * x1) + (c1 / k);
                if (x1 < 0)
                {
                    x1 = 0;
                }
                _massChromData.ChromIntList[(int)index] = (int)x1;
            }
        }

        /// <summary>
        /// 指定された位置のクロマトグラムを三角形を使用して、平滑化する。
        /// </summary>
        /// <param name="index">( I ) 畳み込み積分を行うクロマトグラムの添え字</param>
        /// <param name="indexST">( I ) 平滑化を行うクロマトグラムの始点添え字</param>
        /// <param name="width">( I ) 三角形の幅</param>
        internal bool CalcTriangle(uint index, int indexST, uint width)
        {
            int numData = (int)this._numData;

            int spectrumIndex = (int)(index - indexST);
            bool bRet = true;
            int i = 0;

            // Below three points the kernel is a single 1 at the target's window position.
            if (numData < 3)
            {

                for (i = 0; i < numData; i++)
                {
                    if (i == index - indexST)
                    {
                        this._dataArray[i] = 1;
                    }
                    else
                    {
                        this._dataArray[i] = 0;
                    }
                }
                return true;
            }

            // Relative times go into the preallocated scratch array, so SetNumData must have
            // succeeded.
            double[] retTimeArray = this._tempAreaArray;

            int stRT = 0;
            double sumWeight = 0;
            double curRT = 0;
            double beforeInterval = -1;

            stRT = GetRT(indexST);

            for (i = 0; i < numData; i++)
            {
                retTimeArray[i] = GetRT(indexST + i) - stRT;
            }
            curRT = retTimeArray[spectrumIndex];

            double curTimeInterval = 0;
            double afterTimeInterval = 0;

            for (i = 0; i < numData; i++)
            {
                // Neighbour times come from GetRT, so points at the window edges use extrapolated
                // times beyond the chromatogram.
                curTimeInterval = GetRT((i + indexST) - 1) - stRT;
                afterTimeInterval = GetRT((i + indexST) + 1) - stRT;

                // Triangle of height 1 and half-width width / 2 centred on the target's time,
                // evaluated at each point's neighbour midpoint and clipped at 0.
                this._dataArray[i] = (-1.0 / (width / 2.0) * Math.Abs(
                    curRT - ((curTimeInterval + afterTimeInterval) / 2.0)
                    ) + (1.0));

                if (this._dataArray[i] <= 0.0)
                {
                    this._dataArray[i] = 0.0;
                }

                // Scaling by half the neighbour span makes unevenly spaced points weigh by the
                // time they cover: width 40, spacing 10 and five points centred at slot 2 give 0,
                // 5, 10, 5, 0, normalised below to 0, 0.25, 0.5, 0.25, 0.
                this._dataArray[i] *= (afterTimeInterval - curTimeInterval) / 2.0;

                // Consecutive spans differing by more than 0.5 time units make the method return
                // false, though the kernel is still built and normalised.
                if (beforeInterval > 0)
                {
                    if ((afterTimeInterval - curTimeInterval - beforeInterval) > 0.5
                        || (afterTimeInterval - curTimeInterval - beforeInterval) < -0.5)
                    {
                        bRet = false;
                    }
                }

                beforeInterval = afterTimeInterval - curTimeInterval;


                sumWeight = sumWeight + this._dataArray[i];
            }

            for (i = 0; i < numData; i++)
            {
                // If every weight clipped to 0, a uniform kernel of 1 / numData is used instead.
                if (0 == sumWeight)
                {
                    this._dataArray[i] = 1.0 / numData;
                }
                else
                {
                    this._dataArray[i] = this._dataArray[i] / sumWeight;
                }
            }
            return bRet;
        }

        /// <summary>
        /// 指定された位置のクロマトグラムを三角形を使用して、平滑化する。
        /// </summary>
        internal void CalcTriangle2() {

            double weight;

            // For 5 points levelIndex is 3 and the kernel is 1, 2, 3, 2, 1 over 9, which sums to
            // 1.
            uint levelIndex = (this._numData / 2) + 1;

            weight = 0.0;
            for (uint i = 0; i < levelIndex; i++)
            {
                // Weight falls linearly from 1 / levelIndex at the centre; the i = 0 pass writes
                // the centre slot twice with the same value.
                weight = (double)(levelIndex - i) / ((double)levelIndex * (double)levelIndex);
                this._dataArray[(int)(levelIndex + i) - 1] = weight;    // +
                this._dataArray[(int)(levelIndex - i) - 1] = weight;    // -
            }
        }

        /// <summary>
        /// 指定された大きさの錘を計算する。(以下はガウス関数)
        /// </summary>
        /// <param name="d">( I ) 場所</param>
        /// <returns>指定された大きさの錘</returns>
        private double CalcWeight(double d)
        {
            // Unnormalised Gaussian exp(-d²): d = 0 gives 1 and d = 1 gives about 0.368.
            return (Math.Exp((-1.0 * (d * d))));
        }

        /// <summary>
        /// 時間に対する加重配列を求める。(以下はガウス関数)
        /// </summary>
        /// <param name="index">( I ) 畳み込み積分を行うクロマトグラムの添え字</param>
        /// <param name="indexST">( I ) 平滑化を行うクロマトグラムの始点添え字</param>
        /// <param name="timeSigma">( I ) 時間の幅</param>
        internal void CalcTimeWeight(uint index, int indexST, double timeSigma)
        {

            int numData = (int)this._numData;


            int spectrumIndex = (int)(index - indexST);
            double[] timeVector = new double[numData];

            int stRT = this.GetRT(indexST);

            for (int i = 0; i < numData; i++)
            {
                timeVector[i] = this.GetRT(indexST + i) - stRT;
            }

            for (int i = 0; i < numData; i++)
            {
                // Weight depends on the time distance from the target over timeSigma: with
                // timeSigma 10, a point 10 time units away gets exp(-1); the kernel is not
                // normalised.
                this._dataArray[i] = this.CalcWeight((timeVector[spectrumIndex] - timeVector[i]) / timeSigma);
            }
        }

        /// <summary>
        /// 時間2に対する加重配列を求める。
        /// </summary>
        /// <param name="timeSigma">( I ) 時間の幅</param>
        internal void CalcTimeWeight2(double timeSigma)
        {

            for (int numData = (int)this._numData, i = 0; i < numData; i++)
            {
                // One-sided kernel in sample steps: slot i holds the weight for a distance of i +
                // 1 samples, which CalcBilateral2 applies on both sides of the centre.
                this._dataArray[i] = this.CalcWeight((i + 1) / timeSigma);
            }

        }

        /// <summary>
        /// Younavimode
        /// </summary>
        /// <param name="weight">( I ) 加重データが格納されているオブジェクトへの参照</param>
        /// <param name="num">( I ) 加重配列のポイント数</param>
        /// <param name="index">( I ) 畳み込み積分を行うクロマグラムの添え字</param>
        /// <param name="indexST">( I ) 畳み込み積分を行うクロマトグラムの開始添え字</param>
        /// <returns>成功した場合はtrue。失敗した場合はfalse。</returns>
        internal IoModuleResult CalcBilateral(UnfixedWidthData weight, uint num, uint index, uint indexST, double intensity)
        {

            double[] wgt = null;
            double ret = 0;
            double migi = 0;
            double bunboW = 0;
            uint i = 0;
            double spectrum = 0;
            double w = 0;
            double atai = 0;


            // atai is the target's own intensity; each neighbour's kernel weight is multiplied by
            // exp(-((atai - neighbour) / intensity)²), so values far from the centre's level count
            // less: with intensity 100, a neighbour 100 above gets a factor of about 0.368.
            atai = this.GetIntensity((int)index);



            wgt = weight.GetDataRef();
            for (i = 0; i < num; i++)
            {
                spectrum = this.GetIntensity((int)(indexST + i));
                w = this.CalcWeight((atai - spectrum) / intensity) * wgt[i];
                bunboW = bunboW + w;
                migi = migi + (w * spectrum);
            }

            // The weighted mean divides by the weight total, so this kernel need not be
            // normalised.
            ret = migi / bunboW;


            // Negative means are clamped to 0 before truncation, and the result is S_OK on every
            // path.
            if (ret < 0)
            {
                ret = 0;
            }
            _massChromData.ChromIntList[(int)index] = (int)ret;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Younavimode
        /// </summary>
        /// <param name="weight">( I ) 加重データが格納されているオブジェクトへの参照</param>
        /// <param name="num">( I ) 加重配列のポイント数</param>
        /// <param name="index">( I ) 畳み込み積分を行うクロマグラムの添え字</param>
        /// <returns>成功した場合はtrue。失敗した場合はfalse。</returns>
        internal IoModuleResult CalcBilateral2(UnfixedWidthData weight, int num, int index, double intensity)
        {

            double[] wgt = null;
            double ret = 0;
            double migi = 0;
            double bunboW = 0;
            int i;
            double spectrum = 0;
            double w = 0;
            double atai = 0;


            // The centre enters with weight 1 and the loop adds symmetric pairs at distances i +
            // 1, matching CalcTimeWeight2's layout; num pairs read 2 * num + 1 samples, clamped at
            // the ends.
            atai = this.GetIntensity(index);
            migi = atai;
            bunboW = 1;


            wgt = weight.GetDataRef();

            // Both members of a pair share the kernel weight wgt[i] but each gets its own
            // intensity factor.
            for (i = 0; i < num; i++)
            {
                spectrum = this.GetIntensity(index - i - 1);
                w = this.CalcWeight((atai - spectrum) / intensity) * wgt[i];
                bunboW = bunboW + w;
                migi = migi + (w * spectrum);

                spectrum = this.GetIntensity(index + i + 1);
                w = this.CalcWeight((atai - spectrum) / intensity) * wgt[i];
                bunboW = bunboW + w;
                migi = migi + (w * spectrum);
            }

            ret = migi / bunboW;


            if (ret < 0)
            {
                ret = 0;
            }
            _massChromData.ChromIntList[index] = (int)ret;

            return IoModuleResult.S_OK;
        }
    }
}
