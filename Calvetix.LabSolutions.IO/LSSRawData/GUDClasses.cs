using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// 2D測定: データレンジ情報　クラス
    /// </summary>
    internal class DataRange
    {
        /// <summary>
        /// レンジ最小値
        /// </summary>
        public double Min
        {
            get;
            set;
        }
        /// <summary>
        /// レンジ最大値
        /// </summary>
        public double Max
        {
            get;
            set;
        }
        /// <summary>
        /// レンジステップ幅
        /// </summary>
        public double Step
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataRange()
        {
            Clear();
        }

        private void Clear()
        {
            Min = 0.0;
            Max = 0.0;
            Step = 0.0;
        }

    }

    /// <summary>
    /// データ単位情報クラス
    /// </summary>
    internal class AxisUnitData : IReadOnlyAxisUnitData
    {
        /// <summary>
        /// 単位
        /// </summary>
        public string Unit
        {
            get;
            set;
        }

        /// <summary>
        /// データ表示倍率
        /// </summary>
        public double ViewFactor
        {
            get;
            set;
        }

        /// <summary>
        /// 単位種別
        /// <para>0：未使用</para>
        /// <para>1：時間</para>
        /// <para>2：吸光度</para>
        /// <para>3：強度</para>
        /// <para>4：質量</para>
        /// <para>5：軸外り</para>
        /// <para>6：波長</para>
        /// </summary>
        public short UnitType
        {
            get;
            set;
        }
        /// <summary>
        /// The stored short is cast to the enum with no range check, so an unknown code passes
        /// through unchanged.
        /// </summary>
        Generic.UnitType IReadOnlyAxisUnitData.UnitType
        {
            get { return (Generic.UnitType)UnitType; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AxisUnitData()
        {
            Clear();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="Src">設定オブジェクト</param>
        public AxisUnitData(AxisUnitData Src)
        {
            // Copies the fields of Src; a null Src throws.
            Clear();
            Unit = Src.Unit;
            ViewFactor = Src.ViewFactor;
            UnitType = Src.UnitType;
        }

        /// <summary>
        /// 単位情報クリア
        /// </summary>
        private void Clear()
        {
            UnitType = 0;
            ViewFactor = 0.0;
            Unit = string.Empty;
        }
    }

    /// <summary>
    /// 軸単位情報クラス
    /// </summary>
    internal class AxisData : IReadOnlyAxisData
    {
        // data存在しない場合 -- DefaultIndex:0     DefaultUnit:null
        // dataが1つのみの場合 -- DefaultIndex:0/1    DefaultUnit:主Unit
        // 2つ以上ある場合 -- DefaultIndex:0/1/2..    DefaultUnit:集計から
        /// <summary>
        /// Yユニットが複数あるとき：0
        /// Yユニットが1つのとき  ：1
        /// </summary>
        public short DefaultIndex { get; set; }

        /// <summary>
        /// DefaultIndex is 1-based; 0 or an index past the list gives null. For example, with 2
        /// units DefaultIndex 2 returns the second.
        /// </summary>
        public IReadOnlyAxisUnitData DefaultUnit
        {
            get
            {
                if (1 > this.DefaultIndex || this.DefaultIndex > GetAxisSize())
                {
                    return null;
                }
                return this._AxisUnitData[this.DefaultIndex - 1];
            }
        }

        private List<AxisUnitData> _AxisUnitData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AxisData()
        {
            Clear();
        }

        private void Clear()
        {
            DefaultIndex = 0;
            _AxisUnitData = new List<AxisUnitData>();
        }

        /// <summary>
        /// 単位情報追加
        /// </summary>
        /// <param name="Src">追加単位情報オブジェクト</param>
        public void Add(AxisUnitData Src)
        {
            _AxisUnitData.Add(Src);
        }

        /// <summary>
        /// 単位情報取得1
        /// </summary>
        /// <param name="dViewFactor">データ表示倍率</param>
        /// <param name="nUnitType">単位種別
        /// <para>0：未使用</para>
        /// <para>1：時間</para>
        /// <para>2：吸光度</para>
        /// <para>3：強度</para>
        /// <para>4：質量</para>
        /// <para>5：軸外り</para>
        /// <para>6：波長</para>
        /// </param>
        /// <returns>単位情報</returns>
        public AxisUnitData Get(double dViewFactor, short nUnitType)
        {
            // Exact double comparison on ViewFactor; returns the first match, or null if there is
            // none.
            return _AxisUnitData.Find(x => x.ViewFactor == dViewFactor && x.UnitType == nUnitType);
        }

        /// <summary>
        /// 単位情報取得2
        /// </summary>
        /// <param name="nIndex">位置</param>
        /// <returns>単位情報</returns>
        public AxisUnitData Get(short nIndex)
        {
            // 1-based like DefaultIndex: nIndex 1 is the first unit.
            if (nIndex < 1 || _AxisUnitData.Count < nIndex)
            {
                return null;
            }
            return _AxisUnitData[nIndex - 1];
        }

        /// <summary>
        /// 単位情報コレクションサイズ取得（情報数取得）
        /// </summary>
        /// <returns>取得単位情報数</returns>
        public int GetAxisSize()
        {
            return _AxisUnitData.Count;
        }

        public IEnumerable<IReadOnlyAxisUnitData> ListAxisUnitData()
        {
            if (this._AxisUnitData == null)
            {
                return Enumerable.Empty<IReadOnlyAxisUnitData>();
            }
            // Null entries added through Add are left out of the enumeration, but they still count
            // in GetAxisSize.
            return this._AxisUnitData.Where(x => x != null);
        }
    }
}
