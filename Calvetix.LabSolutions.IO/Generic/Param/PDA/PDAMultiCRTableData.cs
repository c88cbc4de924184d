/*
 * Holds one multi-chromatogram entry of PDA detector settings, with several sub-settings packed as
 * bit fields inside 16-bit words. PDADerivativeData is an explicit-layout struct whose wavelength
 * fields share bytes with a second set of fields. Its correct_wave word is read and written only
 * through masking properties. PDAMultiCRTableData embeds that struct, forwards its bit-field
 * properties to it, and packs its own threshold and noise-removal settings the same way. The
 * Compare methods return true when anything differs, and the label methods turn Type and the
 * stored wavelengths into display text.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using Calvetix.LabSolutions.IO;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// used to the temporary storage of Derivative data.
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Explicit)]
    public struct PDADerivativeData
    {
        /// <summary>
        /// Bit layout of correct_wave: bit 15 is the auto flag, bit 14 the DRE search direction,
        /// bit 13 background correction, and bits 0–4 the manual channel. Each setter below
        /// rebuilds the word from these four masks only, so bits 5–12 read as zero after any setter
        /// runs.
        /// </summary>
        private const UInt16 CorrectWaveAutoBit = 0x8000;      //1ビット
        private const UInt16 CorrectWaveManuChBit = 0x1F;      //5ビット
        private const UInt16 DREWaveSearchDirectionBit = 0x4000;       //1ビット
        private const UInt16 BackgroundCorrectionBit = 0x2000;   //1ビット
        /// <summary>
        /// This is the channel range checked by CorrectWaveManuCh; 16 is 0x10 and fits in the 5-bit
        /// mask.
        /// </summary>
        internal const Int16 CorrectWaveManuChMin = 1;
        internal const Int16 CorrectWaveManuChMax = 16;
        //------------------------

        [FieldOffset(0)]
        public int c_wave;		// mlm

        //------------------------
        [FieldOffset(4)]
        public int s_wave;		// mlm

        [FieldOffset(8)]
        public int e_wave;		// mlm

        [FieldOffset(12)]
        public Int16 bandwidth;	// nm

        /// <summary>
        /// Offsets 4–15 are reused by the fields below. factor spans s_wave, polarity and reserve1
        /// split e_wave, reserve2 is bandwidth and reserve3 is this word, so writing one set
        /// changes the other.
        /// </summary>
        [FieldOffset(14)]
        internal UInt16 correct_wave;
        //------------------------
        public UInt16 Correct_wave { get { return correct_wave; } }


        //------------------------
        /// <summary>
        /// not display
        /// </summary>
        [FieldOffset(4)]
        public int factor;

        /// <summary>
        /// not display
        /// </summary>
        [FieldOffset(8)]
        public short polarity;

        /// <summary>
        /// not display
        /// </summary>
        [FieldOffset(10)]
        public short reserve1;

        /// <summary>
        /// not display
        /// </summary>
        [FieldOffset(12)]
        public short reserve2;

        /// <summary>
        /// not display
        /// </summary>
        [FieldOffset(14)]
        public short reserve3;


        //------------------------
        /// <summary>
        /// 停止時データ検索(PDAMC専用)　Auto/Manual
        /// </summary>
        public bool CorrectWaveAuto
        {
            get { return ((correct_wave & CorrectWaveAutoBit) != 0); }
            set
            {
                // Keeps the other three fields' bits and replaces bit 15; for example 0x0003 with
                // value true gives 0x8003.
                correct_wave = (UInt16)((correct_wave & CorrectWaveManuChBit)
                    | (correct_wave & DREWaveSearchDirectionBit)
                    | (correct_wave & BackgroundCorrectionBit)
                    | (value ? CorrectWaveAutoBit : 0));
            }
        }

        /// <summary>
        /// 停止時データ検索(PDAMC専用)　Manual CH
        /// </summary>
        public Int16 CorrectWaveManuCh
        {
            get { return (Int16)(correct_wave & CorrectWaveManuChBit); }
            set
            {
                // Out-of-range values such as 0 or 17 trigger an assertion and return without
                // touching the word.
                if (value < CorrectWaveManuChMin || CorrectWaveManuChMax < value)
                {
                    Trace.Assert(false, "Value out of range.");
                    return;
                }
                correct_wave = (UInt16)((correct_wave & CorrectWaveAutoBit)
                    | (correct_wave & DREWaveSearchDirectionBit)
                    | (correct_wave & BackgroundCorrectionBit)
                    | (value & CorrectWaveManuChBit));
            }
        }

        /// <summary>
        /// ピーク波長検索方向（DRE）
        /// </summary>
        public short DREWaveSearchDirection
        {
            // Shifts bit 14 down so the result is 0 or 1.
            get { return (short)((correct_wave & DREWaveSearchDirectionBit) >> 14); }
            set
            {
                // Only a value of exactly 1 sets the bit; 0, 2 or -1 all clear it, so the getter
                // then returns 0.
                correct_wave = (UInt16)((correct_wave & CorrectWaveAutoBit)
                    | (correct_wave & CorrectWaveManuChBit)
                    | (correct_wave & BackgroundCorrectionBit)
                    | (value == 1 ? DREWaveSearchDirectionBit : 0));
            }
        }

        /// <summary>
        /// BackgroundCorrection
        /// </summary>
        public bool BackgroundCorrection
        {
            get { return ((correct_wave & BackgroundCorrectionBit) != 0); }
            set
            {
                correct_wave = (UInt16)((correct_wave & CorrectWaveAutoBit)
                    | (correct_wave & CorrectWaveManuChBit)
                    | (correct_wave & DREWaveSearchDirectionBit)
                    | (value ? BackgroundCorrectionBit : 0));
            }
        }

        //--[Method]---------------------------------------------
        public bool Compare( PDADerivativeData trgParam )
        {
			// Returns true when the two differ, not when they match. The overlapping fields share
			// these five fields' bytes, so this check covers all 16 bytes of the struct.
			if (
	            (c_wave != trgParam.c_wave) ||
                (s_wave != trgParam.s_wave) ||
	            (e_wave != trgParam.e_wave) ||
                (bandwidth != trgParam.bandwidth) ||
                (correct_wave != trgParam.correct_wave))
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// MultiCRリストデータ
    /// </summary>
    [Serializable()]
    public class PDAMultiCRTableData
    {
        /// <summary>
        /// SaturateThreshold layout: bit 15 is the extension flag read by ChkDynamicRangeExt, and
        /// bits 0–14 hold the threshold value; the 10000 maximum fits in 15 bits.
        /// </summary>
        private const UInt16 DynamicRangeBit = 0x8000;                 //1ビット
        private const UInt16 SaturateThresholdValueBit = 0x7FFF;       //15ビット (全ch共通)

        /// <summary>
        /// correct_spc_opt layout: bits 0–13 hold the noise-removal threshold, and bits 14–15 hold
        /// the smoothing-points setting.
        /// </summary>
        private const UInt16 CorrectSpcIntensityBit = 0x3FFF;          //14ビット
        private const UInt16 CorrectSpcSmoothpointsBit = 0xC000;       //2ビット

        internal const UInt16 SaturateThresholdValueMin = 500;      //mAU
        internal const UInt16 SaturateThresholdValueMax = 10000;    //mAU
        internal const Int16 CorrectSpcIntensityMin = 10;            //mAU
        internal const Int16 CorrectSpcIntensityMax = 1000;          //mAU

        //------------------------

        /// <summary>紐付け対象検出器</summary>
        public Int16 DispFlag { get; set; }
        /// <summary>MultiCR動作</summary>
        public Int16 Type { get; set; }
        /// <summary>DC トリガーしきい値</summary>
        public UInt16 SaturateThreshold { get; internal set; }
        /// <summary>波長計算の波長データ取得に使用する</summary>
        private PDADerivativeData _Derivative;
        /// <summary>波長計算の波長データ取得に使用する</summary>
        public PDADerivativeData Derivative { get { return _Derivative; } set { _Derivative = value; } }
        /// <summary>波長計算の波長データ取得に使用する
        /// </summary>
        public float Ratio { get; set; }
        /// <summary>
        /// WavelengthCorrection
        /// </summary>
        public UInt16 correct_wave_opt { get; set; }
        /// <summary>
        /// WavelengthCorrection
        /// </summary>
        public UInt16 correct_spc_opt { get; internal set; }

        //------------------------
        /// <summary>停止時データ検索(PDAMC専用)　[1B] ON=1:Auto OFF=0:Manual</summary>
        public UInt16 correct_wave { get { return _Derivative.Correct_wave; } }
        /// <summary>DC トリガーしきい値 拡張モード（設定値×10）　[2B bit15]</summary>
        public bool ChkDynamicRangeExt
        {
            get { return ((SaturateThreshold & DynamicRangeBit) != 0); }
            // Keeps the 15-bit value and sets or clears bit 15, so 1000 (0x3E8) with true becomes
            // 0x83E8.
            set { SaturateThreshold = (UInt16)((SaturateThreshold & SaturateThresholdValueBit) | (value ? DynamicRangeBit : 0)); }
        }
        /// <summary>DC トリガーしきい値 設定値[XXX mAU]　[2B bit0-14]</summary>
        public UInt16 SaturateThresholdValue
        {
            get { return (UInt16)(SaturateThreshold & SaturateThresholdValueBit); }
            set
            {
                // Values outside 500–10000 assert and leave SaturateThreshold unchanged; in both
                // cases the extension flag in bit 15 is preserved.
                if (value < SaturateThresholdValueMin || SaturateThresholdValueMax < value)
                {
                    Trace.Assert(false, "Value out of range.");
                    return;
                }
                SaturateThreshold = (UInt16)((SaturateThreshold & DynamicRangeBit) | (value & SaturateThresholdValueBit));
            }
        }
        /// <summary>停止時データ検索(PDAMC専用)　Auto/Manual__項目（DREの項目と共通使用です）</summary>
        public bool CorrectWaveAuto
        {
            // Forwards to the _Derivative field rather than the Derivative property. The struct is
            // a value type, so a property getter would hand back a copy and the change would be
            // lost. The same holds for the next three properties.
            get { return _Derivative.CorrectWaveAuto; }
            set { _Derivative.CorrectWaveAuto = value; }
        }
        /// <summary>停止時データ検索(PDAMC専用)　Manual CH__項目（DREの項目と共通使用です）</summary>
        public Int16 CorrectWaveManuCh
        {
            get { return _Derivative.CorrectWaveManuCh; }
            set { _Derivative.CorrectWaveManuCh = value; }
        }
        /// <summary>ピーク波長検索方向（DRE）</summary>
        public Int16 DREWaveSearchDirection
        {
            get { return _Derivative.DREWaveSearchDirection; }
            set { _Derivative.DREWaveSearchDirection = value; }
        }
        /// <summary>BackgroundCorrection</summary>
        public bool BackgroundCorrection
        {
            get { return _Derivative.BackgroundCorrection; }
            set { _Derivative.BackgroundCorrection = value; }
        }
        /// <summary>Noise除去スムージング　[2B] bit15-14 Noise除去スムージング点数設定(=0:3点スムージング =1:5点スムージング =2:7点スムージング)</summary>
        public Int16 CorrectSpcSmoothpoints
        {
            // Shifts the top two bits down, giving 0–3.
            get { return (Int16)(correct_spc_opt >> 14); }
            // Only the low two bits of value survive the cast to UInt16. For example, 2 gives
            // 0x8000, while 4 shifts to 0x10000 and leaves both bits clear. Threshold bits 0–13
            // are kept.
            set { correct_spc_opt = (UInt16)((correct_spc_opt & CorrectSpcIntensityBit) | (value << 14)); }
        }
        /// <summary>Noise除去しきい値　[2B] bit0-13 Noise除去しきい値設定[mABU](min=10 max=1000)</summary>
        public Int32 CorrectSpcIntensity
        {
            get { return (correct_spc_opt & CorrectSpcIntensityBit); }
            set
            {
                // Range 10–1000 is checked before masking, so out-of-range input asserts and
                // changes nothing.
                if (value < CorrectSpcIntensityMin || CorrectSpcIntensityMax < value)
                {
                    Trace.Assert(false, "Value out of range.");
                    return;
                }
                // Keeps the smoothing bits and stores the threshold in bits 0–13; 1000 is 0x3E8,
                // well inside the 14-bit mask.
                correct_spc_opt = (UInt16)((correct_spc_opt & CorrectSpcSmoothpointsBit) | (value & CorrectSpcIntensityBit));
            }
        }

        //------------------------
        public PDAMultiCRTableData()
        {
            this.DispFlag = 0;
            this.Type = 0;
            this.SaturateThreshold = 0;
            this.Ratio = 1.0F;
            this.correct_wave_opt = 0;
            this.correct_spc_opt = 0;

            _Derivative.c_wave = 0;
            _Derivative.s_wave = 0;
            _Derivative.e_wave = 0;
            _Derivative.bandwidth = 0;
            _Derivative.CorrectWaveAuto = false;
            // A default struct starts with channel 0, which is outside the setter's 1–16 range.
            // This line makes channel 1 the default, so correct_wave becomes 0x0001 with the three
            // flags clear.
            _Derivative.CorrectWaveManuCh = 1;
            _Derivative.DREWaveSearchDirection = 0;
            _Derivative.BackgroundCorrection = false;
        }
        /// <summary>[C#] Deep Copy を実現する。(MSDN の記載から流用)
        /// 参考：http://msdn.microsoft.com/ja-jp/library/ms233788.aspx </summary>
        public PDAMultiCRTableData Clone()
        {
            return Tool.DeepCopy<PDAMultiCRTableData>(this);
        }
        /// <summary>
        /// 与えられた値との比較
        /// </summary>
        public bool Compare(PDAMultiCRTableData trgParam)
        {

            // Like the struct's Compare, this returns true on the first difference. Ratio is a
            // float compared exactly. correct_wave is not listed here because it lives inside the
            // struct and is checked by the next step.
            if (this.DispFlag != trgParam.DispFlag ||
               this.Type != trgParam.Type ||
               this.SaturateThreshold != trgParam.SaturateThreshold ||
               this.Ratio != trgParam.Ratio ||
               this.correct_spc_opt != trgParam.correct_spc_opt ||
               this.correct_wave_opt != trgParam.correct_wave_opt)
            {
                return true;
            }
            if (Derivative.Compare(trgParam.Derivative))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// MultiCR 波長ラベルを取得します
        /// </summary>
        public string GetWaveLengthLabel(GetLabelType labelType, GetUnitType unitType)
        {
            string labelText = "";

            // Type selects the label form: 0 is a single wavelength, 1 a MaxPlot range, 2 an
            // Average range and 3 Derivative with two decimals. Any other Type leaves the label
            // empty.
            switch (this.Type)
            {
                case 0:
                    if (labelType == GetLabelType.WaveLengthOnly)
                    {
                        // Wavelengths are stored at 100 times the nm value and divided with
                        // integer division, so c_wave 25450 or 25499 both show as 254. Both label
                        // types give the same text for Type 0.
                        labelText = String.Format("{0}", this.Derivative.c_wave / 100);
                    }
                    else if (labelType == GetLabelType.WithTypeName)
                    {
                        labelText = String.Format("{0}", this.Derivative.c_wave / 100);
                    }
                    break;

                case 1:
                    if (labelType == GetLabelType.WaveLengthOnly)
                    {
                        // Types 1 and 2 show the start and end wavelengths, each truncated the
                        // same way.
                        labelText = String.Format("{0}-{1}",
                                                this.Derivative.s_wave / 100, this.Derivative.e_wave / 100);
                    }
                    else if (labelType == GetLabelType.WithTypeName)
                    {
                        labelText = String.Format("MaxPlot {0}-{1}",
                                                this.Derivative.s_wave / 100, this.Derivative.e_wave / 100);
                    }
                    break;

                case 2:
                    if (labelType == GetLabelType.WaveLengthOnly)
                    {
                        labelText = String.Format("{0}-{1}",
                                                this.Derivative.s_wave / 100, this.Derivative.e_wave / 100);
                    }
                    else if (labelType == GetLabelType.WithTypeName)
                    {
                        labelText = String.Format("Average {0}-{1}",
                                                this.Derivative.s_wave / 100, this.Derivative.e_wave / 100);
                    }
                    break;

                case 3:
                    if (labelType == GetLabelType.WaveLengthOnly)
                    {
                        // Float division keeps the fraction, so c_wave 25450 gives 254.5,
                        // formatted as 254.50.
                        labelText = String.Format("{0:#.00}",
                                            (double)(this.Derivative.c_wave / 100F));
                    }
                    else if (labelType == GetLabelType.WithTypeName)
                    {
                        labelText = String.Format("Derivative {0:#.00}",
                                            (double)(this.Derivative.c_wave / 100F));
                    }
                    break;
            }

            // The unit is appended only when some text was produced, so an unknown Type or
            // labelType yields an empty string rather than a bare nm.
            if (labelText.Length > 0)
            {
                if (unitType == GetUnitType.WithNm)
                {
                    labelText += "nm";
                }
            }
            return labelText;
        }

        /// <summary>
        /// MultiCR バンド幅ラベルを取得します
        /// </summary>
        public string GetBandWidthLabel(GetUnitType unitType)
        {
            string labelText = "";

            // The bandwidth text starts with a comma so it can follow the wavelength label.
            // bandwidth is shown as stored, without the division by 100, so bandwidth 4 gives
            // ,4nm.
            switch (this.Type)
            {
                case 0:
                    if (unitType == GetUnitType.WithNm)
                    {
                        labelText = String.Format(",{0}nm", this.Derivative.bandwidth);
                    }
                    else if (unitType == GetUnitType.NoUnit)
                    {
                        labelText = String.Format(",{0}", this.Derivative.bandwidth);
                    }
                    break;

                case 1:
                    if (unitType == GetUnitType.WithNm)
                    {
                        labelText = String.Format(",{0}nm", this.Derivative.bandwidth);
                    }
                    else if (unitType == GetUnitType.NoUnit)
                    {
                        labelText = String.Format(",{0}", this.Derivative.bandwidth);
                    }
                    break;

                case 2:
                    // Types 2 and 3 (Average and Derivative) return an empty string, as does any
                    // Type outside 0–3.
                    break;

                case 3:
                    break;
            }
            return labelText;
        }
        /// <summary>
        /// MultiCR波長ラベル 波長のみかWithTypeを示す
        /// </summary>
        public enum GetLabelType : Int16
        {
            /// <summary>WaveLengthOnly</summary>
            WaveLengthOnly = 0,
            /// <summary>WithTypeName</summary>
            WithTypeName
        }
        /// <summary>
        /// MultiCR波長ラベル 波長のみかWithTypeを示す
        /// </summary>
        public enum GetUnitType : Int16
        {
            /// <summary>GetUnitType</summary>
            NoUnit = 0,
            /// <summary>nm</summary>
            WithNm
        }
    }
}
