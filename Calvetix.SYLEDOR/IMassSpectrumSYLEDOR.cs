/*
 * Declares a read-only view of one mass spectrum: its scan, event and segment numbers, background
 * settings, centroid and profile point sequences with their intensity summaries, acquisition
 * conditions, and a sum of centroid intensity over an MzRange. The interface holds no state and
 * imposes no call order.
 */
using Calvetix.SYLEDOR;
using Calvetix.Converter.MassSpectrumConverters;
using System.Collections.Generic;

namespace Calvetix.SYLEDOR{
  public interface IMassSpectrumSYLEDOR{
    SpectrumType SpecType { get; }
    System.Collections.Generic.IEnumerable<uint> SpecScanNo { get;}
    System.Collections.Generic.IEnumerable<BackgroundSetting> BackgroundSettings { get;}
    System.Collections.Generic.IEnumerable<uint> BackgroundScanNos{ get;}
    int SegmentNo { get;}
    uint EventNo { get;}
    uint ScanNo { get;}
    System.Collections.Generic.IEnumerable<MassSpectrumDataPoint> CentroidDataList{ get;}
    /// <summary>
    /// スペクトルプロパティ
    /// </summary>
    System.Collections.Generic.IEnumerable<MassSpectrumDataPoint> ProfileDataList{ get;}
    /// <summary>
    /// Totals are ulong while single intensities are uint, so adding many uint points cannot wrap.
    /// </summary>
    ulong CentroidTotalIntensity { get;}
    ulong ProfileTotalIntensity { get;}
    uint BasePeakMz10000u { get;}
    /// <summary>
    /// ベースピーク強度。
    /// </summary>
    uint BasepeakIntensity { get;}
    /// <summary>
    /// プロファイルスペクトラムの最大値取得。
    /// </summary>
    uint ProfileMaxIntensity { get;}
    /// <summary>
    /// 分析結果の時刻
    /// </summary>
    uint RetentionTimeMsec { get;}
    /// <summary>
    /// ioniszation の極性。
    /// </summary>
    Polarity Polarity { get;}
    EventAcqMode AcqMode { get;}
    bool IsAllSpectrumSaturate { get;}
    bool IsNotAcquired { get;}
    double GetCentroidIntensitySum(MzRange mzRange);
  }
}
