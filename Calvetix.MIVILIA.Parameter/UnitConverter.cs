/*
 * Converts raw device integers and engineering units in both directions, covering 0.01 °C,
 * pressures, flows, millivolts, 0.1 %, 0.01 u, RF digits, DDS register values and minutes or
 * hours. It also provides a scan-speed relation, a whole-number test and a radix-2 FFT magnitude
 * routine. Every method is static, keeps no state and can be called in any order. Paired methods
 * are inverses only up to rounding: methods returning integers round through Convert (ties to
 * even) or explicit AwayFromZero, while methods returning doubles round to the device resolution.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Calvetix.MIVILIA.Parameter
{
    [ComVisible(false)]
    public static class UnitConverter
    {
        /// <summary>
        /// A null input stays null; any other value goes through the int overload.
        /// </summary>
        public static double? Convert_0_01CelciusToCelcius(int? value)
        {
            double? ret = null;

            if (value != null)
            {
                ret = Convert_0_01CelciusToCelcius(value.Value);
            }
            return ret;
        }

        public static double Convert_0_01CelciusToCelcius(int value)
        {
            // 2345 becomes 23.45. Math.Round ties to even by default, the same mode the uint
            // overload names explicitly.
            return Math.Round((double)value / 100, 2);
        }

        public static double Convert_0_01CelciusToCelcius(uint value)
        {
            double A = (double)value / 100;
            return Math.Round(Convert.ToDouble(A), 2, MidpointRounding.ToEven);
        }

        public static int Convert_CelciusTo0_01Celcius(double value)
        {
            // Convert.ToInt32 rounds halves to even and throws OverflowException outside the int
            // range. For example, 0.125 °C becomes 12.5 and then 12.
            return Convert.ToInt32(value * 100);
        }

        /// <summary>
        /// Pressure
        /// </summary>
        /// <param name="value">Pressure [uPa]</param>
        /// <returns>Pressure [mPa]</returns>
        public static double Convert_uPaTo_mPa(uint value)
        {
            double ret;
            // 1234 µPa becomes 1.234 and then 1.23 mPa, so the last µPa digit is lost.
            ret = Math.Round((double)value / 1000, 2);
            return ret;
        }

        /// <summary>
        /// Pressure
        /// </summary>
        /// <param name="value">Pressure [Pa]</param>
        /// <returns>Pressure [mPa]</returns>
        public static float Convert_PaTo_mPa(float value)
        {
            // The product is computed in float and widened to double before rounding, so float
            // precision limits the result.
            float ret = (float)Math.Round((value * 1000), 3, MidpointRounding.AwayFromZero);
            return ret;
        }

        public static double Convert_uPaTo_Pa(double value)
        {
            double ret;
            ret = Math.Round(value / 1000000, 6);
            return ret;
        }

        public static uint Convert_PaTo_uPa(double value)
        {
            uint ret;
            ret = (uint)Math.Round(value * 1000000);
            return ret;
        }

        public static uint Convert_mPaTo_uPa(double value)
        {
            return Convert.ToUInt32(value * 1000);
        }

        public static double Convert_PaTo_kPa(int value)
        {
            return Math.Round(value / 1000.0, 3);
        }

        public static int Convert_kPaTo_Pa(double value)
        {
            return Convert.ToInt32(value * 1000);
        }

        public static double Convert_mLpmTo_Lpm(double value)
        {
            return Math.Round(value / 1000.0, 3);
        }

        public static int Convert_LpmTo_mLpm(double value)
        {
            return Convert.ToInt32(value * 1000);
        }

        public static uint Convert_hourTo_min(uint value)
        {
            return value * 60;
        }

        public static uint Convert_minTo_hourTruncated(uint value)
        {
            return value / 60;
        }

        public static double Convert_StopwatchTo_second(Stopwatch stp)
        {
            // ElapsedMilliseconds counts whole milliseconds, so the result has 1 ms resolution.
            return stp.ElapsedMilliseconds / 1000.0;
        }

        public static double Convert_200psecTofTo_nsec(Int64 value)
        {
            // Treats value as a fraction of uint.MaxValue scaled to 200 ps. For example,
            // 4294967295 becomes 200 ps, which is 0.2 ns.
            return ((value / 4294967295.0 * 200) / 1000.0);
        }

        public static double Convert_200psecTofTo_usec(Int64 value)
        {
            return (value / 4294967295.0 * 200) / 1000.0 / 1000.0;
        }

        public static int Convert_VTo_mV(double value)
        {
            return Convert.ToInt32(value * 1000);
        }

        public static double Convert_mVTo_V(int value)
        {
            return Math.Round(value / 1000.0, 3);
        }

        public static int Convert_CalibrationMz_uTo_RFDigit(Double value)
        {
            // 60 digits per u with halves rounded away from zero: 1.025 u gives 61.5, which
            // becomes 62.
            return (int)Math.Round(value * 60, 0, MidpointRounding.AwayFromZero);
        }

        public static double Convert_QPRFDigitTo_CalibrationMz_u(int value)
        {
            return value / 60.0;
        }

        public static double Convert_QPRFDigitTo_CalibrationMz_u(uint value)
        {
            if (int.MaxValue < value)
            {
                // Rejects values above int.MaxValue before the cast, which would otherwise produce
                // a negative int.
                throw new ArgumentOutOfRangeException();
            }
            return Convert_QPRFDigitTo_CalibrationMz_u((int)value);
        }

        public static uint Convert_RFFrequencyMHzTo_FrequencyDDS(double value)
        {
            // 2^28 register steps span 7.5 MHz (75 / 10). For example, 1.04 MHz gives 37223050,
            // and the method below reverses this without rounding.
            return Convert.ToUInt32(Math.Round(value * 10 * 268435456 / 75, 0, MidpointRounding.AwayFromZero));
        }

        public static double Convert_FrequencyDDSTo_RFFrequencyMHz(uint value)
        {
            return value / 10.0 / 268435456.0 * 75;
        }

        public static double Convert_0_1PercentTo_Percent(uint value)
        {
            return Math.Round(value / 10.0, 2);
        }

        public static uint Convert_PercentTo_0_1Percent(double value)
        {
            return Convert.ToUInt32(value * 10);
        }

        public static int Convert_uTo_0_01u(double value)
        {
            return Convert.ToInt32(value * 100);
        }

        public static double Convert_0_01u_Tou(uint value)
        {
            return value / 100.0;
        }

        public static double Convert_0_01u_Tou(int value)
        {
            return value / 100.0;
        }

        public static uint Convert_ScanSpeed_upers_ToRepeatCount_perLoop(uint scanSpeed_ups, uint MeasurementPointPerMass)
        {
            // 300000 is divided by the product using integer division, so results truncate. For
            // example, 7000 u/s at 10 points gives 4. A zero in either argument throws
            // DivideByZeroException.
            return 300000 / (scanSpeed_ups * MeasurementPointPerMass);
        }

        public static uint Convert_RepeatCount_perLoop_ToScanSpeed_upers(uint repeatCount, uint MeasurementPointPerMass)
        {
            // Same formula as the previous method, so the two are mutual inverses only where the
            // division is exact.
            return 300000 / (repeatCount * MeasurementPointPerMass);
        }

        public static bool HasValueAfterDecimalPoint(double value)
        {
            const double EPSILON = 1E-10;
            // True when the distance to the nearest whole number exceeds 1e-10, so values that are whole
            // numbers only after floating error, such as 2.99999999999, count as whole.
            return EPSILON < Math.Abs(value - Math.Round(value));
        }

        public static uint[] FastFourierTransform(int n, double theta, double[] ar, double[] ai)
        {
            // n must be a power of two, and ar and ai must hold at least n elements. Both arrays
            // are overwritten in place. theta is the per-sample angle, and its sign sets the
            // transform direction.
            uint[] dSignalFFT = new uint[n];

            int size, jthis, i, j, k;
            double wtmpar, wtmpai, wr, wi, tmpr, tmpi;

            size = n;
            // Decimation-in-frequency butterflies. Each stage halves the span and doubles theta,
            // so n = 8 runs stages with half-spans 4, 2 and 1.
            while ((jthis = size >> 1) >= 1)
            {
                j = 0;
                while (j < jthis)
                {
                    wr = Math.Cos(theta * j);
                    wi = Math.Sin(theta * j);
                    k = j;
                    while (k < n)
                    {
                        i = k + jthis;
                        tmpr = ar[k] - ar[i];
                        tmpi = ai[k] - ai[i];
                        ar[k] = ar[k] + ar[i];
                        ai[k] = ai[k] + ai[i];
                        wtmpar = wr * tmpr - wi * tmpi;
                        wtmpai = wr * tmpi + wi * tmpr;
                        ar[i] = wtmpar;
                        ai[i] = wtmpai;
                        k = k + size;
                    }
                    j++;
                }
                theta *= 2;
                size = jthis;
            }

            j = 0;
            // Reorders the output into bit-reversed index order. Swapping only when i < j moves
            // each pair once, and indices 0 and n - 1 map to themselves.
            for (i = 1; i < (n - 1); i++)
            {
                k = n >> 1;
                while (k > (j = j ^ k))
                {
                    k = k >> 1;
                }
                if (i < j)
                {
                    tmpr = ar[i];
                    tmpi = ai[i];
                    ar[i] = ar[j];
                    ai[i] = ai[j];
                    ar[j] = tmpr;
                    ai[j] = tmpi;
                }
            }
            for (j = 0; j < n; j++)
            {
                // Each magnitude is scaled by 1024 / n and truncated to uint.
                dSignalFFT[j] = (uint)(Math.Sqrt(ar[j] * ar[j] + ai[j] * ai[j]) * (1024.0 / n));
            }
            return dSignalFFT;
        }
    }
}
