using System;

namespace Calvetix.MIVILIA
{
  /// <summary>
  /// 質量数変換クラス
  /// </summary>
  public static class MzConverter
  {
    #region P.P.P. -> U.U. -> P.P.E-U

    /// <summary>
    /// 10μ単位  -> 1μ単位
    /// </summary>
    public static double From10muTo1u( uint mz10mu )
    {
      // Hundredths to units: 12345 becomes 123.45.
      return mz10mu / 100.0;
    }

    /// <summary>
    /// 10μ単位  -> 0.0001μ単位
    /// </summary>
    public static uint From10muTo100uu( uint mz10mu )
    {
      // Hundredths to ten-thousandths: 12345 becomes 1234500.
      return mz10mu * 100;
    }

    /// <summary>
    /// 50μ単位 -> 0.0001μ単位
    /// </summary>
    public static uint From50muTo100uu(uint mz50mu )
    {
      // Each input step equals 500 output steps: 100 becomes 50000.
      return mz50mu * 500;
    }

    #endregion
    #region U.U. -> P.P.E.

    /// <summary>
    /// 1μ単位 -> 0.0001μ単位
    /// </summary>
    /// <param name="mz1u"></param>
    /// <returns></returns>
    public static uint To10000u( double mz1u )
    {
      // To ten-thousandths, rounded half away from zero: 123.45678 becomes 1234568.
      return (uint)Math.Round( mz1u * 10000.0, MidpointRounding.AwayFromZero );
    }

    #endregion
    #region P.P.E. -> U.U. -> P.P.P.

    /// <summary>
    /// 0.0001μ単位 -> 1μ単位
    /// </summary>
    public static double From10000uTo1u( uint mz10000 )
    {
      return mz10000 / 10000.0;
    }

    /// <summary>
    /// 0.0001μ単位 -> 10μ単位 (少数点以下は切り捨て)
    /// </summary>
    public static uint From10000uTo10Mu( uint mz10000 )
    {
      // Integer division truncates, so 1234599 becomes 12345, not 12346.
      return mz10000 / 100;
    }

    #endregion
    #region U.U. -> 10μ単位

    /// <summary>
    /// 1μ単位 -> 10μ単位 (小数点以下１桁以下は四捨五入)
    /// </summary>
    public static uint From1uTo10Mu( double mz1u )
    {
      // 123.456 becomes 12346.
      return (uint)Math.Round( mz1u * 100, MidpointRounding.AwayFromZero );
    }

    #endregion
    #region 文字列 -> 質量値

    /// <summary>
    /// テキスト入力された質量数の変換＋チェック
    /// 
    /// 変換できない場合、0以下は double.NaN を返す
    /// </summary>
    public static double StringToMz( String value )
    {
      try
      {
        // Parsed with the current culture's number format. Null, unparsable, zero and negative
        // input all give NaN, so callers must test with double.IsNaN.
        double mz = Double.Parse( value );
        if( mz <= 0 )
        {
          return double.NaN;
        }
        return mz;
      }
      catch( Exception )
      {
        return double.NaN;
      }
    }

    #endregion

    // マルチケミカルで使用するm/z範囲を取得する時に使用する定数
    public static readonly uint MCExtractLower10000u = 4000;
    /// <summary>
    /// In ten-thousandths. AdjustMzRangeForMC truncates these to 40 and 59 hundredths.
    /// </summary>
    public static readonly uint MCExtractUpper10000u = 5999;
  }
}
