/*
 * Holds one UV spectrum as parallel lists of wavelength and intensity plus scalar header values,
 * and can compare, clone, reset and allocate it. CalcDRE_GetSpectrumIntensity averages the
 * intensities over a wavelength window, using GetElementIndexFromWavelengthTable to turn that
 * window into an index range of plWavelength. For that lookup to work, the two lists must be the
 * same length and plWavelength must be in ascending order. AllocateUVSpecData gives both lists
 * equal length but leaves the wavelength values at 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// UVスペクトルデータクラスです。
    /// </summary>
    [Serializable]
    public class UVSpectrumData
    {
        /// <summary>
        /// R T.
        /// </summary>
        public int lRT { get; set; }
        /// <summary>
        /// Total points.
        /// </summary>
        public uint dwTotalPoints { get; set; }
        /// <summary>
        /// Start wavelength.
        /// </summary>
        public int lStartWave { get; set; }
        /// <summary>
        /// End wavelength.
        /// </summary>
        public int lEndWave { get; set; }
        /// <summary>
        /// Den maximum spectrum.
        /// </summary>
        public double dMaxInt { get; set; }
        /// <summary>
        /// Den minimum spectrum.
        /// </summary>
        public double dMinInt { get; set; }
        /// <summary>
        /// R T2.
        /// </summary>
        public int lRT2 { get; set; }
        /// <summary>
        /// Process.
        /// </summary>
        public int lProc { get; set; }
        /// <summary>
        /// PD spectrum int.
        /// </summary>
        public List<double> pdSpecInt { get; set; } = new List<double>();
        /// <summary>
        /// P wavelength.
        /// </summary>
        public List<int> plWavelength { get; set; } = new List<int>();

        /// <summary>
        /// Compares the specified target parameter.
        /// </summary>
        /// <param name="trgParam">The target parameter.</param>
        /// <returns></returns>
        public bool Compare(UVSpectrumData trgParam)
        {
            // Returns true when anything differs, and false when every scalar and both lists match
            // element by element. The doubles are compared exactly.
            if (lRT != trgParam.lRT ||
                dwTotalPoints != trgParam.dwTotalPoints ||
                lStartWave != trgParam.lStartWave ||
                lEndWave != trgParam.lEndWave ||
                dMaxInt != trgParam.dMaxInt ||
                dMinInt != trgParam.dMinInt ||
                lRT2 != trgParam.lRT2 ||
                lProc != trgParam.lProc ||
                !pdSpecInt.SequenceEqual(trgParam.pdSpecInt) ||
                !plWavelength.SequenceEqual(trgParam.plWavelength))
            { return true; }
            return false;
        }
        public UVSpectrumData Clone()
        {
            return Tool.DeepCopy(this);
        }
        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            lRT = 0;
            dwTotalPoints = 0;
            lStartWave = 0;
            lEndWave = 0;
            dMaxInt = 0;
            dMinInt = 0;
            lRT2 = 0;
            lProc = 0;
            // New list objects are assigned instead of clearing the old ones, so lists a caller
            // obtained earlier keep their contents.
            pdSpecInt = new List<double>();
            plWavelength = new List<Int32>();
        }
        /// <summary>
        /// Allocates the uv specifier data.
        /// </summary>
        /// <param name="dataCnts">The data CNTS.</param>
        /// <returns></returns>
        public IoModuleResult AllocateUVSpecData(int dataCnts)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            try
            {
                // Existing contents are dropped, and then both lists get dataCnts zero entries.
                plWavelength.Clear();
                pdSpecInt.Clear();

                plWavelength.AddRange(Enumerable.Repeat(0, dataCnts));
                pdSpecInt.AddRange(Enumerable.Repeat(0d, dataCnts));
            }
            catch
            {
                // Any exception is reported this way, including a negative count rejected by
                // Enumerable.Repeat.
                ret = IoModuleResult.E_OUTOFMEMORY;
            }

            return ret;
        }

        public IoModuleResult CalcDRE_GetSpectrumIntensity(long lWave, long lBandWidth, out double dSpecInt)
        {
            // The window is lWave ± lBandWidth*100; for example, lWave 25400 with lBandWidth 2
            // spans 25200 to 25600.
            Int64 lBegWave = (lWave - (lBandWidth * 100));
            Int64 lEndWave = (lWave + (lBandWidth * 100));
            Int32 nTargetWaveIndex = 0;  //波長の配列番号
            Int32 nSpecStartIndex = 0;   //スペクトル積分用波長配列番号
            Int32 nSpecEndIndex = 0;     //スペクトル積分用波長配列番号
            double dIntegralSpecInt = 0.0;  //積分後のスペクトル

            nTargetWaveIndex = Tool.FindTargetElement((int)lWave, plWavelength);
            // A zero band width uses the single index from Tool.FindTargetElement; otherwise the
            // window is mapped to an index range.
            if (lBegWave != lEndWave)
            {
                GetElementIndexFromWavelengthTable(lBegWave, lEndWave, plWavelength, plWavelength.Count, out nSpecStartIndex, out nSpecEndIndex);
            }
            else
            {
                nSpecStartIndex = nTargetWaveIndex;
                nSpecEndIndex = nTargetWaveIndex;
            }
            for (int i = nSpecStartIndex; i <= nSpecEndIndex; i++)
            {
                dIntegralSpecInt += (pdSpecInt[i]);
            }

            // The result is the mean, not the sum, of the intensities from the start index to the
            // end index inclusive. S_OK is returned whenever the method completes.
            dSpecInt = dIntegralSpecInt /(nSpecEndIndex-nSpecStartIndex+1);

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Needs a non-empty table. Bounds beyond the table are clamped to its first and last
        /// wavelengths; the start then rounds up to the nearest table wavelength and the end rounds
        /// down. Example: a table of 200, 202, 204, 206 with bounds 201 and 205 gives indices 1 and
        /// 2. If no interval contains a bound, its index stays 0.
        /// </summary>
        private void GetElementIndexFromWavelengthTable(Int64 lBegWave, Int64 lEndWave, IReadOnlyList<int> pWavelengthTable, int lCount, out int pnIni, out int pnFin)
        {
            pnIni = 0;
            pnFin = 0;
            if (lBegWave == lEndWave)
            {
                pnIni = Tool.FindTargetElement((int)lBegWave, pWavelengthTable);
                pnFin = pnIni;
                return;
            }

            int lCurIndex = 0;
            int lNum = 0;

            //波長テーブルの先頭／末尾を越えていないかチェック	
            if (lBegWave < pWavelengthTable[0])
            {
                lBegWave = pWavelengthTable[0];
            }
            if (lEndWave > pWavelengthTable[lCount - 1])
            {
                lEndWave = pWavelengthTable[lCount - 1];
            }

            //開始波長が、テーブル開始位置のどこに位置しているかを調査
            for (lCurIndex = 0; lCurIndex < lCount - 1; lCurIndex++)
            {
                // Picks the first interval that contains the start. If the start equals the lower
                // wavelength, that index is used, otherwise the next one, so the range never
                // begins below lBegWave.
                if (pWavelengthTable[lCurIndex] <= lBegWave &&
                    pWavelengthTable[lCurIndex + 1] >= lBegWave)
                {
                    pnIni = (short)lCurIndex;
                    if (pWavelengthTable[lCurIndex] >= lBegWave)
                    {
                        break;
                    }
                    else
                    {
                        pnIni = (short)(lCurIndex + 1);
                        break;
                    }
                }
            }

            //終了波長が、テーブル開始位置のどこに位置しているかを調査
            for (lCurIndex = 0; lCurIndex < lCount - 1; lCurIndex++)
            {
                // Picks the first interval that contains the end. The upper index is used only
                // when the end equals the upper wavelength, so the range never ends above
                // lEndWave.
                if (pWavelengthTable[lCurIndex] <= lEndWave &&
                    pWavelengthTable[lCurIndex + 1] >= lEndWave)
                {
                    pnFin = (short)lCurIndex;
                    if (pWavelengthTable[lCurIndex + 1] != lEndWave)
                    {
                        break;
                    }
                    else
                    {
                        pnFin = (short)(lCurIndex + 1);
                        break;
                    }
                }
            }


            // A window that falls between two table points, e.g. 2010 to 2015 in a table 2000,
            // 2020, gives start 1 and end 0, which this swap turns into 0 to 1.
            if (pnIni > pnFin)
            {
                lNum = pnIni;
                pnIni = pnFin;
                pnFin = lNum;
            }
        }
    }
}
