/*
 * Converts firmware vacuum gauge status into the unsigned codes used in tuning results. The PG
 * reading becomes an integer in tenths of a pascal, and the IG reading becomes a packed mantissa
 * and exponent. Each has a marker value for readings that are unavailable.
 */
using Calvetix.MIVILIA.Device;
using System;

namespace Calvetix.MIVILIA
{
    public static class TuningResultVacuumConverter
    {
        /// <summary>
        /// A reading below 0.05 Pa also rounds to 0.
        /// </summary>
        public static readonly uint PG_NOVALUE = 0;
        public static readonly uint IG_NOVALUE = 0xFFFF;

        public static uint ToPGVacuum(PGStatusMSNT fwPGVacuum)
        {
            // 接続されてないかCutならNOVALUE
            if (fwPGVacuum.ConnectionStatus == ConnectionStatusMSNT.Disconnected || fwPGVacuum.SensorStatus == SensorStatusMSNT.Cut)
            {
                return PG_NOVALUE;
            }

            // [Pa]→[x10Pa]単位変換
            double round = Math.Round(fwPGVacuum.PressurePa * 10d, MidpointRounding.AwayFromZero);

            // マイナスならNOVALUE
            if (round < 0)
            {
                return PG_NOVALUE;
            }

            return (uint)round;
        }

        public static uint ToIGVacuum(IGStatusMSNT fwIGStatus)
        {
            // 接続されてないか、電源OFFになってたらNOVALUE
            if (fwIGStatus.ConnectionStatus == ConnectionStatusMSNT.Disconnected ||
                fwIGStatus.Status == ControlStatusMSNT.Off ||
                fwIGStatus.Status == ControlStatusMSNT.OffCannotOn)
            {
                return IG_NOVALUE;
            }

            float pressure = fwIGStatus.PressurePa;
            if (pressure == 0)
            {
                return IG_NOVALUE;
            }

            // pressureが下限値より小さかったら丸める
            if (pressure < 0.0001f)
            {
                pressure = 0.0001f;
            }

            // 有効数字が10.0を超えるまで指数部を上げる
            double resF = 0;
            // Finds the smallest exponent from 1 up at which pressure × 10^exponent exceeds 10.
            // With the 0.0001 floor, the loop always stops by exponent 6 (0.0001 × 10^6 = 100).
            int exponent = 0;
            for (exponent = 1; exponent <= 10; exponent++)
            {
                resF = 1.0 * Math.Pow(10, exponent);
                if (10.0 < (pressure * resF))
                {
                    // Example: 0.0025 Pa gives 2.5 at exponent 3 and stops at exponent 4 with 25.
                    // Bits 0 to 11 hold the rounded mantissa and bits from 12 up hold the
                    // exponent: 25 | (4 << 12) = 16409.
                    break;
                }
            }

            // 下位12ビットは有効数字、12ビット目以降は指数部
            return (uint)Math.Round(pressure * resF, MidpointRounding.AwayFromZero) |
                (uint)(exponent << 12);
        }
    }
}
