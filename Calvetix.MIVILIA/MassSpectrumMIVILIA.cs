using System;
using System.Collections.Generic;
using System.Linq;


namespace Calvetix.MIVILIA
{
  /// <summary>
  /// Represents data of one mass spectrum
  /// </summary>
  public class MassSpectrumMIVILIA : IMassSpectrumMIVILIA, IDisposable
  {
    /// <summary>
    /// 上限値 => int.MaxValue
    /// </summary>
    public static readonly uint MaxIntensity = int.MaxValue;
    /// <summary>
    /// 無視するスキャン
    /// </summary>
    public static readonly Func<int, Device.EventHeader, bool> IgnoreScan = (index, scan) => scan.LoopNumber == 0;

    #region SpecType

    /// <summary>
    /// Spectrum type
    /// </summary>
    public SpectrumType SpecType { get; set; }

    #endregion

    #region SpecScanNo

    /// <summary>
    /// Spectrum scan numbers(当該イベントの最初のspecのスキャン番号は、<see cref="ScanNo"/>)
    /// </summary>
    public System.Collections.Generic.IList<uint> SpecScanNo { get; set; }

    #endregion

    #region BackgroundSettings

    /// <summary>
    /// Assigning this property is the only thing that clears the cached BackgroundScanNos.
    /// </summary>
    private System.Collections.Generic.IList<BackgroundSetting> _backgroundSettings;
    /// <summary>
    /// Background settings
    /// </summary>
    public System.Collections.Generic.IList<BackgroundSetting> BackgroundSettings
    {
      get
      {
        return _backgroundSettings;
      }
      set
      {
        _backgroundSettings = value;
        // Drops the cached scan numbers so the next read rebuilds them from the new settings.
        // Editing the old list in place does not clear the cache.
        _backgroundScanNos = null;
      }
    }

    #endregion
    #region BackgroundScanNos

    private uint[] _backgroundScanNos;
    /// <summary>
    /// Background scan numbers
    /// (当該イベントのバックグラウンドスキャンのスキャン番号は、<see cref="BackgroundSettings"/> の
    /// Blocks.ScanNos に格納されている精度２：従来と同じ)
    /// </summary>
    public System.Collections.Generic.IList<uint> BackgroundScanNos {
      get {
        // Built on first read by flattening every block's ScanNos across all settings, in settings
        // order. While the settings are null the result is null and nothing is cached, so the
        // flatten runs again on each later read.
        if( _backgroundScanNos == null )
        {
          _backgroundScanNos = _backgroundSettings?.SelectMany( x => x.Blocks.SelectMany( y => y.ScanNos ) ).ToArray();
        }
        return _backgroundScanNos;
      }
    }

    #endregion
    #region SegmentNo

    /// <summary>
    /// Segment number
    /// </summary>
    public int SegmentNo { get; set; }

    #endregion
    #region EventNo

    /// <summary>
    /// Event number
    /// </summary>
    public uint EventNo { get; set; }

    #endregion
    #region ScanNo

    /// <summary>
    /// Scan number of first spectrum
    /// </summary>
    public uint ScanNo { get; set; }

    #endregion
    #region CentroidDataList

    /// <summary>
    /// Centroid data arrays
    /// </summary>
    public System.Collections.Generic.IList<MassSpectrumDataPoint> CentroidDataList { get; set; }

    #endregion
    #region ProfileDataList

    /// <summary>
    /// Profile data arrays
    /// </summary>
    public System.Collections.Generic.IList<MassSpectrumDataPoint> ProfileDataList { get; set; }

    #endregion
    #region CentroidTotalIntensity

    /// <summary>
    /// Total value of Centroid data arrays
    /// Intensityの有効範囲は10^32-1。
    /// 60,000件をすべて作っても 10^24-1 以内に収める。
    /// </summary>
    public ulong CentroidTotalIntensity { get; set; }

    #endregion
    #region ProfileTotalIntensity

    /// <summary>
    /// Total value of Profile data arrays
    /// Intensityの有効範囲は10^32-1。
    /// 60,000件をすべて作っても 10^24-1 以内に収める。
    /// </summary>
    public ulong ProfileTotalIntensity { get; set; }

    #endregion
    #region BasePeakMz10000u

    /// <summary>
    /// BasePeakMz10000u
    /// </summary>
    public uint BasePeakMz10000u { get; set; }

    #endregion
    #region BasepeakIntensity

    /// <summary>
    /// BasePeakIntensity
    /// </summary>
    public uint BasepeakIntensity { get; set; }

    #endregion
    #region ProfileMaxIntensity

    /// <summary>
    /// Profile Max Intensity
    /// </summary>
    public uint ProfileMaxIntensity { get; set; }

    #endregion
    #region RetentionTimeMsec

    /// <summary>
    /// 保持時間（ミリ秒）
    /// </summary>
    public uint RetentionTimeMsec { get; set; }

    #endregion
    #region AcqMode

    /// <summary>
    /// 取得モード<br/>
    /// MS（UFで集約した質量スペクトル）またはMSLINES（ラインスペクトル、生データ）のように値をとる。
    /// </summary>
    public Device.EventAcqMode AcqMode { get; set; }

    #endregion
    #region IsAllSpectrumSaturate

    /// <summary>
    /// 全スペクトラム飽和状態フラグ
    /// true：当該モードで取得された質量スペクトラムがすべて出力上限値を超えている。
    /// false：出力可能な質量スペクトラムが存在する。
    /// 飽和状態は、センタロイド／プロファイルの各スペクトルデータを用いて判別する。
    /// </summary>
    public bool IsAllSpectrumSaturate { get; set; }

    #endregion
    #region IsNotAcquired

    /// <summary>
    /// 取扱い不可スペクトラム判定フラグ
    /// </summary>
    public bool IsNotAcquired { get; set; }

    #endregion
    #region GetCentroidIntensitySum

    /// <summary>
    /// 指定した質量範囲に領域を持つスペクトラムについて総イオン強度を算出する<br/>
    /// </summary>
    /// <param name="mzRange">質量範囲</param>
    /// <returns>総イオン強度（センタロイドデータ）</returns>
    public double GetCentroidIntensitySum( MzRange mzRange )
    {
      var sumIntensity = 0.0;

      // MzRange values are in hundredths and centroid m/z in ten-thousandths, so both bounds are
      // scaled by 100: StartMz10mu 5012 becomes 50.12 and then 501200.
      var start = MzConverter.To10000u( MzConverter.From10muTo1u( mzRange.StartMz10mu ) );
      var end = MzConverter.To10000u( MzConverter.From10muTo1u( mzRange.EndMz10mu ) );

      // An end of 0 means a single m/z, so only points exactly at the start value are summed.
      if(end == 0)
      {
        end = start;
      }

      // Both bounds are inclusive. Throws NullReferenceException when CentroidDataList is null,
      // which is the case after Dispose.
      foreach (var data in this.CentroidDataList)
      {
        if( start <= data.Mz_0_0001u && data.Mz_0_0001u <= end )
        {
          sumIntensity += data.Intensity;
        }
      }

      return sumIntensity;
    }

    #endregion

    //--------------------------------------------------------------------------
    // IDisposable
    //--------------------------------------------------------------------------
    #region Dispose

    /// <summary>
    /// Dispose 済フラグ
    /// </summary>
    bool disposedValue = false;

    /// <summary>
    /// Dispose method
    /// </summary>
    protected virtual void Dispose( bool disposing )
    {
      // Only drops references so the lists can be collected, and a second call does nothing.
      // Properties read afterwards return null, and GetCentroidIntensitySum then throws.
      if (!disposedValue)
      {
        SpecScanNo = null;
        _backgroundSettings = null;
        _backgroundScanNos = null;
        CentroidDataList = null;
        ProfileDataList = null;

        disposedValue = true;
      }
    }

    /// <summary>
    /// Dispose method
    /// </summary>
    public void Dispose()
    {
      // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
      Dispose( true );
    }

    #endregion
  }
}
