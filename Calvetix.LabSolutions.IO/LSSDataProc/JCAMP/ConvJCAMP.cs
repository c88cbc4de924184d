/*
 * Converts single UV spectra between an in-memory form and JCAMP-DX text. Import finds each
 * "##LABEL=" tag by its first occurrence and, for most tags, reads the value up to the next "\n",
 * filling a UVSpecDescription, a processing-code list and parallel wavelength and intensity lists.
 * ImportToUVSpec reads a file, runs Import and packs the result into a Generic.PDASpectrumObject,
 * while Export goes the other way, writing CRLF-ended header lines and then five "x,y " pairs per
 * line. Wavelengths are held as integer hundredths of a nanometre and intensities as one million
 * times the text value, so both directions scale by 100 and 1,000,000. The private Encode and
 * Decode helpers map Y units and processing codes between the text and internal forms.
 */
using System;
using System.Collections.Generic; 
using System.Linq;
using System.Globalization;

namespace Calvetix.LabSolutions.IO.LSSDataProc.JCAMP
{
    /// <summary>
    /// コンバート関係定数の定義クラス
    /// </summary>
    public static class ConvJCAMP
    {
        /// <summary>JCAMPファイルのタイトル設定文字</summary>
        public const string JCAMP_STRING_TITLE = @"##TITLE=";
        /// <summary>JCAMPファイルのバージョン設定文字</summary>
        public const string JCAMP_STRING_VER = @"##JCAMP-DX=";
        /// <summary>JCAMPファイルのデータタイプ設定文字</summary>
        public const string JCAMP_STRING_DATATYPE = @"##DATA TYPE=";
        /// <summary>JCAMPファイルの作成日時設定文字</summary>
        public const string JCAMP_STRING_DATE = @"##DATE=";
        /// <summary>JCAMPファイルの作成時刻設定文字</summary>
        public const string JCAMP_STRING_TIME = @"##TIME=";
        /// <summary>JCAMPファイルの作成者設定文字</summary>
        public const string JCAMP_STRING_OWNER = @"##OWNER=";
        /// <summary>JCAMPファイルのソフト名称設定文字</summary>
        public const string JCAMP_STRING_SOFTNAME = @"##SPECTROMETER/DATA SYSTEM=";
        /// <summary>JCAMPファイルのデータ処理情報設定文字</summary>
        public const string JCAMP_STRING_PROCESSING = @"##DATA PROCESSING=";
        /// <summary>JCAMPファイルのX単位設定文字</summary>
        public const string JCAMP_STRING_XUNITS = @"##XUNITS=";
        /// <summary>JCAMPファイルのY単位設定文字</summary>
        public const string JCAMP_STRING_YUNITS = @"##YUNITS=";
        /// <summary>JCAMPファイルのX始点設定文字</summary>
        public const string JCAMP_STRING_FIRSTX = @"##FIRSTX=";
        /// <summary>JCAMPファイルのX終点設定文字</summary>
        public const string JCAMP_STRING_LASTX = @"##LASTX=";
        /// <summary>JCAMPファイルのX最小値設定文字</summary>
        public const string JCAMP_STRING_MINX = @"##MINX=";
        /// <summary>JCAMPファイルのX最大値設定文字</summary>
        public const string JCAMP_STRING_MAXX = @"##MAXX=";
        /// <summary>JCAMPファイルのY最小値設定文字</summary>
        public const string JCAMP_STRING_MINY = @"##MINY=";
        /// <summary>JCAMPファイルのY最大値設定文字</summary>
        public const string JCAMP_STRING_MAXY = @"##MAXY=";
        /// <summary>JCAMPファイルのX倍率設定文字</summary>
        public const string JCAMP_STRING_XFACTOR = @"##XFACTOR=";
        /// <summary>JCAMPファイルのY倍率設定文字</summary>
        public const string JCAMP_STRING_YFACTOR = @"##YFACTOR=";
        /// <summary>JCAMPファイルのポイント数設定文字</summary>
        public const string JCAMP_STRING_NPOINTS = @"##NPOINTS=";
        /// <summary>JCAMPファイルのスペクトルデータ先頭設定文字</summary>
        public const string JCAMP_STRING_XYDATA = @"##XYDATA=(XY..XY)";
        /// <summary>JCAMPファイルのスペクトルデータ終了設定文字</summary>
        public const string JCAMP_STRING_END = @"##END=";
        /// <summary>JCAMPファイルのコンポーネント名設定文字</summary>
        public const string JCAMP_STRING_COMP_NAME = @"##COMP_NAME=";
        /// <summary>JCAMPファイルのリテンションタイム設定文字</summary>
        public const string JCAMP_STRING_RETENTION_TIME = @"##RETENTION TIME=";
        
        /// <summary>LSSW吸光度単位</summary>
        public const string JCAMP_DATA_YUNITS = @"ABSORBANCE";
        /// <summary>LSSW電圧単位</summary>
        public const string JCAMP_DATA_YUNITS_VOLTS = @"VOLTS";

        /// <summary>JCAMPにおけるUV_SPECのスムージング指定</summary>
        public const string JCAMP_UVSPECPROC_SMOOZING = @"smth";
        /// <summary>JCAMPにおけるUV_SPECのスプライン指定</summary>
        public const string JCAMP_UVSPECPROC_SPLINE = @"intp";
        /// <summary>JCAMPにおけるUV_SPECの1次微分指定</summary>
        public const string JCAMP_UVSPECPROC_1ST_DIV = @"1st";
        /// <summary>JCAMPにおけるUV_SPECの2次微分指定</summary>
        public const string JCAMP_UVSPECPROC_2ND_DIV = @"2nd";
        /// <summary>JCAMPにおけるUV_SPECのバックグラウンド差引指定</summary>
        public const string JCAMP_UVSPECPROC_BG = @"bgnd";
        /// <summary>JCAMPにおけるUV_SPECの未処理指定</summary>
        public const string JCAMP_UVSPECPROC_NONE = @"None";
        /// <summary>JCAMPにおけるUV_SPECの平均指定</summary>
        public const string JCAMP_UVSPECPROC_AVE = @"Ave";

        /// <summary>JCAMPファイル作成のデフォルトTitle</summary>
        public const string JCAMP_DATA_TITLE = @"UV SPECTRUM";
        /// <summary>JCAMPファイル作成のデフォルトデータ形式</summary>
        public const string JCAMP_DATA_FORMAT = @"UV/VIS SPECTRUM";
        /// <summary>JCAMPファイル作成のデフォルトバージョン</summary>
        public const string JCAMP_DATA_VERSION = @"4.24";
        /// <summary>JCAMPファイル作成のデフォルト作成ソフト名</summary>
        public const string JCAMP_DATA_SOFTNAME = @"LCsolution Version 1.00";
        /// <summary>JCAMPファイル作成の保持単位はMSの場合のNo定義</summary>
        public const string JCAMP_DATA_RT_MINUTE = "No";
        /// <summary>JCAMPファイル作成のデフォルトX単位</summary>
        public const string JCAMP_DATA_XUNITS = @"NM";

        /// <summary>LSSWフォーマットのコンポーネント名単位の最大数</summary>
        public const int UVLIB_MAXCOMPNAMEINDEX = 5;
        /// <summary>LSSWフォーマットのコンポーネント名文字の最大文字数</summary>
        public const int UVLIB_SPCCOMPONENTNAMELEN = 64;

        /// <summary>
        /// JCAMPデータからスペクトルコンポーネントを取得する
        /// </summary>
        /// <param name="procList">[Out]データ処理リスト</param>
        /// <param name="description">[Out]ヘッダ情報</param>
        /// <param name="points">[Out]スペクトルデータ数</param>
        /// <param name="waveLength">[Out]波長</param>
        /// <param name="intensity">[Out]スペクトル強度</param>
        /// <param name="jcampText">JCAMPデータ文字列</param>
        /// <param name="compName">[Out]コンポーネント名</param>
        /// <returns>処理結果（IoModuleResult）</returns>
        public static Generic.IoModuleResult Import(
            ref List<ushort> procList,
            out UVSpecDescription description,
            out int points,
            out List<int> waveLength,
            out List<double> intensity,
            string jcampText,
            out string compName)
        {
            // Every out value gets a default first, so the early returns still leave defined
            // outputs: a new description, zero points, null lists and an empty compName.
            Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;
            description = new UVSpecDescription();
            points = 0;
            waveLength = null;
            intensity = null;
            compName = "";

            //jcampText が空ならエラー
            if (jcampText == null)
            {
                // Null text returns E_INVALIDARG before any parsing; an empty string passes this
                // test and then fails the '/' test.
                return Generic.IoModuleResult.E_INVALIDARG;
            }

            //スラッシュがなければ、フォーマットエラー
            if (jcampText.IndexOf('/', 0) < 0)
            {
                // The test accepts a '/' anywhere in the text, not one in a particular place; text
                // without any '/' gives COMMON_E_FILEREADERROR.
                return Generic.IoModuleResult.COMMON_E_FILEREADERROR;
            }

            //作成日時
            DateTimeOffset timeUTC;
            // Only the first occurrence of each tag is used, here and for every later tag, so
            // repeated tags are ignored.
            int index = jcampText.IndexOf(JCAMP_STRING_DATE);
            int num;                            //文字配列の長さ（複数回使う）
            int year = 0;                       //年
            int month = 0;                      //月
            int day = 0;                        //日
            int hour = 0;
            int min = 0;
            int sec = 0;

            if (0 <= index)                     //##DATE= があれば
            {
                index += JCAMP_STRING_DATE.Length;
                // The date is read as year/month/day: year runs up to the first '/' after the tag,
                // month up to the next '/', and day up to the "\n". A "\r" left in the day text is
                // accepted by int.Parse as trailing white space, while non-numeric text throws a
                // FormatException that Import does not catch.
                num = jcampText.IndexOf('/', index) - index;
                if (0 < num)
                {
                    year = int.Parse(jcampText.Substring(index, num));        //年
                    index += num + 1;
                    num = jcampText.IndexOf('/', index) - index;
                    if (0 < num)
                    {
                        month = int.Parse(jcampText.Substring(index, num));   //月
                        index += num + 1;
                    }
                    num = jcampText.IndexOf("\n", index) - index;
                    if (0 < num)
                    {
                        day = int.Parse(jcampText.Substring(index, num));     //日
                    }
                }
            }

            //LSSフォーマット時刻
            index = jcampText.IndexOf(JCAMP_STRING_TIME);
            if (0 <= index)   //##TIME= があれば
            {
                index += JCAMP_STRING_TIME.Length;
                // Time is hour:minute:second, split on ':' the same way, with seconds ending at
                // the "\n"; a missing part leaves that part and the parts after it at 0.
                num = jcampText.IndexOf(':', index) - index;
                if (0 < num)
                {
                    hour = int.Parse(jcampText.Substring(index, num));      //時
                    index += num + 1;
                    num = jcampText.IndexOf(':', index) - index;
                    if (0 < num)
                    {
                        min = int.Parse(jcampText.Substring(index, num));   //分
                        index += num + 1;
                        num = jcampText.IndexOf("\n", index) - index;
                        if (0 < num)
                        {
                            sec = int.Parse(jcampText.Substring(index, num));//秒
                        }
                    }
                }
            }

            // A stamp is built only when year, month and day are all non-zero; the time parts may
            // be zero. The values are taken as UTC, and an out-of-range date such as month 13
            // makes the DateTimeOffset constructor throw.
            if (0 != year && 0 != month && 0 != day)
            {
                timeUTC = new DateTimeOffset(year, month, day, hour, min, sec, TimeSpan.Zero);
                // ToFileTime gives a 64-bit count of 100-nanosecond ticks. Its high 32 bits go to
                // the High fields and its low 32 bits to the Low fields, and registration and
                // analysis times get the same value; Export rebuilds the long from the two
                // registration halves.
                long timeStampL = timeUTC.ToFileTime();
                description.HighRegDateTime = (uint)((timeStampL >> 32));
                description.HighAnalysisDateTime = (uint)((timeStampL >> 32));
                description.LowRegDateTime = (uint)((0x00000000ffffffff & timeStampL));
                description.LowAnalysisDateTime = (uint)((0x00000000ffffffff & timeStampL));
            }
            else
            {
                // Zero in both halves is what Export reads as "no stamp", in which case it writes
                // the current time.
                description.HighRegDateTime = 0;
                description.HighAnalysisDateTime = 0;
                description.LowRegDateTime = 0;
                description.LowAnalysisDateTime = 0;
            }

            //登録者名称取得
            index = jcampText.IndexOf(JCAMP_STRING_OWNER);
            if (0 <= index)
            {
                index += JCAMP_STRING_OWNER.Length;
                num = jcampText.IndexOf("\n", index) - index;
                if (0 < num)
                {
                    // Length num - 1 drops the one character before the "\n", which on a CRLF line
                    // is the "\r". The same text is stored as both OpName and RegName.
                    string tmpStr = jcampText.Substring(index, num - 1);
                    description.OpName = tmpStr;
                    description.RegName = tmpStr;
                }
            }
            else
            {
                description.OpName = "";        //登録者
                description.RegName = "";       //分析者
            }

            //コンポーネント名取得
            if (compName != null)
            {
                index = jcampText.IndexOf(JCAMP_STRING_COMP_NAME);
                if (0 <= index)
                {
                    index += JCAMP_STRING_COMP_NAME.Length;
                    num = jcampText.IndexOf("\n", index) - index;
                    if (0 < num)
                    {
                        // The name is capped at 64 * 5 = 320 characters: for a 400-character
                        // value, num becomes 319, so at most 319 characters are kept.
                        if (num > UVLIB_SPCCOMPONENTNAMELEN * UVLIB_MAXCOMPNAMEINDEX)
                        {
                            num = (UVLIB_SPCCOMPONENTNAMELEN * UVLIB_MAXCOMPNAMEINDEX) - 1;
                        }
                        // This keeps everything up to the "\n", except the "\r" that ends a
                        // CRLF line.
                        compName = jcampText.Substring(index, num).TrimEnd('\r');
                    }
                }
                else
                {
                    // A missing tag gives null rather than the empty string, so callers can tell
                    // an absent name from an empty one; Export also writes the tag only for a
                    // non-null name.
                    compName = null;
                }
            }
            //保持時間
            index = jcampText.IndexOf(JCAMP_STRING_RETENTION_TIME);
            if (0 <= index)
            {
                index += JCAMP_STRING_RETENTION_TIME.Length;

                num = jcampText.IndexOf("\n", index) - index;
                if (0 < num)
                {
                    string temp = jcampText.Substring(index, num);
                    // int.Parse needs a whole number here; a trailing "\r" is allowed as white
                    // space. When the tag is present but its line is empty, RtTime keeps its
                    // default of 0.
                    description.RtTime = int.Parse(temp);
                }
            }
            else
            {
                description.RtTime = 0;
            }
            //データ処理情報の取得
            index = jcampText.IndexOf(JCAMP_STRING_PROCESSING);
            if (0 <= index)
            {
                index += JCAMP_STRING_PROCESSING.Length;
                num = jcampText.IndexOf("\n", index) - index;
                // Codes are decoded only when the caller passed a non-null procList.
                // DecodeSpecProcString then replaces that list with a new one, so its earlier
                // contents are not kept.
                if ((0 < num) && (procList != null))
                {
                    string tmpStr = jcampText.Substring(index, num);
                    DecodeSpecProcString(ref procList, tmpStr);
                }
            }
            //Yデータの取得
            index = jcampText.IndexOf(JCAMP_STRING_YUNITS);
            if (0 <= index)
            {
                index += JCAMP_STRING_YUNITS.Length;
                num = jcampText.IndexOf("\n", index) - index;
                // This branch also requires a non-null procList. When procList is null or the tag
                // is missing, Unit keeps its empty default; otherwise it becomes "mAU" or "mV".
                if ((0 < num) && (procList != null))
                {
                    string YUnitsString = jcampText.Substring(index, num);
                    string YUnitString = "";
                    DecodeYUnitsString(ref YUnitString, YUnitsString);
                    description.Unit = YUnitString;
                }
            }
            //開始波長
            index = jcampText.IndexOf(JCAMP_STRING_FIRSTX);
            if (0 <= index)
            {
                index += JCAMP_STRING_FIRSTX.Length;

                num = jcampText.IndexOf("\n", index) - index;
                if (0 < num)
                {
                    string temp = jcampText.Substring(index, num);
                    // The text is parsed with invariant culture and stored in hundredths of a
                    // nanometre, rounded by adding 0.5 before the cast: "254.567" gives 25456.7 +
                    // 0.5 = 25457.2, which is stored as 25457.
                    description.StartWv = (uint)(float.Parse(temp, CultureInfo.InvariantCulture) * 100.0 + 0.5);
                }
            }
            else
            {
                description.StartWv = 0;
            }
            //終了波長
            index = jcampText.IndexOf(JCAMP_STRING_LASTX);
            if (0 <= index)
            {
                index += JCAMP_STRING_LASTX.Length;
                num = jcampText.IndexOf("\n", index) - index;
                if (0 < num)
                {
                    string temp = jcampText.Substring(index, num);
                    // Same scaling and rounding as FIRSTX.
                    description.EndWv = (uint)(float.Parse(temp, CultureInfo.InvariantCulture) * 100.0 + 0.5);
                }
            }
            else
            {
                description.EndWv = 0;
            }

            //データ間隔（ここでは意味はない）
            description.Step = 0;   //1pointのみ

            //係数
            description.C_Factor = 0.0f;
            //LAMBDA設定波長（JCAMPにはないパラメータなのでデフォルト値を入れる）
            description.StartLambdaWv = 19000;
            // These repeat UVSpecDescription's own defaults of 19000 and 80000, in the same
            // hundredths-of-a-nanometre unit. The Step of 0 set above replaces that type's default
            // of 1.
            description.EndLambdaWv = 80000;

            //スペクトルポイント数
            index = jcampText.IndexOf(JCAMP_STRING_NPOINTS);
            if (0 <= index)
            {
                index += JCAMP_STRING_NPOINTS.Length;

                num = jcampText.IndexOf("\n", index) - index;
                if (0 < num)
                {
                    string temp = jcampText.Substring(index, num);
                    // NPOINTS sets how many pairs the loop reads. If the tag is missing or its
                    // value is 0, points stays 0, both lists stay null and no data is read.
                    points = int.Parse(temp);
                }
            }
            else
            {
                points = 0;
            }

            long len = points;
            //スペクトル取得
            if (len > 0)
            {
                waveLength = new List<int>();
                intensity = new List<double>();

                // Only the (XY..XY) pair form written by Export is read; any other form of the
                // data header is a format error.
                index = jcampText.IndexOf(JCAMP_STRING_XYDATA);
                if (index < 0)
                {
                    return Generic.IoModuleResult.COMMON_E_FILEREADERROR;
                }
                index += JCAMP_STRING_XYDATA.Length;
                //改行字をスキップする処理
                num = jcampText.IndexOf("\n", index) - index;        //改行文字が含まれる距離
                // The move stops on the "\n" itself rather than after it; the first x value then
                // begins with that "\n", which float.Parse skips as leading white space.
                index += num;                                       //改行文字分進める

                long lp;
                for (lp = 0; lp < len; lp++)
                {
                    // Each pair is read as x up to the next ',' and y up to the next ' ', matching
                    // Export's "x,y " layout. If the text holds fewer pairs than NPOINTS, IndexOf
                    // returns -1, num goes negative and Substring throws
                    // ArgumentOutOfRangeException, which Import does not catch.
                    num = jcampText.IndexOf(',', index) - index;
                    string temp = jcampText.Substring(index, num);
                    // x is stored in hundredths of a nanometre and rounded as for FIRSTX.
                    waveLength.Add((int)(float.Parse(temp, CultureInfo.InvariantCulture) * 100.0 + 0.5));
                    index += num + 1;

                    num = jcampText.IndexOf(' ', index) - index;
                    temp = jcampText.Substring(index, num);
                    // y is scaled by 1,000,000, so "0.012345" is stored as 12345.
                    intensity.Add(double.Parse(temp, CultureInfo.InvariantCulture) * 1000000);
                    index += num + 1;

                    //改行文字が来たら改行分だけ index 増加
                    if (0 == ((lp + 1) % 5))
                    {
                        // After every fifth pair, index sits on the "\r" that Export writes before
                        // "\n"; moving by the distance to "\n" lands on the "\n", which the next x
                        // parse skips. For LF-only text the distance is 0.
                        num = jcampText.IndexOf("\n", index) - index;
                        index += num;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// UVの吸光度/電圧単位の選択
        /// </summary>
        /// <param name="yUnits">吸光度/電圧</param>
        /// <param name="jcampText">JCAMP文字列</param>
        private static void DecodeYUnitsString(ref string yUnits, string jcampText)
        {
            yUnits = string.Empty;
            //返却するデフォルト値を設定しておく
            const string defaultYUnits = "mAU";
            const string defaultYUnitsVolts = "mV";

            // The input is the raw text after "##YUNITS=", and it may end in "\r". Empty text
            // gives "mAU".
            if (jcampText == string.Empty)
            {
                yUnits = defaultYUnits;
                return;
            }

            // Matching is by substring on the upper-cased text, so "absorbance\r" gives "mAU" and
            // "Volts" gives "mV"; any other text also gives "mAU". ABSORBANCE is tested first, so
            // text holding both words gives "mAU".
            string YUnitsTemp = jcampText.ToUpper();

            if (YUnitsTemp.IndexOf(ConvJCAMP.JCAMP_DATA_YUNITS) >= 0)
            {
                yUnits = defaultYUnits;
            }
            else if (YUnitsTemp.IndexOf(ConvJCAMP.JCAMP_DATA_YUNITS_VOLTS) >= 0)
            {
                yUnits = defaultYUnitsVolts;
            }
            else
            {
                yUnits = defaultYUnits;
            }
        }

        /// <summary>
        /// UVの吸光度/電圧単位の選択
        /// </summary>
        /// <param name="yUnits">吸光度/電圧</param>
        /// <param name="jcampText">JCAMP文字列</param>
        private static void EncodeYUnitsString(string yUnits, ref string jcampText)
        {
            jcampText = string.Empty;

            if (yUnits == string.Empty)
            {
                jcampText = ConvJCAMP.JCAMP_DATA_YUNITS;
                return;
            }

            // Values that are exactly ABSORBANCE or VOLTS pass through unchanged.
            if (yUnits.CompareTo(ConvJCAMP.JCAMP_DATA_YUNITS) == 0)
            {
                jcampText = ConvJCAMP.JCAMP_DATA_YUNITS;
                return;
            }
            else if (yUnits.CompareTo(ConvJCAMP.JCAMP_DATA_YUNITS_VOLTS) == 0)
            {
                jcampText = ConvJCAMP.JCAMP_DATA_YUNITS_VOLTS;
                return;
            }

            string YUnitsTemp = yUnits.ToUpper();

            // Otherwise the upper-cased unit is searched, so "mAU" becomes "MAU", contains "AU"
            // and maps to ABSORBANCE, while "mV" becomes "MV" and maps to VOLTS. This reverses
            // DecodeYUnitsString. "AU" is tested before "V", and any other unit falls back to
            // ABSORBANCE.
            if (YUnitsTemp.Contains("AU"))
            {
                jcampText = ConvJCAMP.JCAMP_DATA_YUNITS;
            }
            else if (YUnitsTemp.Contains("V"))
            {
                jcampText = ConvJCAMP.JCAMP_DATA_YUNITS_VOLTS;
            }
            else
            {
                jcampText = ConvJCAMP.JCAMP_DATA_YUNITS;
            }
        }


        /// <summary>
        /// JCAMPテキストにあるスムージング、スプライン、バックグラウンド差引などの指示を記憶する変数リストに格納する。
        /// </summary>
        /// <param name="procList">データ処理リスト</param>
        /// <param name="procString">処理文字列</param>
        private static void DecodeSpecProcString(ref List<ushort> procList, string procString)
        {
            // The list is replaced by a new one, which is why the parameter is ref; the caller's
            // old list object is not changed.
            procList = new List<ushort>();

            string tempString = procString;
            //前後の空白除去
            tempString = tempString.Trim();

            //末尾に"/"が入る場合と入らない場合があるので、切り分けながらリストに追加する
            while (tempString != string.Empty)
            {
                string value;
                ushort procValue = 0;

                // 先頭の　 / までを取得する
                int pos = tempString.IndexOf('/', 0);
                if (pos >= 0)
                {
                    value = tempString.Substring(0, pos);
                    tempString = tempString.Substring(pos + 1);
                }
                else
                {
                    value = tempString;
                    tempString = string.Empty;
                }

                // Each token is matched by containment, and later tests overwrite earlier ones, so
                // a token holding several markers yields only the last matching code out of 1, 2,
                // 4, 8, 16 and 32.
                if (value.IndexOf(JCAMP_UVSPECPROC_SMOOZING) >= 0)
                {
                    procValue = 1;      //スムージング
                }
                if (value.IndexOf(JCAMP_UVSPECPROC_SPLINE) >= 0)
                {
                    procValue = 2;      //スプライン
                }
                if (value.IndexOf(JCAMP_UVSPECPROC_1ST_DIV) >= 0)
                {
                    procValue = 4;      //1次微分
                }
                if (value.IndexOf(JCAMP_UVSPECPROC_2ND_DIV) >= 0)
                {
                    procValue = 8;      //2次微分
                }
                if (value.IndexOf(JCAMP_UVSPECPROC_BG) >= 0)
                {
                    procValue = 16;     //バックグラウンド差引
                }
                if (value.IndexOf(JCAMP_UVSPECPROC_AVE) >= 0)
                {
                    procValue = 32;     //平均
                }

                // A token matching no marker, such as "None", adds nothing.
                if (procValue != 0)
                {
                    procList.Add(procValue);
                }
            }
        }

        /// <summary>
        /// データ処理情報の保存
        /// </summary>
        /// <param name="procList">JCPAMP文字列に出力するデータ処理リスト</param>
        /// <param name="procString">JCAMP文字列</param>
        private static void EncodeSpecProcString(List<ushort> procList, ref string procString)
        {
            procString = string.Empty;
            string addProcString;

            //取得したデータ処理リストからJCAMPの文字列を作成する
            foreach (ushort value in procList)
            {
                addProcString = string.Empty;

                // Each value must be exactly one of the six codes; combined values such as 3, and
                // unknown values, add no text.
                switch (value)
                {
                    case 1:
                        addProcString = JCAMP_UVSPECPROC_SMOOZING;
                        break;
                    case 2:
                        addProcString = JCAMP_UVSPECPROC_SPLINE;
                        break;
                    case 4:
                        addProcString = JCAMP_UVSPECPROC_1ST_DIV;
                        break;
                    case 8:
                        addProcString = JCAMP_UVSPECPROC_2ND_DIV;
                        break;
                    case 16:
                        addProcString = JCAMP_UVSPECPROC_BG;
                        break;
                    case 32:
                        addProcString = JCAMP_UVSPECPROC_AVE;
                        break;
                    default:
                        break;
                }

                //文字列があれば文字列を連結する
                if (addProcString != string.Empty)
                {
                    // Codes are joined by '/' with no trailing '/', so [1, 16] gives "smth/bgnd"
                    // and [5, 2] gives "intp". A list with no known codes gives the empty string.
                    if (procString != string.Empty)
                    {
                        procString = procString + @"/";
                    }
                    procString = procString + addProcString;
                }
            }
        }

        /// <summary>
        /// JCAMP形式からスペクトルデータに変換
        /// </summary>
        /// <param name="procList">[Out]JCAMPに書かれている処理からLSS用データ処理リストに変換して返却する</param>
        /// <param name="pdaSpectrumData">[Out]LabSolution用スペクトルデータ</param>
        /// <param name="filePath">[In]JCAMPファイルパス</param>
        /// <param name="YUnits">[Out]吸光度単位か電圧単位か</param>
        /// <returns>[結果]LSS　コモンの結果コード</returns>
        public static Generic.IoModuleResult ImportToUVSpec(ref List<ushort> procList, out Generic.PDASpectrumObject pdaSpectrumData, string filePath, ref string YUnits)
        {
            pdaSpectrumData = null;
            YUnits = "";

            //JCAMPファイルから文字列部分を読み込み
            string JCAMPString = "";
            try
            {
                // The whole file is read as one string. Any exception while opening or reading is
                // logged and returns E_CANNOTOPENFILE before Import runs.
                using (System.IO.StreamReader reader = new System.IO.StreamReader(filePath))
                {
                    JCAMPString = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                Generic.IoModuleLogger.Error(ex.ToString());
                return Generic.IoModuleResult.E_CANNOTOPENFILE;
            }

            Generic.IoModuleResult ret;
            UVSpecDescription description;
            int points;
            List<int> waveLength;
            List<double> intensity;
            string compName;

            // Import's result is passed back unchanged, and the spectrum object is built only when
            // Generic.Tool.Succeeded accepts that result.
            ret = Import(ref procList, out description, out points, out waveLength, out intensity, JCAMPString, out compName);
            if (Generic.Tool.Succeeded(ret))
            {
                //変換した結果をGeneric.PDASpectrumObjectに格納し返却する
                pdaSpectrumData = new Generic.PDASpectrumObject();
                pdaSpectrumData.RT = description.RtTime;
                // StartWave and EndWave come from the first and last parsed points, not from
                // FIRSTX and LASTX, and stay in hundredths of a nanometre. Both lists are copied
                // into new lists.
                pdaSpectrumData.StartWave = waveLength[0];
                pdaSpectrumData.EndWave = waveLength[points - 1];
                pdaSpectrumData.TotalPoints = (uint)points;
                pdaSpectrumData.WavelengthDataList = new List<int>(waveLength);
                pdaSpectrumData.SpectrumDataList = new List<double>(intensity);
                // MaxInt and MinInt are taken over the intensities after scaling by 1,000,000.
                pdaSpectrumData.MaxInt = intensity.Max();
                pdaSpectrumData.MinInt = intensity.Min();

                //吸光度スケールの単位を返却する
                if (YUnits != null)
                {
                    // YUnits receives Import's Unit: "mAU", "mV" or the empty default.
                    YUnits = description.Unit;
                }
            }

            return ret;
        }

        /// <summary>
        /// 分析データをJCAMP変換用データ構造へ変換し、テキスト情報を返します
        /// </summary>
        /// <param name="description">ヘッダ情報</param>
        /// <param name="jcampText">JCAMPテキスト</param>
        /// <param name="len">リスト長</param>
        /// <returns>処理結果</returns>
        public static Generic.IoModuleResult Export(
            List<ushort> procList,
            UVSpecDescription description,
            int points,
            List<int> waveLength,
            List<double> intensity,
            out string jcampText,
            out long len,
            string compName,
            string JCAMPMinute)
        {
            Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;
            jcampText = "";
            len = 0;

            //書き出しは、1ブロック毎に ＋ "\r\n" を付加
            //最後にまとめて処理。
            string destStr = JCAMP_STRING_TITLE;                //Title
            destStr += JCAMP_DATA_TITLE;
            destStr += "\r\n";
            destStr += JCAMP_STRING_VER;                        //JCAMP-DX Ver
            destStr += JCAMP_DATA_VERSION;
            destStr += "\r\n";
            destStr += JCAMP_STRING_DATATYPE;                   //DATA TYPE
            destStr += JCAMP_DATA_FORMAT;
            destStr += "\r\n";

            string CompName;
            string temp;                //処理には使いまわし
            DateTimeOffset timeUTC;
            double maxY;
            double minY;

            // The registration stamp is rebuilt as High << 32 | Low, the reverse of Import's
            // split; the analysis-time halves are not used.
            long timeStampL = ((long)description.HighRegDateTime << 32) | description.LowRegDateTime;
            if ((description.HighRegDateTime == 0) && (description.LowRegDateTime == 0))
            {
                timeUTC = DateTimeOffset.Now;
            }
            else
            {
                // FromFileTime yields local time. The UtcDateTime calls below turn it back to UTC,
                // so Import, which reads these fields as UTC, gets the same clock values.
                timeUTC = DateTimeOffset.FromFileTime(timeStampL);
            }

            // Invariant culture keeps '/' and ':' as the separators, which are the characters
            // Import splits the date and time on.
            temp = timeUTC.UtcDateTime.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            destStr += JCAMP_STRING_DATE;                       //Date
            destStr += temp;
            destStr += "\r\n";

            temp = timeUTC.UtcDateTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            destStr += JCAMP_STRING_TIME;                       //Time
            destStr += temp;

            destStr += "\r\n";

            destStr += JCAMP_STRING_OWNER;                      //Owner
            // Import reads this value back into both OpName and RegName.
            destStr += description.OpName;                      //登録者
            destStr += "\r\n";

            destStr += JCAMP_STRING_SOFTNAME;                   //SoftName
            destStr += JCAMP_DATA_SOFTNAME;
            destStr += "\r\n";

            if (compName != null)
            {
                destStr += JCAMP_STRING_COMP_NAME;                      //ComponetName
                // The tag is written only for a non-null name, so Import returns null again when
                // there was no name.
                destStr += compName;
                destStr += "\r\n";
            }

            destStr += JCAMP_STRING_RETENTION_TIME;                 //保持時間
            // "No" writes RtTime as it stands, and Import reads that back. Any other value is
            // written in minutes with up to three decimals, so 150000 becomes 2.5; a value under
            // 60000 keeps its leading 0.
            if (JCAMPMinute == JCAMP_DATA_RT_MINUTE)
            {
                CompName = string.Format("{0}", description.RtTime);
            }
            else
            {
                CompName = string.Format(CultureInfo.InvariantCulture, "{0:0.###}", description.RtTime / 60000.0);
            }
            destStr += CompName;
            destStr += "\r\n";

            // CompName is reused as scratch text for each value below. Five spaces are written
            // when there is no processing code, and Import's trim turns them back into an empty
            // list.
            CompName = "     ";
            if (procList != null && procList.Count > 0)
            {
                EncodeSpecProcString(procList, ref CompName);
            }
            destStr += JCAMP_STRING_PROCESSING;                 //データ処理Code
            destStr += CompName;
            destStr += "\r\n";

            destStr += JCAMP_STRING_XUNITS;                     //Xの単位
            destStr += ConvJCAMP.JCAMP_DATA_XUNITS;
            destStr += "\r\n";

            destStr += JCAMP_STRING_YUNITS;                     //Yの単位
            // EncodeYUnitsString first resets CompName, so the processing text does not carry into
            // this line.
            ConvJCAMP.EncodeYUnitsString(description.Unit, ref CompName);
            destStr += CompName;
            destStr += "\r\n";

            destStr += JCAMP_STRING_FIRSTX;                     //Xの最初
            // Wavelengths go back from hundredths of a nanometre to nanometres with six decimals,
            // so 25457 becomes "254.570000".
            CompName = string.Format(CultureInfo.InvariantCulture, "{0:f6}", description.StartWv / 100.0);
            destStr += CompName;
            destStr += "\r\n";

            destStr += JCAMP_STRING_LASTX;                      //Xの最後
            CompName = string.Format(CultureInfo.InvariantCulture, "{0:f6}", description.EndWv / 100.0);
            destStr += CompName;
            destStr += "\r\n";

            destStr += JCAMP_STRING_MINX;                       //Xの最小
            // MINX and MAXX repeat StartWv and EndWv rather than scanning waveLength.
            CompName = string.Format(CultureInfo.InvariantCulture, "{0:f6}", description.StartWv / 100.0);
            destStr += CompName;
            destStr += "\r\n";

            destStr += JCAMP_STRING_MAXX;                       //Xの最大
            CompName = string.Format(CultureInfo.InvariantCulture, "{0:f6}", description.EndWv / 100.0);
            destStr += CompName;
            destStr += "\r\n";

            maxY = 0.0;
            minY = 0.0;
            if (points > 0 && intensity != null)
            {
                // MINY and MAXY come from the intensity extremes divided by 1,000,000; with no
                // points or no list, both are 0.
                minY = intensity.Min();
                maxY = intensity.Max();
            }

            destStr += JCAMP_STRING_MINY;                       //Yの最小
            CompName = string.Format(CultureInfo.InvariantCulture, "{0:f6}", (double)minY / 1000000.0);
            destStr += CompName;
            destStr += "\r\n";

            destStr += JCAMP_STRING_MAXY;                       //Yの最大
            CompName = string.Format(CultureInfo.InvariantCulture, "{0:f6}", (double)maxY / 1000000.0);
            destStr += CompName;
            destStr += "\r\n";

            destStr += JCAMP_STRING_XFACTOR;                    //Xの係数（個別データだからデフォルト1.0にしよう）
            // Both factors are 1 because x and y are written in their real units. Import reads
            // neither tag.
            destStr += "1";
            destStr += "\r\n";

            destStr += JCAMP_STRING_YFACTOR;                    //Yの係数（個別データだからデフォルト1.0にしよう）
            CompName = string.Format(CultureInfo.InvariantCulture, "{0:f6}", 1.0);
            destStr += CompName;
            destStr += "\r\n";

            destStr += JCAMP_STRING_NPOINTS;                    //ポイント数
            CompName = string.Format("{0}", (long)points);
            destStr += CompName;
            destStr += "\r\n";

            destStr += JCAMP_STRING_XYDATA;                     //スペクトル
            destStr += "\r\n";
            if (points > 0 && intensity != null && waveLength != null)
            {
                long key;
                double val;
                int lp = 0;
                // Each pair is written as "x,y " with six decimals and five pairs per line, which
                // is the layout Import's loop reads.
                for (lp = 0; lp < points; lp++)
                {
                    key = waveLength[lp];               //波長

                    val = intensity[lp];                //吸光度（実数 μV単位）

                    CompName = string.Format(CultureInfo.InvariantCulture, "{0:f6}", key / 100.0);
                    destStr += CompName;
                    destStr += ",";

                    // The intensity is divided by 1,000,000, so 12345 becomes "0.012345".
                    CompName = string.Format(CultureInfo.InvariantCulture, "{0:f6}", val / 1000000.0);
                    // If val is negative but its text does not start with '-', as can happen when
                    // a tiny value rounds to zero at six decimals, a '-' is added so the sign is
                    // kept.
                    if (0 > val && 0 != CompName.IndexOf('-'))
                        destStr += "-";
                    destStr += CompName;
                    destStr += " ";
                    //改行処理
                    if (0 == ((lp + 1) % 5))
                    {
                        destStr += "\r\n";
                    }
                }
                //最後の処理
                if (0 != (lp % 5))
                {
                    destStr += "\r\n";
                }
            }

            destStr += JCAMP_STRING_END;
            destStr += "\r\n";

            // len counts characters of the text, not encoded bytes.
            len = destStr.Length;
            jcampText = destStr;

            return result;
        }
    }

    /// <summary>
    /// UVスペクトルヘッダ情報クラス
    /// </summary>
    [Serializable]
    public class UVSpecDescription
    {
        /// <summary> ファイル識別番号 </summary>
        public short RegType { get; internal set; }
        /// <summary> 分析日付時間（下位） </summary>
        public uint LowAnalysisDateTime { get; internal set; }
        /// <summary> 分析日付時間（上位） </summary>
        public uint HighAnalysisDateTime { get; internal set; }
        /// <summary> 試料名 </summary>
        public string SmplName { get; internal set; } = string.Empty;
        /// <summary> 試料番号 </summary>
        public string SmplId { get; internal set; } = string.Empty;
        /// <summary> 登録者名称 </summary>
        public string OpName { get; internal set; } = string.Empty;
        /// <summary> 分析手法 </summary>
        public string ChmFunc { get; internal set; } = string.Empty;
        /// <summary> 保持時間 </summary>
        public int RtTime { get; internal set; }
        /// <summary> 最低波長（nm*100） </summary>
        public uint StartWv { get; internal set; } = 19000;
        /// <summary> 最高波長（nm*100） </summary>
        public uint EndWv { get; internal set; } = 80000;
        /// <summary> 波長データ間隔（nm*100） </summary>
        public short Step { get; internal set; } = 1;
        /// <summary> 登録日時（下位） </summary>
        public uint LowRegDateTime { get; internal set; }
        /// <summary> 登録日時（上位） </summary>
        public uint HighRegDateTime { get; internal set; }
        /// <summary> 分析者名称 </summary>
        public string RegName { get; internal set; } = string.Empty;
        /// <summary> スキャンスピード指定波長（nm*100） </summary>
        public uint StartLambdaWv { get; internal set; } = 19000;
        /// <summary> スキャンスピード指定波長（nm*100） </summary>
        public uint EndLambdaWv { get; internal set; } = 80000;
        /// <summary> 装置名 </summary>
        public string InstName { get; internal set; } = string.Empty;
        /// <summary> 標準セルの光路長 </summary>
        public uint Cas { get; internal set; } = 1;
        /// <summary> 変化率（UVの場合はダミー） </summary>
        public float C_Factor { get; internal set; }
        /// <summary> Y軸の単位情報 </summary>
        public string Unit { get; internal set; } = string.Empty;
        /// <summary>
        /// 自分自身のインスタンスをディープコピーして戻す
        /// </summary>
        /// <returns>自分自身のクローンインスタンス</returns>
        public UVSpecDescription Clone()
        {
            // The whole instance is handed to Generic.Tool.DeepCopy. Wavelength fields in this
            // type are in hundredths of a nanometre, the unit Import and Export convert to and
            // from.
            return Generic.Tool.DeepCopy(this);
        }
    }

}
