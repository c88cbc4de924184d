/*
 * Turns compound-results data, from an XML document or from rows of a result table, into typed
 * read-only values. LSSCompoundResults.LoadData walks the root element. Custom-parameter titles go
 * to a list, each COMPLIST element becomes an LSSCompoundResultData, and every other child is kept
 * as text for the four count properties. LSSCompoundResultData holds one row as a dictionary from
 * element name to value, filled by either SetData overload. Each getter parses its entry on demand
 * and gives 0 when the key is absent. A row's dictionary exists only after SetData, so SetData
 * must run before any row property is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.LSSDataProc;

namespace Calvetix.LabSolutions.IO.Generic.Param.LSS
{
    /// <summary>
    /// 定性計算結果値情報アクセサクラス
    /// </summary>
    public class LSSCompoundResultData
    {
        /// <summary>
        /// Each key equals the name of an XML child element of a COMPLIST entry. SetData(Row)
        /// reuses the same keys, so both input paths fill the dictionary alike and the getters need
        /// not know which path was used.
        /// </summary>
        private const string CONST_PK_TYPE = "pk_type";                           // ピーク種別
        private const string CONST_ID_N = "id_n";                                 // 管理番号
        private const string CONST_PK_TBLN = "pk_tbln";                           // ピークテーブル番号
        private const string CONST_IND_TBLN1 = "ind_tbln1";                       // 成分指定ピークスペクトルテーブル番号
        private const string CONST_IND_TBLN2 = "ind_tbln2";                       // 成分指定ピークスペクトルテーブル番号
        private const string CONST_IND_TBLN3 = "ind_tbln3";                       // 成分指定ピークスペクトルテーブル番号
        private const string CONST_IND_TBLN4 = "ind_tbln4";                       // 成分指定ピークスペクトルテーブル番号
        private const string CONST_IND_TBLN5 = "ind_tbln5";                       // 成分指定ピークスペクトルテーブル番号
        private const string CONST_IND_TBLN_R1 = "ind_tbln_r1";                   // 成分指定ピークスペクトルテーブル番号比
        private const string CONST_IND_TBLN_R2 = "ind_tbln_r2";                   // 成分指定ピークスペクトルテーブル番号比
        private const string CONST_IND_TBLN_R3 = "ind_tbln_r3";                   // 成分指定ピークスペクトルテーブル番号比
        private const string CONST_IND_TBLN_R4 = "ind_tbln_r4";                   // 成分指定ピークスペクトルテーブル番号比
        private const string CONST_IND_TBLN_R5 = "ind_tbln_r5";                   // 成分指定ピークスペクトルテーブル番号比
        private const string CONST_CAL_SI = "cal_si";                             // リテンションインデックス計算決定フラグ
        private const string CONST_GR_N = "gr_n";                                 // グループ番号
        private const string CONST_ID_ER = "id_er";                               // 同定エラー番号
        private const string CONST_QU_ER = "qu_er";                               // 定量エラー番号
        private const string CONST_REC = "rec";                                    // 回収率
        private const string CONST_RT = "rt";                                     // リテンションタイム
        private const string CONST_C = "c";                                        // 濃度
        private const string CONST_A = "a";                                        // 面積値
        private const string CONST_HT = "ht";                                      // 高さ値
        private const string CONST_CH = "ch";                                      // チャンネル番号
        private const string CONST_CUS_P1 = "cus_p1";                            // カスタムパラメータ１
        private const string CONST_CUS_P2 = "cus_p2";                            // カスタムパラメータ２
        private const string CONST_CUS_P3 = "cus_p3";                            // カスタムパラメータ３
        private const string CONST_CUS_P4 = "cus_p4";                            // カスタムパラメータ４
        private const string CONST_CUS_P5 = "cus_p5";                            // カスタムパラメータ５
        private const string CONST_CUS_P6 = "cus_p6";                            // カスタムパラメータ６
        private const string CONST_CUS_P7 = "cus_p7";                            // カスタムパラメータ７
        private const string CONST_CUS_P8 = "cus_p8";                            // カスタムパラメータ８
        private const string CONST_CUS_P9 = "cus_p9";                            // カスタムパラメータ９
        private const string CONST_CUS_P10 = "cus_p10";                            // カスタムパラメータ１０
        private const string CONST_C_CAL_F = "c_cal_f";                           // 濃度計算決定フラグ
        private const string CONST_CURRF = "CurRF";                               // カレントRF
        private const string CONST_ACC = "Acc";                                   // 合致度
        private const string CONST_PERDEV = "PerDev";                             // 平均誤差(EPA用)
        private const string CONST_DEV = "Dev";                                   // 平常誤差

        /// <summary>
        /// Holds one compound row keyed by element name. Values are strings when read from XML, or
        /// boxed numbers and double text when taken from a table row. It is null until SetData
        /// creates it, and each SetData call replaces it whole rather than merging.
        /// </summary>
        private Dictionary<string, object> _dataConvDic { get; set; }

        /// <summary>
        /// Pattern shared by the integer properties below: look up the key, turn the stored object
        /// into text and parse it. A missing key yields 0. Text that is not a whole number, or does
        /// not fit a short, throws from Convert; for example "40000" gives OverflowException.
        /// </summary>
        public short Pk_type
        {
            get
            {
                short ret = 0;

                if (_dataConvDic.TryGetValue(CONST_PK_TYPE, out object res))
                {
                    // ToString is needed because the entry may be an XML string or a boxed number
                    // from a table row, and it gives digit text in both cases.
                    ret = Convert.ToInt16(res.ToString());
                }

                return ret;
            }
        }

        public short Id_no
        {
            get
            {
                short ret = 0;

                if (_dataConvDic.TryGetValue(CONST_ID_N, out object res))
                {
                    ret = Convert.ToInt16(res.ToString());
                }

                return ret;
            }
        }

        /// <summary>
        /// Unsigned variant: negative text such as "-1" makes Convert.ToUInt16 throw
        /// OverflowException instead of returning a value.
        /// </summary>
        public UInt16 Pk_tblno
        {
            get
            {
                ushort ret = 0;

                if (_dataConvDic.TryGetValue(CONST_PK_TBLN, out object res))
                {
                    ret = Convert.ToUInt16(res.ToString());
                }
                
                return ret;
            }
        }

        /// <summary>
        /// Gathers the five ind_tbln1..ind_tbln5 entries into indices 0..4. Each key is looked up
        /// on its own, so a missing one leaves only that slot at 0.
        /// </summary>
        public UInt16[] Ind_tblno
        {
            get
            {
                // A new array is built on every read, so changing the returned array never alters
                // the stored row.
                ushort[] ret = Enumerable.Repeat<ushort>(0, 5).ToArray();

                if (_dataConvDic.TryGetValue(CONST_IND_TBLN1, out object res))
                {
                    ret[0] = Convert.ToUInt16(res.ToString());
                }

                if (_dataConvDic.TryGetValue(CONST_IND_TBLN2, out res))
                {
                    ret[1] = Convert.ToUInt16(res.ToString());
                }

                if (_dataConvDic.TryGetValue(CONST_IND_TBLN3, out res))
                {
                    ret[2] = Convert.ToUInt16(res.ToString());
                }

                if (_dataConvDic.TryGetValue(CONST_IND_TBLN4, out res))
                {
                    ret[3] = Convert.ToUInt16(res.ToString());
                }

                if (_dataConvDic.TryGetValue(CONST_IND_TBLN5, out res))
                {
                    ret[4] = Convert.ToUInt16(res.ToString());
                }

                return ret;
            }
        }

        public UInt16[] Ind_tblnoratio
        {
            get
            {
                // Same five-slot layout as Ind_tblno, filled from the ind_tbln_r1..ind_tbln_r5
                // keys; a row with only ind_tbln_r2 present reads as {0, n, 0, 0, 0}.
                ushort[] ret = Enumerable.Repeat<ushort>(0, 5).ToArray();

                if (_dataConvDic.TryGetValue(CONST_IND_TBLN_R1, out object res))
                {
                    ret[0] = Convert.ToUInt16(res.ToString());
                }

                if (_dataConvDic.TryGetValue(CONST_IND_TBLN_R2, out res))
                {
                    ret[1] = Convert.ToUInt16(res.ToString());
                }

                if (_dataConvDic.TryGetValue(CONST_IND_TBLN_R3, out res))
                {
                    ret[2] = Convert.ToUInt16(res.ToString());
                }

                if (_dataConvDic.TryGetValue(CONST_IND_TBLN_R4, out res))
                {
                    ret[3] = Convert.ToUInt16(res.ToString());
                }

                if (_dataConvDic.TryGetValue(CONST_IND_TBLN_R5, out res))
                {
                    ret[4] = Convert.ToUInt16(res.ToString());
                }

                return ret;
            }
        }

        /// <summary>
        /// Same pattern for the Int16 fields from here through Recovery: absent means 0, and
        /// non-numeric or out-of-range text throws from Convert.ToInt16.
        /// </summary>
        public Int16 Calculated_si
        {
            get
            {
                short ret = 0;

                if (_dataConvDic.TryGetValue(CONST_CAL_SI, out object res))
                {
                    ret = Convert.ToInt16(res.ToString());
                }

               
                return ret;
            }
        }

        public Int16 Group_no
        {
            get
            {
                short ret = 0;

                if (_dataConvDic.TryGetValue(CONST_GR_N, out object res))
                {
                    ret = Convert.ToInt16(res.ToString());
                }

               
                return ret;
            }
        }

        public Int16 Id_error
        {
            get
            {
                short ret = 0;

                if (_dataConvDic.TryGetValue(CONST_ID_ER, out object res))
                {
                    ret = Convert.ToInt16(res.ToString());
                }

                return ret;
            }
        }

        public Int16 Qu_error
        {
            get
            {
                short ret = 0;

                if (_dataConvDic.TryGetValue(CONST_QU_ER, out object res))
                {
                    ret = Convert.ToInt16(res.ToString());
                }

                return ret;
            }
        }

        public Int16 Recovery
        {
            get
            {
                short ret = 0;

                if (_dataConvDic.TryGetValue(CONST_REC, out object res))
                {
                    ret = Convert.ToInt16(res.ToString());
                }

                return ret;
            }
        }

        /// <summary>
        /// Parsed as Int32, unlike the Int16 fields, so text up to 2147483647 is accepted here.
        /// </summary>
        public Int32 RT
        {
            get
            {
                int ret = 0;

                if (_dataConvDic.TryGetValue(CONST_RT, out object res))
                {
                    ret = Convert.ToInt32(res.ToString());
                }

                return ret;
            }
        }

        public Double Conc
        {
            get
            {
                double ret = 0;

                if (_dataConvDic.TryGetValue(CONST_C, out object res))
                {
                    // Doubles are read through LSSParamTools.ExchangeXMLDoubleText rather than
                    // Convert. SetData(Row) stores doubles with ExchangeDoubleToXMLText, so values
                    // from both sources go through the same parsing routine.
                    ret = LSSParamTools.ExchangeXMLDoubleText(res.ToString());
                }

                return ret;
            }
        }

        public Double Area
        {
            get
            {
                double ret = 0;

                if (_dataConvDic.TryGetValue(CONST_A, out object res))
                {
                    ret = LSSParamTools.ExchangeXMLDoubleText(res.ToString());
                }

                return ret;
            }
        }

        public Double Height
        {
            get
            {
                double ret = 0;

                if (_dataConvDic.TryGetValue(CONST_HT, out object res))
                {
                    ret = LSSParamTools.ExchangeXMLDoubleText(res.ToString());
                }

                return ret;
            }
        }

        public Int16 Channel
        {
            get
            {
                short ret = 0;

                if (_dataConvDic.TryGetValue(CONST_CH, out object res))
                {
                    ret = Convert.ToInt16(res.ToString());
                }

                return ret;
            }
        }

        public Double[] Custom_param
        {
            get
            {
                // Ten slots, where index i holds cus_p(i+1). LoadData fills
                // LSSCompoundResults.Custom_param_titles with cus_p_t1 at index 0 onward, so
                // titles line up with these slots. Absent keys stay 0.0.
                double[] ret = Enumerable.Repeat<double>(0, 10).ToArray();

                if (_dataConvDic.TryGetValue(CONST_CUS_P1, out object res))
                {
                    ret[0] = LSSParamTools.ExchangeXMLDoubleText(res.ToString());
                }

                if (_dataConvDic.TryGetValue(CONST_CUS_P2, out res))
                {
                    ret[1] = LSSParamTools.ExchangeXMLDoubleText(res.ToString());
                }

                if (_dataConvDic.TryGetValue(CONST_CUS_P3, out res))
                {
                    ret[2] = LSSParamTools.ExchangeXMLDoubleText(res.ToString());
                }

                if (_dataConvDic.TryGetValue(CONST_CUS_P4, out res))
                {
                    ret[3] = LSSParamTools.ExchangeXMLDoubleText(res.ToString());
                }

                if (_dataConvDic.TryGetValue(CONST_CUS_P5, out res))
                {
                    ret[4] = LSSParamTools.ExchangeXMLDoubleText(res.ToString());
                }

                if (_dataConvDic.TryGetValue(CONST_CUS_P6, out res))
                {
                    ret[5] = LSSParamTools.ExchangeXMLDoubleText(res.ToString());
                }

                if (_dataConvDic.TryGetValue(CONST_CUS_P7, out res))
                {
                    ret[6] = LSSParamTools.ExchangeXMLDoubleText(res.ToString());
                }

                if (_dataConvDic.TryGetValue(CONST_CUS_P8, out res))
                {
                    ret[7] = LSSParamTools.ExchangeXMLDoubleText(res.ToString());
                }

                if (_dataConvDic.TryGetValue(CONST_CUS_P9, out res))
                {
                    ret[8] = LSSParamTools.ExchangeXMLDoubleText(res.ToString());
                }

                if (_dataConvDic.TryGetValue(CONST_CUS_P10, out res))
                {
                    ret[9] = LSSParamTools.ExchangeXMLDoubleText(res.ToString());
                }

                return ret;
            }
        }

        /// <summary>
        /// Unsigned like Pk_tblno, so negative text throws rather than giving a value.
        /// </summary>
        public UInt16 Conc_calc_flag
        {
            get
            {
                ushort ret = 0;

                if (_dataConvDic.TryGetValue(CONST_C_CAL_F, out object res))
                {
                    ret = Convert.ToUInt16(res.ToString());
                }

                return ret;
            }
        }

        /// <summary>
        /// These four keys use mixed-case names (CurRF, Acc, PerDev, Dev). The dictionary uses the
        /// default case-sensitive string comparison, so an element spelled with different case in
        /// the XML reads as 0.
        /// </summary>
        public double CurrentRF
        {
            get
            {
                double ret = 0;

                if (_dataConvDic.TryGetValue(CONST_CURRF, out object res))
                {
                    ret = LSSParamTools.ExchangeXMLDoubleText(res.ToString());
                }

                return ret;
            }
        }

        public double Accuracy
        {
            get
            {
                double ret = 0;

                if (_dataConvDic.TryGetValue(CONST_ACC, out object res))
                {
                    ret = LSSParamTools.ExchangeXMLDoubleText(res.ToString());
                }

                return ret;
            }
        }

        public double PerDev
        {
            get
            {
                double ret = 0;

                if (_dataConvDic.TryGetValue(CONST_PERDEV, out object res))
                {
                    ret = LSSParamTools.ExchangeXMLDoubleText(res.ToString());
                }

                return ret;
            }
        }

        public double Deviation
        {
            get
            {
                double ret = 0;

                if (_dataConvDic.TryGetValue(CONST_DEV, out object res))
                {
                    ret = LSSParamTools.ExchangeXMLDoubleText(res.ToString());
                }

                return ret;
            }
        }

        /// <summary>
        /// 成分名称取得用プロパティー。
        /// </summary>
        public string Name { get; internal set; }

        /// <summary>
        /// Only code in the same assembly creates rows. The dictionary is left null here, so
        /// SetData must follow before any property is read.
        /// </summary>
        internal LSSCompoundResultData()
        {
        }

        /// <summary>
        /// Copies every child element of a COMPLIST node into the dictionary as name to InnerText.
        /// Elements with no matching property are stored but never read, and Name is not filled by
        /// this method.
        /// </summary>
        internal void SetData(XmlNode Item)
        {
            // A new dictionary on each call, so values from an earlier SetData do not carry over.
            _dataConvDic = new Dictionary<string, object>();

            foreach (XmlNode subitem in Item.ChildNodes)
            {
                // Add rejects a repeated element name with ArgumentException. When called from
                // LoadData, that exception is caught there and LoadData returns false.
                _dataConvDic.Add(subitem.Name, subitem.InnerText);
            }
        }

        /// <summary>
        /// Builds the same dictionary from a table row, so callers see identical properties
        /// whatever the source. Row's ind_tblno and ind_tblno_ratio must hold at least five entries
        /// and custom_param at least ten, or the indexing throws.
        /// </summary>
        internal void SetData(LSSCompoundResultTable.Row Item)
        {
            _dataConvDic = new Dictionary<string, object>();
            // Integer fields are stored as boxed values. The getters later call ToString on them
            // and parse the text back, so a short 12 round-trips as "12" to 12.
            _dataConvDic.Add(CONST_PK_TYPE, Item.pk_type);
            _dataConvDic.Add(CONST_ID_N, Item.id_no);
            _dataConvDic.Add(CONST_PK_TBLN, Item.pk_tblno);
            _dataConvDic.Add(CONST_IND_TBLN1, Item.ind_tblno[0]);
            _dataConvDic.Add(CONST_IND_TBLN2, Item.ind_tblno[1]);
            _dataConvDic.Add(CONST_IND_TBLN3, Item.ind_tblno[2]);
            _dataConvDic.Add(CONST_IND_TBLN4, Item.ind_tblno[3]);
            _dataConvDic.Add(CONST_IND_TBLN5, Item.ind_tblno[4]);
            _dataConvDic.Add(CONST_IND_TBLN_R1, Item.ind_tblno_ratio[0]);
            _dataConvDic.Add(CONST_IND_TBLN_R2, Item.ind_tblno_ratio[1]);
            _dataConvDic.Add(CONST_IND_TBLN_R3, Item.ind_tblno_ratio[2]);
            _dataConvDic.Add(CONST_IND_TBLN_R4, Item.ind_tblno_ratio[3]);
            _dataConvDic.Add(CONST_IND_TBLN_R5, Item.ind_tblno_ratio[4]);
            _dataConvDic.Add(CONST_CAL_SI, Item.calculated_si);
            _dataConvDic.Add(CONST_GR_N, Item.group_no);
            _dataConvDic.Add(CONST_ID_ER, Item.id_error);
            _dataConvDic.Add(CONST_QU_ER, Item.qu_error);
            _dataConvDic.Add(CONST_REC, Item.recovery);
            _dataConvDic.Add(CONST_RT, Item.rt);
            // Doubles are stored as XML-style text, the form the getters pass to
            // ExchangeXMLDoubleText, rather than as boxed doubles.
            _dataConvDic.Add(CONST_C, LSSParamTools.ExchangeDoubleToXMLText(Item.conc));
            _dataConvDic.Add(CONST_A, LSSParamTools.ExchangeDoubleToXMLText(Item.area));
            _dataConvDic.Add(CONST_HT, LSSParamTools.ExchangeDoubleToXMLText(Item.height));
            _dataConvDic.Add(CONST_CH, Item.channel);
            _dataConvDic.Add(CONST_CUS_P1, LSSParamTools.ExchangeDoubleToXMLText(Item.custom_param[0]));
            _dataConvDic.Add(CONST_CUS_P2, LSSParamTools.ExchangeDoubleToXMLText(Item.custom_param[1]));
            _dataConvDic.Add(CONST_CUS_P3, LSSParamTools.ExchangeDoubleToXMLText(Item.custom_param[2]));
            _dataConvDic.Add(CONST_CUS_P4, LSSParamTools.ExchangeDoubleToXMLText(Item.custom_param[3]));
            _dataConvDic.Add(CONST_CUS_P5, LSSParamTools.ExchangeDoubleToXMLText(Item.custom_param[4]));
            _dataConvDic.Add(CONST_CUS_P6, LSSParamTools.ExchangeDoubleToXMLText(Item.custom_param[5]));
            _dataConvDic.Add(CONST_CUS_P7, LSSParamTools.ExchangeDoubleToXMLText(Item.custom_param[6]));
            _dataConvDic.Add(CONST_CUS_P8, LSSParamTools.ExchangeDoubleToXMLText(Item.custom_param[7]));
            _dataConvDic.Add(CONST_CUS_P9, LSSParamTools.ExchangeDoubleToXMLText(Item.custom_param[8]));
            _dataConvDic.Add(CONST_CUS_P10, LSSParamTools.ExchangeDoubleToXMLText(Item.custom_param[9]));
            _dataConvDic.Add(CONST_C_CAL_F, Item.conc_calc_flag);
            _dataConvDic.Add(CONST_CURRF, LSSParamTools.ExchangeDoubleToXMLText(Item.dCurrentRF));
            _dataConvDic.Add(CONST_ACC, LSSParamTools.ExchangeDoubleToXMLText(Item.dAccuracy));
            _dataConvDic.Add(CONST_PERDEV, LSSParamTools.ExchangeDoubleToXMLText(Item.dPerDev));
            _dataConvDic.Add(CONST_DEV, LSSParamTools.ExchangeDoubleToXMLText(Item.dDeviation));
        }
    }

    /// <summary>
    /// 定性計算結果値情報アクセサクラス。
    /// </summary>
    public class LSSCompoundResults
    {
        /// <summary>
        /// Root-level element names read by the four count properties below. Any other root child
        /// not handled in LoadData is kept in the dictionary, but no property reads it.
        /// </summary>
        private const string ID_MAX = "id_max";                       // 積算成分数
        private const string PK_ID = "pk_id";                       // 同定ピーク数
        private const string PK_QU = "pk_qu";                       // 定量ピーク数
        private const string TENT_PK = "tent_pk";                   // 暫定ピーク数

        /// <summary>
        /// 定性計算結果値各データ情報のコレクションを取得。
        /// </summary>
        public List<LSSCompoundResultData> CompoundResultList {
            // Returns the live list, not a copy, so callers adding or removing entries change this
            // object's contents.
            get { return _lssCompoundResultList; }
            internal set { _lssCompoundResultList = value; }
        }
        /// <summary>
        /// Created empty in the constructor and only appended to by LoadData, so list order follows
        /// COMPLIST order in the XML.
        /// </summary>
        private List<LSSCompoundResultData> _lssCompoundResultList;


        /// <summary>
        /// Starts as an empty dictionary so the count getters return 0 before LoadData. LoadData
        /// replaces it, and the internal setters write into whichever instance is current.
        /// </summary>
        private Dictionary<string, object> _dataConvDic { get; set; } = new Dictionary<string, object>();

        /// <summary>
        /// The getter parses stored text as in the row class. The internal setter stores a boxed
        /// short, and ToString turns it back into the same digits, so a set value reads back
        /// unchanged.
        /// </summary>
        public Int16 Id_max {
            get
            {
                short ret = 0;

                if (_dataConvDic.TryGetValue(ID_MAX, out object res))
                {
                    ret = Convert.ToInt16(res.ToString());
                }

                return ret;
            }
            internal set
            {
                // Indexer assignment overwrites an existing key, unlike Add in LoadData, so
                // repeated sets never throw.
                _dataConvDic[ID_MAX] = value;
            }
        }

        public Int16 Peak_identify {
            get
            {
                short ret = 0;

                if (_dataConvDic.TryGetValue(PK_ID, out object res))
                {
                    ret = Convert.ToInt16(res.ToString());
                }

                return ret;
            }
            internal set
            {
                _dataConvDic[PK_ID] = value;
            }
        }

        public Int16 Peak_quaitity {
            get
            {
                short ret = 0;

                if (_dataConvDic.TryGetValue(PK_QU, out object res))
                {
                    ret = Convert.ToInt16(res.ToString());
                }

                return ret;
            }
            internal set
            {
                _dataConvDic[PK_QU] = value;
            }
        }

        public Int16 Tent_peaks {
            get
            {
                short ret = 0;

                if (_dataConvDic.TryGetValue(TENT_PK, out object res))
                {
                    ret = Convert.ToInt16(res.ToString());
                }

                return ret;
            }
            internal set
            {
                _dataConvDic[TENT_PK] = value;
            }
        }

        /// <summary>
        /// 定性計算結果のカスタムパラメータ名称(cus_p1～10)を取得。
        /// </summary>
        public List<string> Custom_param_titles { get; internal set; } = null;

        /// <summary>
        /// 定性計算結果値情報アクセサクラス。
        /// </summary>
        internal LSSCompoundResults()
        {
            // Both collections are created here and LoadData never clears them, so a second
            // LoadData call appends titles and rows after those from the first.
            this.Custom_param_titles = new List<string>();
            this._lssCompoundResultList = new List<LSSCompoundResultData>();
        }

        /// <summary>
        /// Parses a CompoundResults XML string into this object. Returns false only when an
        /// exception occurs while parsing or loading. Null input, or a document whose root element
        /// has another name, returns true with nothing loaded.
        /// </summary>
        internal bool LoadData(string compoundResultsXml)
        {
            XmlDocument _xmlDoc = new XmlDocument();

            // A null string skips all work and still reports success.
            if (null != compoundResultsXml)
            {
                try
                {
                    // LoadXml throws XmlException on malformed text, and the catch below turns
                    // that into a false result.
                    _xmlDoc.LoadXml(compoundResultsXml);
                    XmlElement _xmlRoot = _xmlDoc.DocumentElement;

                    // A root element with any other name is passed over without error, and the
                    // method still returns true.
                    if (_xmlRoot.Name == "CompoundResults")
                    {
                        // Root values from an earlier load are discarded here, but only when the
                        // root name matched.
                        _dataConvDic = new Dictionary<string, object>();

                        foreach (XmlNode xmlParam in _xmlRoot.ChildNodes)
                        {
                            if (xmlParam.Name == "cus_p_t1")
                            {
                                // List.Insert accepts an index no greater than the current count,
                                // so titles must arrive as cus_p_t1, cus_p_t2, ... with no gaps.
                                // On an empty list, cus_p_t1 goes to index 0 and cus_p_t2 then to
                                // 1. If cus_p_t3 is reached while the list holds one title, Insert
                                // throws ArgumentOutOfRangeException and LoadData returns false.
                                // Titles already in the list are shifted up rather than replaced.
                                this.Custom_param_titles.Insert(0, LSSParamTools.ExchangeXMLStringText(xmlParam.InnerText));
                            }
                            else if (xmlParam.Name == "cus_p_t2")
                            {
                                this.Custom_param_titles.Insert(1, LSSParamTools.ExchangeXMLStringText(xmlParam.InnerText));
                            }
                            else if (xmlParam.Name == "cus_p_t3")
                            {
                                this.Custom_param_titles.Insert(2, LSSParamTools.ExchangeXMLStringText(xmlParam.InnerText));
                            }
                            else if (xmlParam.Name == "cus_p_t4")
                            {
                                this.Custom_param_titles.Insert(3, LSSParamTools.ExchangeXMLStringText(xmlParam.InnerText));
                            }
                            else if (xmlParam.Name == "cus_p_t5")
                            {
                                this.Custom_param_titles.Insert(4, LSSParamTools.ExchangeXMLStringText(xmlParam.InnerText));
                            }
                            else if (xmlParam.Name == "cus_p_t6")
                            {
                                this.Custom_param_titles.Insert(5, LSSParamTools.ExchangeXMLStringText(xmlParam.InnerText));
                            }
                            else if (xmlParam.Name == "cus_p_t7")
                            {
                                this.Custom_param_titles.Insert(6, LSSParamTools.ExchangeXMLStringText(xmlParam.InnerText));
                            }
                            else if (xmlParam.Name == "cus_p_t8")
                            {
                                this.Custom_param_titles.Insert(7, LSSParamTools.ExchangeXMLStringText(xmlParam.InnerText));
                            }
                            else if (xmlParam.Name == "cus_p_t9")
                            {
                                this.Custom_param_titles.Insert(8, LSSParamTools.ExchangeXMLStringText(xmlParam.InnerText));
                            }
                            else if (xmlParam.Name == "cus_p_t10")
                            {
                                this.Custom_param_titles.Insert(9, LSSParamTools.ExchangeXMLStringText(xmlParam.InnerText));
                            }
                            else if (xmlParam.Name == "COMPLIST")
                            {
                                // Each COMPLIST element yields one row, appended in document
                                // order. A duplicate child name inside it throws from SetData and
                                // ends the whole load with false.
                                LSSCompoundResultData res = new LSSCompoundResultData();
                                res.SetData(xmlParam);
                                this._lssCompoundResultList.Add(res);
                            }
                            else
                            {
                                // Add throws on a repeated element name, so two id_max elements at
                                // root level make LoadData return false.
                                this._dataConvDic.Add(xmlParam.Name, xmlParam.InnerText);
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception ends the load with false. Whatever was already added to the
                    // titles, the row list and the dictionary before the failure stays in place.
                    return false;
                }
            }
            // Reached alike for a null string, a non-matching root name or a completed load, so
            // true alone does not show that any data was read.
            return true;
        }
    }
}
