/*
 * Models calibration data for one peak measured over up to ten repeats, with a per-repeat detail
 * record, a single calibration point and a fixed-layout binary header for data files. In
 * LSSCalibPeak, bits 0 to 9 of peak_info mark which repeats count; EnablePoint and DisablePoint
 * flip one bit, while DeletePoint drops a repeat by shifting later slots down and then calls
 * CalcAverageArea and UpdateDeFlag to rebuild the averages and de_flag. Equals compares public
 * properties by reflection, arrays element by element, and GetHashCode hashes the same values.
 * LSSDataFileProperty reads and writes its header fields in one fixed order.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// LSS計算圖情報クラス
    /// </summary>
    [Serializable]
    public class LSSCalibPeak
    {
        /// <summary>返り値の判定をします 0:正常、1:値が変わっている(Default)、9:計算不能</summary>
        public short de_flag { get; internal set; }
        /// <summary>pt_offset ピークの情報ビット化 ビット:0→未測定 ビット:1→測定済み0-9ビット:採取データをどの繰り返し数まで読み込んでいるかを表す</summary>
        public short peak_info { get; internal set; }
        /// <summary>ID番号</summary>
        public short id_no { get; internal set; }
        /// <summary>レベル番号</summary>
        public short level_no { get; internal set; }
        /// <summary>繰り返し数分のサンプル量</summary>
        public float av_smpl_amount { get; internal set; }
        /// <summary>
        /// Per-repeat arrays are indexed by repeat minus one, so slot 0 is repeat 1 and slot 9 is
        /// repeat 10; they start as ten zeros, and DeletePoint and CalcAverageArea index up to slot
        /// 9.
        /// </summary>
        public Double[] area_is { get; internal set; } = new double[10];

        public float[] smpl_amount { get; internal set; } = new float[10];
        public double[] area_raw { get; internal set; } = new double[10];
        /// <summary>
        /// area_ratio is carried by Clone, Equals and GetHashCode, but DeletePoint and
        /// CalcAverageArea never read or write it; the averaged ratio is worked out afresh from
        /// area_raw and area_is.
        /// </summary>
        public double[] area_ratio { get; internal set; } = new double[10];
        /// <summary>繰り返し検量線情報</summary>
        public LSSCalibPeakInfo[] PeakInfo { get; private set; } = Enumerable.Range(0, 10).Select(_ => new LSSCalibPeakInfo()).ToArray();

        /// <summary>濃度の計算値</summary>
        public float conc_calculated { get; internal set; }
        /// <summary>濃度</summary>
        public float conc { get; internal set; }
        /// <summary>標準偏差</summary>
        public float conc_std { get; internal set; }
        /// <summary>平均ピーク面積</summary>
        public double av_area_raw { get; internal set; }
        /// <summary>平均面積比</summary>
        public double av_area_ratio { get; internal set; } 

        public LSSCalibPeak() { }

        /// <summary>
        /// Tests the bit for a 1-based repeat: repeat 3 checks mask 1 &lt;&lt; 2 = 4, so a
        /// peak_info of 0b0101 reports repeats 1 and 3 as enabled and repeat 2 as not.
        /// </summary>
        public bool IsEnable(short repeat)
        {
            ValidateRepeat(repeat);
            return 0 < (peak_info & (1 << (repeat - 1)));
        }

        public LSSCalibPeak Clone()
        {
            // MemberwiseClone copies the scalar properties but leaves every array shared with the
            // original. The following lines therefore copy each array and clone each PeakInfo
            // entry, so edits made to the clone leave this instance untouched.
            var clone = (LSSCalibPeak)this.MemberwiseClone();
            clone.smpl_amount = this.smpl_amount.ToArray();
            clone.area_raw = this.area_raw.ToArray();
            clone.area_ratio = this.area_ratio.ToArray();
            clone.area_is = this.area_is.ToArray();
            clone.PeakInfo = this.PeakInfo.Select(x => x.Clone()).ToArray();
            return clone;
        }

        #region Equals
        // override object.Equals
        public override bool Equals(object obj)
        {
            var d = this;

            // Returns false for null or non-LSSCalibPeak input; otherwise every public property of
            // obj is read by name from both objects, and the first mismatch returns false.
            var oth = obj as LSSCalibPeak;
            if (null != oth)
            {
                foreach (var pi in oth.GetType().GetProperties())
                {
                    var objVal = pi.GetValue(oth);
                    var myVal = d.GetType().GetProperty(pi.Name).GetValue(this);

                    // Array properties are picked out by their runtime type name so they compare
                    // element by element; float[] reports as Single[] and double[] as Double[].
                    // Scalar properties fall through to the boxed Equals in the default branch.
                    switch (pi.PropertyType.Name)
                    {
                        case nameof(LSSCalibPeakInfo) + "[]":
                            // SequenceEqual uses LSSCalibPeakInfo.Equals here, so two peaks match
                            // only if all ten repeat records match property by property.
                            if (!((LSSCalibPeakInfo[])objVal).SequenceEqual((LSSCalibPeakInfo[])myVal))
                                return false;
                            break;
                        case "Double[]":
                            if (!((Double[])objVal).SequenceEqual((Double[])myVal))
                                return false;
                            break;
                        case "Single[]":
                            if (!((Single[])objVal).SequenceEqual((Single[])myVal))
                                return false;
                            break;
                        default:
                            if (!objVal.Equals(myVal))
                                return false;
                            break;
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        // override object.GetHashCode
        public override int GetHashCode()
        {
            // Array members are hashed by their elements, matching the element-wise comparison
            // in Equals.
            return unchecked(((((((((((((((1928996637
              * -1521134295 + de_flag.GetHashCode())
              * -1521134295 + peak_info.GetHashCode())
              * -1521134295 + id_no.GetHashCode())
              * -1521134295 + level_no.GetHashCode())
              * -1521134295 + av_smpl_amount.GetHashCode())
              * -1521134295 + SequenceHash(smpl_amount))
              * -1521134295 + conc_calculated.GetHashCode())
              * -1521134295 + conc.GetHashCode())
              * -1521134295 + conc_std.GetHashCode())
              * -1521134295 + av_area_raw.GetHashCode())
              * -1521134295 + SequenceHash(area_raw))
              * -1521134295 + av_area_ratio.GetHashCode())
              * -1521134295 + SequenceHash(area_ratio))
              * -1521134295 + SequenceHash(area_is))
              * -1521134295 + SequenceHash(PeakInfo));
        }

        /// <summary>
        /// Hashes elements in order, so arrays with equal contents give equal hashes: null gives 0,
        /// an empty sequence gives 17, and a single element h gives 17 * 31 + h, wrapping on
        /// overflow. LSSDataFileProperty reuses it for its reserved array.
        /// </summary>
        internal static int SequenceHash<T>(IEnumerable<T> seq)
        {
            if (seq == null) return 0;
            int hash = 17;
            foreach (var item in seq)
            {
                hash = unchecked(hash * 31 + EqualityComparer<T>.Default.GetHashCode(item));
            }
            return hash;
        }

        #endregion

        /// <summary>
        /// ピークを使用不可に設定
        /// </summary>
        /// <param name="repeat"></param>
        internal void DisablePoint(short repeat)
        {
            ValidateRepeat(repeat);
            // Clears only the repeat's bit; the stored areas and amounts stay, so EnablePoint can
            // restore the repeat. Nothing here recomputes the averages or de_flag.
            this.peak_info &= (short)~(1 << (repeat - 1));
        }

        /// <summary>
        /// ピークを使用可に設定
        /// </summary>
        /// <param name="repeat"></param>
        internal void EnablePoint(short repeat)
        {
            ValidateRepeat(repeat);
            // Sets the repeat's bit; repeat 4, for example, ORs in 1 << 3 = 8. Like DisablePoint,
            // it does not touch the averages or de_flag.
            this.peak_info |= (short)(1 << (repeat - 1));
        }

        /// <summary>
        /// 指定したポイント繰り返し繰り返しを削除し
        /// 平均面積を再計算し自身の変数に格納します
        /// </summary>
        /// <param name="repeat">削除繰り返し</param>
        /// <param name="av_time">平均回数</param>
        /// <param name="identifyNdPeaks">ゼロ以下のピーク面積を計算に使用するかどうか True:使用する False:使用しない</param>
        internal void DeletePoint(short repeat, short av_time, bool identifyNdPeaks)
        {
            ValidateRepeat(repeat);

            this.av_area_ratio = 0;
            this.av_area_raw = 0;
            // Moves each later repeat down one slot, copying bit i+1 into bit i along with
            // area_raw, area_is and smpl_amount. For a peak_info of 0b1011 (repeats 1, 2 and 4)
            // and repeat 2, the result is 0b0101, so the old repeat 4 becomes repeat 3. For repeat
            // 10 the loop does not run.
            for (int i = repeat - 1; i < 9; ++i)
            {
                if (0 < (this.peak_info & (1 << (i + 1))))
                {
                    this.peak_info |= (short)(1 << i);
                }
                else
                {
                    this.peak_info &= (short)~(1 << i);
                }
                this.area_raw[i] = this.area_raw[i + 1];
                this.area_is[i] = this.area_is[i + 1];
                this.smpl_amount[i] = this.smpl_amount[i + 1];
            }
            // After the shift, bit 9 still holds its old value, so it is cleared here and slot 9
            // is zeroed below, leaving repeat 10 empty and disabled.
            this.peak_info &= ~0x200;

            this.area_raw[9] = 0;
            this.area_is[9] = 0;
            this.smpl_amount[9] = 0;

            // The averages depend on the shifted bits and slots, so they are recomputed only after
            // the shift, and de_flag is updated after them.
            CalcAverageArea(av_time, identifyNdPeaks);

            // データフラグを更新する
            UpdateDeFlag(av_time);
        }

        /// <summary>
        /// 指定したピークの平均面積を計算
        /// </summary>
        /// <param name="av_time">平均回数</param>
        /// <param name="identifyNdPeaks">ゼロ以下のピーク面積を計算に使用する</param>
        internal void CalcAverageArea(short av_time, bool identifyNdPeaks)
        {
            // Computes three averages from the enabled bits of peak_info: the area ratio and the
            // raw area over the first av_time repeats, and the sample amount over all ten slots.
            double av = 0;
            long count = 0;
            int i;

            /* 対内部標準面積比の平均値を求める */
            for (i = 0; i < av_time; ++i)
            {
                // A repeat whose area_is is zero gets a ratio of 0, which counts only when
                // identifyNdPeaks is set. For example, enabled repeats with raw areas 10 and 4
                // over area_is 5 and 0 give ratios 2 and 0, averaging 2 with the flag off and 1
                // with it on.
                if (0 != ((peak_info & (0x001 << i))))
                {
                    double hub;
                    if (this.area_is[i] != 0)
                    {
                        hub = this.area_raw[i] / area_is[i];
                    }
                    else
                    {
                        hub = 0;
                    }
                    if ((0 < hub) || identifyNdPeaks)
                    {
                        count++;
                        av += hub;
                    }
                }
            }
            // When no repeat was counted, the average is set to 0 rather than divided by a zero
            // count; the raw-area average below follows the same rule.
            if (0 < count)
            {
                av /= count;
            }
            else
            {
                av = 0;
            }
            this.av_area_ratio = av;

            /* 平均面積を求める */
            av = 0;
            count = 0;
            for (i = 0; i < av_time; ++i)
            {
                if (0 != (peak_info & (0x001 << i)))
                {
                    // Non-positive areas are skipped unless identifyNdPeaks, as for the ratios, so
                    // with areas 10, -2 and 6 and the flag off the result is 16/2 = 8.
                    if ((0 < this.area_raw[i]) || identifyNdPeaks)
                    {
                        count++;
                        av += this.area_raw[i];
                    }
                }
            }
            if (0 < count)
            {
                av /= count;
            }
            else
            {
                av = 0;
            }
            av_area_raw = av;

            /* サンプル量の平均値を求める */
            this.av_smpl_amount = (float)0.0;
            short iCount = 0;
            // Unlike the two area averages, this loop ignores av_time and the sign of the amount:
            // it averages smpl_amount over every enabled slot of all ten, and leaves
            // av_smpl_amount at 0 when no bit is set.
            for (i = 0; i < 10; ++i)
            {
                if (0 != ((peak_info & (0x001 << i))))
                {
                    this.av_smpl_amount += this.smpl_amount[i];
                    iCount++;
                }
            }
            if (0 < iCount)
            {
                this.av_smpl_amount /= iCount;
            }
        }

        /// <summary>
        /// 各ポイントタイプ毎のデータフラグを更新
        /// </summary>
        /// <param name="av_time"></param>
        internal void UpdateDeFlag(short av_time)
        {
            // データフラグを更新する
            ushort flag = 0;
            // Builds a mask of the low av_time bits: av_time 3 gives (1 << 3) - 1 = 7, an av_time
            // of 10 or more gives 0x3FF for all ten repeats, and an av_time of 0 or less leaves
            // the mask at 0.
            if (0 < av_time)
            {
                if (10 > av_time)
                {
                    flag = (ushort)(1 << av_time);
                    flag--;
                }
                else
                {
                    flag = 0x3FF;
                }
            }
            // de_flag becomes 1 when none of the first av_time repeats is enabled, which always
            // holds when the mask is 0, and 0 when at least one is.
            if (0 == (peak_info & flag))
            {
                this.de_flag = 1;
                return;
            }
            this.de_flag = 0;
        }

        /// <summary>
        /// 指定した繰り返しがCalibPoint内に収まっているか確認
        /// </summary>
        /// <param name="repeat"></param>
        static void ValidateRepeat(short repeat)
        {
            // Accepts repeats 1 to 10, matching the ten bits and array slots. Trace.Assert is
            // conditional on TRACE rather than DEBUG, so the check stays in any build that defines
            // TRACE.
            Trace.Assert((0 < repeat) && (repeat <= 10));
        }
    }

    /// <summary>
    /// 繰り返し情報を格納するクラス
    /// </summary>
    [Serializable]
    public class LSSCalibPeakInfo
    {
        /// <summary>繰り返し演算フラグ</summary>
        public ushort conc_calc_flag { get; internal set; }
        /// <summary>繰り返し平均に対する合致度</summary>
        public Double dAccuracy { get; internal set; }
        /// <summary>繰り返し演算（１）（２）算出割合Max Min差</summary>
        public Double dPerDev { get; internal set; }
        /// <summary>繰り返し演算（１）（２）算出割合Max Min差</summary>
        public Double dDeviation { get; internal set; }
        /// <summary>繰り返し演算用算定濃度</summary>
        public Double dConcCalc { get; internal set; }
        /// <summary>繰り返し各濃度データ用検出器名</summary>
        public string DetName { get; internal set; }
        /// <summary>繰り返し各濃度データ用波長</summary>
        public string WaveLength { get; internal set; }
        /// <summary>繰り返し各濃度データ用ドリフト値</summary>
        public Double dDrift { get; internal set; }
        /// <summary>繰り返し各濃度データ用ノイズ値</summary>
        public Double dNoise { get; internal set; }

        public LSSCalibPeakInfo() 
        {
            // DetName and WaveLength start empty rather than null, so every property value that
            // Equals compares on a new instance is non-null.
            DetName = "";
            WaveLength = "";
        }

        public LSSCalibPeakInfo Clone()
        {
            // A shallow copy is enough because every property is either a value type or an
            // immutable string.
            return (LSSCalibPeakInfo)this.MemberwiseClone();
        }

        #region Equals
        // override object.Equals
        public override bool Equals(object obj)
        {
            var d = this;

            var oth = obj as LSSCalibPeakInfo;
            if (null != oth)
            {
                // The switch has only a default branch: every public property, all of them scalars
                // or strings, is compared with its boxed Equals, and the first difference returns
                // false.
                foreach (var pi in oth.GetType().GetProperties())
                {
                    var objVal = pi.GetValue(oth);
                    var myVal = d.GetType().GetProperty(pi.Name).GetValue(this);

                    switch (pi.PropertyType.Name)
                    {
                        default:
                            if (!objVal.Equals(myVal))
                                return false;
                            break;
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        // override object.GetHashCode
        public override int GetHashCode()
        {
            // Combines the same nine properties that Equals compares; EqualityComparer hashes a
            // null string to 0 instead of calling into it.
            return unchecked(((((((((209784601
              * -1521134295 + conc_calc_flag.GetHashCode())
              * -1521134295 + dAccuracy.GetHashCode())
              * -1521134295 + dPerDev.GetHashCode())
              * -1521134295 + dDeviation.GetHashCode())
              * -1521134295 + dConcCalc.GetHashCode())
              * -1521134295 + EqualityComparer<string>.Default.GetHashCode(DetName))
              * -1521134295 + EqualityComparer<string>.Default.GetHashCode(WaveLength))
              * -1521134295 + dDrift.GetHashCode())
              * -1521134295 + dNoise.GetHashCode());
        }

        #endregion
    }

    /// <summary>
    /// LSS計算点情報
    /// </summary>
    [Serializable]
    public class LSSCalibPoint
    {
        /// <summary>返り値の判定をします 0:正常、1:値が変わっている(Default)、9:計算不能</summary>
        public short de_flag { get; set; }
        /// <summary>ID番号</summary>
        public short id_no { get; set; }
        /// <summary>レベル番号</summary>
        public short level_no { get; set; }
        /// <summary>サンプル量</summary>
        public float smpl_amount { get; set; }
        /// <summary>濃度</summary>
        public float conc { get; set; }
        /// <summary>内部標準量</summary>
        public float conc_is { get; set; }
        /// <summary>回収率：サンプル面積/内部標準面積の割合</summary>
        public double data { get; set; }
        /// <summary>回収率：サンプル面積/内部標準面積の割合</summary>
        public double data_is { get; set; }
        /// <summary>inazumaの際に使用します</summary>
        public short offset_correct { get; set; }

        /// <summary>
        /// Unlike LSSCalibPeak, every property here has a public setter and no Equals override is
        /// defined, so instances compare by reference.
        /// </summary>
        public LSSCalibPoint() { }

        public LSSCalibPoint Clone()
        {
            return Generic.Tool.DeepCopy(this);
        }
    }

    /// <summary>
    /// LSSのデータファイルのヘッダ
    /// </summary>
    [Serializable]
    public class LSSDataFileProperty
    {

        /// <summary>reserveのサイズ</summary>
        public const int RESERVE_SIZE = 11;
        /// <summary>szVersion のサイズ</summary>
        public const int VERSION_SIZE = 14;

        /// <summary>装置名、クロマトスタジオ名対応</summary>
        /// <remarks>0 =GC2014,1 =GC-MS,2 =GCMS-QP5050,3 =GC-MS-QP5000, 4 =GCMS-QP2010,6 =GCMS-QP5050(A),7 =GCMS-QP2010s,8 =GC2010,10 =GC-MS-8000,11 =GCMS-TQ8030,12 =GCMS-QP2020,13 =GCMS_DI-2010,14 =GCMS-QP2010 Ultra,15 =GCMS-QP2010 plus,16 =GCMS-TQ8040,17 =GCMS-QP2010Ultra-NX,18 =GGKENSA-MS</remarks>
        public short equipment { get; internal set; }

        /// <summary>MSデータの有無 0 : MS有 2 : MS無 </summary>
        public short ms_data { get; internal set; }

        /// <summary>インレットの有無 0 : PTV 1 : GC 2 : ITM 3 : HI-BORE 4 : MV </summary>
        public ushort inlet { get; internal set; }

        /// <summary>CI(10),NCI(20),FD(30),FI(40)</summary>
        public ushort ion_source { get; internal set; }

        /// <summary>NCIモード有無</summary>
        public ushort nci_mode { get; internal set; }

        /// <summary>0 :＜APOlEC＞ 1 :＜OSSC＞ 2 :＜ULTRA SCAN＞ 3 :＜SIM＞ 4 :＜TIC＞ 5 :＜FULL＞ 6 :＜DIRECT-SCAN＞ 7:＜DIRECT-SIM＞ 8,9 :Reserved</summary>
        public ushort acq_mode { get; internal set; }

        /// <summary>ＰＤＡデータの有無 0 :LC-MS RAWDATA 2 :GC-MS RAWDATA 3 :LC-MS 一括取込ＤＢデータ 4 :GC-MS 一括取込ＤＢデータ 5 :LAップ結果（LC-MS CSV）, 6 :GAップ結果（GC-MS CSV） 7 :FTIR RAWDATA10 :UV-VIS RAWDATA 13:MSQTOF RAWDATA 130:MS-MS RAWDATA100:Spectrum Conv LCMS Profile Line MassChrom101:Spectrum Conv LCMS Profile Full MassChrom201:Spectrum Conv GCMSQP MC Scan200:Spectrum Conv GCMSQP MC SIM 202:Spectrum Conv GCMSQP TIC Scan203:Spectrum Conv GCMSQP Select MC Scan204:Spectrum Conv GCMSQP Full MC SIM205:Spectrum Conv GCMSQP Profile MC SIM 300:Spectrum Conv GCMSTQ MC SIM 301:Spectrum Conv GCMSTQ MC MRM302:Spectrum Conv GCMSTQ MC Scan1400:Spectrum Conv ICPMS Full MassChrom 1401:Spectrum Conv ICPMS Full MassChrom Line</summary>
        public ushort pda_data { get; internal set; }

        /// <summary>サンプル測定の面にレベル数セットする</summary>
        public ushort ms_level { get; internal set; }

        /// <summary>MSのソフトウェア 0 : MassView Ver.2.00 2 : MassView Ver.2.10または、9E-Series Ver.1.0 3 : CBM-100 上位PC,Class-VP6.0 4 :LCMS-2020:LCMS Ver.2 gLabSolutions5 :CBM-100 Ver.1.0 6 :I-Lab V3.0,  V-445,  Class-VP7.010 7 :Ci-Lab 2012,   V-25,   Class-VP7.0-SP1 11 :Chromato Studio 上位PC15 :Chromato-Studio Ver.100 16 :IT-TOF1.00A 上位PC</summary>
        public ushort software { get; internal set; }

        /// <summary>質量分析計ＩＤ番号</summary>
        public ushort instrument_id { get; internal set; }

        /// <summary>二次元ＰＤＡ測定データの有無</summary>
        public ushort data_2d { get; internal set; }

        /// <summary>データ採取回線番号</summary>
        public ushort line { get; internal set; }

        /// <summary>予備</summary>
        public ushort[] reserved { get; internal set; }

        /// <summary>装置のファームウェアバージョン</summary>
        public string szVersion { get; internal set; } = string.Empty;


        public LSSDataFileProperty()
        {
            // reserved must hold RESERVE_SIZE entries: StreamInfoToDataFileProperty fills it by
            // index, and the writer emits one UInt16 per entry.
            this.reserved = new ushort[RESERVE_SIZE];
        }

        public LSSDataFileProperty Clone()
        {
            return Generic.Tool.DeepCopy(this);
        }

        /// <summary>
        /// streamから読み込んだ情報を書き込む
        /// </summary>
        /// <param name="reader"></param>
        internal void StreamInfoToDataFileProperty(System.IO.BinaryReader reader)
        {
            // Fields are read in a fixed little-endian order that the writer mirrors: two Int16
            // values, five UInt16 values, VERSION_SIZE = 14 version bytes, five more UInt16 values
            // and 11 reserved UInt16 values, 60 bytes in all.
            this.equipment = reader.ReadInt16();
            this.ms_data = reader.ReadInt16();
            this.inlet = reader.ReadUInt16();
            this.ion_source = reader.ReadUInt16();
            this.nci_mode = reader.ReadUInt16();
            this.acq_mode = reader.ReadUInt16();
            this.pda_data = reader.ReadUInt16();
            // The version text always takes up VERSION_SIZE bytes of the record, so the fields
            // after it stay aligned whatever the length of the string.
            this.szVersion = Generic.Tool.BytesToString(reader.ReadBytes(VERSION_SIZE));
            this.ms_level = reader.ReadUInt16();
            this.software = reader.ReadUInt16();
            this.instrument_id = reader.ReadUInt16();
            this.data_2d = reader.ReadUInt16();
            this.line = reader.ReadUInt16();
            for (int i = 0; i < RESERVE_SIZE; i++)
            {
                this.reserved[i] = reader.ReadUInt16();
            }

            return;
        }

        /// <summary>
        /// streamに情報を書き込む
        /// </summary>
        /// <param name="writer"></param>
        internal void SampleInfoOptionToStreamInfo(System.IO.BinaryWriter writer)
        {
            // Writes in the same order and with the same widths the reader uses, so a written
            // header reads back field for field.
            writer.Write(this.equipment);
            writer.Write(this.ms_data);
            writer.Write(this.inlet);
            writer.Write(this.ion_source);
            writer.Write(this.nci_mode);
            writer.Write(this.acq_mode);
            writer.Write(this.pda_data);
            // StringToBytes is given VERSION_SIZE, so the version is meant to fill the same
            // 14-byte slot the reader consumes; any other length would shift every later field.
            writer.Write(Generic.Tool.StringToBytes(this.szVersion, VERSION_SIZE));
            writer.Write(this.ms_level);
            writer.Write(this.software);
            writer.Write(this.instrument_id);
            writer.Write(this.data_2d);
            writer.Write(this.line);
            // One UInt16 is written per array entry, so the record is 60 bytes only while reserved
            // keeps its 11 entries.
            foreach (var data in this.reserved)
            {
                writer.Write(data);
            }

            return;
        }

        #region Equals
        // override object.Equals
        public override bool Equals(object obj)
        {
            var d = this;

            var oth = obj as LSSDataFileProperty;
            if (null != oth)
            {
                foreach (var pi in oth.GetType().GetProperties())
                {
                    var objVal = pi.GetValue(oth);
                    var myVal = d.GetType().GetProperty(pi.Name).GetValue(this);

                    // Unlike the other Equals overrides, this one handles null properties before
                    // any Equals call: both null counts as equal, and only one null counts as
                    // different.
                    if (objVal == null || myVal == null)
                    {
                        if (objVal != null || myVal != null)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        switch (pi.PropertyType.Name)
                        {
                            // reserved is the only UInt16[] property and is compared element by
                            // element.
                            case "UInt16[]":
                                if (!((UInt16[])objVal).SequenceEqual((UInt16[])myVal))
                                    return false;
                                break;
                            default:
                                if (!objVal.Equals(myVal))
                                    return false;
                                break;
                        }
                    }

                }
            }
            else
            {
                return false;
            }
            return true;
        }

        // override object.GetHashCode
        public override int GetHashCode()
        {
            // Covers the same thirteen scalar and string properties plus reserved that Equals
            // compares, hashing reserved by content through LSSCalibPeak.SequenceHash.
            return unchecked((((((((((((((-1033905477
              * -1521134295 + equipment.GetHashCode())
              * -1521134295 + ms_data.GetHashCode())
              * -1521134295 + inlet.GetHashCode())
              * -1521134295 + ion_source.GetHashCode())
              * -1521134295 + nci_mode.GetHashCode())
              * -1521134295 + acq_mode.GetHashCode())
              * -1521134295 + pda_data.GetHashCode())
              * -1521134295 + EqualityComparer<string>.Default.GetHashCode(szVersion))
              * -1521134295 + ms_level.GetHashCode())
              * -1521134295 + software.GetHashCode())
              * -1521134295 + instrument_id.GetHashCode())
              * -1521134295 + data_2d.GetHashCode())
              * -1521134295 + line.GetHashCode())
              * -1521134295 + LSSCalibPeak.SequenceHash(reserved));
        }

        #endregion
    }
}
