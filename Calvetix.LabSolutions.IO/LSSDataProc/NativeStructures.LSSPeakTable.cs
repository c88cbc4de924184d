/*
 * Describes the native peak table: a header holding the peak count, delay time and drift, followed
 * by an inline peak array declared with a single S_LSS_PEAK_DATA slot. It converts to
 * LSSPeakTable, and the attribute pairs the Table list with total_peaks. The static constructor
 * installs a custom byte-count check on the shared Converter, which chooses the expected length
 * depending on whether the destination table already has rows.
 */
using System;
using System.Linq;
using System.IO;
using System.Media;
using System.Runtime.InteropServices;

using Calvetix.LabSolutions.IO.Generic.Param.LSS;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    using static NativeStructures;

    static partial class NativeStructures
    {
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(LSSPeakTable))]
        public class S_LSS_PEAK_TBL
        {
            public static readonly Converter<S_LSS_PEAK_TBL, LSSPeakTable> Converter = new Converter<S_LSS_PEAK_TBL, LSSPeakTable>();

            /// <summary>
            /// Count of bytes to represent this structure.
            /// </summary>
            private const int DefaultSize =
                4 +                         // total_peaks
                4 +                         // lDelayTime
                8 +                         // dDrift
                1 * S_LSS_PEAK_DATA.DefaultSize;   // peak_data

            static S_LSS_PEAK_TBL()
            {
                // Static field initializers run before this body, so Converter already exists when
                // its hook is assigned on the next line.
                Marshal.SizeOf(typeof(S_LSS_PEAK_TBL));
                Converter.CheckConversionDataBytesExternal = CheckConversionDataBytes;
            }
            /// <summary>
            /// When the destination table has rows, the converter's own check is used. When Table
            /// is empty, the expected length is only the 16 header bytes (4 + 4 + 8) that precede
            /// peak_data.
            /// </summary>
            protected static bool CheckConversionDataBytes(Converter<S_LSS_PEAK_TBL, LSSPeakTable> converter, BinaryReader binaryReader, LSSPeakTable destinationObject)
            {
                if (0 != destinationObject.Table.Count)
                    return converter.CheckConversionDataBytes(binaryReader, destinationObject);
                else
                {
                    // it's created for conversion-from
                    // when given destinationObject has no entity, the FieldType can not be determined.
                    int expectLength = 4 +
                        4 +
                        8;
                    return converter.CheckConversionDataBytes(binaryReader, destinationObject, expectLength);
                }
            }

            int total_peaks;
            [ConversionField("DelayTime")]
            int lDelayTime;
            double dDrift;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            [ConversionListField("Table", "total_peaks", true)]
            S_LSS_PEAK_DATA[] peak_data;
        }
    }
}
