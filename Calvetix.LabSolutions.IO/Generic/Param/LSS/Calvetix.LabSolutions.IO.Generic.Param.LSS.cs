/*
 * Holds the parameter-side data objects for LSS data and the text conversions used while parsing
 * them. LSSDataItemInfo copies the scalar and string fields of a GUD2DDataItemInfo and keeps a
 * reference to it, so axis data and units are read through that object. LSSDetChInfo owns a list
 * of LSSDetChInfoData rows, each with a fixed 20-entry channel list. LSSParamTools turns XML text
 * tagged with "@DtoX@", "@StoX@" or "@FtoX@" headers into values, and writes doubles back in the
 * same hex form. LSSPeakData carries one peak's results; once its flag words are filled,
 * ReplaceInvalidValues overwrites results those flags mark as invalid, and Clone and
 * CompareWithToleranceDouble work on all fields, including the four 16-element arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param.LSS
{
    #region 他社出力チェック用のデータクラス
    /// <summary>
    /// .lssのRawData情報
    /// </summary>
    public class LSSDataItemInfo
    {
        #region Fields and Properties

        /// <summary>GUD2D情報</summary>
        /// <remarks>2Dデータのときのみ有効</remarks>
        private Calvetix.LabSolutions.IO.LSSRawData.GUD2DDataItemInfo _gud2DDataItemInfo = null;
        
        #region old
        /// <summary>
        /// サンプリングレート
        /// </summary>
        public int Rate { get; internal set; }

        /// <summary>
        /// リンクID
        /// </summary>
        public int LinkID { get; internal set; }

        /// <summary>
        /// データの種別
        /// </summary>
        public short DataType { get; internal set; }

        /// <summary>
        /// データの種類
        /// </summary>
        public LSSChromagtogramKind DataKind { get; internal set; }
        
        /// <summary>
        /// クロマトグラムライン番号
        /// </summary>
        public short LineNumber { get; internal set; }
      
        /// <summary>
        /// 分析装置チャンネルID
        /// </summary>
        public short RawDataChannel { get; internal set; }
        
        /// <summary>
        /// データ取込み時刻
        /// </summary>
        public double AcqisitionTime { get; internal set; }

        /// <summary>
        /// ディレイ時間
        /// </summary>
        public double DelayTime { get; internal set; }

        /// <summary>
        /// 換算係数
        /// </summary>
        public double ConversionFactor { get; internal set; }
        
        /// <summary>
        /// ゲイン係数
        /// </summary>
        public double GainFactor { get; internal set; }
        
        /// <summary>
        /// 汎用チャネルのチャネル番号
        /// </summary>
        public short ConventionalChannelID { get; internal set; }
                
        /// <summary>
        /// データ名称リソースID
        /// </summary>
        public uint DataNameResourceID	{ get; internal set; }

        /// <summary>
        /// データソース名称
        /// </summary>
        public string DataSourceName { get; internal set; }

        /// <summary>
        /// データソースID
        /// </summary>
        public string DataSourceID { get; internal set; }
        
        /// <summary>
        /// データ名称
        /// </summary>
        public string DataName { get; internal set; }
       
        /// <summary>
        /// データソースGUM
        /// </summary>
        public string DataSourceGUM { get; internal set; }

        /// <summary>
        /// ユーザー定義のデータ ソース名
        /// </summary>
        public string UserDefinedDataSourceName { get; internal set; }

        /// <summary>
        /// ユーザー定義のデータ名
        /// <para>v2.40以降のバージョンで有効</para>
        /// </summary>
        public string AdditionalDataName { get; internal set; }
        
        /// <summary>
        /// データソースチャネル名
        /// </summary>
        public string DataSourceChannelName { get; internal set; }
        
        /// <summary>
        /// 汎用検出器名
        /// </summary>
        public string ConventionalDetectorName { get; internal set; } 

        /// <summary>
        /// 汎用チャネル名
        /// </summary>
        public string ConventionalChannelName { get; internal set; }
        #endregion
        
        #region new

        /// <summary>
        /// x軸データ
        /// </summary>
        public LabSolutions.IO.LSSRawData.IReadOnlyAxisData XAxisData
        {
            get
            {
                // Null until CopyFromGUD2DDataItemInfo has stored a source object, so a freshly
                // constructed instance reports no x axis instead of throwing.
                if ( _gud2DDataItemInfo == null ) return null;

                // Read live from the stored object on each access, not copied, so it reflects that
                // object's current axis data.
                return _gud2DDataItemInfo.XAxisData;
            }
        }

        /// <summary>
        /// y軸データ
        /// </summary>
        public LabSolutions.IO.LSSRawData.IReadOnlyAxisData YAxisData
        {
            get
            {
                if ( _gud2DDataItemInfo == null ) return null;

                return _gud2DDataItemInfo.YAxisData;
            }
        }

        /// <summary>
        /// z軸データ
        /// </summary>
        public LabSolutions.IO.LSSRawData.IReadOnlyAxisData ZAxisData
        {
            get
            {
                if (_gud2DDataItemInfo == null) return null;

                return _gud2DDataItemInfo.ZAxisData;
            }
        }

        /// <summary>
        /// .pdi内のCh.Text内容
        /// </summary>
        public string ASCIIChannelTagName { get; internal set; }

        #endregion
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LSSDataItemInfo()
        {
            // Calls Initialize so scalars start at zero, DataKind at None and the strings at
            // String.Empty rather than null; ASCIIChannelTagName is not set there and starts null.
            Initialize();
        }
        #region Method

        /// <summary>
        /// メンバの初期化
        /// </summary>
        internal void Initialize()
        {
            #region old
            // Initialize resets only the fields grouped under "old"; ASCIIChannelTagName and the
            // stored GUD2D object keep their values, so calling it after CopyFromGUD2DDataItemInfo
            // leaves the axis properties and GetUnit working on the earlier source.
            this.Rate = 0;
            this.LinkID = 0;
            this.DataType = 0;
            this.DataKind = Generic.LSSChromagtogramKind.None;
            this.LineNumber = 0;
            this.AcqisitionTime = 0.0;
            this.DelayTime = 0.0;
            this.ConversionFactor = 0.0;
            this.GainFactor = 0.0;
            this.RawDataChannel = 0;
            this.ConventionalChannelID = 0;
            this.DataNameResourceID = 0;
            this.DataSourceName = String.Empty;
            this.DataSourceID = String.Empty;
            this.DataName = String.Empty;
            this.DataSourceGUM = String.Empty;
            this.UserDefinedDataSourceName = String.Empty;
            this.AdditionalDataName = String.Empty;
            this.DataSourceChannelName = String.Empty;
            this.ConventionalDetectorName = String.Empty;
            this.ConventionalChannelName = String.Empty;
            #endregion
        }

        /// <summary>
        /// GUD2DDataItemInfoの内容をコピー
        /// </summary>
        internal void CopyFromGUD2DDataItemInfo( LabSolutions.IO.LSSRawData.GUD2DDataItemInfo gud2DDataItemInfo )
        {
            #region old
            // Field-by-field copy of value and string properties, so these keep the values present
            // at copy time even if the source's properties are later reassigned; a field added to
            // the GUD2D type needs a matching property here and a reset line in Initialize.
            this.Rate = gud2DDataItemInfo.Rate;
            this.LinkID = gud2DDataItemInfo.LinkID;
            this.DataType = gud2DDataItemInfo.DataType;
            this.DataKind = gud2DDataItemInfo.DataKind;
            this.LineNumber = gud2DDataItemInfo.LineNumber;
            this.AcqisitionTime = gud2DDataItemInfo.AcqisitionTime;
            this.DelayTime = gud2DDataItemInfo.DelayTime;
            this.ConversionFactor = gud2DDataItemInfo.ConversionFactor;
            this.GainFactor = gud2DDataItemInfo.GainFactor;
            this.RawDataChannel = gud2DDataItemInfo.RawDataChannel;
            this.ConventionalChannelID = gud2DDataItemInfo.ConventionalChannelID;
            this.DataNameResourceID = gud2DDataItemInfo.DataNameResourceID;
            this.DataSourceName = gud2DDataItemInfo.DataSourceName;
            this.DataSourceID = gud2DDataItemInfo.DataSourceID;
            this.DataName = gud2DDataItemInfo.DataName;
            this.DataSourceGUM = gud2DDataItemInfo.DataSourceGUM;
            this.UserDefinedDataSourceName = gud2DDataItemInfo.UserDefinedDataSourceName;
            this.AdditionalDataName = gud2DDataItemInfo.AdditionalDataName;
            this.DataSourceChannelName = gud2DDataItemInfo.DataSourceChannelName;
            this.ConventionalDetectorName = gud2DDataItemInfo.ConventionalDetectorName;
            this.ConventionalChannelName = gud2DDataItemInfo.ConventionalChannelName;
            #endregion

            #region new
            // ASCIIChannelTagName is the only "new" value copied as a plain property; the three
            // axis properties have no copy and read through the reference stored next.
            this.ASCIIChannelTagName = gud2DDataItemInfo.ASCIIChannelTagName;
            this._gud2DDataItemInfo = new Calvetix.LabSolutions.IO.LSSRawData.GUD2DDataItemInfo();
            // Stores the passed object itself, and XAxisData, YAxisData, ZAxisData and GetUnit all
            // read through it. A null argument has already thrown at the first property read
            // above, so this field is never set to null here.
            this._gud2DDataItemInfo = gud2DDataItemInfo;
            #endregion
        }

        /// <summary>
        /// 単位取得
        /// </summary>
        /// <param name="nAxisID">軸ID</param>
        /// <param name="dViewFactor">表示倍率</param>
        /// <param name="nUnitType">単位タイプ</param>
        /// <returns></returns>
        [Obsolete( "Use the XAxisData/YAxisData/ZAxisData properties instead." )]
        public string GetUnit( short nAxisID, double dViewFactor, short nUnitType )
        {
            // Gives an empty string rather than null when no GUD2D source has been copied in, so
            // callers can concatenate the result without a null check.
            if ( this._gud2DDataItemInfo == null ) return "";
            // Passes all three arguments through unchanged; the unit lookup itself is done by the
            // stored GUD2D object.
            return _gud2DDataItemInfo.GetUnit( nAxisID, dViewFactor, nUnitType );
        }

        #endregion
    }
    #endregion
}
namespace Calvetix.LabSolutions.IO.Generic.Param.LSS
{
    /// <summary>
    /// LSSDetChInfoData
    /// </summary>
    [System.Serializable]
    public class LSSDetChInfo
    {
        #region プロパティ,フィールド

        /// <summary>
        /// Backing list exposed through Table. The constructor creates it empty, and the Table
        /// setter replaces it outright, so a caller holding the old list no longer sees this
        /// instance's rows.
        /// </summary>
        private System.Collections.Generic.List<LSSDetChInfoData> _lssDetChInfoList;

        /// <summary>
        /// 検出器情報ソリューションタイプ
        /// </summary>
        public short SolutionType { get; set; }

        /// <summary>
        /// 検出器情報リスト
        /// </summary>
        public System.Collections.Generic.List<LSSDetChInfoData> Table
        {
            // Returns the live list, so Add or Remove by a caller changes this instance directly.
            get { return _lssDetChInfoList; }
            set { _lssDetChInfoList = value; }
        }

        #endregion



        /// <summary>
        /// Internal constructor, so instances are created within this assembly; the table starts
        /// empty and SolutionType at 0.
        /// </summary>
        internal LSSDetChInfo()
        {
            _lssDetChInfoList = new System.Collections.Generic.List<LSSDetChInfoData>();
            SolutionType = 0;
        }


        /// <summary>
        /// ディープコピー
        /// </summary>
        /// <returns></returns>
        public LSSDetChInfo Clone()
        {
            // Hands the copy to Tool.DeepCopy; this class and the LSSDetChInfoData rows in Table
            // both carry [Serializable].
            return Calvetix.LabSolutions.IO.Generic.Tool.DeepCopy<LSSDetChInfo>( this );
        }

    }

    /// <summary>
    /// LSSDetChInfoData
    /// </summary>
    [System.Serializable]
    public class LSSDetChInfoData
    {
        #region プロパティ,フィールド
        
        /// <summary>
        /// 検出器タイプ
        /// </summary>
        public short DetType { get; set; }

        /// <summary>
        /// 検出器ID
        /// </summary>
        public short DetectorCorrespondingID { get; set; }

        /// <summary>
        /// 汎用検出器ID
        /// </summary>
        public short ConventionalDetectorID { get; set; }

        /// <summary>
        /// 該当する汎用線形検出器ID
        /// </summary>
        public short ConventionalLinedDetID { get; set; }

        /// <summary>
        /// 汎用チャネル数
        /// </summary>
        public short ChNum { get; set; }

        /// <summary>
        /// 汎用チャネルID
        /// </summary>
        public System.Collections.Generic.List<short> ConventionalChannelID
        {
            // Returns the live list rather than a copy, so element writes by a caller change this
            // row.
            get { return this._ConventionalChannelIDList; }
            set { this._ConventionalChannelIDList = value; }
        }

        /// <summary>
        /// 汎用チャネルID
        /// </summary>
        private System.Collections.Generic.List<short> _ConventionalChannelIDList = new System.Collections.Generic.List<short>();


        #endregion


        /// <summary>
        /// Internal constructor; every ID and ChNum start at 0.
        /// </summary>
        internal LSSDetChInfoData()
        {
            DetType = 0;
            DetectorCorrespondingID = 0;
            ConventionalDetectorID = 0;
            ConventionalLinedDetID = 0;
            ChNum = 0;
            this._ConventionalChannelIDList = new System.Collections.Generic.List<short>();
            // Pre-fills the channel ID list with 20 zeros, so its length is 20 from the start no
            // matter what ChNum holds; ChNum stays 0 and indexes 0 to 19 can be assigned without
            // Add.
            for ( int i = 0 ; i < 20 ; i++ ) this._ConventionalChannelIDList.Add( 0 );
        }
    }
}
namespace Calvetix.LabSolutions.IO.Generic.Param.LSS
{
    /// <summary>
    /// Paramパース時に使用するツール
    /// </summary>
    internal class LSSParamTools
    {

        #region フィールド
        /// <summary>
        /// double型を文字列にしたデータのヘッダー
        /// <para>"@DtoX@"</para>
        /// </summary>
        private const string DOUBLEHEXSTR_HEADER = "@DtoX@";
        
        /// <summary>
        /// string型を文字列にしたデータのヘッダー
        /// <para>"@StoX@"</para>
        /// </summary>
        private const string STRINGHEXSTR_HEADER = "@StoX@";
        /// <summary>
        /// float型を文字列にしたデータのヘッダー
        /// <para>"@FtoX@"</para>
        /// </summary>
        private const string FLOATHEXSTR_HEADER = "@FtoX@";
        #endregion

        #region メソッド

        #region staticメソッド
        
        /// <summary>
        /// String型データの書き戻し処理
        /// </summary>
        /// <param name="data">変換対象の文字列</param>
        /// <returns>変換後の文字列</returns>
        /// <remarks>タグ内の文字列がStoXフォーマットで格納されているとき、変換を行います</remarks>
        public static string ExchangeXMLStringText(string data) {
            // A null data throws at IndexOf. The header may sit anywhere in the text; Replace
            // removes every occurrence and the rest goes to Tool.HexStringToString. Text without
            // the header is returned unchanged.
            String output;
            if (data.IndexOf(STRINGHEXSTR_HEADER) >= 0) {
                data = data.Replace(STRINGHEXSTR_HEADER, "");
                output = Tool.HexStringToString(data);
            } else {
                output = data;
            }
            return output;
        }

        /// <summary>
        /// Double型データの書き戻し処理
        /// </summary>
        /// <param name="data">変換対象の文字列</param>
        /// <returns>変換後の文字列</returns>
        /// <remarks>タグ内の文字列がDtoXフォーマットで格納されているとき、変換を行います</remarks>
        public static double ExchangeXMLDoubleText(string data) {
            double output;
            // "@DtoX@0" and "@DtoX@1" are the short forms ExchangeDoubleToXMLText writes for 0 and
            // 1 and are mapped directly; any other payload is hex whose byte order is reversed
            // before parsing.
            if (data.IndexOf(DOUBLEHEXSTR_HEADER) >= 0) {
                data = data.Replace(DOUBLEHEXSTR_HEADER, "");
                if (data == "0")
                {
                    output = 0;
                }
                else if ( data == "1" )
                {
                    output = 1;
                }
                else
                {
                    // Example: "@DtoX@4000000000000000", as written for 2.0, loses its header, and
                    // ReverseHexStringToDouble turns the rest into "0000000000000040", which is
                    // what ToolConverter.ParseHexStringToDouble receives.
                    data = ReverseHexStringToDouble( data );
                    output = ToolConverter.ParseHexStringToDouble( data );
                }
            } else {
                output = Convert.ToDouble( data );
            }
            return output;
        }
        
        /// <summary>
        /// 16進数のdoubleの文字列を渡すと
        /// バイト順を逆変換した16進数の文字列を返す
        /// </summary>
        /// <param name="text">16進数のdoubleの文字列</param>
        /// <returns>変換済みの文字列</returns>
        public static string ReverseHexStringToDouble( string text )
        {
            // Stays "" when the input is empty, which is what the method returns in that case.
            string result = "";
            int length = text.Length;
            string tempstr = string.Empty;

            // Accepts packed hex such as "0102..." or hyphenated "01-02-..."; packed input is
            // reformatted so both forms reach the same Split. The loop reads two characters per
            // step, so packed input is taken to have an even length.
            if ( !text.Contains( '-' ) )
            {
                //データを2文字(1バイト)ごとにハイフン区切りにする
                for (int i = 0; i < length; i += 2){
                    tempstr += text[i];
                    tempstr += text[i + 1];

                    // A hyphen goes only between pairs, so "0102" becomes "01-02" with no trailing
                    // hyphen that would give Split an empty element.
                    if (i + 2 < length) tempstr += "-";
                }
            }
            else
            {
                //既にハイフン区切りの場合はそのまま使用する
                tempstr = text;
            }

            // Empty input skips the conversion and leaves result as "".
            if ( 0 < tempstr.Length )
            {

                // Each hyphen-separated pair becomes one byte through base-16 Convert.ToByte; a
                // pair containing non-hex characters throws FormatException.
                byte[] numbers = Array.ConvertAll<string , byte>( tempstr.Split( '-' ) , s => Convert.ToByte( s , 16 ) );

                //8バイト全体を逆順に並べ替える
                for ( int index = 0 ; index < 4 ; index++ )
                {
                    // Swapping index 0 to 3 with 7 to 4 reverses exactly eight bytes, the size of
                    // a double, so numbers must hold at least eight entries. Example:
                    // 01-02-03-04-05-06-07-08 becomes 08-07-06-05-04-03-02-01.
                    byte temp = numbers[index];
                    numbers[index] = numbers[7 - index];
                    numbers[7 - index] = temp;
                }


                // BitConverter.ToString gives uppercase pairs joined by hyphens; removing them
                // returns the packed form, e.g. "0807060504030201", whichever input form came in.
                result = BitConverter.ToString( numbers ).Replace( "-" , string.Empty );
            }


            return result;
        }

        /// <summary>
        /// Float型データの書き戻し処理
        /// </summary>
        /// <param name="data">変換対象の文字列</param>
        /// <returns>変換後の文字列</returns>
        /// <remarks>タグ内の文字列がFtoXフォーマットで格納されているとき、変換を行います</remarks>
        public static float ExchangeXMLFloatText(string data) {
            float output;
            // Same layout as the double path: the short forms 0 and 1 map directly, and any other
            // payload is turned into bytes with Tool.HexStringToBytes.
            if (data.IndexOf(FLOATHEXSTR_HEADER) >= 0) {
                data = data.Replace(FLOATHEXSTR_HEADER, "");
                if (data == "0")
                {
                    output = 0;
                }
                else if ( data == "1" )
                {
                    output = 1;
                }
                else
                {
                    var buf = Calvetix.LabSolutions.IO.Generic.Tool.HexStringToBytes( data );
                    //エンディアン対応の為、Array.Reverseを使用する
                    Array.Reverse( buf );
                    output = BitConverter.ToSingle( buf, 0 );
                }
            } else {
                // Text without the header goes to Convert.ToSingle, which uses the current culture
                // and throws on unparsable text.
                output = Convert.ToSingle( data );
            }
            return output;
        }

        /// <summary>
        /// 数値データの書き戻し処理
        /// </summary>
        /// <param name="data">変換対象</param>
        /// <returns>出力文字列</returns>
        public static string ExchangeDoubleToXMLText(double data) {

            // The output always starts with "@DtoX@", so ExchangeXMLDoubleText takes its hex
            // branch when reading it back.
            string result = DOUBLEHEXSTR_HEADER;
            // Exact comparison: -0.0 also equals 0 and is written "0", while NaN and every other
            // value take the hex branch.
            if (data == 0)
            {
                result += "0";
            }
            else if ( data == 1 )
            {
                result += "1";
            }
            else
            {
                // GetBytes gives the bytes in machine order, and walking from the last index
                // writes them most significant first on a little-endian machine. Example: 2.0
                // gives bytes 00 00 00 00 00 00 00 40, written as "@DtoX@4000000000000000", which
                // ExchangeXMLDoubleText reverses back through ReverseHexStringToDouble.
                byte[] bufByte = BitConverter.GetBytes( (double) data );
                for (int i = bufByte.Length - 1; i >= 0; i--)
                {
                    // "X2" gives two uppercase digits per byte, so 0x05 becomes "05" and the
                    // payload is always 16 characters long.
                    result += bufByte[i].ToString( "X2" );
                }
            }

            return result;
        }
        #endregion
        #endregion
    }
}
namespace Calvetix.LabSolutions.IO.Generic.Param.LSS
{
    /// <summary>
    /// PeakParam用のピークデータ
    /// </summary>
    [System.Serializable]
    public class LSSPeakData
    {
        /// <summary>
        /// 無効な値を示します( double )
        /// <para>マイナス値を取らない値がパラメータに存在しないことを利用した判定である</para>
        /// </summary>
        public static readonly double InvalidDoubleValue = -1.7976931348623157E+308;
        /// <summary>
        /// 無効な値を示します( Int )
        /// <para>マイナス値を取らない値がパラメータに存在しないことを利用した判定である</para>
        /// <para>値 = -2147483648</para>
        /// </summary>
        public static readonly int InvalidIntValue = Int32.MinValue;

        #region Constructor
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public LSSPeakData()
        {
            // Every scalar starts at 0, not at the invalid sentinels; InvalidDoubleValue and
            // InvalidIntValue appear only after ReplaceInvalidValues has run.
            this.flag = 0;
            this.rt = 0;
            this.area = 0.0;
            this.area_ratio = 0.0;
            this.height = 0.0;
            this.height_ratio = 0.0;
            this.h1 = 0.0;
            this.h2 = 0.0;
            this.t1 = 0;
            this.t2 = 0;
            this.ah = 0.0;
            this.mass = 0;
            this.type = 0;
            this.pkt_err = 0;
            this.peak_num = 0;
            this.t5_s = 0;
            this.t5_e = 0;
            this.t10_s = 0;
            this.t10_e = 0;
            this.t50_s = 0;
            this.t50_e = 0;
            this.tUSP_s = 0;
            this.tUSP_e = 0;
            this.hUSP_s = 0.0;
            this.hUSP_e = 0.0;
            this.fUSP_s = 0.0;
            this.fUSP_e = 0.0;
            this.tUserPlate_s = 0;
            this.tUserPlate_e = 0;
            this.tUserTailing_s = 0;
            this.tUserTailing_e = 0;
            this.tUserResolution_s = 0;
            this.tUserResolution_e = 0;
            this.conc = 0.0;
            this.id_no = 0;
            this.gr_no = 0;
            this.aiConfidence = 0;
            this.area_pct = 0.0;
            this.height_pct = 0.0;
            this.k_prime = 0.0;
            this.tailing_factor = 0.0;
            this.separation_factor = 0.0;
            this.tailing_factor10 = 0.0;
            this.sim_index = 0.0;
            this.relative_rt = 0.0;
            this.tailing_factor_user = 0.0;
            this.tUSP_infl_s = 0;
            this.tUSP_infl_e = 0;
            this.hUSP_infl_s = 0.0;
            this.hUSP_infl_e = 0.0;
            this.conc_calc_flag = 0;
            this.conc_pct = 0.0;
            this.norm_conc = 0.0;
            this.sn_ratio = 0.0;
            this.noise = 0.0;
            this.detect_limit = 0.0;
            this.quant_limit = 0.0;
            this.dPeakValley = 0.0;
            this.dHeightValley = 0.0;
            // Sets the three GCMS saturation values through the same helper other internal code
            // can call to reset them.
            this.ResetDREParams();

            // Each of the four per-row arrays starts with 16 zero elements. ReplaceInvalidValues
            // indexes 0 to 15, and CompareWithToleranceDouble indexes the other instance by this
            // one's length, so these lengths must stay matched between instances.
            this._colchk_err_flag = Enumerable.Repeat(new ushort(), 16).ToArray();
            this._number_theo_plate = Enumerable.Repeat(new double(), 16).ToArray();
            this._height_theo_plate = Enumerable.Repeat(new double(), 16).ToArray();
            this._resolution = Enumerable.Repeat(new double(), 16).ToArray();
        }
        #endregion



        #region フィールド
        /// <summary>
        /// Backing arrays for the public array properties; their getters return these same arrays,
        /// so element writes through a getter change this instance. Clone copies each of them
        /// separately.
        /// </summary>
        private ushort[] _colchk_err_flag;
        private double[] _number_theo_plate;
        private double[] _height_theo_plate;
        private double[] _resolution;


        #endregion
        #region プロパティ

        /// <summary>
        /// ピークフラグ
        /// </summary>
        public int flag { get; internal set; }

        /// <summary>
        /// RT
        /// </summary>
        public int rt { get; internal set; }

        /// <summary>
        /// ピーク面積
        /// </summary>
        public double area { get; internal set; }

        /// <summary>
        /// 面積の合計に占める面積
        /// </summary>
        public double area_ratio { get; internal set; }

        /// <summary>
        /// ピーク高さ
        /// </summary>
        public double height { get; internal set; }

        /// <summary>
        /// 高さの合計に占める高さ
        /// </summary>
        public double height_ratio { get; internal set; }

        /// <summary>
        /// 高さ1
        /// </summary>
        /// <remarks>v2.50より利用しない</remarks>
        public double h1 { get; internal set; }

        /// <summary>
        /// 高さ2
        /// </summary>
        /// <remarks>v2.50より利用しない</remarks>
        public double h2 { get; internal set; }

        /// <summary>
        /// 幅1
        /// </summary>
        /// <remarks>v2.50より利用しない</remarks>
        public int t1 { get; internal set; }

        /// <summary>
        /// 幅2
        /// </summary>
        /// <remarks>v2.50より利用しない</remarks>
        public int t2 { get; internal set; }

        /// <summary>
        /// A/H
        /// </summary>
        /// <remarks>v2.50より利用しない</remarks>
        public double ah { get; internal set; }

        /// <summary>
        /// 質量
        /// </summary>
        /// <remarks>v2.50より利用しない</remarks>
        public ushort mass { get; internal set; }

        /// <summary>
        /// ブロードフラグ
        /// </summary>
        /// <remarks>v2.50より利用しない</remarks>
        public ushort type { get; internal set; }

        /// <summary>
        /// ピークトラブルフラグ
        /// </summary>
        /// <remarks>v2.50より利用しない</remarks>
        public ushort pkt_err { get; internal set; }

        /// <summary>
        /// ピーク番号
        /// </summary>
        /// <remarks>v2.50より利用しない</remarks>
        public ushort peak_num { get; internal set; }

        /// <summary>
        /// 5%幅始点
        /// </summary>
        public int t5_s { get; internal set; }

        /// <summary>
        /// 5%幅終点
        /// </summary>
        public int t5_e { get; internal set; }

        /// <summary>
        /// 10%幅始点
        /// </summary>
        public int t10_s { get; internal set; }

        /// <summary>
        /// 10%幅終点
        /// </summary>
        public int t10_e { get; internal set; }

        /// <summary>
        /// 50%幅始点
        /// </summary>
        public int t50_s { get; internal set; }

        /// <summary>
        /// 50%幅終点
        /// </summary>
        public int t50_e { get; internal set; }

        /// <summary>
        /// USP幅始点(5.44%幅)
        /// </summary>
        public int tUSP_s { get; internal set; }

        /// <summary>
        /// USP幅終点(5.44%幅)
        /// </summary>
        public int tUSP_e { get; internal set; }

        /// <summary>
        /// USP高さ始点
        /// </summary>
        public double hUSP_s { get; internal set; }

        /// <summary>
        /// USP高さ終点
        /// </summary>
        public double hUSP_e { get; internal set; }

        /// <summary>
        /// USP前側テーリング係数(5.44%幅)
        /// </summary>
        public double fUSP_s { get; internal set; }

        /// <summary>
        /// USP後側テーリング係数(5.44%幅)
        /// </summary>
        public double fUSP_e { get; internal set; }

        /// <summary>
        /// 理論段数用始点
        /// </summary>
        public int tUserPlate_s { get; internal set; }

        /// <summary>
        ///  理論段数用終点
        /// </summary>
        public int tUserPlate_e { get; internal set; }

        /// <summary>
        /// テーリング係数用始点
        /// </summary>
        public int tUserTailing_s { get; internal set; }

        /// <summary>
        /// テーリング係数用終点
        /// </summary>
        public int tUserTailing_e { get; internal set; }

        /// <summary>
        /// 分離係数用始点
        /// </summary>
        public int tUserResolution_s { get; internal set; }

        /// <summary>
        /// 分離係数用終点
        /// </summary>
        public int tUserResolution_e { get; internal set; }

        /// <summary>
        /// 定量値
        /// </summary>
        public double conc { get; internal set; }

        /// <summary>
        /// ピーク ID
        /// </summary>
        public short id_no { get; internal set; }

        /// <summary>
        /// グループ ID
        /// </summary>
        public short gr_no { get; internal set; }

        /// <summary>
        /// ピークの AI 確信度
        /// </summary>
        public short aiConfidence { get; internal set; }

        /// <summary>
        /// 合計面積に対するピーク面積の割合
        /// </summary>
        public double area_pct { get; internal set; }

        /// <summary>
        /// 全高さに対するピーク高さの割合
        /// </summary>
        public double height_pct { get; internal set; }

        /// <summary>
        /// 保持係数
        /// </summary>
        public double k_prime { get; internal set; }

        /// <summary>
        /// テーリング係数
        /// </summary>
        public double tailing_factor { get; internal set; }

        /// <summary>
        /// 分離係数
        /// </summary>
        public double separation_factor { get; internal set; }

        /// <summary>
        /// 10%ピーク幅でのテーリング係数
        /// </summary>
        public double tailing_factor10 { get; internal set; }

        /// <summary>
        /// 類似度
        /// </summary>
        public double sim_index { get; internal set; }

        /// <summary>
        /// 相対保持時間
        /// </summary>
        public double relative_rt { get; internal set; }

        /// <summary>
        /// テーリング係数(ユーザーポイント指定値)
        /// </summary>
        public double tailing_factor_user { get; internal set; }

        /// <summary>
        /// USPの幅(USPの開始点)
        /// </summary>
        public int tUSP_infl_s { get; internal set; }

        /// <summary>
        /// USPの幅(USPの終了点)
        /// </summary>
        public int tUSP_infl_e { get; internal set; }

        /// <summary>
        /// USPの高さ(USPの開始点)
        /// </summary>
        public double hUSP_infl_s { get; internal set; }

        /// <summary>
        /// USPの高さ(USPの終了点)
        /// </summary>
        public double hUSP_infl_e { get; internal set; }

        /// <summary>
        /// ピーク濃度の算出
        /// </summary>
        public ushort conc_calc_flag { get; internal set; }

        /// <summary>
        /// ピーク濃度のピーク全体に対する百分率
        /// </summary>
        public double conc_pct { get; internal set; }

        /// <summary>
        /// 主ピークの相対ピーク濃度
        /// </summary>
        public double norm_conc { get; internal set; }

        /// <summary>
        /// S/N比
        /// </summary>
        public double sn_ratio { get; internal set; }

        /// <summary>
        /// ノイズ値
        /// </summary>
        public double noise { get; internal set; }

        /// <summary>
        /// 検出限界
        /// </summary>
        public double detect_limit { get; internal set; }

        /// <summary>
        /// 定量限界
        /// </summary>
        public double quant_limit { get; internal set; }

        /// <summary>
        /// 谷−谷方式でのベースライン位置
        /// </summary>
        public double dPeakValley { get; internal set; }

        /// <summary>
        /// 高さ−谷方式でのベースライン位置
        /// </summary>
        public double dHeightValley { get; internal set; }

        /// <summary>
        /// 飽和補正係数
        /// (GCMS専用)
        /// </summary>
        public double saturate_correct_factor { get; internal set; }

        /// <summary>
        /// 飽和補正対象となったm/z値
        /// (GCMS専用)
        /// </summary>
        public int saturate_correct_wave { get; internal set; }

        /// <summary>
        /// 飽和補正対象となったスペクトルデータ時刻
        /// (GCMS専用)
        /// </summary>
        public int saturate_correct_spc_time { get; internal set; }

        #region colchk演算フラグ自体取得() false

        #region colchk_err_flag　arr[16]
        /// <summary>
        /// 要素数は16
        /// <para>ベースライン補正方法によって演算実施可否可.pdfの16行分の情報がそのまま格納されている</para>
        /// <para>colchk_proportional_integral: 比例積分方式 [index 0=ベースライン補正方法 / 1-15 == 01~15 ]</para>
        /// <para>colchk_by___valley_method: 谷−谷方式 [___ == Perpendicular/Tangent Skim ] [index 0=ベースライン補正方法 / 1-15 == 01~15 ]</para>
        /// <para>colchk_by_height_method: 高さ方式 [index 0=ベースライン補正方法 / 1-15 == 01~15 ]</para>
        /// </summary>
        public ushort[] colchk_err_flag
        {
            // Hands out the array itself, not a copy.
            get { return this._colchk_err_flag; }
            internal set { this._colchk_err_flag = value; }
        }
        #endregion

        #region number_theo_plate arr[16]
        /// <summary>
        /// 要素番号は16
        /// </summary>
        public double[] number_theo_plate
        {
            get { return this._number_theo_plate; }
            internal set { this._number_theo_plate = value; }
        }

        #endregion
        #region height_theo_plate arr[16]
        /// <summary>
        /// 要素番号は16
        /// </summary>
        public double[] height_theo_plate
        {
            get { return this._height_theo_plate; }
            internal set { this._height_theo_plate = value; }
        }
       
        #endregion

        #region resolution arr[16]
        /// <summary>
        /// 要素番号は16
        /// </summary>
        public double[] resolution
        {
            get { return this._resolution; }
            internal set { this._resolution = value; }
        }
        #endregion

        #endregion
        #endregion

        #region　演算不適切対応　再起



        /// <summary>
        /// 演算不適切対応　再起
        /// <para>演算が無効な値を無効値に置き換える</para>
        /// </summary>
        public void ReplaceInvalidValues()
        {
            // Each bit of colchk_err_flag[0] governs one result: 0x01 k_prime, 0x08
            // tailing_factor, 0x20 separation_factor, 0x40 tailing_factor10 and 0x80 relative_rt.
            // A set bit replaces the value with InvalidDoubleValue, the most negative double;
            // otherwise the value is kept.
            this.k_prime = ( this.colchk_err_flag[0] & 0x01 ) > 0 ? LSSPeakData.InvalidDoubleValue : this.k_prime;
            this.tailing_factor = ( this.colchk_err_flag[0] & 0x08 ) > 0 ? LSSPeakData.InvalidDoubleValue : this.tailing_factor;
            this.separation_factor = ( this.colchk_err_flag[0] & 0x20 ) > 0 ? LSSPeakData.InvalidDoubleValue : this.separation_factor;
            this.tailing_factor10 = ( this.colchk_err_flag[0] & 0x40 ) > 0 ? LSSPeakData.InvalidDoubleValue : this.tailing_factor10;
            this.relative_rt = ( this.colchk_err_flag[0] & 0x80 ) > 0 ? LSSPeakData.InvalidDoubleValue : this.relative_rt;
            // tailing_factor_user is governed by bit 0x08 of element 15, not element 0.
            this.tailing_factor_user = ( this.colchk_err_flag[15] & 0x08 ) > 0 ? LSSPeakData.InvalidDoubleValue : this.tailing_factor_user;

            // conc_calc_flag works the other way round: a cleared bit invalidates. Example: 0x05
            // keeps conc_pct and sn_ratio and replaces norm_conc, noise, detect_limit and
            // quant_limit; the default 0 invalidates all six.
            this.conc_pct = ( this.conc_calc_flag & 0x01 ) == 0 ? LSSPeakData.InvalidDoubleValue : this.conc_pct;
            this.norm_conc = ( this.conc_calc_flag & 0x02 ) == 0 ? LSSPeakData.InvalidDoubleValue : this.norm_conc;
            this.sn_ratio = ( this.conc_calc_flag & 0x04 ) == 0 ? LSSPeakData.InvalidDoubleValue : this.sn_ratio;
            this.noise = ( this.conc_calc_flag & 0x08 ) == 0 ? LSSPeakData.InvalidDoubleValue : this.noise;
            this.detect_limit = ( this.conc_calc_flag & 0x10 ) == 0 ? LSSPeakData.InvalidDoubleValue : this.detect_limit;
            this.quant_limit = ( this.conc_calc_flag & 0x20 ) == 0 ? LSSPeakData.InvalidDoubleValue : this.quant_limit;

            // A single bit, 0x100 of element 0, invalidates both baseline positions together.
            this.dPeakValley = ( this.colchk_err_flag[0] & 0x100 ) > 0 ? LSSPeakData.InvalidDoubleValue : this.dPeakValley;
            this.dHeightValley = ( this.colchk_err_flag[0] & 0x100 ) > 0 ? LSSPeakData.InvalidDoubleValue : this.dHeightValley;

            //ピークGCMS Profileトレース(bit25)で、かつEフラグがない場合のみ飽和補正値が有効
            bool isGCMSProfileTraceCorrect = ( ( this.flag & 0x200_0000 ) != 0 && ( this.flag & 0x0040 ) == 0 );
            // The saturation values survive only when flag bit 25 (0x200_0000) is set and bit
            // 0x0040 is clear: flag 0x200_0000 keeps them, while 0x200_0040 or 0 replaces them.
            // All three receive InvalidIntValue, so the double saturate_correct_factor becomes
            // -2147483648.0.
            this.saturate_correct_factor= ! isGCMSProfileTraceCorrect ? InvalidIntValue : this.saturate_correct_factor ;
            this.saturate_correct_wave= ! isGCMSProfileTraceCorrect ? InvalidIntValue : this.saturate_correct_wave ;
            this.saturate_correct_spc_time= ! isGCMSProfileTraceCorrect ? InvalidIntValue : this.saturate_correct_spc_time ;
            for ( int i = 0 ; i < 16 ; i++ )
            {
                // Per-element rules over 16 entries: bit 0x02 invalidates number_theo_plate[i],
                // 0x04 height_theo_plate[i] and 0x10 resolution[i]. Replacement only ever writes
                // sentinels, so calling the method a second time with the same flags changes
                // nothing more.
                this.number_theo_plate[i] = ( this.colchk_err_flag[i] & 0x02 ) > 0? LSSPeakData.InvalidDoubleValue : this.number_theo_plate[i];
                this.height_theo_plate[i] = ( this.colchk_err_flag[i] & 0x04 ) > 0? LSSPeakData.InvalidDoubleValue : this.height_theo_plate[i];
                this.resolution[i] = ( this.colchk_err_flag[i] & 0x10 ) > 0 ? LSSPeakData.InvalidDoubleValue : this.resolution[i];
            }
        }

        /// <summary>
        /// 演算不適切対応　再起
        /// </summary>
        /// <param name="data"></param>
        public static void ReplaceInvalidValues( ref PDAPeakTableData data )
        {
            // Runs the instance method on data.peak_data.
            data.peak_data.ReplaceInvalidValues();
        }

        /// <summary>
        /// 演算不適切対応　再起
        /// </summary>
        /// <param name="data"></param>
        public static void ReplaceInvalidValues( ref LSSPeakData data)
        {
            // Runs the instance method on data; data itself is not reassigned.
            data.ReplaceInvalidValues();
        }

        #endregion



        #region メソッド
        /// <summary>
        /// Builds display marks from a peak flag word. It returns each mark as a list entry and
        /// also writes them into markString, where spaces fill empty marks in the first three slots
        /// (S/T/L, then H/V, then E). The later marks M or M.I, C with E1 to E4, and D are added
        /// only when present, with no padding.
        /// </summary>
        public static List<String> ConvertPeakFlagToMark(int flag, out String markString)
        {
            //地上LCからコピーのため他言語化時に注意してください

            markString = "";
            List<String> markFlags = new List<String>();

            // The first slot takes one mark by priority: bit 0x4 or 0x20 gives S even when 0x100
            // or 0x800 is also set, then T comes before L.
            if ((flag & ( 0x4 | 0x20 )) != 0)
            {
                markString += "S";
                markFlags.Add("S");
            } else if ((flag & 0x100) != 0)
            {
                markString += "T";
                markFlags.Add("T");
            } else if ((flag & 0x0800) != 0)
            {
                markString += "L";
                markFlags.Add("L");
            } else {
                // The space pads markString only, so the list can hold fewer entries than
                // markString has slots.
                markString += " ";
            }

            if ((flag & 0x0080) != 0) {
                markString += "H";
                markFlags.Add("H");
            } else if ((flag & 0x0010) == 0) {
                // V comes from bit 0x10 being clear, not from a set bit. Example: flag 0 yields
                // markString " V " and the list ["V"].
                markString += "V";
                markFlags.Add("V");
            } else {
                markString += " ";
            }

            if ((flag & 0x0200_0000) == 0 && (flag & 0x0040) != 0) {
                // A plain E appears only while bit 25 is clear; with bit 25 set, bit 0x0040
                // instead yields a numbered E after C.
                markString += "E";
                markFlags.Add("E");
            } else {
                markString += " ";
            }

            if ((flag & 0x8000) != 0) {
                markString += "M";
                markFlags.Add("M");
            } else if ((flag & 0x4000) != 0) {
                markString += "M.I";
                markFlags.Add("M.I");
            }

            if ((flag & 0x0200_0000) != 0) {
                markString += "C";
                markFlags.Add("C");
                if ((flag & 0x0040) != 0){
                    // flagにCがある場合のEエラー情報
                    // 参考：ビット26,27
                    int error = ( flag & 0x0C00_0000 ) >> 26;
                    // Bits 26 and 27 shifted down give 0 to 3, mapped to E1 to E4. Example: flag
                    // 0x0200_0044 gives "S", "V", a space, then "C" and error 0 giving "E1", so
                    // markString is "SV CE1" and the list is S, V, C, E1.
                    switch (error)
                    {
                        case 0x00: markString +="E1";	markFlags.Add("E1");	break;
                        case 0x01: markString +="E2";	markFlags.Add("E2");	break;
                        case 0x02: markString +="E3";	markFlags.Add("E3");	break;
                        case 0x03: markString +="E4";	markFlags.Add("E4");	break;
                        default: break;
                    }
                }
            }

            // D follows bit 28 (0x1000_0000) alone, whatever the other bits hold.
            if ((flag & 0x1000_0000) != 0) {
                markString += "D";
                markFlags.Add("D");
            }
            return markFlags;
        }

        /// <summary>
        /// 複製
        /// </summary>
        public LSSPeakData Clone()
        {
            // MemberwiseClone copies every scalar property; the four arrays would still be shared,
            // so they are re-created below with ToArray and edits to the clone's arrays leave this
            // instance untouched.
            LSSPeakData lssPeakData = (LSSPeakData)this.MemberwiseClone();

            //配列は個別に複製する
            lssPeakData._colchk_err_flag = this._colchk_err_flag.ToArray();
            lssPeakData._height_theo_plate = this._height_theo_plate.ToArray();
            lssPeakData._number_theo_plate = this._number_theo_plate.ToArray();
            lssPeakData._resolution = this._resolution.ToArray();



            return lssPeakData;
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="lssPeakData"></param>
        /// <remarks>旧Tolerance = 1e-15方式</remarks>
        public bool Compare(LSSPeakData lssPeakData)
        {
            // Uses a fixed relative tolerance of 1e-15 for the double fields.
            return this.CompareWithToleranceDouble( lssPeakData, 0.000000000000001 );
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="lssPeakData"></param>
        /// <param name="relTorelance">double比較の場合の相対許容誤差</param>
        /// <remarks>参考:: https://stackoverflow.com/a/51639342 , http://floating-point-gui.de/errors/comparison/ </remarks>
        public bool CompareWithToleranceDouble(LSSPeakData lssPeakData, Double relTorelance = 0.000000000000001 )
        {

            // Returns true at the first field that differs, so true means "different". Integer
            // fields use !=, and most doubles go through Tool.CompareWithRelTolerance, whose true
            // result is treated as a difference. hUSP_s, hUSP_e, fUSP_s and fUSP_e are doubles
            // compared exactly, while the int fields t1 and t2 go through the tolerance helper.
            if (this.flag != lssPeakData.flag ||
                this.rt != lssPeakData.rt ||
                Tool.CompareWithRelTolerance( this.area, lssPeakData.area, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.area_ratio, lssPeakData.area_ratio, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.height, lssPeakData.height, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.height_ratio, lssPeakData.height_ratio, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.h1, lssPeakData.h1, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.h2, lssPeakData.h2, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.t1, lssPeakData.t1, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.t2, lssPeakData.t2, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.ah, lssPeakData.ah, relTorelance ) ||
                this.mass != lssPeakData.mass ||
                this.type != lssPeakData.type ||
                this.pkt_err != lssPeakData.pkt_err ||
                this.peak_num != lssPeakData.peak_num ||
                this.t5_s != lssPeakData.t5_s ||
                this.t5_e != lssPeakData.t5_e ||
                this.t10_s != lssPeakData.t10_s ||
                this.t10_e != lssPeakData.t10_e ||
                this.t50_s != lssPeakData.t50_s ||
                this.t50_e != lssPeakData.t50_e ||
                this.tUSP_s != lssPeakData.tUSP_s ||
                this.tUSP_e != lssPeakData.tUSP_e ||
                this.hUSP_s != lssPeakData.hUSP_s ||
                this.hUSP_e != lssPeakData.hUSP_e ||
                this.fUSP_s != lssPeakData.fUSP_s ||
                this.fUSP_e != lssPeakData.fUSP_e ||
                this.tUserPlate_s != lssPeakData.tUserPlate_s ||
                this.tUserPlate_e != lssPeakData.tUserPlate_e ||
                this.tUserTailing_s != lssPeakData.tUserTailing_s ||
                this.tUserTailing_e != lssPeakData.tUserTailing_e ||
                this.tUserResolution_s != lssPeakData.tUserResolution_s ||
                this.tUserResolution_e != lssPeakData.tUserResolution_e ||
                Tool.CompareWithRelTolerance( this.conc, lssPeakData.conc, relTorelance ) ||
                this.id_no != lssPeakData.id_no ||
                this.gr_no != lssPeakData.gr_no ||
                this.aiConfidence != lssPeakData.aiConfidence ||
                Tool.CompareWithRelTolerance( this.area_pct, lssPeakData.area_pct, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.height_pct, lssPeakData.height_pct, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.k_prime, lssPeakData.k_prime, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.tailing_factor, lssPeakData.tailing_factor, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.separation_factor, lssPeakData.separation_factor, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.tailing_factor10, lssPeakData.tailing_factor10, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.sim_index, lssPeakData.sim_index, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.relative_rt, lssPeakData.relative_rt, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.tailing_factor_user, lssPeakData.tailing_factor_user, relTorelance ) ||
                this.tUSP_infl_s != lssPeakData.tUSP_infl_s ||
                this.tUSP_infl_e != lssPeakData.tUSP_infl_e ||
                Tool.CompareWithRelTolerance( this.hUSP_infl_s, lssPeakData.hUSP_infl_s, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.hUSP_infl_e, lssPeakData.hUSP_infl_e, relTorelance ) ||
                this.conc_calc_flag != lssPeakData.conc_calc_flag ||
                Tool.CompareWithRelTolerance( this.conc_pct, lssPeakData.conc_pct, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.norm_conc, lssPeakData.norm_conc, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.sn_ratio, lssPeakData.sn_ratio, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.noise, lssPeakData.noise, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.detect_limit, lssPeakData.detect_limit, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.quant_limit, lssPeakData.quant_limit, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.dPeakValley, lssPeakData.dPeakValley, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.dHeightValley, lssPeakData.dHeightValley, relTorelance ) ||
                Tool.CompareWithRelTolerance( this.saturate_correct_factor, lssPeakData.saturate_correct_factor, relTorelance ) ||
                this.saturate_correct_wave != lssPeakData.saturate_correct_wave ||
                this.saturate_correct_spc_time != lssPeakData.saturate_correct_spc_time
                )
            {
                return true;
            }

            //配列
            if (this._colchk_err_flag != null)
            {
                // The arrays are walked over this instance's length and the other is read at the
                // same index; a null array on this side skips its check. colchk_err_flag elements
                // are compared exactly, the three double arrays with tolerance.
                for (int i = 0; i < this._colchk_err_flag.Count(); i++)
                {
                    if (this._colchk_err_flag[i] != lssPeakData._colchk_err_flag[i])
                    {
                        return true;
                    }
                }
            }
            if (this._number_theo_plate != null)
            {
                for (int i = 0; i < this._number_theo_plate.Count(); i++)
                {
                    if (Tool.CompareWithRelTolerance(this._number_theo_plate[i], lssPeakData._number_theo_plate[i], relTorelance))
                        return true;
                }
            }
            if (this._height_theo_plate != null)
            {
                for (int i = 0; i < this._height_theo_plate.Count(); i++)
                {
                    if (Tool.CompareWithRelTolerance( this._height_theo_plate[i], lssPeakData._height_theo_plate[i], relTorelance ))
                        return true;
                }
            }
            if (this._resolution != null)
            {
                for (int i = 0; i < this._resolution.Count(); i++)
                {
                    if (Tool.CompareWithRelTolerance(this._resolution[i], lssPeakData._resolution[i], relTorelance))
                        return true;
                }
            }

            // Reached only when every scalar and every array element matched.
            return false;
        }

        /// <summary>
        /// DRE変数のリセット
        /// </summary>
        /// <remarks>
        /// 飽和補正係数、飽和補正m/z値、飽和補正スペクトル時刻の初期化
        /// </remarks>
        internal void ResetDREParams()
        {
            // Sets the three GCMS saturation values to 0; the constructor calls this, and
            // ReplaceInvalidValues may later overwrite them with InvalidIntValue.
            this.saturate_correct_factor = 0;
            this.saturate_correct_wave = 0;
            this.saturate_correct_spc_time = 0;
        }
        #endregion
    }
}
