using System;
using System.Runtime.InteropServices;

namespace Calvetix.SYLEDOR.Parameter
{
    /// <summary>
    /// Converts between device units and the units shown to users. Rounding differs by method, so
    /// round trips are not always exact.
    /// </summary>
    [ComVisible(false)]
    public static class UnitConverter
    {
        /// <summary>
        /// 0.01℃単位で記載されている値を℃単位に変換する
        /// </summary>
        /// <param name="value">0.01℃単位で記載された値</param>
        /// <returns>℃単位の値</returns>
        public static double? Convert_0_01CelciusToCelcius(int? value)
        {
            // A null input yields null instead of a default temperature.
            if (value.HasValue)
            {
                return Convert_0_01CelciusToCelcius(value.Value);
            }
            return null;
        }

        /// <summary>
        /// 0.01℃単位の値を℃単位に変換する
        /// </summary>
        /// <param name="value">0.01℃単位で記載された値</param>
        /// <returns>℃単位の値</returns>
        /// <remarks>設定項目や検査項目など、精度が0.01℃で格納された値の表示をする場合、この変換メソッドを利用して小数点第2位を丸める</remarks>
        public static double Convert_0_01CelciusToCelcius(int value)
        {
            // Math.Round without a mode rounds halves to even, the same as the uint overload that
            // names ToEven explicitly.
            return Math.Round(value / 100.0, 2);
        }

        /// <summary>
        /// 0.01℃単位の値を℃単位に変換する
        /// </summary>
        /// <param name="value">0.01℃単位で記載された値</param>
        /// <returns>℃単位の値</returns>
        public static double Convert_0_01CelciusToCelcius(uint value)
        {
            // Example: 12345 gives 123.45.
            return Math.Round(value / 100.0, 2, MidpointRounding.ToEven);
        }

        /// <summary>
        /// 摂氏温度から0.01℃単位に変換する
        /// </summary>
        /// <param name="value">℃単位で記載された値</param>
        /// <returns>0.01℃単位で記載された値</returns>
        public static int Convert_CelciusTo0_01Celcius(double value)
        {
            // Convert.ToInt32 rounds halves to even and throws OverflowException when the product
            // is out of int range.
            return Convert.ToInt32(value * 100);
        }

        /// <summary>
        /// [uW/K]を%に変換する
        /// </summary>
        /// <param name="value">uW/K</param>
        /// <returns>%</returns>
        public static int Convert_uWperKTo_ShowParameterPercent(double value)
        {
            // Example: 850 uW/K over the 1700 factor is 0.5, which gives 50 percent.
            return Convert.ToInt32(Math.Round(value / CONVERT_FACTOR_HEATCONDUCTION * 100.0, 0, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// 圧力単位を[uPa]単位から[mPa]単位に変換する
        /// </summary>
        /// <param name="value">圧力[uPa] </param>
        /// <returns>圧力[mPa] </returns>
        public static double Convert_uPaTo_mPa(uint value)
        { 
            // Rounding to 2 places drops sub-10 uPa detail, e.g. 12345 uPa gives 12.35 mPa.
            return Math.Round(value /1000.0, 2);
        }
        /// <summary>
        /// 圧力単位を[Pa]単位から[mPa]単位に変換する
        /// </summary>
        /// <param name="value">圧力[Pa] </param>
        /// <returns>圧力[mPa] </returns>
        public static float Convert_PaTo_mPa(float value)
        {
            // The rounding is done in double before narrowing to float, so the result can still
            // show float precision artefacts.
            return (float)Math.Round(value * 1000, 3, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 圧力単位を[uPa]単位から[Pa]単位に変換する
        /// </summary>
        /// <param name="value">圧力[uPa] </param>
        /// <returns>圧力[Pa] </returns>
        public static double Convert_uPaTo_Pa(double value)
        {
            // Six decimal places keep whole-uPa resolution, e.g. 1500000 uPa gives 1.5 Pa.
            return Math.Round((value) / 1e6, 6);
        }

        /// <summary>
        /// 圧力単位を[Pa]単位から[uPa]単位に変換する
        /// </summary>
        /// <param name="value">圧力[Pa] </param>
        /// <returns>圧力[uPa] </returns>
        public static uint Convert_PaTo_uPa(double value)
        {
            // A negative or too large value makes the uint cast give an unspecified result instead
            // of throwing.
            return (uint)Math.Round((value) * 1e6);
        }

        /// <summary>
        /// 圧力単位を[mPa]単位から[uPa]単位に変換する
        /// </summary>
        /// <param name="value">圧力[mPa] </param>
        /// <returns>圧力[uPa] </returns>
        public static uint Convert_mPaTo_uPa(double value)
        {
            // Convert.ToUInt32 throws OverflowException for negative input.
            return Convert.ToUInt32(value * 1000);
        }

        /// <summary>
        /// 圧力を[Pa]単位から[kPa]単位に変換する
        /// </summary>
        /// <param name="value">圧力　[Pa]</param>
        /// <returns>圧力[kPa]</returns>
        public static double Convert_PaTo_kPa(int value)
        {
            return Math.Round(value / 1000.0, 3);
        }

        /// <summary>
        /// 圧力を[kPa]単位から[Pa]単位に変換する
        /// </summary>
        /// <param name="value">圧力　[kPa]</param>
        /// <returns>圧力[Pa]</returns>
        public static int Convert_kPaTo_Pa(double value)
        {
            return Convert.ToInt32(value * 1000.0);
        }

        /// <summary>
        /// ガス流量単位を[mL/min]単位から[L/min]単位に変換する
        /// </summary>
        /// <param name="value">ガス流量 [mL/min]</param>
        /// <returns>ガス流量 [L/min]</returns>
        public static double Convert_mLpmTo_Lpm(double value)
        {
            return Math.Round(value / 1000.0, 3);
        }

        /// <summary>
        /// ガス流量単位を[L/min]単位から[mL/min]単位に変換する
        /// </summary>
        /// <param name="value">ガス流量[L/min]</param>
        /// <returns>ガス流量[mL/min]</returns>
        public static int Convert_LpmTo_mLpm(double value)
        {
            return Convert.ToInt32(value * 1000.0);
        }

        /// <summary>
        /// [h]単位から[min]単位に変換する
        /// </summary>
        /// <param name="value">時間 [h]</param>
        /// <returns> 時間[min]</returns>
        public static uint Convert_hourTo_min(uint value)
        {
            // Overflows silently above 71582788 hours, as uint multiplication is unchecked by
            // default.
            return value * 60;
        }

        /// <summary>
        /// [min]単位から[h]単位に変換する(端数切捨て)
        /// </summary>
        /// <param name="value">時間 [min]</param>
        /// <returns>時間[h]</returns>
        public static uint Convert_minTo_hourTruncated(uint value)
        {
            // Integer division truncates, e.g. 119 min gives 1 h.
            return value / 60;
        }

        /// <summary>
        /// Stopwatchの経過時間を[sec]単位に変換する
        /// </summary>
        /// <param name="stp">時間 [Stopwatch]</param>
        /// <returns>時間[sec]</returns>
        public static double Convert_StopwatchTo_second(System.Diagnostics.Stopwatch stp)
        {
            // Uses whole milliseconds, so sub-millisecond time is lost.
            return stp.ElapsedMilliseconds / 1000.0;
        }

        /// <summary>
        /// 200ps単位から[nsec]単位に変換する。
        /// </summary>
        /// <param name="value">時間 [200ps単位]</param>
        /// <returns>時間[nsec]</returns>
        public static double Convert_200psecTofTo_nsec(long value)
        {
            // The input is scaled by 0xFFFFFFFF before applying 200 ps, so a value equal to
            // 0xFFFFFFFF gives 0.2 ns.
            return (value / (double)(0xFFFFFFFF)) * 200.0 / 1000.0;
        }

        /// <summary>
        /// 200ps単位から[usec]単位に変換する
        /// </summary>
        /// <param name="value">時間 [200ps単位]</param>
        /// <returns>時間[usec]</returns>
        public static double Convert_200psecTofTo_usec(long value)
        {
            // Same scaling as the nsec version, with one more division by 1000.
            return (value / (double)(0xFFFFFFFF)) * 200.0 / 1000.0 / 1000.0;
        }

        /// <summary>
        /// [V]単位から[mV]単位に変換する
        /// </summary>
        /// <param name="value">電圧 [V]</param>
        /// <returns>電圧[mV]</returns>
        public static int Convert_VTo_mV(double value)
        {
            return Convert.ToInt32(value * 1000);
        }

        /// <summary>
        /// [mV]単位から[V]単位に変換する
        /// </summary>
        /// <param name="value">電圧 [mV]</param>
        /// <returns>電圧[V]</returns>
        public static double Convert_mVTo_V(int value)
        {
            return Math.Round(value / (1000.0), 3);
        }

        /// <summary>
        /// Q-Array RFチューニング結果から表示パラメータ値に変換する。  
        /// ※ QaRf-RF電圧の調整範囲は10～130V
        /// </summary>
        /// <param name="value">QaRf-RF電圧[Digit単位]</param>
        /// <returns>表示パラメータ値</returns>
        public static int Convert_QArrayRFOutputDigitTo_ShowParameter(float value)
        {
            // Example: 1000 digits over the factor of 10 gives 100.
            return Convert.ToInt32(value / CONVERT_FACTOR_RFTUNING_QA_mV);
        }

        /// <summary>
        /// 表示パラメータ値をQ-Array RF電圧に変換する
        /// </summary>
        public static int Convert_QArrayRFShowParameterTo_OutputDigit(int value)
        {
            return Convert.ToInt32(value * CONVERT_FACTOR_RFTUNING_QA_mV);
        }

        /// <summary>
        /// Multipole RFチューニング結果から表示パラメータ値に変換する。  
        /// ※ Multipole-RF電圧の調整範囲は10～200V
        /// </summary>
        /// <param name="value">Multipole-RF電圧[Digit単位]</param>
        /// <returns>表示パラメータ値</returns>
        public static int Convert_MPRFOutputDigitTo_ShowParameter(float value)
        {
            // Example: 2400 over the factor of 24 gives 100.
            return Convert.ToInt32(value / CONVERT_FACTOR_RFTUNING_MP_mV);
        }

        /// <summary>
        /// 表示パラメータ値をMultipole-RF電圧に変換する
        /// </summary>
        public static int Convert_MPRFShowParameterTo_OutputDigit(int value)
        {
            return Convert.ToInt32(value * CONVERT_FACTOR_RFTUNING_MP_mV);
        }

        /// <summary>
        /// Q1-RFチューニング結果から表示パラメータ値に変換する。  
        /// ※ Q1-RFの調整範囲は10～2000u
        /// </summary>
        /// <param name="value">Q1-RF[Digit単位]</param>
        /// <returns>表示パラメータ値</returns>
        public static int Convert_QPRFOutputDigitTo_ShowParameter(float value)
        {
            return Convert.ToInt32(value / CONVERT_FACTOR_RFTUNING_Digit);
        }

        /// <summary>
        /// 表示パラメータ値をQ1-RF電圧に変換する
        /// </summary>
        public static int Convert_RFShowParameterTo_OutputDigit(int value)
        {
            return Convert.ToInt32(value * CONVERT_FACTOR_RFTUNING_Digit);
        }

        /// <summary>
        /// Uses decimal so the product with 30 is exact before rounding, e.g. 100.05u gives 3001.5,
        /// which rounds away from zero to 3002.
        /// </summary>
        public static int Convert_CalibrationMz_uTo_RFDigit(double value)
        {
            return Convert.ToInt32(Math.Round((decimal)value * 30m, 0, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Q1-RFデジット値から校正用質量[u]に変換する(0.05u単位に丸める)
        /// </summary>
        /// <param name="value"></param>
        public static double Convert_QPRFDigitTo_CalibrationMz_u(int value)
        {
            // Multiplying by 20, rounding, then dividing by 20 snaps to 0.05u steps, e.g. 3001
            // digits gives 100.0333u, which becomes 100.05u.
            decimal temp = Math.Round(value / 30m * 20m, MidpointRounding.AwayFromZero);
            return decimal.ToDouble(temp / 20m);
        }

        public static double Convert_QPRFDigitTo_CalibrationMz_u(uint value)
        {
            // Values above int.MaxValue are rejected so the cast to int keeps the value.
            if (int.MaxValue < value)
                throw new ArgumentOutOfRangeException();
            else
                return Convert_QPRFDigitTo_CalibrationMz_u((int)value);
        }

        /// <summary>
        /// Offset表示パラメータ値からFW オフセットメソッド指定値[Digit]に変換する
        /// </summary>
        /// <param name="value"></param>
        /// <returns>(Analysis FW Offset (digit))</returns>
        public static uint Convert_OffsetShowParameterTo_FWOffset_Digit(uint value)
        {
            // Result of about 6.554 times the display value; for PreamplifierOffset default 14900
            // this is 97657 digits.
            return Convert.ToUInt32(Math.Round(6.554155415541554 * value, 0, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// FW オフセットメソッド指定値[Digit]からOffset表示パラメータ値に変換する
        /// </summary>
        /// <param name="value">(Analysis FW Offset (digit))</param>
        /// <returns>Offset表示パラメータ値</returns>
        public static uint Convert_FWOffset_DigitTo_OffsetShowParameter(uint value)
        {
            // Reverse of the conversion above: 97657 digits gives about 14900.
            return Convert.ToUInt32(Math.Round(0.15257495994506753 * value, 0, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// RF周波数単位を[MHz]単位から[Digit]単位に変換する
        /// </summary>
        /// <param name="value">RF周波数 [MHz]</param>
        /// <returns>RF周波数 [Digit]</returns>
        public static uint Convert_RFFrequencyMHzTo_FrequencyDDS(double value)
        {
            // Frequency in MHz times 10 times 2^28 over 75; for 1 MHz this is about 35791394
            // digits.
            return Convert.ToUInt32(Math.Round(value * 10 * (Math.Pow(2, 28)) / 75, 0, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// RF周波数単位を[Digit]単位から[MHz]単位に変換する
        /// </summary>
        /// <param name="value">RF周波数 [Digit]</param>
        /// <returns>RF周波数 [MHz]</returns>
        public static double Convert_FrequencyDDSTo_RFFrequencyMHz(uint value)
        {
            // No rounding, so the exact inverse of the unrounded forward value; a round trip
            // differs by under one digit step.
            return value / 10.0 / (Math.Pow(2, 28)) * 75;
        }

        /// <summary>
        /// [0.1%]を%に変換する
        /// </summary>
        /// <param name="value">0.1%</param>
        /// <returns>%</returns>
        public static double Convert_0_1PercentTo_Percent(uint value)
        {
            // Example: 555 in 0.1 percent units gives 55.5 percent.
            return Math.Round(value / 10.0, 2);
        }

        /// <summary>
        /// [%]を0.1%単位に変換する
        /// </summary>
        /// <param name="value">%単位で記載された値</param>
        /// <returns>0.1%単位で記載された値</returns>
        public static uint Convert_PercentTo_0_1Percent(double value)
        {
            // Convert.ToUInt32 rounds halves to even and throws OverflowException for negative
            // input.
            return Convert.ToUInt32(value * 10);
        }

        /// <summary>
        /// 質量を[u]単位から[0.01u]単位に変換する
        /// </summary>
        /// <param name="value">質量[u]</param>
        /// <returns>質量 [0.01u]</returns>
        public static int Convert_uTo_0_01u(double value)
        {
            // Example: 100.005u gives about 10000.5, which rounds to the nearest even integer.
            return Convert.ToInt32(value * 100);
        }

        /// <summary>
        /// 質量を[0.01u]単位から[u]単位に変換する
        /// </summary>
        /// <param name="value">質量 [0.01u]</param>
        /// <returns>質量[u]</returns>
        public static double Convert_0_01u_Tou(uint value)
        {
            return value / 100.0;
        }

        /// <summary>
        /// 質量を[0.01u]単位から[u]単位に変換する
        /// </summary>
        /// <param name="value">質量 [0.01u]</param>
        /// <returns>質量[u]</returns>
        public static double Convert_0_01u_Tou(int value)
        {
            return value / 100.0;
        }

        /// <summary>
        /// Scan Speedを単位無しRepeat Count値に変換する
        /// </summary>
        /// <param name="scanSpeed_ups"></param>
        /// <returns>Repeat Count値</returns>
        public static uint Convert_ScanSpeed_upers_ToRepeatCount_perLoop(uint scanSpeed_ups)
        {
            // A zero argument throws DivideByZeroException. Integer division truncates, e.g. 7000
            // u/s gives 4.
            return (30000 / scanSpeed_ups);
        }
        /// <summary>
        /// 単位無しRepeat Count値をScan Speedに変換する
        /// </summary>
        /// <param name="repeatCount"></param>
        /// <returns>ScanSpeed[u/s]</returns>
        public static uint Convert_RepeatCount_perLoop_ToScanSpeed_upers(uint repeatCount)
        {
            // Same formula as the reverse conversion, so a round trip only holds when the value
            // divides 30000 exactly.
            return (30000 / repeatCount);
        }

        /// <summary>
        /// 指定値が小数値を持っているかを返す
        /// </summary>
        public static bool HasValueAfterDecimalPoint(double value)
        {
            // A tolerance of 1e-10 ignores tiny remainders from floating-point arithmetic; values
            // just below a whole number, such as 2.9999999999, still count as fractional.
            return 0.0000000001 < Math.Abs(value % 1);
        }

		#region 変換係数

		/// <summary>
		/// Each factor is a divisor to the display value and a multiplier from it, e.g. 100 display
		/// gives 1000 for Q-Array.
		/// </summary>
		private static readonly double CONVERT_FACTOR_RFTUNING_QA_mV = 10.0; // Q-Array RF調整値
		private static readonly double CONVERT_FACTOR_RFTUNING_MP_mV = 24.0; // Multipole RF調整値
		private static readonly double CONVERT_FACTOR_RFTUNING_Digit = 11.0; // Q1-RF調整値
		private static readonly double CONVERT_FACTOR_HEATCONDUCTION = 1700.0; // Heat conduction(uW/K)から%への変換係数

		#endregion

	}
}
