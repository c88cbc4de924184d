/*
 * Collects the results of a PDA deconvolution: per-component chromatograms, per-component spectra,
 * warning information and a λmax list. A caller sizes a list with SetChromNum or SetSpecNum, then
 * fills slots by index through SetChrom or SetSpec, or appends by passing a negative index. Each
 * stored item holds a clone of the data passed in. The public lists return the private lists
 * themselves. The Set*Num and Clear methods replace those lists with new ones instead of emptying
 * them, so a list reference obtained earlier keeps its old contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSDataProc;

namespace Calvetix.LabSolutions.IO.Generic
{
    public class PDADeconvolutionResultParam
    {
        #region プロパティ
        /// <summary>
        /// Gets the chromatographic data list.
        /// </summary>
        public IReadOnlyList<PDADeconvolutionChromatogram> PDADeconvolutionChromList
        {
            get { return m_aryChrom; }
        }

        /// <summary>
        /// Gets the spectrum data list.
        /// </summary>
        public IReadOnlyList<PDADeconvolutionSpectrum> PDADeconvolutionSpecList
        {
            get { return m_arySpec; }
        }

        /// <summary>
        /// Gets or sets the warning information.
        /// </summary>
        public PDADeconvolutionFileHeaderWarning PDADeconvolutionFileHeaderWarning { get; internal set; } = new PDADeconvolutionFileHeaderWarning();

        /// <summary>
        /// Gets the λmax(nm) information list.
        /// </summary>
        public IReadOnlyList<PDALamdaInfo> PDALamdaInfoList
        {
            get { return m_aryLambdaInfo; }
        }
        #endregion
        #region フィールド
        List<PDADeconvolutionChromatogram> m_aryChrom = new List<PDADeconvolutionChromatogram>();
        List<PDADeconvolutionSpectrum> m_arySpec = new List<PDADeconvolutionSpectrum>();
        List<PDALamdaInfo> m_aryLambdaInfo = new List<PDALamdaInfo>();
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDADeconvolutionResultParam()
        {
        }

        /// <summary>
        /// クロマトグラムの本数を設定する
        /// </summary>
        /// <param name="nNum">クロマトグラムの本数</param>
        public void SetChromNum(short nNum)
        {
            // Discards any stored chromatograms and fills nNum entries whose dcnv_no is 0, so that
            // SetChrom can later fill them by index. A negative nNum makes Enumerable.Repeat
            // throw.
            m_aryChrom = Enumerable.Repeat(new PDADeconvolutionChromatogram(), nNum).ToList();
        }
        /// <summary>
        /// クロマトグラムのデータを設定する
        /// </summary>
        /// <param name="nIndex">追加する位置(-1で最後尾に追加)</param>
        /// <param name="dcnv_no">波長成分No</param>
        /// <param name="p2dchrom">追加するデータ</param>
        /// <returns>処理実行結果</returns>
        public IoModuleResult SetChrom(short nIndex, short dcnv_no, LSSChromatogramObject p2dchrom)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            // Indexes at or past the end are rejected, but any negative index is accepted and
            // means append. With 3 slots, index 3 returns E_INVALIDARG, while -1 or -5 adds a
            // fourth entry.
            if (nIndex >= m_aryChrom.Count())
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (nIndex >= 0)
            {
                // A slot that already holds a component (dcnv_no above zero) has its chromatogram
                // and number cleared before the new entry replaces it.
                if (m_aryChrom[nIndex].dcnv_no > 0)
                {
                    m_aryChrom[nIndex].chrom = null;
                    m_aryChrom[nIndex].dcnv_no = 0;
                }
            }

            PDADeconvolutionChromatogram pdaDeconvolutionChrom = new PDADeconvolutionChromatogram();
            pdaDeconvolutionChrom.dcnv_no = dcnv_no;
            // The chromatogram is cloned so that later changes by the caller don't reach the
            // stored result.
            pdaDeconvolutionChrom.chrom = p2dchrom.Clone();

            if (nIndex < 0)
            {
                m_aryChrom.Add(pdaDeconvolutionChrom);
            }
            else
            {
                // インデックス位置に挿入
                m_aryChrom[nIndex] = pdaDeconvolutionChrom;
            }

            return ret;
        }

        /// <summary>
        /// スペクトルの本数を設定する
        /// </summary>
        /// <param name="nNum">スペクトルの本数</param>
        public void SetSpecNum(short nNum)
        {
            m_arySpec = Enumerable.Repeat(new PDADeconvolutionSpectrum(), nNum).ToList();
        }

        /// <summary>
        /// スペクトルのデータを設定する
        /// </summary>
        /// <param name="index">追加する位置(-1で最後尾に追加)</param>
        /// <param name="dcnv_no">波長成分No</param>
        /// <param name="pk_no">数値なら如何なら値でも良い模様</param>
        /// <param name="pUVspec">追加するデータ</param>
        /// <returns>処理実行結果</returns>
        public IoModuleResult SetSpec(short index, short dcnv_no, short pk_no, UVSpectrumData pUVspec)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            // The same index rule applies as in SetChrom: values at or past Count are logged and
            // rejected, and negative values append.
            if (index >= m_arySpec.Count())
            {
                IoModuleLogger.Error($"Invalid argument. {nameof(index)}: {index}");
                return IoModuleResult.E_INVALIDARG;
            }

            if (index >= 0)
            {
                if (m_arySpec[index].dcnv_no > 0)
                {
                    m_arySpec[index].spec = null;
                    m_arySpec[index].dcnv_no = 0;
                    m_arySpec[index].pk_no = 0;
                }
            }

            PDADeconvolutionSpectrum pPDADeconvolutionSpec = new PDADeconvolutionSpectrum();
            pPDADeconvolutionSpec.dcnv_no = dcnv_no;
            pPDADeconvolutionSpec.pk_no = pk_no;
            // pk_no is stored as given, without checks, and the spectrum is cloned just as the
            // chromatogram is in SetChrom.
            pPDADeconvolutionSpec.spec = pUVspec.Clone();
            if (index < 0)
            {
                m_arySpec.Add(pPDADeconvolutionSpec);
            }
            else
            {
                // インデックス位置に挿入
                m_arySpec[index] = pPDADeconvolutionSpec;
            }

            return ret;
        }

        /// <summary>
        /// 格納しているクロマトグラムを全て破棄する
        /// </summary>
        public void ClearChrom()
        {
            // An already empty list is kept as it is; otherwise a new list replaces it.
            if (m_aryChrom.Count == 0)
            {
                return;
            }

            m_aryChrom = new List<PDADeconvolutionChromatogram>();
        }

        /// <summary>
        /// 格納しているスペクトルを全て破棄する
        /// </summary>
        public void ClearSpec()
        {
            if (m_arySpec.Count == 0)
            {
                return;
            }

            m_arySpec = new List<PDADeconvolutionSpectrum>();
        }

        /// <summary>
        /// 格納している全て破棄する
        /// </summary>
        public void ClearAll()
        {
            this.ClearChrom();
            this.ClearSpec();
            // The warning object and the λmax list are replaced with fresh empty instances, which
            // ClearChrom and ClearSpec don't touch.
            this.PDADeconvolutionFileHeaderWarning = new PDADeconvolutionFileHeaderWarning();
            m_aryLambdaInfo = new List<PDALamdaInfo>();
        }

        /// <summary>
        /// ピーク番号で指定した情報を返す。
        /// </summary>
        /// <param name="peakNo">ピーク番号（0オリジン）</param>
        /// <param name="pdaLambdaInfo">取得した λmax(nm)</param>
        internal void GetLambdaInfo(short peakNo, out PDALamdaInfo pdaLambdaInfo)
        {
            // peakNo is treated as 1-based. With three λmax entries, peakNo 1 reads index 0 and
            // peakNo 3 reads index 2, while 0, a negative value or 4 gives a new default
            // PDALamdaInfo instead of an error.
            if ((peakNo <= 0) || (peakNo > this.PDALamdaInfoList.Count))
            {
                pdaLambdaInfo = new PDALamdaInfo();
            }
            else
            {
                // A clone is returned so that the caller can't alter the stored entry.
                pdaLambdaInfo = this.PDALamdaInfoList[peakNo - 1].Clone();
            }
        }
    }
}
