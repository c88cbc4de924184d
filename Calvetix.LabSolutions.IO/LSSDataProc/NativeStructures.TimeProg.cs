/*
 * Describes one native time-program step (time, value and code, padded to 16 bytes) and converts
 * it to TimeProg through the shared static Converter.
 */
using System;
using System.Media;
using System.Runtime.InteropServices;

using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    using static NativeStructures;
    static partial class NativeStructures
    {
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(TimeProg))]
        public struct S_LSS_PPTIMEPROG : IConvertible
        {
            public static readonly Converter<S_LSS_PPTIMEPROG, TimeProg> Converter = new Converter<S_LSS_PPTIMEPROG, TimeProg>();

            /// <summary>
            /// Maximum bytes of the structure.
            /// </summary>
            const int DefaultSize =
                4 +     // time
                4 +     // data
                2 +     // code
                6;      // reserve

            static S_LSS_PPTIMEPROG()
            {
                Marshal.SizeOf(typeof(S_LSS_PPTIMEPROG));
            }

            /// <summary>
            /// Both IConvertible members only forward to Converter; ConvertFrom also passes
            /// destinationObject.
            /// </summary>
            object IConvertible.ConvertTo()
            {
                return Converter.ConvertTo(this);
            }

            object IConvertible.ConvertFrom(object destinationObject)
            {
                return Converter.ConvertFrom(this, destinationObject);
            }

            [ConversionField("Time")]
            int time;

            [ConversionField("Data")]
            float data;

            /// <summary>
            /// code ends at offset 10, and the three reserved shorts fill offsets 10–15. That makes
            /// the 16 bytes of DefaultSize with no implicit padding and keeps array elements
            /// aligned.
            /// </summary>
            [ConversionField("Code")]
            ushort code;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            short[] reserve;

        }
    }
}
