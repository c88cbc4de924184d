/*
 * Reads a compound table from an XML string into typed, read-only values.
 * LSSCompoundTables.LoadData parses the text and checks that the root element is named
 * CompoundTable. It turns each COMPTBL child into an LSSCompoundTableData through SetData, and
 * files every other child's text under its element name in a header dictionary. Both classes keep
 * only the raw element text in a string-keyed dictionary and convert it again on every property
 * read. A missing element therefore yields 0 or an empty string, while badly formed text throws
 * only when that property is read, not during loading. Properties may be read only after the
 * SetData or LoadData call that creates the dictionary they look in.
 */
#region Using

using System;
using System.Collections.Generic;



#endregion Using


namespace Calvetix.LabSolutions.IO.Generic.Param.LSS
{
	/// <summary>
	/// Holds one COMPTBL element as a map from child element name to inner text, filled by SetData.
	/// Every public property is computed from that map on each get, so repeated reads repeat the
	/// parse, and a new SetData call replaces all values at once.
	/// </summary>
	internal class LSSCompoundTableData
    {

        #region variables
        /// <summary>
        /// Each key below is matched against XmlNode.Name exactly and case-sensitively by the
        /// default dictionary comparer. An element spelled any other way is treated as absent, and
        /// its property falls back to its default.
        /// </summary>
        private const string CONST_ID_N = "id_n";
        private const string CONST_TYPE = "type";
        private const string CONST_IS_GRN = "is_grn";
        private const string CONST_IS_IDN = "is_idn";
        private const string CONST_GR_N = "gr_n";
        private const string CONST_MS = "ms";
        private const string CONST_RT = "rt";
        private const string CONST_ST_PTM = "st_ptm";
        private const string CONST_EN_PTM = "en_ptm";
        private const string CONST_PK_WTH = "pk_wth";
        private const string CONST_BS_DRF = "bs_drf";
        private const string CONST_PK_SL = "pk_sl";
        private const string CONST_TP_F = "tp_f";
        private const string CONST_WB_F = "wb_f";
        private const string CONST_MLT_PK_ID = "mlt_pk_id";
        private const string CONST_MIN_SI = "min_si";
        private const string CONST_BND = "bnd";
        private const string CONST_CAL_BY = "cal_by";
        private const string CONST_FNC = "fnc";
        private const string CONST_WT_REG = "wt_reg";
        private const string CONST_Z_THR = "z_thr";
        private const string CONST_REC_B_C = "rec_b_c";
        private const string CONST_NAME = "name";
        private const string CONST_UNIT = "unit";
        /// <summary>
        /// The sixty-four keys c1 to c64 feed the Conc array one-to-one, with cN landing at index
        /// N-1; for example, c10 is stored in Conc[9].
        /// </summary>
        private const string CONST_C1 = "c1";
        private const string CONST_C2 = "c2";
        private const string CONST_C3 = "c3";
        private const string CONST_C4 = "c4";
        private const string CONST_C5 = "c5";
        private const string CONST_C6 = "c6";
        private const string CONST_C7 = "c7";
        private const string CONST_C8 = "c8";
        private const string CONST_C9 = "c9";
        private const string CONST_C10 = "c10";
        private const string CONST_C11 = "c11";
        private const string CONST_C12 = "c12";
        private const string CONST_C13 = "c13";
        private const string CONST_C14 = "c14";
        private const string CONST_C15 = "c15";
        private const string CONST_C16 = "c16";
        private const string CONST_C17 = "c17";
        private const string CONST_C18 = "c18";
        private const string CONST_C19 = "c19";
        private const string CONST_C20 = "c20";
        private const string CONST_C21 = "c21";
        private const string CONST_C22 = "c22";
        private const string CONST_C23 = "c23";
        private const string CONST_C24 = "c24";
        private const string CONST_C25 = "c25";
        private const string CONST_C26 = "c26";
        private const string CONST_C27 = "c27";
        private const string CONST_C28 = "c28";
        private const string CONST_C29 = "c29";
        private const string CONST_C30 = "c30";
        private const string CONST_C31 = "c31";
        private const string CONST_C32 = "c32";
        private const string CONST_C33 = "c33";
        private const string CONST_C34 = "c34";
        private const string CONST_C35 = "c35";
        private const string CONST_C36 = "c36";
        private const string CONST_C37 = "c37";
        private const string CONST_C38 = "c38";
        private const string CONST_C39 = "c39";
        private const string CONST_C40 = "c40";
        private const string CONST_C41 = "c41";
        private const string CONST_C42 = "c42";
        private const string CONST_C43 = "c43";
        private const string CONST_C44 = "c44";
        private const string CONST_C45 = "c45";
        private const string CONST_C46 = "c46";
        private const string CONST_C47 = "c47";
        private const string CONST_C48 = "c48";
        private const string CONST_C49 = "c49";
        private const string CONST_C50 = "c50";
        private const string CONST_C51 = "c51";
        private const string CONST_C52 = "c52";
        private const string CONST_C53 = "c53";
        private const string CONST_C54 = "c54";
        private const string CONST_C55 = "c55";
        private const string CONST_C56 = "c56";
        private const string CONST_C57 = "c57";
        private const string CONST_C58 = "c58";
        private const string CONST_C59 = "c59";
        private const string CONST_C60 = "c60";
        private const string CONST_C61 = "c61";
        private const string CONST_C62 = "c62";
        private const string CONST_C63 = "c63";
        private const string CONST_C64 = "c64";
        private const string CONST_ADD = "add";
        private const string CONST_CH = "ch";
        private const string CONST_PK_SEL = "pk_sel";
        private const string CONST_STD_SPC_F = "std_spc_f";
        private const string CONST_ST_WV = "st_wv";
        private const string CONST_EN_WV = "en_wv";
        private const string CONST_F3 = "f3";
        private const string CONST_F2 = "f2";
        private const string CONST_F1 = "f1";
        private const string CONST_F0 = "f0";
        /// <summary>
        /// Unlike the other keys, this one starts with a capital letter, so an element named std_id
        /// would not match and NStd_id would read 0.
        /// </summary>
        private const string CONST_STD_ID = "Std_id";
        private const string CONST_PK_CF = "pk_cf";
        private const string CONST_F_K = "f_k";
        private const string CONST_R_IDX = "r_idx";

        #endregion variables

        #region プロパティ
        /// <summary>
        /// Gets the data conv dic.
        /// </summary>
        private Dictionary<string, object> _dataConvDic 
        { get; set; }
        /// <summary>
        /// Gets the id no.
        /// </summary>
        public Int16 Id_no
        {
            // Parsing happens here on every read, not in SetData. Before SetData has run, the
            // dictionary is null and this lookup throws NullReferenceException.
            get
            {
                // Zero is returned when the element is missing, which cannot be told apart from an
                // element whose text is 0.
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(CONST_ID_N, out object obj1))
                {
                    // The stored value is already the element's text, so ToString returns it
                    // unchanged. Convert.ToInt16 parses it with the current culture and throws
                    // FormatException for text such as 1.5, and OverflowException outside -32768
                    // to 32767, for example 40000.
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the type.
        /// </summary>
        public Int16 Type
        {
            // An element written as <type>3</type> gives 3, and <type> 3 </type> also gives 3,
            // because the integer parse allows surrounding white space.
            get
            {
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(CONST_TYPE, out object obj1))
                {
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the is_grno.
        /// </summary>
        public Int16 Is_grno
        {
            // Read as a full Int16 rather than a boolean, so a value such as 2 or -1 passes
            // through unchanged instead of being reduced to 0 or 1.
            get
            {
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(CONST_IS_GRN, out object obj1))
                {
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the is_idno.
        /// </summary>
        public Int16 Is_idno
        {
            // Like Is_grno, this comes back as a raw Int16. Text such as true or yes is not a
            // number and throws FormatException instead of mapping to 1.
            get
            {
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(CONST_IS_IDN, out object obj1))
                {
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the group_no.
        /// </summary>
        public Int16 Group_no
        {
            // An element that is present but empty has an empty InnerText, and Convert.ToInt16 of
            // an empty string throws FormatException. An empty gr_n therefore fails on read, while
            // a missing one reads 0.
            get
            {
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(CONST_GR_N, out object obj1))
                {
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the mass.
        /// </summary>
        public Int16 Mass
        {
            // Parsed as a 16-bit integer, so text with a decimal point such as 78.0 throws
            // FormatException rather than being rounded.
            get
            {
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(CONST_MS, out object obj1))
                {
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the rt.
        /// </summary>
        public Int32 Rt
        {
            // Int32 parse, accepting -2147483648 to 2147483647. Text like 2500000000 throws
            // OverflowException, and decimal text throws FormatException, as with the Int16
            // properties.
            get
            {
                Int32 num = 0;
                if (_dataConvDic.TryGetValue(CONST_RT, out object obj1))
                {
                    num = Convert.ToInt32(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the start_ptime.
        /// </summary>
        public Int32 Start_ptime
        {
            // Start_ptime and End_ptime are read independently; nothing here checks that the start
            // is not after the end.
            get
            {
                Int32 num = 0;
                if (_dataConvDic.TryGetValue(CONST_ST_PTM, out object obj1))
                {
                    num = Convert.ToInt32(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the end_ptime.
        /// </summary>
        public Int32 End_ptime
        {
            // Text with group separators such as 1,000 is rejected by the integer parse used here
            // and throws FormatException.
            get
            {
                Int32 num = 0;
                if (_dataConvDic.TryGetValue(CONST_EN_PTM, out object obj1))
                {
                    num = Convert.ToInt32(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the pk_width.
        /// </summary>
        public float Pk_width
        {
            // Float properties hand the raw text to LSSParamTools.ExchangeXMLFloatText instead of
            // Convert, so number format and failure handling for these values depend on that
            // helper. A missing element still gives 0f.
            get
            {
                float fNum = 0;
                if (_dataConvDic.TryGetValue(CONST_PK_WTH, out object obj1))
                {
                    fNum = LSSParamTools.ExchangeXMLFloatText(obj1.ToString());
                }
                return fNum;
            }
        }
        /// <summary>
        /// Gets the bs_drift.
        /// </summary>
        public float Bs_drift
        {
            // Negative text is handed to the helper like any other; this getter adds no sign or
            // range check of its own.
            get
            {
                float fNum = 0;
                if (_dataConvDic.TryGetValue(CONST_BS_DRF, out object obj1))
                {
                    fNum = LSSParamTools.ExchangeXMLFloatText(obj1.ToString());
                }
                return fNum;
            }
        }
        /// <summary>
        /// Gets the pk_slope.
        /// </summary>
        public float Pk_slope
        {
            // The result starts at 0 before the lookup, so a missing pk_sl reads 0f regardless of
            // what the helper would return for other input.
            get
            {
                float fNum = 0;  
                if (_dataConvDic.TryGetValue(CONST_PK_SL, out object obj1))
                {
                    fNum = LSSParamTools.ExchangeXMLFloatText(obj1.ToString());
                }
                return fNum;
            }
        }
        /// <summary>
        /// Gets the tp_flag.
        /// </summary>
        public Int16 Tp_flag
        {
            // Flag values come through as plain integers, with no check that they are 0 or 1.
            get
            {
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(CONST_TP_F, out object obj1))
                {
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the wb_flag.
        /// </summary>
        public Int16 Wb_flag
        {
            // Any value from -32768 to 32767 passes; for example, text 2 reads as 2 even though
            // the property is named as a flag.
            get
            {
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(CONST_WB_F, out object obj1))
                {
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the multi_peak_identify.
        /// </summary>
        public Int16 Multi_peak_identify
        {
            // A missing element and an element containing 0 both read 0 here, so a caller cannot
            // use this value to learn whether mlt_pk_id was present.
            get
            {
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(CONST_MLT_PK_ID, out object obj1))
                {
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the min_si.
        /// </summary>
        public Int16 Min_si
        {
            // The integer rules allow a leading sign, so text such as +5 reads as 5 and -5 as -5.
            get
            {
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(CONST_MIN_SI, out object obj1))
                {
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the band.
        /// </summary>
        public Int32 Band
        {
            // Band uses Int32, unlike the neighbouring Int16 values, so 50000 reads fine here,
            // while the same text in min_si would throw OverflowException.
            get
            {
                Int32 num = 0;
                if (_dataConvDic.TryGetValue(CONST_BND, out object obj1))
                {
                    num = Convert.ToInt32(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the calc_by.
        /// </summary>
        public Int16 Calc_by
        {
            // Returned as the stored number only; this class does not map it to any named choice,
            // so any Int16 value is passed to the caller as is.
            get
            {
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(CONST_CAL_BY, out object obj1))
                {
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the function.
        /// </summary>
        public Int16 Function
        {
            // Like Calc_by, this is a bare Int16 from the element text, with no check against a
            // set of allowed values.
            get
            {
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(CONST_FNC, out object obj1))
                {
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the weighted_regression.
        /// </summary>
        public Int16 Weighted_regression
        {
            // Read as Int16, not bool, so a caller receives whatever number the element holds, for
            // example 1 or 0.
            get
            {
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(CONST_WT_REG, out object obj1))
                {
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the zero_through.
        /// </summary>
        public Int16 Zero_through
        {
            // Same Int16 parse, so an empty z_thr element throws FormatException on read, while an
            // absent one reads 0.
            get
            {
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(CONST_Z_THR, out object obj1))
                {
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the recovery_blank_conc.
        /// </summary>
        public double Recovery_blank_conc
        {
            // Double values go through LSSParamTools.ExchangeXMLDoubleText and are returned as
            // double, not narrowed to float as the float properties are.
            get
            {
                double dNum = 0;
                if (_dataConvDic.TryGetValue(CONST_REC_B_C, out object obj1))
                {
                    dNum = LSSParamTools.ExchangeXMLDoubleText(obj1.ToString());
                }
                return dNum;
            }
        }
        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name
        {
            // A missing name gives an empty string, not null. Present text goes through
            // LSSParamTools.ExchangeXMLStringText before being returned.
            get
            {
                string str = "";
                if (_dataConvDic.TryGetValue(CONST_NAME, out object obj1))
                {
                    str = LSSParamTools.ExchangeXMLStringText(obj1.ToString());
                }
                return str;
            }
        }
        /// <summary>
        /// Gets the unit.
        /// </summary>
        public string Unit
        {
            // Unit follows the same path as Name: an empty string when unit is absent, otherwise
            // the helper's result for the element text.
            get
            {
                string str = "";
                if (_dataConvDic.TryGetValue(CONST_UNIT, out object obj1))
                {
                    str = LSSParamTools.ExchangeXMLStringText(obj1.ToString());
                }
                return str;
            }
        }
        /// <summary>
        /// Gets the conc.
        /// </summary>
        public float[] Conc
        {
            // A new 64-element array is built on every read, so writing into the returned array
            // does not change what the next read returns, and each read repeats all 64 lookups.
            get 
            {
                // Slots whose cN element is absent stay 0f, so the array length is always 64,
                // however many values the XML holds. For example, an entry with only c1 and c3
                // yields the c1 value, 0, the c3 value, then 61 zeros.
                float[] fNum = new float[64];
                if (_dataConvDic.TryGetValue(CONST_C1, out object obj1))
                {
                    // Keys are tested one by one, each into a fixed slot, so index i always comes
                    // from key c(i+1) no matter what order the elements appear in the XML.
                    fNum[0] = LSSParamTools.ExchangeXMLFloatText(obj1.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C2, out object obj2))
                {
                    fNum[1] = LSSParamTools.ExchangeXMLFloatText(obj2.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C3, out object obj3))
                {
                    fNum[2] = LSSParamTools.ExchangeXMLFloatText(obj3.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C4, out object obj4))
                {
                    fNum[3] = LSSParamTools.ExchangeXMLFloatText(obj4.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C5, out object obj5))
                {
                    fNum[4] = LSSParamTools.ExchangeXMLFloatText(obj5.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C6, out object obj6))
                {
                    fNum[5] = LSSParamTools.ExchangeXMLFloatText(obj6.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C7, out object obj7))
                {
                    fNum[6] = LSSParamTools.ExchangeXMLFloatText(obj7.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C8, out object obj8))
                {
                    fNum[7] = LSSParamTools.ExchangeXMLFloatText(obj8.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C9, out object obj9))
                {
                    fNum[8] = LSSParamTools.ExchangeXMLFloatText(obj9.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C10, out object obj10))
                {
                    fNum[9] = LSSParamTools.ExchangeXMLFloatText(obj10.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C11, out object obj11))
                {
                    fNum[10] = LSSParamTools.ExchangeXMLFloatText(obj11.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C12, out object obj12))
                {
                    fNum[11] = LSSParamTools.ExchangeXMLFloatText(obj12.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C13, out object obj13))
                {
                    fNum[12] = LSSParamTools.ExchangeXMLFloatText(obj13.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C14, out object obj14))
                {
                    fNum[13] = LSSParamTools.ExchangeXMLFloatText(obj14.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C15, out object obj15))
                {
                    fNum[14] = LSSParamTools.ExchangeXMLFloatText(obj15.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C16, out object obj16))
                {
                    fNum[15] = LSSParamTools.ExchangeXMLFloatText(obj16.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C17, out object obj17))
                {
                    fNum[16] = LSSParamTools.ExchangeXMLFloatText(obj17.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C18, out object obj18))
                {
                    fNum[17] = LSSParamTools.ExchangeXMLFloatText(obj18.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C19, out object obj19))
                {
                    fNum[18] = LSSParamTools.ExchangeXMLFloatText(obj19.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C20, out object obj20))
                {
                    fNum[19] = LSSParamTools.ExchangeXMLFloatText(obj20.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C21, out object obj21))
                {
                    fNum[20] = LSSParamTools.ExchangeXMLFloatText(obj21.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C22, out object obj22))
                {
                    fNum[21] = LSSParamTools.ExchangeXMLFloatText(obj22.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C23, out object obj23))
                {
                    fNum[22] = LSSParamTools.ExchangeXMLFloatText(obj23.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C24, out object obj24))
                {
                    fNum[23] = LSSParamTools.ExchangeXMLFloatText(obj24.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C25, out object obj25))
                {
                    fNum[24] = LSSParamTools.ExchangeXMLFloatText(obj25.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C26, out object obj26))
                {
                    fNum[25] = LSSParamTools.ExchangeXMLFloatText(obj26.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C27, out object obj27))
                {
                    fNum[26] = LSSParamTools.ExchangeXMLFloatText(obj27.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C28, out object obj28))
                {
                    fNum[27] = LSSParamTools.ExchangeXMLFloatText(obj28.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C29, out object obj29))
                {
                    fNum[28] = LSSParamTools.ExchangeXMLFloatText(obj29.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C30, out object obj30))
                {
                    fNum[29] = LSSParamTools.ExchangeXMLFloatText(obj30.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C31, out object obj31))
                {
                    fNum[30] = LSSParamTools.ExchangeXMLFloatText(obj31.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C32, out object obj32))
                {
                    fNum[31] = LSSParamTools.ExchangeXMLFloatText(obj32.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C33, out object obj33))
                {
                    fNum[32] = LSSParamTools.ExchangeXMLFloatText(obj33.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C34, out object obj34))
                {
                    fNum[33] = LSSParamTools.ExchangeXMLFloatText(obj34.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C35, out object obj35))
                {
                    fNum[34] = LSSParamTools.ExchangeXMLFloatText(obj35.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C36, out object obj36))
                {
                    fNum[35] = LSSParamTools.ExchangeXMLFloatText(obj36.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C37, out object obj37))
                {
                    fNum[36] = LSSParamTools.ExchangeXMLFloatText(obj37.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C38, out object obj38))
                {
                    fNum[37] = LSSParamTools.ExchangeXMLFloatText(obj38.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C39, out object obj39))
                {
                    fNum[38] = LSSParamTools.ExchangeXMLFloatText(obj39.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C40, out object obj40))
                {
                    fNum[39] = LSSParamTools.ExchangeXMLFloatText(obj40.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C41, out object obj41))
                {
                    fNum[40] = LSSParamTools.ExchangeXMLFloatText(obj41.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C42, out object obj42))
                {
                    fNum[41] = LSSParamTools.ExchangeXMLFloatText(obj42.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C43, out object obj43))
                {
                    fNum[42] = LSSParamTools.ExchangeXMLFloatText(obj43.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C44, out object obj44))
                {
                    fNum[43] = LSSParamTools.ExchangeXMLFloatText(obj44.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C45, out object obj45))
                {
                    fNum[44] = LSSParamTools.ExchangeXMLFloatText(obj45.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C46, out object obj46))
                {
                    fNum[45] = LSSParamTools.ExchangeXMLFloatText(obj46.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C47, out object obj47))
                {
                    fNum[46] = LSSParamTools.ExchangeXMLFloatText(obj47.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C48, out object obj48))
                {
                    fNum[47] = LSSParamTools.ExchangeXMLFloatText(obj48.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C49, out object obj49))
                {
                    fNum[48] = LSSParamTools.ExchangeXMLFloatText(obj49.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C50, out object obj50))
                {
                    fNum[49] = LSSParamTools.ExchangeXMLFloatText(obj50.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C51, out object obj51))
                {
                    fNum[50] = LSSParamTools.ExchangeXMLFloatText(obj51.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C52, out object obj52))
                {
                    fNum[51] = LSSParamTools.ExchangeXMLFloatText(obj52.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C53, out object obj53))
                {
                    fNum[52] = LSSParamTools.ExchangeXMLFloatText(obj53.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C54, out object obj54))
                {
                    fNum[53] = LSSParamTools.ExchangeXMLFloatText(obj54.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C55, out object obj55))
                {
                    fNum[54] = LSSParamTools.ExchangeXMLFloatText(obj55.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C56, out object obj56))
                {
                    fNum[55] = LSSParamTools.ExchangeXMLFloatText(obj56.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C57, out object obj57))
                {
                    fNum[56] = LSSParamTools.ExchangeXMLFloatText(obj57.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C58, out object obj58))
                {
                    fNum[57] = LSSParamTools.ExchangeXMLFloatText(obj58.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C59, out object obj59))
                {
                    fNum[58] = LSSParamTools.ExchangeXMLFloatText(obj59.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C60, out object obj60))
                {
                    fNum[59] = LSSParamTools.ExchangeXMLFloatText(obj60.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C61, out object obj61))
                {
                    fNum[60] = LSSParamTools.ExchangeXMLFloatText(obj61.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C62, out object obj62))
                {
                    fNum[61] = LSSParamTools.ExchangeXMLFloatText(obj62.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C63, out object obj63))
                {
                    fNum[62] = LSSParamTools.ExchangeXMLFloatText(obj63.ToString());
                }
                if (_dataConvDic.TryGetValue(CONST_C64, out object obj64))
                {
                    // c64 is the last key read. An element named c65 would still be stored by
                    // SetData, but no property returns it.
                    fNum[63] = LSSParamTools.ExchangeXMLFloatText(obj64.ToString());
                }
                return fNum;
            }
        }
        /// <summary>
        /// Gets the additive.
        /// </summary>
        public float Additive
        {
            // Read as float through the same helper as Pk_width, so it shares that helper's
            // parsing rules and yields 0f when add is missing.
            get 
            {
                float num = 0;
                if (_dataConvDic.TryGetValue(CONST_ADD, out object obj1))
                {
                    num = LSSParamTools.ExchangeXMLFloatText(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the channel.
        /// </summary>
        public Int16 Channel
        {
            // Channel is 16-bit, so text up to 32767 reads normally, and 32768 throws
            // OverflowException on read.
            get
            {
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(CONST_CH, out object obj1))
                {
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the peak_select.
        /// </summary>
        public Int16 Peak_select
        {
            // Any Int16 value is returned, including 0, which is also what a missing pk_sel gives.
            get
            {
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(CONST_PK_SEL, out object obj1))
                {
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the std_spc_flag.
        /// </summary>
        public Int16 Std_spc_flag
        {
            // Returned as the raw number; values other than 0 and 1 are not rejected.
            get
            {
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(CONST_STD_SPC_F, out object obj1))
                {
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the start_wave.
        /// </summary>
        public Int32 Start_wave
        {
            // Start_wave and End_wave, like the ptime pair, are separate reads with no ordering
            // check between them.
            get
            {
                Int32 num = 0;
                if (_dataConvDic.TryGetValue(CONST_ST_WV, out object obj1))
                {
                    num = Convert.ToInt32(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the end_wave.
        /// </summary>
        public Int32 End_wave
        {
            // Int32 parse, so decimal text such as 254.5 throws FormatException rather than being
            // truncated.
            get
            {
                Int32 num = 0;
                if (_dataConvDic.TryGetValue(CONST_EN_WV, out object obj1))
                {
                    num = Convert.ToInt32(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the f3.
        /// </summary>
        public double F3
        {
            // F3 through F0 each read their own key independently. A missing one becomes 0.0, so a
            // partly filled set still returns a value for all four.
            get
            {
                double dNum = 0;
                if (_dataConvDic.TryGetValue(CONST_F3, out object obj1))
                {
                    dNum = LSSParamTools.ExchangeXMLDoubleText(obj1.ToString());
                }
                return dNum;
            }
        }
        /// <summary>
        /// Gets the f2.
        /// </summary>
        public double F2
        {
            // Parsed through the double helper, so the value keeps double precision when returned.
            get
            {
                double dNum = 0;
                if (_dataConvDic.TryGetValue(CONST_F2, out object obj1))
                {
                    dNum = LSSParamTools.ExchangeXMLDoubleText(obj1.ToString());
                }
                return dNum;
            }
        }
        /// <summary>
        /// Gets the f1.
        /// </summary>
        public double F1
        {
            // Same double path as F3 and F2; absence gives 0.0, not NaN.
            get
            {
                double dNum = 0;
                if (_dataConvDic.TryGetValue(CONST_F1, out object obj1))
                {
                    dNum = LSSParamTools.ExchangeXMLDoubleText(obj1.ToString());
                }
                return dNum;
            }
        }
        /// <summary>
        /// Gets the f0.
        /// </summary>
        public double F0
        {
            // Read last of the four, but nothing ties the reads together; each getter call does
            // its own lookup and parse.
            get
            {
                double dNum = 0;
                if (_dataConvDic.TryGetValue(CONST_F0, out object obj1))
                {
                    dNum = LSSParamTools.ExchangeXMLDoubleText(obj1.ToString());
                }
                return dNum;
            }
        }
        /// <summary>
        /// Gets the nstd_id.
        /// </summary>
        public Int16 NStd_id
        {
            // Looked up under the key Std_id, not nstd_id, so the property name and the element
            // name differ.
            get
            {
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(CONST_STD_ID, out object obj1))
                {
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the peak_coeff.
        /// </summary>
        public double Peak_coeff
        {
            // Double via the helper; an absent pk_cf gives 0.0, which a caller multiplying by this
            // value would receive as zero.
            get
            {
                double dNum = 0;
                if (_dataConvDic.TryGetValue(CONST_PK_CF, out object obj1))
                {
                    dNum = LSSParamTools.ExchangeXMLDoubleText(obj1.ToString());
                }
                return dNum;
            }
        }
        /// <summary>
        /// Gets the factor_k.
        /// </summary>
        public double Factor_k
        {
            // Same double path as Peak_coeff, with 0.0 when f_k is missing.
            get
            {
                double dNum = 0;
                if (_dataConvDic.TryGetValue(CONST_F_K, out object obj1))
                {
                    dNum = LSSParamTools.ExchangeXMLDoubleText(obj1.ToString());
                }
                return dNum;
            }
        }
        /// <summary>
        /// Gets the index of the r.
        /// </summary>
        public float FRetIndex
        {
            // Reads the r_idx element as a float through the same helper as the other float
            // properties.
            get
            {
                float num = 0;
                if (_dataConvDic.TryGetValue(CONST_R_IDX, out object obj1))
                {
                    num = LSSParamTools.ExchangeXMLFloatText(obj1.ToString());
                }
                return num;
            }
        }
        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// Initializes a new instance of the <see cref="LSSCompoundTableData"/> class.
        /// </summary>
        public LSSCompoundTableData()
        {
        }
        
        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="Item">The item.</param>
        public void SetData(System.Xml.XmlNode Item)
        {
            // A new dictionary is made on every call, so data from an earlier SetData call is
            // dropped rather than merged.
            _dataConvDic = new Dictionary<string, object>();
            // Only direct children are visited. Deeper content is kept through the child's
            // InnerText, which joins all descendant text; for example, <a><b>1</b><c>2</c></a> is
            // stored under a as 12.
            foreach (System.Xml.XmlNode xmldata in Item.ChildNodes)
            {
                // Add throws ArgumentException if two children share a name, leaving the
                // dictionary partly filled; when called from LoadData, that exception is caught
                // and becomes a false result. Non-element children such as comments are stored
                // under names like #comment, and no property reads them back.
                _dataConvDic.Add(xmldata.Name, xmldata.InnerText);
            }
        }

        #endregion メソッド

    }


    /// <summary>
    /// Class CompoundTables.
    /// </summary>
    internal class LSSCompoundTables
    {

        #region variables
        /// <summary>
        /// Keys for header elements that sit directly under the CompoundTable root beside the
        /// COMPTBL entries.
        /// </summary>
        private const string ID_MAX = "id_max";
        /// <summary>
        /// The DWCODEPAGE
        /// </summary>
        private const string DWCODEPAGE = "dwCodePage";
        /// <summary>
        /// The lss compound table list
        /// </summary>
        public List<LSSCompoundTableData> _lssCompoundTableList;
        #endregion variables

        #region プロパティ
        /// <summary>
        /// Gets the data conv dic.
        /// </summary>
        private Dictionary<string, object> _dataConvDic 
        { get; set; }
        /// <summary>
        /// Gets the id_max.
        /// </summary>
        public Int16 Id_max
        {
            // Reads from the header dictionary that LoadData fills. That dictionary exists only
            // after a load whose root is CompoundTable, and reading before that throws
            // NullReferenceException.
            get
            {
                Int16 num = 0;
                if (_dataConvDic.TryGetValue(ID_MAX, out object obj1))
                {
                    // Id_max is only the value read from the file; nothing compares it with the
                    // count or ids of the parsed COMPTBL entries.
                    num = Convert.ToInt16(obj1.ToString());
                }
                return num;
            }
        }
        /// <summary>
        /// Gets the dw_code_page.
        /// </summary>
        public UInt32 Dw_code_page
        {
            get
            {
                UInt32 num = 0;
                if (_dataConvDic.TryGetValue(DWCODEPAGE, out object obj1))
                {
                    // Convert.ToUInt32 accepts 0 to 4294967295. Negative text such as -1 throws
                    // OverflowException, and a missing element gives 0.
                    num = Convert.ToUInt32(obj1.ToString());
                }
                return num;
            }
        }
        
        /// <summary>
        /// リストを取得設定する
        /// </summary>
        /// <value>The compound result list.</value>
        public List<LSSCompoundTableData> CompoundResultList
        {
            // Returns the same list instance that LoadData appends to, not a copy, so changes a
            // caller makes to it are seen by this object and by later loads.
            get
            {
                return _lssCompoundTableList;
            }
            // Replacing the list here changes where later LoadData calls append. If null is
            // assigned, the first COMPTBL add in LoadData throws and the load returns false.
            internal set
            {
                _lssCompoundTableList = value;
            }
        }

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// Initializes a new instance of the <see cref="LSSCompoundTables"/> class.
        /// </summary>
        public LSSCompoundTables()
        {
            // Created up front so that CompoundResultList returns an empty list rather than null
            // before any load.
            _lssCompoundTableList = new List<LSSCompoundTableData>();
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="compoundResultsXml">The compound results XML.</param>
        /// <returns>bool.</returns>
        public bool LoadData(string compoundResultsXml)
        {

            // The document object is local, so nothing of the parsed XML is kept beyond the
            // dictionary and list built below.
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // A null string skips all parsing and still returns true, leaving the list and header
            // dictionary as they were.
            if (compoundResultsXml != null)
            {
                // The try covers parsing and the whole walk. An XmlException from malformed text,
                // a duplicate key in a header or COMPTBL entry, or any other exception all end in
                // false.
                try
                {
                    // An empty string is not a valid document, so LoadXml throws and the method
                    // returns false, unlike the null case.
                    xmlDoc.LoadXml(compoundResultsXml);
                    System.Xml.XmlElement root = xmlDoc.DocumentElement;
                    // A root with any other name, compared case-sensitively, is ignored, and the
                    // method still returns true with nothing loaded.
                    if (root.Name == "CompoundTable")
                    {
                        // The header dictionary is replaced on each matching root, while the
                        // COMPTBL list is appended to. Calling LoadData twice therefore keeps the
                        // earlier entries but only the latest headers.
                        _dataConvDic = new Dictionary<string, object>();
                        foreach (System.Xml.XmlNode xmldata in root.ChildNodes)
                        {
                            // Children are split by name: each COMPTBL becomes its own entry, and
                            // every other child, including non-element nodes, goes to the header
                            // dictionary.
                            if (xmldata.Name == "COMPTBL")
                            {
                                LSSCompoundTableData mes = new LSSCompoundTableData();
                                // SetData runs before Add, so an entry whose children clash by
                                // name throws before it joins the list. Entries parsed earlier in
                                // the same call stay in the list, even though the method then
                                // returns false.
                                mes.SetData(xmldata);
                                // List order follows the document order of the COMPTBL elements,
                                // so index 0 is the first COMPTBL in the XML.
                                _lssCompoundTableList.Add(mes);
                            }
                            else
                            {
                                // Two header children with the same name make Add throw, which the
                                // catch turns into false after any COMPTBL entries already added.
                                _dataConvDic.Add(xmldata.Name, xmldata.InnerText);                                
                            }
                        }
                    }
                }
                catch
                {
                    // The exception is discarded, so a caller sees only false and cannot tell a
                    // parse error from a duplicate key.
                    return false;
                }
            }
            // True means no exception occurred, not that anything was loaded: null input and a
            // root with another name also reach this line.
            return true;
        }

        #endregion メソッド

    }

}
