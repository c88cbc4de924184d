/*
 * Checks and clamps parameter values typed as text, using per-message tables of ranges keyed by
 * parameter ID. ParameterValidator picks the table for a message ID. ValidatorTool copies the
 * ParameterRange out, converts the text to the range's MemberType and compares it with Min, Max
 * and DecimalPlaces, then reports the outcome in a ValidateResult or returns a clamped value. The
 * ParameterRange constructors turn typed ranges into the text Min, Max, Step and decimal-place
 * values used here. Cross-field checks are passed to the method and time-program objects and
 * succeed when they leave the result list empty.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.MIVILIA
{
  /// <summary>メソッドの入力値チェッククラス(ValidateSummarizeに集約する)</summary>
  public class ParameterValidator
  {
    /// <summary>
    /// 各messageの入力範囲辞書を取得する
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    static Dictionary<ParameterID, ParameterRange> GetParameterDictionary( MessageId id )
    {
      // Only three message kinds have tables. Any other ID gives null, so GetRange and AdjustRange
      // return null and RangeValidate reports success.
      switch( id )
      {
        case MessageId.AcquisitionEvent:
          return AcquisitionEventListMIVILIA.GetParameterDictionary();
        case MessageId.InstrumentParameter:
          return InstrumentParameterMIVILIA.GetParameterDictionary();
        case MessageId.AcquisitionTimeProgram:
          return AcquisitionTimeProgramMIVILIA.GetParameterDictionary();
        default:
          return null;
      }
    }

    /// <summary>値域を取得する</summary>
    public static ParameterRange GetRange( ParameterKey key )
    {
      var dic = GetParameterDictionary( key.MessageId );
      if( dic != null ) return ValidatorTool.GetRange( dic, key );
      return null;
    }

    /// <summary>
    /// 値域チェックのみ
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    /// <param name="result"></param>
    /// <returns>エラーが起こったらfalse</returns>
    public static bool RangeValidate( ParameterKey key, String value, out ValidateResult result )
    {
      result = new ValidateResult();
      var dic = GetParameterDictionary( key.MessageId );
      if( dic != null ) ValidatorTool.RangeValidate( dic, key, value, result );
      if( result.IsExistError ) return false;
      return true;
    }

    /// <summary>値域補正する</summary>
    public static Object AdjustRange( ParameterKey key, String value )
    {
      var dic = GetParameterDictionary( key.MessageId );
      if( dic != null ) return ValidatorTool.AdjustRange( dic, key, value );
      return null;
    }

    /// <summary>
    /// メソッド相関チェック
    /// </summary>
    /// <returns>エラーが起こったらfalse</returns>
    public static bool CorrelationValidateAcqMethod(
              ConfigInformationMIVILIA configInformation,
              bool isConnectedGC, float gcColumnMaxTemp_celcius, Int32 gcProgramTime_msec, bool isGcInjectionModeSplitless, Int32 gcSamplingTime_msec,
              AcquisitionMethodMIVILIA acquisitionMethod,
              ref List<ValidateResult> resultList )
    {
      acquisitionMethod.CorrelationValidate(configInformation,
        isConnectedGC, gcColumnMaxTemp_celcius, gcProgramTime_msec, isGcInjectionModeSplitless, gcSamplingTime_msec,
        resultList );
      // Success means the list is empty after the call, so it must arrive empty: any entry already
      // in it counts as a failure.
      return resultList.Count == 0;
    }

    /// <summary>
    /// メソッド相関チェック
    /// </summary>
    /// <returns>エラーが起こったらfalse</returns>
    public static bool AdjustAcqMethod( AcquisitionMethodMIVILIA acquisitionMethod, ref List<ValidateResult> resultList )
    {
      return acquisitionMethod.AdjustAcqMethod( resultList );
    }

    /// <summary>
    /// メソッドエラーのValidateResultを返す
    /// </summary>
    /// <param name="acquisitionMethod">取得メソッド</param>
    /// <param name="resultList">エラー・ワーニング時の内容保管場所</param>
    public static ValidateResult GetErrorValidateResult( AcquisitionMethodMIVILIA acquisitionMethod, ref List<ValidateResult> resultList )
    {
      return acquisitionMethod.GetErrorValidateResult( resultList );
    }

    /// <summary>
    /// タイムプログラム相関チェック
    /// </summary>
    /// <returns>エラーが起こったらfalse</returns>
    public static bool CorrelationValidateTimeProgram( AcquisitionTimeProgramMIVILIA acquisitionTimeProgram, ref List<ValidateResult> resultList )
    {
      // Same rule as above: an entry left in the list from before makes this return false.
      acquisitionTimeProgram.CorrelationValidate( resultList );
      return resultList.Count == 0;
    }
  }

  /// <summary>値域のデータ保管場所</summary>
  public class ValidateResult
  {
    /// <summary>ErrorDetailがNone以外の時にtrueにする</summary>
    public bool IsExistError { set; get; }
    /// <summary>呼び出し元に返すメッセージキー</summary>
    public ParameterKey Key { set; get; }
    /// <summary>エラーの出たコンポーネントのビューモデルのリストインデックス。単品は０固定</summary>
    public int TargetDataIndex { set; get; }
    /// <summary>値域を返す</summary>
    public ParameterRange Range { set; get; }
    /// <summary>検証でしっかりする</summary>
    public ErrorDetail ErrDetail { set; get; }

    /// <summary>コンストラクタ</summary>
    public ValidateResult() { }
    /// <summary>エラーで使う想定</summary>
    public ValidateResult( MessageId messageId, ParameterID paramId, int targetDataIndex, ErrorDetail detail )
    {
      Key = new ParameterKey( messageId, paramId );
      TargetDataIndex = targetDataIndex;
      ErrDetail = detail;
      if (detail != ErrorDetail.None) IsExistError = true;
    }
    /// <summary>エラーで使う想定</summary>
    public ValidateResult( MessageId messageId, ParameterID paramId, int targetDataIndex, ParameterRange range, ErrorDetail detail )
    {
      Key = new ParameterKey( messageId, paramId );
      TargetDataIndex = targetDataIndex;
      Range = range;
      ErrDetail = detail;
      if (detail != ErrorDetail.None) IsExistError = true;
    }
  }

  /// <summary>キー情報が入った値域クラス(個別値域辞書引数用)</summary>
  public class ParameterKey
  {
    /// <summary>コンストラクタ</summary>
    public ParameterKey() { }
    /// <summary>MessageIdを指定したコンストラクタ</summary>
    /// <param name="messageId"></param>
    /// <param name="paramId"></param>
    public ParameterKey( MessageId messageId, ParameterID paramId )
    {
      this.MessageId = messageId;
      this.ParamId = paramId;
    }

    /// <summary>コンポーネントID</summary>
    public ParameterID ParamId { set; get; }
    /// <summary>メッセージID</summary>
    public MessageId MessageId { set; get; }
  }

  /// <summary>値域のデータ保管場所</summary>
  public class ParameterRange
  {
    /// <summary>デフォルトコンストラクタ</summary>
    public ParameterRange(
      ParameterKey key, Type memberType, String min, String max, String step, int decimalPlaces )
    {
      Key = key;
      MemberType = memberType;
      Min = min;
      Max = max;
      Step = step;
      DecimalPlaces = decimalPlaces;
    }

    /// <summary>１パラメータ限定用コンストラクタ</summary>
    public ParameterRange(
      ParameterKey key, Calvetix.MIVILIA.Parameter.ParameterRangeImpl<Double> range,
      Boolean isInteger = false, String step = null )
    {
      Key = key;
      if ( !isInteger )
      {
        MemberType = typeof( double );
        Min = range.MinValue.ToString( range.SettingValueResolutionFormat );
        Max = range.MaxValue.ToString( range.SettingValueResolutionFormat );
        if ( step != null )
        {
          Step = step;
        }
        else
        {
          // Builds the smallest step at the display resolution from the formatted zero. A format
          // giving "0.00" yields "0.0" plus "1", that is "0.01"; a format giving "0" yields "1".
          var zero = (0.0).ToString( range.SettingValueResolutionFormat );
          Step = zero.Substring( 0, zero.Length - 1 ) + "1";
        }

        // Decimal places are counted from the formatted minimum. For example, "0.00" has its point
        // at index 1, giving 4 - 2 = 2.
        var index = Min.IndexOf( '.' );
        if ( 0 > index )
        {
          DecimalPlaces = 0;
        }
        else
        {
          DecimalPlaces = Min.Length - (index + 1);
        }
      }
      else
      {
        MemberType = typeof( Int32 );
        var str = range.MinValue.ToString( range.SettingValueResolutionFormat );
        var index = str.IndexOf( '.' );
        if ( 0 > index )
        {
          DecimalPlaces = 0;
          // With no decimals in the format, limits are written as whole numbers, with any fraction
          // rounded by F0.
          Min = range.MinValue.ToString( "F0" );
          Max = range.MaxValue.ToString( "F0" );
        }
        else
        {
          // When the format shows decimals, the integer limits are stored scaled by
          // 10^DecimalPlaces. A minimum of 0.5 shown as "0.5" gives 1 place and Min "5"; a maximum
          // of 100.0 then gives Max "1000".
          DecimalPlaces = str.Length - (index + 1);
          var dec = Math.Pow( 10, DecimalPlaces );

          Min = Math.Round( range.MinValue * dec, MidpointRounding.AwayFromZero ).ToString( "F0" );

          Max = Math.Round( range.MaxValue * dec, MidpointRounding.AwayFromZero ).ToString( "F0" );
        }

        if ( step != null )
        {
          Step = step;
        }
        else
        {
          // Integer ranges default to a step of 1 in the stored units, which may be scaled.
          Step = "1";
        }
      }
    }

    /// <summary>１パラメータ限定用コンストラクタ</summary>
    public ParameterRange(
      ParameterKey key, Calvetix.MIVILIA.Parameter.ParameterRangeImpl<uint> range, String step = null )
    {
      Key = key;
      // Int32 is used unless the maximum exceeds Int32.MaxValue. CheckError converts input to this
      // type, so a maximum above Int32.MaxValue needs UInt32.
      MemberType = range.MaxValue > Int32.MaxValue ? typeof( UInt32 ) : typeof( Int32 );
      DecimalPlaces = 0;
      Min = range.MinValue.ToString( "D" );
      Max = range.MaxValue.ToString( "D" );
      if ( step != null )
      {
        Step = step;
      }
      else
      {
        Step = "1";
      }
    }

    /// <summary>ValidateResultを使用する場合はKeyを使うように。</summary>
    public ParameterKey Key { set; get; }
    /// <summary>変換型</summary>
    public Type MemberType { set; get; }
    /// <summary>最大値</summary>
    public String Max { set; get; }
    /// <summary>最小値</summary>
    public String Min { set; get; }
    /// <summary>スライダの小さいほう矢印を押したときのvalueの変化量。スライダの最適値に使われるつもり</summary>
    public String Step { set; get; }
    /// <summary>小数点以下の桁数</summary>
    public int DecimalPlaces { set; get; }

    /// <summary>
    /// オブジェクトの浅いコピーを作成する。
    /// </summary>
    /// <returns>浅いコピー</returns>
    public ParameterRange Clone()
    {
      // Shallow copy: it shares its Key object with the original.
      return (ParameterRange)this.MemberwiseClone();
    }
  }

  internal class ValidatorTool
  {
    public static ParameterRange GetRange( Dictionary<ParameterID, ParameterRange> paramDic, ParameterKey key )
    {
      ParameterRange param = null;
      // Callers get a copy, so changing it leaves the table entry intact; an unknown parameter ID
      // gives null.
      if ( paramDic.TryGetValue( key.ParamId, out param ) ) return param.Clone();
      return null;
    }

    public static void RangeValidate(
      Dictionary<ParameterID, ParameterRange> paramDic, ParameterKey key, String value, ValidateResult result )
    {
      // A parameter ID missing from the table passes a null range, which CheckError reports as
      // InvalidCast.
      var detail = CheckError( GetRange( paramDic, key ), value );

      if ( detail == ErrorDetail.None )
      {
        // On success only the flag is set; Key and ErrDetail keep whatever the caller's result
        // already held.
        result.IsExistError = false;
      }
      else
      {
        result.IsExistError = true;
        result.Key = key;
        result.TargetDataIndex = 0;
        result.ErrDetail = detail;
      }
    }

    internal static Object AdjustRange( Dictionary<ParameterID, ParameterRange> paramDic, ParameterKey key, String value )
    {
      return AdjustValue( GetRange( paramDic, key ), value );
    }


    // 検証メソッド ここから

    private static ErrorDetail CheckError( ParameterRange range, string value )
    {
      var detail = ErrorDetail.None;
      try
      {
        // Conversion uses the current culture. Text that does not parse as MemberType, or a null
        // range, throws and ends as InvalidCast.
        var valueTypeObj = Convert.ChangeType( value, range.MemberType );

        var max = Convert.ChangeType( range.Max, range.MemberType ) as IComparable;
        var min = Convert.ChangeType( range.Min, range.MemberType ) as IComparable;
        if ( max == null && min == null )
        {
          detail = ErrorDetail.Other;
          return detail;
        }

        // Checks run in a fixed order and the first failure is returned: below Min, above Max,
        // then too many decimals. For example, with Min "0.0", Max "10.0" and 1 place, "10.05"
        // gives TooBig, "5.25" gives UnitWrong and "abc" gives InvalidCast.
        if ( min.CompareTo( valueTypeObj ) > 0 )
        {
          detail = ErrorDetail.TooSmall;
          return detail;
        }
        if ( max.CompareTo( valueTypeObj ) < 0 )
        {
          detail = ErrorDetail.TooBig;
          return detail;
        }

        var decimalPlaces = GetDecimalPlaces( value );
        if ( range.DecimalPlaces < decimalPlaces )
        {
          detail = ErrorDetail.UnitWrong;
          return detail;
        }
      }
      catch ( Exception )
      {
        detail = ErrorDetail.InvalidCast;
      }
      return detail;
    }

    /// <summary>
    /// 入力値が範囲外だったら範囲内の数字に変換する
    /// 入力値が型変換に失敗したら、型の初期値にする
    /// </summary>
    private static Object AdjustValue( ParameterRange range, string value )
    {
      try
      {
        // 値域調整
        var detail = CheckError( range, value );
        // Only out-of-range values are clamped, to Max or Min converted to MemberType. UnitWrong,
        // Other and None fall through to plain conversion.
        switch ( detail )
        {
          case ErrorDetail.TooBig:
            return Convert.ChangeType( range.Max, range.MemberType );
          case ErrorDetail.TooSmall:
            return Convert.ChangeType( range.Min, range.MemberType );
        }

        // Text that failed to parse throws here, and the catch below then returns the type's
        // default value, which is 0 for the numeric types. A null range also throws here and then
        // yields null.
        var obj = Convert.ChangeType( value, range.MemberType );
        if ( range.MemberType.Equals( typeof( double ) ) )
        {
          // Extra decimals are rounded to the range's places; for example, "5.25" with 1 place
          // becomes 5.3.
          obj = RoundingOff( (double)obj, range.DecimalPlaces );
        }
        return obj;
      }
      catch ( Exception )
      {
      }
      // 型変換に失敗したら初期値にする
      return range == null ? null : Activator.CreateInstance( range.MemberType );
    }

    private static int GetDecimalPlaces( string value )
    {
      // 値0なら小数点以下はなし⇒0
      var withoutZero = value.TrimEnd( '0' );
      // Trailing zeros are stripped first, so "5.50" counts 1 place and "5.000" counts 0; text
      // without a point counts 0.
      var index = withoutZero.IndexOf( '.' );
      if ( index == -1 )
      {
        return 0;
      }
      var str = withoutZero.Substring( index + 1 );
      return str.Length;
    }

    // 検証メソッド ここまで

    internal static double RoundingOff( double val, int decimalPlaces )
    {
      // Midpoints round away from zero; for example, 0.125 rounded to 2 places gives 0.13.
      return Math.Round( val, decimalPlaces, MidpointRounding.AwayFromZero );
    }
  }
}
