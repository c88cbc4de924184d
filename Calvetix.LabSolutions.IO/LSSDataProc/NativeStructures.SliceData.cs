/*
 * Describes a native slice row (peak number, retention time, area) and the table holding those
 * rows, converted to LSSSliceData and LSSSliceDataTable. The table declares a single inline row,
 * and its Rows list attribute is paired with max_slice.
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
        [ConversionType(typeof(LSSSliceData))]
        public struct S_LSS_SLICEDT : IConvertible
        {
            public static readonly Converter<S_LSS_SLICEDT, LSSSliceData> Converter = new Converter<S_LSS_SLICEDT, LSSSliceData>();


            /// <summary>
            /// The count of bytes to represent this structure.
            /// </summary>
            const int DefaultSize =
                4 +     // peak_no
                4 +     // rt
                8;      // area

            static S_LSS_SLICEDT()
            {
                Marshal.SizeOf(typeof(S_LSS_SLICEDT));
            }

            object IConvertible.ConvertTo()
            {
                return Converter.ConvertTo(this);
            }

            object IConvertible.ConvertFrom(object destinationObject)
            {
                return Converter.ConvertFrom(this, destinationObject);
            }

            /// <summary>
            /// peak_no, rt and area come to 4 + 4 + 8 = 16 bytes with no padding, since area
            /// already falls on offset 8.
            /// </summary>
            [ConversionField("PeakNo")]
            int peak_no;

            [ConversionField("RT")]
            int rt;

            [ConversionField("Area")]
            double area;
        }

        /// <summary>
        /// This is corresponding to LSS_SLICEDT_TABLE
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(LSSSliceDataTable))]
        public class S_LSS_SLICEDT_TABLE
        {
            public static readonly Converter<S_LSS_SLICEDT_TABLE, LSSSliceDataTable> Converter = new Converter<S_LSS_SLICEDT_TABLE, LSSSliceDataTable>();


            /// <summary>
            /// The count of bytes represent this structure when initialized.
            /// </summary>
            private const int DefaultSize =
                4 +                                 // max_slice
                2 * 3 +                             // reserve
                6 +                                 // padding
                1 * 16;                             // slice_data

            static S_LSS_SLICEDT_TABLE()
            {
                Marshal.SizeOf(typeof(S_LSS_SLICEDT_TABLE));
            }

            /// <summary>
            /// The count and reserved shorts end at offset 10. slice_data needs 8-byte alignment
            /// because of the double in S_LSS_SLICEDT, so it starts at 16; that gap is the 6
            /// padding bytes in DefaultSize, and the table totals 32 bytes.
            /// </summary>
            int max_slice;

            /// <summary>
            /// Three reserved shorts at offsets 4–9, not converted.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            short[] reserve;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            [ConversionListField("Rows", "max_slice", true)]
            S_LSS_SLICEDT[] slice_data;
        }
    }
}
