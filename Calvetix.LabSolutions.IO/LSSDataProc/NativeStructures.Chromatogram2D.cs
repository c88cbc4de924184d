/*
 * Mirrors a native two-dimensional chromatogram record for marshaling and pairs its fields,
 * through conversion attributes and the shared static Converter, with LSSChromatogramObject. Two
 * unmanaged buffers hang off the record: an intensity list and a saturation list, each paired by
 * its attribute with dwTotalPoints. The IAllocatable Free releases both buffers and clears their
 * pointers, so a second Free does nothing.
 */
using System;
using System.Runtime.InteropServices;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// <para>Memory structures of LSSDataProc.dll and related exported .dll.</para>
    /// </summary>
    static partial class NativeStructures
    {
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(LSSChromatogramObject))]
        public class S_2DCHROM : IAllocatable
        {
            public static readonly Converter<S_2DCHROM, LSSChromatogramObject> Converter = new Converter<S_2DCHROM, LSSChromatogramObject>();

            /// <summary>
            /// Count of bytes to represent this structure.
            /// </summary>
            static readonly int DefaultSize = Environment.Is64BitProcess ? 80 : 72;

            /// <summary>
            /// Marshal.SizeOf throws for a type it cannot lay out, so any layout error surfaces on
            /// first use as a TypeInitializationException; the result itself is dropped. With Pack
            /// = 8 the fields up to nOffset fill 64 bytes. The two pointers then add 16 bytes in a
            /// 64-bit process or 8 in a 32-bit one, giving the 80 or 72 held in DefaultSize.
            /// </summary>
            static S_2DCHROM()
            {
                Marshal.SizeOf(typeof(S_2DCHROM));
            }

            ushort wDetectorID;

            [ConversionField("Type")]
            short nChromType;

            [ConversionField("ProcFlag")]
            short nProcFlag;

            [ConversionField("LSSChannnerlNumber")]
            ushort wMass;

            [ConversionField("Range")]
            short nRange;

            [ConversionField("Group")]
            short nGroup;

            [ConversionField("Wave")]
            float fWave;

            [ConversionField("Interval")]
            uint dwInterval;

            [ConversionField("TotalPoints")]
            uint dwTotalPoints;

            [ConversionField("StartPoint")]
            uint dwStartPoint;

            [ConversionField("EndPoint")]
            uint dwEndPoint;

            [ConversionField("StartRT")]
            int lStartRT;

            [ConversionField("EndRT")]
            int lEndRT;

            [ConversionField("MaxInt")]
            double dMaxInt;

            [ConversionField("MinInt")]
            double dMinInt;

            [ConversionField("Factor")]
            short nFactor;

            /// <summary>
            /// Fills offsets 58–59 after nFactor, so nOffset lies at offset 60 and the pointers
            /// start at 64.
            /// </summary>
            short nReserve;                 /* パディング領域 */

            [ConversionField("Offset")]
            int nOffset;

            /// <summary>
            /// 二次元データXIC
            /// </summary>
            [ConversionPointerField("ChromList", "dwTotalPoints", typeof(double))]
            IntPtr pdChromInt;

            [ConversionPointerField("SaturateList", "dwTotalPoints", typeof(byte))]
            IntPtr pbySaturate;

            /// <summary>
            /// Precondition: each non-zero pointer must come from the COM task allocator, because
            /// FreeCoTaskMem is what releases it. Zeroing each pointer after release keeps a
            /// repeated Free from releasing the same block twice.
            /// </summary>
            void IAllocatable.Free()
            {
                if (pdChromInt != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(pdChromInt);
                    pdChromInt = IntPtr.Zero;
                }
                if (pbySaturate != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(pbySaturate);
                    pbySaturate = IntPtr.Zero;
                }
            }
        }
    }
}
