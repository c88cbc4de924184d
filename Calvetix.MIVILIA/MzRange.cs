namespace Calvetix.MIVILIA
{
  /// <summary>
  /// 質量範囲を表現するクラス<br/>
  /// （Min～Max 間を暗に変域する）
  /// </summary>
  public class MzRange
  {
    /// <summary>
    /// 開始質量数 (値の精度は10u to 100uになる)
    /// </summary>
    public uint StartMz10mu { set; get; }
    /// <summary>
    /// 終了質量数 (値の精度は10u to 100uになる)
    /// </summary>
    public uint EndMz10mu { set; get; }

    public MzRange()
    {

    }

    public MzRange( uint startMz10mu, uint endMz10mu )
    {
      this.StartMz10mu = startMz10mu;
      this.EndMz10mu = endMz10mu;
    }

    /// <summary>
    /// マルチケミカルの際の質量範囲設定をMS系に合わせるメソッド
    /// </summary>
    public void AdjustMzRangeForMC()
    {
      uint diffMzStart10mu = MzConverter.From10000uTo10Mu( MzConverter.MCExtractLower10000u );
      uint diffMzEnd10mu = MzConverter.From10000uTo10Mu( MzConverter.MCExtractUpper10000u );
      // Applies only to a single-m/z range (end 0). The end is set from the original start before
      // the start is lowered: start 5000 gives 4960 to 5059, and a start below 40 is clamped to 0.
      if( this.EndMz10mu == 0u )
      {
        this.EndMz10mu = this.StartMz10mu + diffMzEnd10mu;
        this.StartMz10mu = this.StartMz10mu >= diffMzStart10mu ? (this.StartMz10mu - diffMzStart10mu) : 0u;
      }
    }
  }
}
