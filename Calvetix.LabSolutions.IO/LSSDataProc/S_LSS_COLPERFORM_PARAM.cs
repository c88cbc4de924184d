/*
 * Describes the native column-performance parameter block and converts it to ColPerfomParam
 * through the shared static Converter. The block holds a calculation method, flags, float
 * settings, a 64-byte name buffer and relative-retention-time options, 132 bytes in all. The name
 * buffer carries no conversion attribute of its own. Instead, the UserCalcName property wraps it,
 * turning the bytes into a string and back through Tool with a fixed 64-byte width.
 */
using System;
using System.Media;
using System.Runtime.InteropServices;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    using static NativeStructures;

    static partial class NativeStructures
    {
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(ColPerfomParam))]
        public class S_LSS_COLPERFORM_PARAM
        {
            public static readonly Converter<S_LSS_COLPERFORM_PARAM, ColPerfomParam> Converter = new Converter<S_LSS_COLPERFORM_PARAM, ColPerfomParam>();


            /// <summary>
            /// Bytes count of this structure.
            /// </summary>
            private const int DefaultSize =
                2 +                 // calc_method
                1 +                 // kdead_flag
                1 +                 // identpk_flag
                4 +                 // kdead_time
                4 +                 // column_len
                4 +                 // user_per_plate
                4 +                 // user_coe_plate
                4 +                 // user_per_tailing
                4 +                 // user_per_resolution
                4 +                 // user_coe_resolution
                64 +                // user_calc_name
                1 +                 // relative_rt_flag
                1 +                 // relative_rt_refrt_flag
                1 +                 // relative_rt_unretainedpeaktime_flag
                2 +                 // relative_rt_peakID
                4 +                 // relative_rt_refrt
                1 +                 // usp2_resolution_factor
                22 +                // reserve
                4;                  // alignment padding
            static S_LSS_COLPERFORM_PARAM()
            {
                Marshal.SizeOf(typeof(S_LSS_COLPERFORM_PARAM));
            }

            /// <summary>
            /// calc_method and the two one-byte flags fill offsets 0–3, so kdead_time starts
            /// aligned at 4.
            /// </summary>
            [ConversionField("CalcMethod")]
            short calc_method;
            [ConversionField("KDeadFlag")]
            byte kdead_flag;
            [ConversionField("IdentPeakFlag")]
            byte identpk_flag;

            [ConversionField("KDeadTime")]
            float kdead_time;
            [ConversionField("ColumnLen")]
            float column_len;
            [ConversionField("UserPerPlate")]
            float user_per_plate;
            [ConversionField("UserCoePlate")]
            float user_coe_plate;
            [ConversionField("UserPerTailing")]
            float user_per_tailing;
            [ConversionField("UserPerResolution")]
            float user_per_resolution;
            [ConversionField("UserCoeResolution")]
            float user_coe_resolution;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            private byte[] user_calc_name;
            [ConversionField("RelativeRtFlag")]
            byte relative_rt_flag;
            [ConversionField("RelativeRtRefrtFlag")]
            byte relative_rt_refrt_flag;
            [ConversionField("RelativeRtUnretainedpeaktimeFlag")]
            byte relative_rt_unretainedpeaktime_flag;
            /// <summary>
            /// Pack = 8 aligns this short to 2, so it starts at 100; the three one-byte flags sit
            /// at 96–98, leaving one pad byte at 99.
            /// </summary>
            [ConversionField("RelativeRtPeakID")]
            short relative_rt_peakID;
            /// <summary>
            /// Aligned to 4, so it starts at 104 after two pad bytes. usp2_resolution_factor
            /// follows at 108 and reserve at 109–130, and the struct rounds up to 132. DefaultSize
            /// also totals 132, but it counts all 4 padding bytes at the end rather than where they
            /// fall.
            /// </summary>
            [ConversionField("RelativeRtRefrt")]
            float relative_rt_refrt;
            [ConversionField("USP2ResolutionFactor")]
            byte usp2_resolution_factor;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
            byte[] reserve;

            [ConversionField(null)]
            string UserCalcName
            {
                get
                {
                    return Tool.BytesToString(user_calc_name);
                }
                set
                {
                    // The 64 passed here equals the field's SizeConst, the byte width the
                    // marshaler uses for user_calc_name.
                    user_calc_name = Tool.StringToBytes(value, 64);
                }
            }
        }
    }
}
