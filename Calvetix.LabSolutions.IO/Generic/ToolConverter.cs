/*
 * Converts values between in-memory settings and XML elements, and also handles a few unit and
 * text conversions. The ExchangeXMLText overloads look up an element by an XPath relative to a
 * root element and read it into a ref variable, leaving the variable as it was when nothing
 * matches. The ExchangeToXML overloads write values as child elements. Strings and floats are
 * written as hex text behind a header marker that the readers strip again, and float arrays are
 * spread over elements numbered from 1. The pressure converters rescale values between unit enums,
 * and UserObject keeps one shared record of the user name, change reason and held rights.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.XPath;
using Newtonsoft.Json;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// tool.cs  static class内部で使用するコンバータ
    /// </summary>
    internal static class ToolConverter
    {
        /// <summary>
        /// double型変換HEXSTR文字列 ヘッダ文字
        /// </summary>
        const string DOUBLEHEXSTR_HEADER = "@DtoX@";
        /// <summary>
        /// float型変換HEXSTR文字列 ヘッダ文字
        /// </summary>
        const string FLOATHEXSTR_HEADER = "@FtoX@";
        /// <summary>
        /// StringのHEXSTR文字列 ヘッダ文字
        /// </summary>
        const string STRINGHEXSTR_HEADER = "@StoX@";

        /// <summary>
        /// イオン化法の取得（int→IonizationType格納）
        /// </summary>
        /// <param name="val"></param>
        /// <returns>イオン化法</returns>
        public  static IonizationType IonizationTypeFromInt16(short val)
        {
            // Starts at None, so any code not matched by a case below is returned as None.
            IonizationType ret;
            ret = IonizationType.None;

            // The short is compared against each listed AIF_IONIZATIONTYPE value cast to int, and
            // each match picks one IonizationType. For example, the value of
            // AIF_IONIZATIONTYPE.ESI_POSITIVE yields IonizationType.ESI.
            switch (val)
            {
                case (int)AIF_IONIZATIONTYPE.ESI_POSITIVE:
                    ret = IonizationType.ESI;
                    break;
                case (int)AIF_IONIZATIONTYPE.APCI_POSITIVE:
                    ret = IonizationType.APCI;
                    break;
                case (int)AIF_IONIZATIONTYPE.NANOESI:
                    ret = IonizationType.NANOESI;
                    break;
                case (int)AIF_IONIZATIONTYPE.APPI_POSITIVE:
                    ret = IonizationType.APPI;
                    break;
                case (int)AIF_IONIZATIONTYPE.MICROESI:
                    ret = IonizationType.MICROESI;
                    break;
                case (int)AIF_IONIZATIONTYPE.DUIS:
                    ret = IonizationType.DUIS;
                    break;
                case (int)AIF_IONIZATIONTYPE.ION_FOCUS:
                    ret = IonizationType.IonFocus;
                    break;
                case (int)AIF_IONIZATIONTYPE.CORE_SPRAY:
                    ret = IonizationType.CoreSpray;
                    break;
                case (int)AIF_IONIZATIONTYPE.XEESI:
                    ret = IonizationType.XEESI;
                    break;
            }

            return ret;
        }


        /// <summary>
        /// XMLの値を変更(String)
        /// </summary>
        /// <param name="xmlDoc">XMLファイル</param>
        /// <param name="tagName">要素名 </param>
        /// <param name="val">要素値</param>
        public static void ExchangeXMLText(XElement xmlDoc, string tagName, ref string val, uint codepage = 0)
        {
            // tagName is evaluated as an XPath expression relative to xmlDoc, so a plain name
            // finds the first matching child. When nothing matches, val keeps whatever the caller
            // passed in.
            var element = xmlDoc.XPathSelectElement(tagName);
            if (element != null)
            {
                string strData = element.Value;

                // The header can appear anywhere in the text. When it is present, hex decoding is
                // chosen, and Replace removes every occurrence of it before decoding.
                if (strData.IndexOf(STRINGHEXSTR_HEADER) >= 0)
                {
                    // 共に変換先 比較元としてStringのHEXSTR文字列 ヘッダがある場合、変換する（文字列変換のみ　Valは参照渡し）
                    strData = strData.Replace(STRINGHEXSTR_HEADER, "");

                    // This is the default decoding. It stands unless a codepage is given and can
                    // be obtained.
                    val = Tool.HexStringToString(strData);

                    // A codepage of 0, the default, skips this step. Otherwise the same hex is
                    // turned into raw bytes and decoded with that codepage, replacing the value
                    // set above. If the codepage is unavailable, the NotSupportedException is
                    // logged at verbose level; any other exception is swallowed. In both cases val
                    // keeps the default decoding.
                    if (codepage > 0)
                    {
                        Encoding code = null;
                        try
                        {
                            code = Encoding.GetEncoding((int)codepage);
                            val = code.GetString(Tool.HexStringToBytes(strData));
                        }
                        catch (NotSupportedException err)
                        {
                            IoModuleLogger.Verbose(err.Message);
                        }
                        catch
                        { }
                    }
                }
                else
                {
                    // Without the header, the element text is taken as the value verbatim.
                    val = strData;
                }
            }
        }

        /// <summary>
        /// 16進数文字列のhexStrを単精度浮動小数点数に変換する
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        static internal float HexStringToFloat(string val)
        {
            // The bytes go to BitConverter in the order the hex lists them, with no reversal,
            // unlike the float overload of ExchangeXMLText. The hex must therefore already be in
            // the machine's byte order.
            byte[] orderdBytes = Tool.HexStringToBytes(val);

            return BitConverter.ToSingle(orderdBytes, 0);
        }

        /// <summary>
        /// XMLの値を変更(short)
        /// </summary>
        /// <param name="xmlDoc">XMLファイル</param>
        /// <param name="tagName">要素名 </param>
        /// <param name="val">要素値</param>
        public static void ExchangeXMLText(XElement xmlDoc, string tagName, ref short val)
        {
            var element = xmlDoc.XPathSelectElement(tagName);
            if (element != null)
            {
                // A missing element leaves val unchanged. Present text is parsed by
                // Convert.ToInt16, which throws FormatException for non-numeric or empty text and
                // OverflowException outside -32768..32767.
                val = Convert.ToInt16(element.Value);
            }
        }

        /// <summary>
        /// XMLの値を変更(ushort)
        /// </summary>
        /// <param name="xmlDoc">XMLファイル</param>
        /// <param name="tagName">要素名 </param>
        /// <param name="val">要素値</param>
        public static void ExchangeXMLText(XElement xmlDoc, string tagName, ref ushort val)
        {
            var element = xmlDoc.XPathSelectElement(tagName);
            if (element != null)
            {
                // Same rule as the short overload, with a range of 0..65535, so text such as "-1"
                // throws OverflowException.
                val = Convert.ToUInt16(element.Value);
            }
        }

        /// <summary>
        /// XMLの値を変更(int)
        /// </summary>
        /// <param name="xmlDoc">XMLファイル</param>
        /// <param name="tagName">要素名 </param>
        /// <param name="val">要素値</param>
        public static void ExchangeXMLText(XElement xmlDoc, string tagName, ref int val)
        {
            var element = xmlDoc.XPathSelectElement(tagName);
            if (element != null)
            {
                // Same rule again, using the Int32 range.
                val = Convert.ToInt32(element.Value);
            }
        }

        /// <summary>
        /// XMLの値を変更(uint)
        /// </summary>
        /// <param name="xmlDoc">XMLファイル</param>
        /// <param name="tagName">要素名 </param>
        /// <param name="val">要素値</param>
        public static void ExchangeXMLText(XElement xmlDoc, string tagName, ref uint val)
        {
            var element = xmlDoc.XPathSelectElement(tagName);
            if (element != null)
            {
                val = Convert.ToUInt32(element.Value);
            }
        }

        /// <summary>
        /// XMLの値を変更(long)
        /// </summary>
        /// <param name="xmlDoc">XMLファイル</param>
        /// <param name="tagName">要素名 </param>
        /// <param name="val">要素値</param>
        public static void ExchangeXMLText(XElement xmlDoc, string tagName, ref long val)
        {
            var element = xmlDoc.XPathSelectElement(tagName);
            if (element != null)
            {
                val = Convert.ToInt64(element.Value);
            }
        }

        /// <summary>
        /// XMLの値を変更(byte)
        /// </summary>
        /// <param name="xmlDoc">XMLファイル</param>
        /// <param name="tagName">要素名 </param>
        /// <param name="val">要素値</param>
        public static void ExchangeXMLText(XElement xmlDoc, string tagName, ref byte val)
        {
            var element = xmlDoc.XPathSelectElement(tagName);
            if (element != null)
            {
                // Byte range is 0..255, so "256" throws OverflowException.
                val = Convert.ToByte(element.Value);
            }
        }

        /// <summary>
        /// XMLの値を変更(float)
        /// </summary>
        /// <param name="xmlDoc">XMLファイル</param>
        /// <param name="tagName">要素名 </param>
        /// <param name="val">要素値</param>
        public static void ExchangeXMLText(XElement xmlDoc, string tagName, ref float val)
        {
            var element = xmlDoc.XPathSelectElement(tagName);
            if (element != null)
            {
                string strData = element.Value;
                // Strips the header written by ExchangeToXML(float). Text without the header goes
                // through the same checks.
                strData = strData.Replace(FLOATHEXSTR_HEADER, "");
                // The writer stores 0 and 1 as the literal texts "0" and "1" instead of eight hex
                // digits, so they must be matched here before hex decoding.
                if (strData == "0")
                {
                    val = 0;
                    return;
                }
                else if (strData == "1")//strDataは文字"1"になる。
                {
                    val = 1;
                    return;
                }

                //Big-Endianは暗黙的に行数を逆に並べていた。
                var buffer = Tool.HexStringToBytes(strData);
                // This mirrors the reversal ExchangeToXML applies when writing. For example, 2.0f
                // is written as "40000000", most significant byte first, and reversing restores
                // the least-significant-first order BitConverter expects on a little-endian
                // machine.
                Array.Reverse(buffer);
                val = System.BitConverter.ToSingle(buffer, 0);
            }
        }

        /// <summary>
        /// XMLの値を変更(float[])
        /// </summary>
        /// <param name="xmlDoc">XMLファイル</param>
        /// <param name="tagName">要素名 </param>
        /// <param name="val">要素値</param>
        public static void ExchangeXMLText(XElement xmlDoc, string tagName, ref float[] val)
        {
            // The caller's array length fixes how many elements are read: tagName1 through
            // tagNameN, matching the numbering ExchangeToXML(float[]) writes. val must be non-null
            // and already sized.
            int loopcount = val.Length;

            // 1オリジンで処理を実行
            for (int loop = 1; loop <= loopcount; loop++)
            {
                var element = xmlDoc.XPathSelectElement(tagName + loop.ToString());
                // A missing numbered element leaves that slot unchanged, and the loop moves on to
                // the next index.
                if (element != null)
                {
                    string strData = element.Value;
                    strData = strData.Replace(FLOATHEXSTR_HEADER, "");
                    // Uses the same "0"/"1" short forms and byte reversal as the single-float
                    // reader. For example, with tagName "Gain" and a 3-element array, Gain1, Gain2
                    // and Gain3 land in val[0], val[1] and val[2].
                    if (strData == "0")
                    {
                        val[loop - 1] = 0;
                        continue;
                    }
                    else if (strData == "1")
                    {
                        val[loop - 1] = 1;
                        continue;
                    }
                    //Big-Endianは暗黙的に行数を逆に並べていた。
                    var buffer = Tool.HexStringToBytes(strData);
                    Array.Reverse(buffer);
                    val[loop - 1] = BitConverter.ToSingle(buffer, 0);
                }
            }
        }

        /// <summary>
        /// XMLの値を変更(String)
        /// </summary>
        /// <param name="rootElem">XMLファイル</param>
        /// <param name="tagName">要素名 </param>
        /// <param name="val">要素値</param>
        public static void ExchangeToXML(XElement rootElem, string tagName, string val)
        {
            // SetElementValue replaces the first child named tagName or adds one, so tagName here
            // is an element name rather than an XPath. The header prefix is what
            // ExchangeXMLText(string) looks for before decoding the hex.
            rootElem.SetElementValue(tagName, STRINGHEXSTR_HEADER + Tool.StringToHexString(val));
        }

        /// <summary>
        /// XMLの値を変更(short)
        /// </summary>
        /// <param name="rootElem">XMLファイル</param>
        /// <param name="tagName">要素名 </param>
        /// <param name="val">要素値</param>
        public static void ExchangeToXML(XElement rootElem, string tagName, short val)
        {
            // The integer overloads store the number's plain text, which the matching
            // ExchangeXMLText overload parses back with Convert.
            rootElem.SetElementValue(tagName, val);
        }

        /// <summary>
        /// XMLの値を変更(int)
        /// </summary>
        /// <param name="rootElem">XMLファイル</param>
        /// <param name="tagName">要素名 </param>
        /// <param name="val">要素値</param>
        public static void ExchangeToXML(XElement rootElem, string tagName, int val)
        {
            rootElem.SetElementValue(tagName, val);
        }

        /// <summary>
        /// XMLの値を変更(uint)
        /// </summary>
        /// <param name="rootElem">XMLファイル</param>
        /// <param name="tagName">要素名 </param>
        /// <param name="val">要素値</param>
        public static void ExchangeToXML(XElement rootElem, string tagName, uint val)
        {
            rootElem.SetElementValue(tagName, val);
        }

        /// <summary>
        /// XMLの値を変更(long)
        /// </summary>
        /// <param name="rootElem">XMLファイル</param>
        /// <param name="tagName">要素名 </param>
        /// <param name="val">要素値</param>
        public static void ExchangeToXML(XElement rootElem, string tagName, long val)
        {
            rootElem.SetElementValue(tagName, val);
        }

        /// <summary>
        /// XMLの値を変更(float)
        /// </summary>
        /// <param name="rootElem">XMLファイル</param>
        /// <param name="tagName">要素名 </param>
        /// <param name="val">要素値</param>
        public static void ExchangeToXML(XElement rootElem, string tagName, float val)
        {
            var sb = new System.Text.StringBuilder();
            sb.Append(FLOATHEXSTR_HEADER);
            // The value is widened to double only for the equality checks below. -0.0f also
            // compares equal to 0 and is written as "0".
            var rawVal = (double)val;
            var bytes = System.BitConverter.GetBytes(val);
            // 0 and 1 get one-character forms. Every other value, including NaN and the
            // infinities, takes the hex branch.
            if (0 == rawVal)
                sb.Append("0");
            else if (1 == rawVal) // 1のときに1になってしまうので
                sb.Append("1");
            else
            {
                // BitConverter gives the bytes in machine order. Reversing writes them most
                // significant first, as two lowercase hex digits each. For example, 0.5f becomes
                // "@FtoX@3f000000".
                var reverced = bytes.Reverse();
                foreach (var b in reverced)
                {
                    sb.Append(String.Format("{0:x2}", b));
                }
            }
            rootElem.SetElementValue(tagName, sb.ToString());
        }

        /// <summary>
        /// XMLの値を変更(float[])
        /// </summary>
        /// <param name="rootElem">XMLファイル</param>
        /// <param name="tagName">要素名 </param>
        /// <param name="valArray">要素値</param>
        public static void ExchangeToXML(XElement rootElem, string tagName, float[] valArray)
        {
            // Each value is paired with its zero-based index, and the element name uses index + 1.
            // The first value therefore goes to tagName1, matching the reader's one-based loop. An
            // empty array writes nothing.
            var convs = valArray.Select((x, index) => new { x, index });
            foreach (var val in convs)
            {
                ExchangeToXML(rootElem, tagName + (val.index + 1).ToString(), val.x);
            }

        }
        /// <summary>
        /// バイト列に変換
        /// </summary>
        /// <param name="data">HEXSTR文字列</param>
        /// <returns>バイト列</returns>
        internal static byte[] ToByteArray(string data)
        {
            // Each hyphen-separated piece is parsed as base 16; for example, "0A-ff" gives {10,
            // 255}. An empty or non-hex piece makes Convert.ToByte throw.
            return Array.ConvertAll(data.Split('-'), s => Convert.ToByte(s, 16));
        }

        /// <summary>
        /// Hex文字列からdouble型変換
        /// </summary>
        /// <param name="text">HEXSTR文字列</param>
        /// <returns>double型</returns>
        public static double ParseHexStringToDouble(string text)
        {
            double ret = 0;

            byte[] orderdBytes;

            int len = text.Length;

            // 16進数1オクテットごとハイフンを挿入
            string divisionText = String.Empty;

            // Text without hyphens is split into hyphen-separated pairs, so "000000000000F03F"
            // becomes "00-00-00-00-00-00-F0-3F". Text that already contains a hyphen is used as
            // is. An odd length makes text[i + 1] read past the end and throw
            // IndexOutOfRangeException.
            if (!text.Contains('-'))
            {
                for (int i = 0; i < len; i += 2)
                {
                    divisionText += text[i].ToString();
                    divisionText += text[i + 1].ToString();
                    if (i + 2 < len)
                    {
                        divisionText += "-";
                    }
                }
            }
            else
            {
                divisionText += text;
            }

            // Hex文字列からdouble型の変換
            if (0 < divisionText.Length)
            {
                orderdBytes = ToByteArray(divisionText);
                ret = BitConverter.ToDouble(orderdBytes, 0);
            }

            return ret;
        }

        /// <summary>
        /// ガス圧力の単位換算
        /// </summary>
        /// <param name="orgValue"></param>
        /// <param name="srcUnit"></param>
        /// <param name="dstUnit"></param>
        /// <returns></returns>
        public static double ConvertGasPressureValue(double orgValue, SCL_GAS_PUNIT srcUnit, SCL_GAS_PUNIT dstUnit)
        {
            // Identical units return the input untouched, without passing it through the factors
            // below.
            if (srcUnit == dstUnit)
            {
                return orgValue;
            }

            // Starts at 0, so any source/target pair not covered by the cases below returns 0
            // rather than the input.
            double dstValue = 0;
            switch (srcUnit)
            {
                case SCL_GAS_PUNIT.KPA:
                    {
                        switch (dstUnit)
                        {
                            case SCL_GAS_PUNIT.BAR:
                                dstValue = orgValue / 100;
                                break;
                            case SCL_GAS_PUNIT.PSI:
                                // The factor divides kPa into psi, so 100 kPa gives about 14.50
                                // psi. From bar, the value is first scaled to kPa (× 100): 1 bar
                                // becomes 100 kPa, which gives about 14.50 psi.
                                dstValue = orgValue / 6.8947601318359375;
                                break;
                        }
                        break;
                    }
                case SCL_GAS_PUNIT.BAR:
                    {
                        switch (dstUnit)
                        {
                            case SCL_GAS_PUNIT.KPA:
                                dstValue = orgValue * 100;
                                break;
                            case SCL_GAS_PUNIT.PSI:
                                dstValue = (orgValue * 100) / 6.8947601318359375;
                                break;
                        }
                        break;
                    }
                case SCL_GAS_PUNIT.PSI:
                    {
                        switch (dstUnit)
                        {
                            case SCL_GAS_PUNIT.KPA:
                                // The reverse direction multiplies by the same factor. 10 psi
                                // gives about 68.95 kPa, and dividing that by 100 gives about 0.69
                                // bar.
                                dstValue = orgValue * 6.8947601318359375;
                                break;
                            case SCL_GAS_PUNIT.BAR:
                                dstValue = (orgValue * 6.8947601318359375) / 100;
                                break;
                        }
                        break;
                    }
            }

            return dstValue;
        }

        /// <summary>
        /// 流体圧力の単位換算
        /// </summary>
        /// <param name="orgValue"></param>
        /// <param name="srcUnit"></param>
        /// <param name="dstUnit"></param>
        /// <returns></returns>
        public static double ConvertPressureValue(double orgValue, SCL_PUNIT srcUnit, SCL_PUNIT dstUnit)
        {
            if (srcUnit == dstUnit)
            {
                return orgValue;
            }

            double dstValue = 0;

            // kgflにする為の数値を作成
            double convVal = 0;
            // Every source unit is first brought to kgf/cm2 by dividing by that unit's amount per
            // kgf/cm2. For kPa, the value is divided by the MPa factor and then by 1000, so
            // 98.0665 kPa becomes about 1. The second switch then multiplies by the target unit's
            // amount. For example, 1 MPa becomes about 10.197 kgf/cm2, and × 14.22334391 that is
            // about 145.04 psi.
            switch (srcUnit)
            {
                case SCL_PUNIT.KGF_CM2:
                    {
                        convVal = orgValue;
                        break;
                    }
                case SCL_PUNIT.PSI:
                    {
                        convVal = orgValue / 14.22334391;
                        break;
                    }
                case SCL_PUNIT.MPA:
                    {
                        convVal = orgValue / 0.09806649780269999;
                        break;
                    }
                case SCL_PUNIT.BAR:
                    {
                        convVal = orgValue / 0.9806650281;
                        break;
                    }
                case SCL_PUNIT.KPA:
                    {
                        convVal = orgValue / 0.09806649780269999 / 1000;
                        break;
                    }

                // An unlisted source unit returns the input unchanged, whereas the gas converter
                // returns 0 for pairs it does not handle.
                default:
                    {
                        return orgValue;
                    }
            }

            switch (dstUnit)
            {
                case SCL_PUNIT.KGF_CM2:
                    {
                        dstValue = convVal;
                        break;
                    }
                case SCL_PUNIT.PSI:
                    {
                        dstValue = convVal * 14.22334391;
                        break;
                    }
                case SCL_PUNIT.MPA:
                    {
                        dstValue = convVal * 0.09806649780269999;
                        break;
                    }
                case SCL_PUNIT.BAR:
                    {
                        dstValue = convVal * 0.9806650281;
                        break;
                    }
                case SCL_PUNIT.KPA:
                    {
                        dstValue = convVal * 0.09806649780269999 * 1000;
                        break;
                    }

                default:
                    {
                        // Likewise, an unlisted target unit returns the original value, not the
                        // intermediate kgf/cm2 value.
                        return orgValue;
                    }
            }

            return dstValue;
        }

        /// <summary>
        /// Decodes raw bytes with an encoding that Tool.GetCode_JpaneseSupport picks from the bytes
        /// themselves. When that returns null, the result is an empty string rather than null.
        /// </summary>
        public static String ConvertCharCode(byte[] src)
        {
            String val = "";

            System.Text.Encoding enc = Tool.GetCode_JpaneseSupport(src);
            if (enc != null)
            {
                val = enc.GetString(src);
            }

            return val;
        }
    }

    /// <summary>
    /// ユーザー情報オブジェクト
    /// </summary>
    internal class UserObject
    {
        public string UserName
        {
            get
            {
                // An empty stored name, which is also the initial state, reads back as "System
                // Administrator". The setter stores any value as given.
                if (_userName.Length == 0)
                {
                    return "System Administrator";
                }

                return _userName;
            }
            set
            {
                _userName = value;
            }
        }

        public string ChangeReason
        {
            get
            {
                // Both null and empty, including the initial "", read back as "No reason.".
                if (string.IsNullOrEmpty(_changeReason))
                {
                    return "No reason.";
                }

                return _changeReason;
            }
            set// データ変更に合わせて変更理由を上書きしていく
            {
                _changeReason = value;
            }
        }

        /// <summary>
        /// UserObjectのシングルトン実装
        /// </summary>
        static UserObject _instance;

        /// <summary>
        /// ユーザー名
        /// 未ログイン「""」
        /// </summary>
        string _userName = "";

        /// <summary>
        /// CFR変更理由
        /// </summary>
        string _changeReason = "";

        /// <summary>
        /// 保有する権限のリスト
        /// </summary>
        List<int> _rights = new List<int>();

        /// <summary>
        /// Private, so instances come only from GetInstance.
        /// </summary>
        private UserObject()
        {
        }

        /// <summary>
        /// UserObjectのインスタンスを取得します
        /// </summary>
        /// <returns>UserObjectのインスタンス</returns>
        public static UserObject GetInstance()
        {
            // The first call creates the instance, and every later call returns that same object.
            // The name, reason and rights are therefore shared by all callers.
            if (_instance == null)
            {
                _instance = new UserObject();
            }

            return _instance;
        }

        /// <summary>
        /// 引数の権限を保有しているかを取得します
        /// </summary>
        /// <param name="rights">チェックする権限</param>
        /// <returns>権限を保有している： true; 権限を保有していない:false</returns>
        public bool Has(int rights)
        {
            // Linear scan that returns true on the first equal entry, so duplicates added by
            // AddRights do not change the result.
            for (int i = 0; i < _rights.Count; i++)
            {
                if (_rights[i] == rights)
                {
                    return true;
                }
            }

            return false;
        }

        public bool Has(List<int> rightsList)
        {
            // A null list gives false, and so does an empty list because the loop never runs.
            // Otherwise the result is true as soon as any one listed right is held: any-of, not
            // all-of.
            if (rightsList == null)
            {
                return false;
            }

            for (int i = 0; i < rightsList.Count; i++)
            {
                if (Has(rightsList[i]))
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// 引数の権限を追加します
        /// </summary>
        /// <param name="rights">追加する権限</param>
        public void AddRights(int rights)
        {
            // Appends without checking, so the same right can be held more than once.
            _rights.Add(rights);
        }

        public void SetRights(int rights)
        {
            // Clearing first makes the given right the only one held.
            _rights.Clear();
            _rights.Add(rights);
        }

        public List<int> GetRightsList()
        {
            // Returns a copy, so changes made by the caller do not alter the held rights.
            return new List<int>(_rights);
        }
    };
}
