/*
 * Describes one native peak record as a sequential, 8-byte-packed struct, so it can be marshaled
 * and then converted to and from LSSPeakData through the shared static Converter. Every field
 * carries an unnamed ConversionField attribute except reserve2 and reserve3, which only hold
 * space. S_PDA_PEAK_DATA nests this struct by value, and S_LSS_PEAK_TBL uses it as the element of
 * its inline peak array. Both of those types compute their own DefaultSize from this one's, so any
 * change to the field list here shifts their layouts too.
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
        [ConversionType(typeof(LSSPeakData))]
        public struct S_LSS_PEAK_DATA : IConvertible
        {
            public static readonly Converter<S_LSS_PEAK_DATA, LSSPeakData> Converter = new Converter<S_LSS_PEAK_DATA, LSSPeakData>();

            /// <summary>
            /// Totals 792 bytes, listing each field along with the padding that the Pack = 8 layout
            /// inserts. For example, reserve2 ends at offset 116, so 4 pad bytes push hUSP_s to
            /// 120; conc_calc_flag ends at 706, so 6 pad bytes push conc_pct to 712. The sum is a
            /// multiple of 8, so no tail padding follows. S_LSS_PEAK_TBL and S_PDA_PEAK_DATA read
            /// this constant when computing their sizes.
            /// </summary>
            internal const int DefaultSize =
                4 +         // flag
                4 +         // rt
                8 +         // area
                8 +         // area_ratio
                8 +         // height
                8 +         // height_ratio
                8 +         // h1
                8 +         // h2
                4 +         // t1
                4 +         // t2
                8 +         // ah
                2 +         // mass
                2 +         // type
                2 +         // pkt_err
                2 +         // peak_num
                4 +         // t5_s
                4 +         // t5_e
                4 +         // t10_s
                4 +         // t10_e
                4 +         // t50_s
                4 +         // t50_e
                4 +         // tUSP_s
                4 +         // tUSP_e
                (2 * 2) +   // reserve2
                4 +         // padding
                8 +         // hUSP_s
                8 +         // hUSP_e
                8 +         // fUSP_s
                8 +         // fUSP_e
                4 +         // tUserPlate_s
                4 +         // tUserPlate_e
                4 +         // tUserTailing_s
                4 +         // tUserTailing_e
                4 +         // tUserResolution_s
                4 +         // tUserResolution_e
                8 +         // conc
                2 +         // id_no
                2 +         // gr_no
                2 +         // aiConfidence
                2 +         // reserve3
                8 +         // area_pct
                8 +         // height_pct
                (16 * 2) +  // colchk_err_flag
                8 +         // k_prime
                (16 * 8) +  // number_theo_plate
                (16 * 8) +  // height_theo_plate
                8 +         // tailing_factor
                (16 * 8) +  // resolution
                8 +         // separation_factor
                8 +         // tailing_factor10
                8 +         // sim_index
                8 +         // relative_rt
                8 +         // tailing_factor_user
                4 +         // tUSP_infl_s
                4 +         // tUSP_infl_e
                8 +         // hUSP_infl_s
                8 +         // hUSP_infl_e
                2 +         // conc_calc_flag
                6 +         // padding
                8 +         // conc_pct
                8 +         // norm_conc
                8 +         // sn_ratio
                8 +         // noise
                8 +         // detect_limit
                8 +         // quant_limit
                8 +         // dPeakValley
                8 +         // dHeightValley
                8 +         // saturate_correct_factor
                4 +         // saturate_correct_wave
                4;          // saturate_correct_spc_time


            /// <summary>
            /// Calling Marshal.SizeOf makes the marshaler validate this layout when the type is
            /// first used; the value is discarded, and a rejected layout fails here as a
            /// TypeInitializationException.
            /// </summary>
            static S_LSS_PEAK_DATA()
            {
                Marshal.SizeOf(typeof(S_LSS_PEAK_DATA));
            }

            /// <summary>
            /// Both IConvertible members only hand this struct to the shared Converter; ConvertFrom
            /// also passes destinationObject, and what each returns comes from Converter.
            /// </summary>
            object IConvertible.ConvertTo()
            {
                return Converter.ConvertTo(this);
            }

            object IConvertible.ConvertFrom(object destinationObject)
            {
                return Converter.ConvertFrom(this, destinationObject);
            }

            [ConversionField()]
            uint flag;
            [ConversionField()]
            int rt;
            [ConversionField()]
            double area;
            [ConversionField()]
            double area_ratio;
            [ConversionField()]
            double height;
            [ConversionField()]
            double height_ratio;
            [ConversionField()]
            double h1;
            [ConversionField()]
            double h2;
            [ConversionField()]
            int t1;
            [ConversionField()]
            int t2;
            [ConversionField()]
            double ah;

            /// <summary>
            /// mass, type, pkt_err and peak_num are four 2-byte fields at offsets 72–79, so the
            /// following int t5_s starts aligned at 80.
            /// </summary>
            [ConversionField()]
            ushort mass;
            [ConversionField()]
            ushort type;
            [ConversionField()]
            ushort pkt_err;
            [ConversionField()]
            ushort peak_num;
            [ConversionField()]
            int t5_s;
            [ConversionField()]
            int t5_e;
            [ConversionField()]
            int t10_s;
            [ConversionField()]
            int t10_e;
            [ConversionField()]
            int t50_s;
            [ConversionField()]
            int t50_e;
            [ConversionField()]
            int tUSP_s;
            [ConversionField()]
            int tUSP_e;

            /// <summary>
            /// Two reserved shorts at offsets 112–115 with no conversion attribute; the ByValArray
            /// gives them a fixed 4 bytes in the native layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            short[] reserve2;
            /// <summary>
            /// Starts at offset 120, not 116, because Pack = 8 aligns this double to 8; that gap is
            /// the 4-byte padding counted in DefaultSize.
            /// </summary>
            [ConversionField()]
            double hUSP_s;
            [ConversionField()]
            double hUSP_e;
            [ConversionField()]
            double fUSP_s;
            [ConversionField()]
            double fUSP_e;
            [ConversionField()]
            int tUserPlate_s;
            [ConversionField()]
            int tUserPlate_e;
            [ConversionField()]
            int tUserTailing_s;
            [ConversionField()]
            int tUserTailing_e;
            [ConversionField()]
            int tUserResolution_s;
            [ConversionField()]
            int tUserResolution_e;
            [ConversionField()]
            double conc;
            /// <summary>
            /// id_no, gr_no, aiConfidence and reserve3 together fill the 8 bytes at 184–191, which
            /// keeps area_pct on an 8-byte boundary at 192.
            /// </summary>
            [ConversionField()]
            short id_no;
            [ConversionField()]
            short gr_no;
            [ConversionField()]
            short aiConfidence;
            short reserve3;

            [ConversionField()]
            double area_pct;
            [ConversionField()]
            double height_pct;

            /// <summary>
            /// An inline array of 16 ushorts, 32 bytes at 208–239. number_theo_plate,
            /// height_theo_plate and resolution below are each 16 inline doubles of 128 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            [ConversionField()]
            ushort[] colchk_err_flag;

            [ConversionField()]
            double k_prime;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            [ConversionField()]
            double[] number_theo_plate;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            [ConversionField()]
            double[] height_theo_plate;
            [ConversionField()]
            double tailing_factor;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            [ConversionField()]
            double[] resolution;

            [ConversionField()]
            double separation_factor;
            [ConversionField()]
            double tailing_factor10;
            [ConversionField()]
            double sim_index;
            [ConversionField()]
            double relative_rt;
            [ConversionField()]
            double tailing_factor_user;
            [ConversionField()]
            int tUSP_infl_s;
            [ConversionField()]
            int tUSP_infl_e;
            [ConversionField()]
            double hUSP_infl_s;
            [ConversionField()]
            double hUSP_infl_e;
            /// <summary>
            /// Ends at offset 706; the next double is aligned up to 712, and that gap is the 6-byte
            /// padding in DefaultSize.
            /// </summary>
            [ConversionField()]
            ushort conc_calc_flag;
            [ConversionField()]
            double conc_pct;
            [ConversionField()]
            double norm_conc;

            [ConversionField()]
            double sn_ratio;
            [ConversionField()]
            double noise;
            [ConversionField()]
            double detect_limit;
            [ConversionField()]
            double quant_limit;
            [ConversionField()]
            double dPeakValley;
            [ConversionField()]
            double dHeightValley;

            [ConversionField()]
            double saturate_correct_factor;
            [ConversionField()]
            int saturate_correct_wave;
            /// <summary>
            /// Ends at offset 792, the full DefaultSize, with no tail padding.
            /// </summary>
            [ConversionField()]
            int saturate_correct_spc_time;
        }
    }
}
