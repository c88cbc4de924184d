namespace Calvetix.MIVILIA.DataRepository
{
    using System;
    using System.Collections.Generic;

    using Calvetix.MIVILIA.Device;

    /// <summary>
    /// 質量スペクトルを取得する際の条件を指定するクラスです。
    /// </summary>
    public class SpectrumCondition : IDisposable
    {
        /// <summary>
        /// Set once Dispose has run; there is no finalizer, so only an explicit Dispose clears the
        /// lists.
        /// </summary>
        private bool disposedValue; // 重複する呼び出しを検出するには

        /// <summary>
        /// スペクトルの種類を取得します。
        /// </summary>
        public SpectrumType SpecType { get; }

        /// <summary>
        /// 取得する質量スペクトルのイベント番号を取得または設定します。
        /// </summary>
        public List<uint> SpecScanNoList { get; private set; }

        /// <summary>
        /// バックグラウンド減算用のバックグラウンドスペクトルスキャン番号のリスト
        /// </summary>
        public List<BackgroundSetting> BackgroundSettings { get; private set; }

        /// <summary>
        /// 検出器飽和のポイントを飛びとおして描画するか
        /// </summary>
        public bool IsExcludedSaturationSpectrum { get; set; }

        /// <summary>
        /// 質量スペクトル取得条件クラスの新しいインスタンスを初期化します。
        /// </summary>
        public SpectrumCondition() : this(SpectrumType.Single, null)
        {
        }

        /// <summary>
        /// 質量スペクトル取得条件クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="spectrumType">取得したいマススペクトルの種類。</param>
        /// <param name="scanNoList">
        /// 取得したいマススペクトルのイベント番号のリスト。
        /// Nullの場合は空のリストが作られる。
        /// </param>
        public SpectrumCondition(SpectrumType spectrumType, IEnumerable<uint> scanNoList)
        {
            // The default constructor passes Single here with an empty scan list.
            this.SpecType = spectrumType;
            // The list is copied, so later changes to the caller's sequence do not affect this
            // condition; null gives an empty list rather than a null property.
            this.SpecScanNoList = scanNoList == null ? new List<uint>() : new List<uint>(scanNoList);

            this.BackgroundSettings = new List<BackgroundSetting>();
        }

        /// <summary>
        /// 保持されているリソースを破棄します。
        /// </summary>
        /// <param name="disposing">CLR上で管理されているリソースを破棄するか否かを示す値</param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing after the first.
            if (!this.disposedValue)
            {
                // After disposal both lists are null, so any later access to SpecScanNoList or
                // BackgroundSettings must expect null.
                this.SpecScanNoList = null;
                this.BackgroundSettings = null;
                this.disposedValue = true;
            }
        }

        /// <summary>
        /// <see cref="SpectrumCondition"/> が使用しているリソースを解放します。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }
    }
}
