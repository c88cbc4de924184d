/*
 * Describes the lambda-maximum and lambda-minimum lists of a native UV spectrum.
 * S_UVSPEC_LAMBDA_INFO holds two counts and two fixed ten-slot arrays of S_UVSPEC_LAMBDA
 * wavelength and intensity pairs. Each array's list attribute is paired with its own count field.
 * The whole block converts to PDALamdaInfo, each pair converts to PDALamdaDataInfo, and
 * S_PDA_PEAK_DATA nests the block by value.
 */
using System;
using System.Media;
using System.Runtime.InteropServices;

using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    using static NativeStructures;

    static partial class NativeStructures
    {
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(PDALamdaInfo))]
        public struct S_UVSPEC_LAMBDA_INFO : IConvertible
        {
            public static readonly Converter<S_UVSPEC_LAMBDA_INFO, PDALamdaInfo> Converter = new Converter<S_UVSPEC_LAMBDA_INFO, PDALamdaInfo>();


            /// <summary>
            /// Count of bytes to represent this structure.
            /// </summary>
            const int DefaultSize =
                2 +   // nLmaxCnts
                2 +   // nLminCnts
                (8 * 10) +   // lLamdaMaxList
                (8 * 10);    // lLamdaMinList

            static S_UVSPEC_LAMBDA_INFO()
            {
                Marshal.SizeOf(typeof(S_UVSPEC_LAMBDA_INFO));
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
            /// The two ushort counts take offsets 0–3, so s_Lmax starts at 4 with no padding. Each
            /// array is 10 × 8 = 80 bytes, giving 2 + 2 + 80 + 80 = 164.
            /// </summary>
            ushort nLmaxCnts;
            ushort nLminCnts;

            /// <summary>
            /// The list attribute pairs this array with nLmaxCnts, while the native layout reserves
            /// all 10 slots whatever that count holds; s_Lmin pairs with nLminCnts in the same way.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10), ConversionListField("LamdaMaxDataList", "nLmaxCnts")]
            S_UVSPEC_LAMBDA[] s_Lmax;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10), ConversionListField("LamdaMinDataList", "nLminCnts")]
            S_UVSPEC_LAMBDA[] s_Lmin;
        }


        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(PDALamdaDataInfo))]
        public struct S_UVSPEC_LAMBDA : IConvertible
        {
            public static readonly Converter<S_UVSPEC_LAMBDA, PDALamdaDataInfo> Converter = new Converter<S_UVSPEC_LAMBDA, PDALamdaDataInfo>();


            const int DefaultSize =
                4 +     // lwave
                4       // lIntensity
                ;

            static S_UVSPEC_LAMBDA()
            {
                Marshal.SizeOf(typeof(S_UVSPEC_LAMBDA));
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
            /// Two ints make 8 bytes with 4-byte alignment, which is why the enclosing lambda info
            /// needs no padding after its 4 bytes of counts.
            /// </summary>
            [ConversionField("Wavelength")]
            int lwave;

            [ConversionField("Intensity")]
            int lIntensity;
        }
    }
}
