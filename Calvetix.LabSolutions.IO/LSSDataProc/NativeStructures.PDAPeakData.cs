/*
 * Describes a native PDA peak record: a full S_LSS_PEAK_DATA nested by value, twelve purity and
 * similarity doubles, and an S_UVSPEC_LAMBDA_INFO block. It converts to PDAPeakTableData through
 * the shared static Converter. Because the nested peak record comes first, its size fixes the
 * offset of every field after it.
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
        [ConversionType(typeof(PDAPeakTableData))]
        public struct S_PDA_PEAK_DATA : IConvertible
        {
            public static readonly Converter<S_PDA_PEAK_DATA, PDAPeakTableData> Converter = new Converter<S_PDA_PEAK_DATA, PDAPeakTableData>();

            /// <summary>
            /// Count of bytes to represent this structure.
            /// </summary>
            const int DefaultSize =
                S_LSS_PEAK_DATA.DefaultSize +   // peak_data
                8 +       // min_purity_index
                8 +       // purity_index
                8 +       // sim_pt_threshold
                8 +       // dPurityIndex3pt
                8 +       // dSim3pt
                8 +       // d3ptThreshold
                8 +       // dPurityIndexM
                8 +       // dSimM
                8 +       // dMThreshold
                8 +       // dPurityIndexP
                8 +       // dSimP
                8 +       // dPThreshold
                164 +     // LambdaInfo
                4;        // padding

            static S_PDA_PEAK_DATA()
            {
                Marshal.SizeOf(typeof(S_PDA_PEAK_DATA));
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
            /// Occupies offsets 0–791, the 792 bytes of S_LSS_PEAK_DATA.DefaultSize; the twelve
            /// doubles below then run from 792 to 887.
            /// </summary>
            [ConversionField()]
            S_LSS_PEAK_DATA peak_data;

            [ConversionField()]
            double min_purity_index;
            [ConversionField()]
            double purity_index;
            [ConversionField()]
            double sim_pt_threshold;
            [ConversionField()]
            double _3pt_purity_index;
            [ConversionField()]
            double _3pt_sim;
            [ConversionField()]
            double _3pt_threshold;
            [ConversionField()]
            double upslope_purity_index;
            [ConversionField()]
            double upslope_sim;
            [ConversionField()]
            double upslope_theshold;
            [ConversionField()]
            double downslope_purity_index;
            [ConversionField()]
            double downslope_sim;
            [ConversionField()]
            double downslope_theshold;


            /// <summary>
            /// Starts at offset 888 and takes 164 bytes; its members need only 4-byte alignment, so
            /// it ends at 1052. Four bytes of tail padding then round the struct to 1056, a
            /// multiple of its 8-byte alignment, which is the DefaultSize.
            /// </summary>
            [ConversionField("PdaLamdaInfo")]
            S_UVSPEC_LAMBDA_INFO LInfo;
        };
    }
}
