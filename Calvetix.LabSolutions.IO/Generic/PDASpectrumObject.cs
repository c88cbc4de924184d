/*
 * Wraps one UV spectrum held in a UVSpectrumData and exposes its fields as properties. Most
 * properties read and write straight through to SpectrumData, while SpecType, RTforPurity and RRT
 * live on this object only. SetUVSpectrumData swaps in a clone of another spectrum, so values set
 * earlier through the pass-through properties are replaced, while those three local properties
 * stay. Allocate, SetWavelengthTable and SetSpectrumData replace the intensity and wavelength
 * lists with new ones. GetWaveLengthTargetElement searches the wavelength list through
 * Tool.FindTargetElement.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.LabSolutions.IO.LSSDataProc;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// 2次元UVスペクトルデータを格納したオブジェクト
    /// </summary>
    public class PDASpectrumObject
    {
        #region プロパティ

        /// <summary>
        /// スペクトルの種類（0:保持時間 1:0%ベースライン補正 2:0%-100%ベースライン補正）
        /// </summary>
        public short SpecType { get; internal set; }

        /// <summary>
        /// 保持時間取得
        /// </summary>
        public int RT
        {
            // Every pass-through accessor reads SpectrumData at call time, so it reflects
            // whichever UVSpectrumData is current.
            get { return this.SpectrumData.lRT; }
            internal set { this.SpectrumData.lRT = value; }
        }

        /// <summary>
        /// 保持時間2取得
        /// </summary>
        public int RT2
        {
            get { return this.SpectrumData.lRT2; }
            internal set { this.SpectrumData.lRT2 = value; }
        }

        /// <summary>
        /// データ点数取得
        /// </summary>
        public UInt32 TotalPoints
        {
            get { return this.SpectrumData.dwTotalPoints; }
            internal set { this.SpectrumData.dwTotalPoints = value; }
        }

        /// <summary>
        /// 開始波長取得
        /// </summary>
        public int StartWave
        {
            get { return this.SpectrumData.lStartWave; }
            internal set { this.SpectrumData.lStartWave = value; }
        }

        /// <summary>
        /// 終了波長取得
        /// </summary>
        public int EndWave
        {
            get { return this.SpectrumData.lEndWave; }
            internal set { this.SpectrumData.lEndWave = value; }
        }

        /// <summary>
        /// スペクトルの最大強度取得
        /// </summary>
        public double MaxInt
        {
            get { return this.SpectrumData.dMaxInt; }
            internal set { this.SpectrumData.dMaxInt = value; }
        }

        /// <summary>
        /// スペクトルの最小強度取得
        /// Not：ベースライン補正時の計算用途に利用するため値保証しない。
        /// </summary>
        public double MinInt
        {
            get { return this.SpectrumData.dMinInt; }
            internal set { this.SpectrumData.dMinInt = value; }
        }

        /// <summary>
        /// 純度算出に用いた保持時間取得
        /// </summary>
        public int RTforPurity { get; internal set; }

        /// <summary>
        /// 純度算出時の相対保持時間取得
        /// </summary>
        public double RRT { get; internal set; }

        /// <summary>
        /// スペクトルデータ取得/更新
        /// </summary>
        public List<double> SpectrumDataList
        {
            // The getter returns the stored list itself, so changes made through it change this
            // spectrum directly.
            get { return this.SpectrumData.pdSpecInt; }
            internal set { this.SpectrumData.pdSpecInt = value; }
        }

        /// <summary>
        /// 波長データ取得/更新
        /// </summary>
        public List<int> WavelengthDataList
        {
            get { return this.SpectrumData.plWavelength; }
            internal set { this.SpectrumData.plWavelength = value; }
        }

        /// <summary>
        /// フラグデータ取得
        /// </summary>
        public int ProcFlag
        {
            get { return this.SpectrumData.lProc; }
            internal set { this.SpectrumData.lProc = value; }
        }

        /// <summary>
        /// Starts as a new empty UVSpectrumData, so the pass-through properties can be read before
        /// any data is set.
        /// </summary>
        public UVSpectrumData SpectrumData { get; private set; } = new UVSpectrumData();
        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDASpectrumObject()
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// スペクトルデータと波長データの領域を確保する
        /// </summary>
        /// <param name="DataCount">確保するデータ数</param>
        public void Allocate(int DataCount)
        {
            // Both lists become DataCount entries of zero; for example, Allocate(3) gives
            // intensities [0.0, 0.0, 0.0] and wavelengths [0, 0, 0]. TotalPoints, StartWave and
            // EndWave are not updated, and a negative count makes Enumerable.Repeat throw.
            this.SpectrumDataList = null;
            this.WavelengthDataList = null;
            
            this.SpectrumDataList = Enumerable.Repeat(0.0, DataCount).ToList();
            this.WavelengthDataList = Enumerable.Repeat(0, DataCount).ToList();
        }

        /// <summary>
        /// 波長データに値を設定
        /// </summary>
        /// <param name="WavelengthDataListSrc">設定する波長データ</param>
        public void SetWavelengthTable(List<int> WavelengthDataListSrc)
        {
            // The source is copied into a new list, so later edits to the caller's list don't
            // reach this object. A null source makes the List constructor throw.
            this.WavelengthDataList = new List<int>(WavelengthDataListSrc);
        }

        /// <summary>
        /// スペクトルデータに値を設定
        /// </summary>
        /// <param name="SpectrumDataListSrc">設定するスペクトルデータ</param>
        public void SetSpectrumData(List<double> SpectrumDataListSrc)
        {
            this.SpectrumDataList = new List<double>(SpectrumDataListSrc);
        }

        /// <summary>
        /// DWオブジェクトにある UVスペクトル情報を設定する
        /// </summary>
        /// <param name="spectrumData">設定するスペクトル情報</param>
        public void SetUVSpectrumData(UVSpectrumData spectrumData)
        {
            // Replaces the whole backing object with a clone of the argument, so RT, the lists and
            // every other pass-through value now come from it.
            SpectrumData = spectrumData.Clone();
        }
        /// <summary>
        /// このインスタンスの複製を作成する　
        /// </summary>
        /// <returns>複製したインスタンス</returns>
        public PDASpectrumObject Clone()
        {
            // RT2 is copied along with RT. The lists are new copies, but both must be
            // non-null or List's constructor throws.
            PDASpectrumObject obj = new PDASpectrumObject();
            // Setting these properties writes into obj's own new SpectrumData, so the copy shares
            // no UVSpectrumData with this instance.
            obj.SpecType = SpecType;
            obj.RT = RT;
            obj.RT2 = RT2;
            obj.TotalPoints = TotalPoints;
            obj.StartWave = StartWave;
            obj.EndWave = EndWave;
            obj.RTforPurity = RTforPurity;
            obj.RRT = RRT;
            obj.ProcFlag = ProcFlag;
            obj.MaxInt = MaxInt;
            obj.MinInt = MinInt;
            obj.SpectrumDataList = new List<double>(this.SpectrumDataList);
            obj.WavelengthDataList = new List<int>(this.WavelengthDataList);
            return obj;
        }

        /// <summary>
        /// 波長データから指定の波長が格納されて要素列番号を取得する
        /// </summary>
        /// <param name="lWave">データを取得する波長</param>
        /// <returns>指定の波長が格納された要素番号</returns>
        public int GetWaveLengthTargetElement(int lWave)
        {
            // Searches the current WavelengthDataList, so the result reflects the last Allocate,
            // SetWavelengthTable or SetUVSpectrumData call.
            return Tool.FindTargetElement(lWave, WavelengthDataList);
        }
        #endregion
    }
}
