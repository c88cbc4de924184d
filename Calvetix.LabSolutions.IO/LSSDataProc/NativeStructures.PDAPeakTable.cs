/*
 * Describes the native PDA peak table, laid out like the LSS peak table but with S_PDA_PEAK_DATA
 * elements. A 16-byte header (peak count, delay time, drift) is followed by an inline array
 * declared with one element, and the attribute pairs that array's Table list with total_peaks.
 */
using System;
using System.Media;
using System.Runtime.InteropServices;

using Calvetix.LabSolutions.IO.Generic.Param.LSS;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    using static NativeStructures;

    static partial class NativeStructures
    {
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(PDAPeakTable))]
        public class S_PDA_PEAK_TBL
        {
            public static readonly Converter<S_PDA_PEAK_TBL, PDAPeakTable> Converter = new Converter<S_PDA_PEAK_TBL, PDAPeakTable>();


            /// <summary>
            /// Count of bytes to represent this structure.
            /// </summary>
            const int DefaultSize =
                4 +                         // total_peaks
                4 +                         // lDelayTime
                8 +                         // dDrift
                1 * 1056;   // peak_data

            static S_PDA_PEAK_TBL()
            {
                Marshal.SizeOf(typeof(S_PDA_PEAK_TBL));
            }

            int total_peaks;
            [ConversionField("DelayTime")]
            int lDelayTime;
            double dDrift;

            /// <summary>
            /// The single inline element is 1056 bytes, the same figure written into DefaultSize,
            /// so the declared structure is 16 + 1056 = 1072 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            [ConversionListField("Table", "total_peaks", true)]
            S_PDA_PEAK_DATA[] peak_data;
        }
    }
}
