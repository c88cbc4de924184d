/*
 * Describes the native peak-pick program: a step count, two fixed 1000-entry tables, and an inline
 * S_LSS_PPTIMEPROG array declared with one element. It converts to TimeProgList, and the array's
 * Rows list attribute is paired with step_total.
 */
using System;
using System.Media;
using System.Runtime.InteropServices;

using Calvetix.LabSolutions.IO.Generic.Param;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    using static NativeStructures;
    static partial class NativeStructures
    {
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(TimeProgList))]
        public class S_LSS_PEAKPICKPROG
        {
            public static readonly Converter<S_LSS_PEAKPICKPROG, TimeProgList> Converter = new Converter<S_LSS_PEAKPICKPROG, TimeProgList>();


            /// <summary>
            /// The initial bytecount to represent this structure,
            /// before the information is set to this object.
            /// </summary>
            const int DefaultSize =
                2 +                 // step_total
                6 +                 // reserve
                (1000 * 2) +        // TimeStep
                (1000 * 2) +        // Index
                (1 * 16);           // lpTimeProg
            static S_LSS_PEAKPICKPROG()
            {
                Marshal.SizeOf(typeof(S_LSS_PEAKPICKPROG));
            }

            ushort step_total;
            /// <summary>
            /// Six reserved bytes after the 2-byte step_total bring time_step to offset 8.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            short[] reserve;

            /// <summary>
            /// time_step fills offsets 8–2007 and index fills 2008–4007. The one-step array then
            /// starts at 4008, which is already aligned, so the structure is 4024 bytes, matching
            /// DefaultSize.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
            [ConversionField("TimeStep")]
            short[] time_step;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
            [ConversionField("Index")]
            ushort[] index;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            [ConversionListField("Rows", "step_total", true)]
            S_LSS_PPTIMEPROG[] time_prog;
        }
    }
}
