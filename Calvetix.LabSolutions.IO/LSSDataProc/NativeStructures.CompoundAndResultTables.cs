/*
 * Declares managed mirrors of LSSDataProc native memory layouts and adds string and date
 * properties to the sample info class. The layouts cover compound and grouping parameter tables,
 * calibration points, compound and grouping result tables, and calibration data info. Each type
 * uses sequential layout with fixed ByValArray lengths so Marshal can copy it to and from
 * unmanaged memory. ConversionType, ConversionField and ConversionListField attributes tell each
 * type's static Converter which members map onto its paired managed model. Table classes hold a
 * one-element row array that an attribute ties to a count field, and row structs forward
 * IConvertible calls to their own Converter.
 */
using System;
using System.Runtime.InteropServices;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// LSSDataProc用の構造体定義です。
    /// </summary>
    static partial class NativeStructures
    {
        public partial class S_LSS_SAMPLE_INFO : IConvertible
        {
            /// <summary>
            /// Exposes the byte buffer barcode as a string. The setter hands Tool.StringToBytes a
            /// byte count of 32, and the other text properties below follow the same pattern with
            /// their own counts.
            /// </summary>
            [ConversionField]
            string Barcode
            {
                get { return Tool.BytesToString(barcode); }
                set { barcode = Tool.StringToBytes(value, 32); }
            }

            /// <summary>
            /// Rebuilds a DateTime from the two 32-bit FILETIME halves, which are cast to int for
            /// Tool. Writing splits the value back into the halves through the helper below.
            /// </summary>
            [ConversionField]
            DateTime AnalysisDate
            {
                get { return Tool.FileTimeToDateTime((int)dwLowDateTime, (int)dwHighDateTime); }
                set { DateTimeToFileTime(value); }
            }
            /// <summary>
            /// Tool.DateTimeToFileTime fills int ref locals while the stored halves are uint, so
            /// the locals act as go-betweens. The (uint) casts keep the bit pattern in an unchecked
            /// context, so an int of -1 is stored as 4294967295.
            /// </summary>
            void DateTimeToFileTime(DateTime value)
            {
                var l = 0;
                var h = 0;

                Tool.DateTimeToFileTime(ref l, ref h, value);

                dwLowDateTime = (uint)l;
                dwHighDateTime = (uint)h;
            }

            [ConversionField]
            string TrayName
            {
                get { return Tool.BytesToString(tray_name); }
                set { tray_name = Tool.StringToBytes(value, 32); }
            }

            /// <summary>
            /// The vial number uses a count of 128 + 1 = 129 bytes, while each of the six parameter
            /// ID properties below uses 16.
            /// </summary>
            [ConversionField]
            string VialNumber
            {
                get { return Tool.BytesToString(szVialNum); }
                set { szVialNum = Tool.StringToBytes(value, 128 + 1); }
            }

            [ConversionField]
            string OrgInstumentParamID
            {
                get { return Tool.BytesToString(szOrgInstumentParamID); }
                set { szOrgInstumentParamID = Tool.StringToBytes(value, 16); }
            }

            [ConversionField]
            string OrgAnalysisParamID
            {
                get { return Tool.BytesToString(szOrgAnalysisParamID); }
                set { szOrgAnalysisParamID = Tool.StringToBytes(value, 16); }
            }

            [ConversionField]
            string OrgCalCurveParamID
            {
                get { return Tool.BytesToString(szOrgCalCurveParamID); }
                set { szOrgCalCurveParamID = Tool.StringToBytes(value, 16); }
            }

            [ConversionField]
            string InstumentParamID
            {
                get { return Tool.BytesToString(szInstumentParamID); }
                set { szInstumentParamID = Tool.StringToBytes(value, 16); }
            }

            [ConversionField]
            string AnalysisParamID
            {
                get { return Tool.BytesToString(szAnalysisParamID); }
                set { szAnalysisParamID = Tool.StringToBytes(value, 16); }
            }

            [ConversionField]
            string CalCurveParamID
            {
                get { return Tool.BytesToString(szCalCurveParamID); }
                set { szCalCurveParamID = Tool.StringToBytes(value, 16); }
            }

            /// <summary>
            /// Calling Marshal.SizeOf in the static constructor runs it on first use of the type. A
            /// layout that cannot be marshaled then fails there, as a TypeInitializationException,
            /// rather than at the first copy. Every type below repeats this step.
            /// </summary>
            static S_LSS_SAMPLE_INFO()
            {
                var size = Marshal.SizeOf(typeof(NativeStructures.S_LSS_SAMPLE_INFO));
            }
        }

        /// <summary>
        /// Compound table header. id_max sits at 0 and dwCodePage is aligned to 4–8. The 13
        /// reserved shorts reach 34, and padding to 40 gives the first row its 8-byte alignment. 40
        /// + 544 bytes for one S_LSS_COMPTBL gives DefaultSize 584.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(LSSCompoundTable))]
        public class S_LSS_COMPTBL_PARAM
        {
            /// <summary>
            /// id_max carries no ConversionField of its own; the ConversionListField on comp_tbl
            /// names it as the field paired with the Rows list.
            /// </summary>
            short id_max;
            /// <summary>
            /// Mapped to the model member named CodePage rather than by its own field name.
            /// </summary>
            [ConversionField("CodePage")]
            uint dwCodePage;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
            short[] reserve1;
            /// <summary>
            /// SizeConst = 1 reserves room for exactly one row inline. The attribute links this
            /// array to the Rows list of LSSCompoundTable together with id_max.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            [ConversionListField("Rows", "id_max", true)]
            S_LSS_COMPTBL[] comp_tbl;

            public static readonly NativeStructures.Converter<NativeStructures.S_LSS_COMPTBL_PARAM, LSSCompoundTable> Converter =
                new NativeStructures.Converter<NativeStructures.S_LSS_COMPTBL_PARAM, LSSCompoundTable>();

            const int DefaultSize = 584; // 定義書より算出
            static S_LSS_COMPTBL_PARAM()
            {
                var size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(NativeStructures.S_LSS_COMPTBL_PARAM));
            }
        }

        /// <summary>
        /// One compound row laid out with Pack 8. The leading scalars fill 0–56, so
        /// recovery_blank_conc lands at 56 with no padding. name and unit run 64–200 and conc's 64
        /// floats run 200–456. Padding pushes start_wave to 468 and f3 to 480, and f0 ends at 512.
        /// nStd_id takes 512–514 and peak_coeff realigns to 520. fRetIndex ends at 540, and padding
        /// rounds the total to 544.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(LSSCompoundTable.Row))]
        public struct S_LSS_COMPTBL : IConvertible
        {
            [ConversionField]
            short id_no;
            [ConversionField]
            short type;
            [ConversionField]
            short is_grno;
            [ConversionField]
            short is_idno;
            [ConversionField]
            short group_no;
            [ConversionField]
            ushort mass;
            [ConversionField]
            int rt;
            [ConversionField]
            int start_ptime;
            [ConversionField]
            int end_ptime;
            [ConversionField]
            float pk_width;
            [ConversionField]
            float bs_drift;
            [ConversionField]
            float pk_slope;
            [ConversionField]
            short tp_flag;
            [ConversionField]
            short wb_flag;
            [ConversionField]
            short multi_peak_identify;
            [ConversionField]
            short min_si;
            [ConversionField]
            int band;

            [ConversionField]
            short calc_by;
            [ConversionField]
            short function;
            [ConversionField]
            short weighted_regression;
            [ConversionField]
            short zero_through;
            [ConversionField]
            double recovery_blank_conc;
            /// <summary>
            /// name and unit are raw byte buffers with no ConversionField, so the attribute-driven
            /// mapping does not carry them.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            byte[] name;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            byte[] unit;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            [ConversionField]
            float[] conc;
            [ConversionField]
            float additive;
            [ConversionField]
            short channel;
            [ConversionField]
            short peak_select;
            [ConversionField]
            short std_spc_flag;
            [ConversionField]
            int start_wave;
            [ConversionField]
            int end_wave;
            [ConversionField]
            double f3;
            [ConversionField]
            double f2;
            [ConversionField]
            double f1;
            [ConversionField]
            double f0;

            [ConversionField]
            short nStd_id;
            [ConversionField]
            double peak_coeff;
            [ConversionField]
            double factor_k;
            [ConversionField]
            float fRetIndex;

            public static readonly NativeStructures.Converter<NativeStructures.S_LSS_COMPTBL, LSSCompoundTable.Row> Converter =
                new NativeStructures.Converter<NativeStructures.S_LSS_COMPTBL, LSSCompoundTable.Row>();

            const int DefaultSize = 544; // 定義書より算出
            static S_LSS_COMPTBL()
            {
                var size = Marshal.SizeOf(typeof(NativeStructures.S_LSS_COMPTBL));
            }

            /// <summary>
            /// Both methods are explicit interface implementations, reachable only through
            /// IConvertible. ConvertTo passes null as the destination object, while ConvertFrom
            /// hands the caller's destination on to the converter.
            /// </summary>
            object IConvertible.ConvertTo()
            {
                return Converter.ConvertTo(this, null);
            }

            object IConvertible.ConvertFrom(object destinationObject)
            {
                return Converter.ConvertFrom(this, destinationObject);
            }
        }

        /// <summary>
        /// Grouping table header. group_max, targ_max and is_max take 0–6, and dwCodePage aligns to
        /// 8–12. The 11 reserved shorts reach 34, and padding to 40 places the 488-byte row, so 40
        /// + 488 = 528.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(LSSGroupingTableParam))]
        public class S_LSS_GROUPTBL_PARAM
        {
            /// <summary>
            /// group_max is left unmarked; the row array's ConversionListField names it instead.
            /// </summary>
            short group_max;
            [ConversionField]
            short targ_max;
            [ConversionField]
            short is_max;
            [ConversionField("CodePage")]
            uint dwCodePage;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
            public short[] reserve1;
            /// <summary>
            /// The single inline slot is tied to the Rows list of LSSGroupingTableParam through
            /// group_max, as in the compound table header.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            [ConversionListField("Rows", "group_max", true)]
            S_LSS_GROUPTBL[] group_tbl;

            static readonly int DefaultSize = 528; // 定義書より算出
            public static readonly NativeStructures.Converter<NativeStructures.S_LSS_GROUPTBL_PARAM, LSSGroupingTableParam> Converter =
                new NativeStructures.Converter<NativeStructures.S_LSS_GROUPTBL_PARAM, LSSGroupingTableParam>();
            static S_LSS_GROUPTBL_PARAM()
            {
                var size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(NativeStructures.S_LSS_GROUPTBL_PARAM));
            }
        }

        /// <summary>
        /// One grouping row. Nine control shorts and three reserved shorts fill 0–24, name and unit
        /// take 24–160, and conc takes 160–416. recovery_blank_conc sits at 416, additive at 424
        /// and channel at 428–430. f3 realigns to 432 and f0 ends at 464. reserve2 ends at 482, and
        /// padding rounds the total to 488.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(LSSGroupingTableParam.Row))]
        public struct S_LSS_GROUPTBL : IConvertible
        {
            [ConversionField]
            short group_no;
            [ConversionField]
            short type;
            [ConversionField]
            short make_calcurve;
            [ConversionField]
            short is_grno;
            [ConversionField]
            short is_idno;

            [ConversionField]
            short calc_by;
            [ConversionField]
            short function;
            [ConversionField]
            short weighted_regression;
            [ConversionField]
            short zero_through;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            short[] reserve1;

            /// <summary>
            /// These char arrays use the struct's default CharSet.Ansi, so each ByValArray element
            /// marshals as one byte. That keeps name and unit at 128 and 8 bytes and the row at
            /// 488; as two-byte characters, the row would grow by 136 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            char[] name;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            char[] unit;
            /// <summary>
            /// conc is mapped as a whole 64-element array, while name and unit above carry no
            /// ConversionField.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            [ConversionField]
            float[] conc;
            [ConversionField]
            double recovery_blank_conc;
            [ConversionField]
            float additive;
            [ConversionField]
            short channel;

            [ConversionField]
            double f3;
            [ConversionField]
            double f2;
            [ConversionField]
            double f1;
            [ConversionField]
            double f0;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            short[] reserve2;

            const int DefaultSize = 488; // 定義書より算出
            public static readonly NativeStructures.Converter<NativeStructures.S_LSS_GROUPTBL, LSSGroupingTableParam.Row> Converter =
                new NativeStructures.Converter<NativeStructures.S_LSS_GROUPTBL, LSSGroupingTableParam.Row>();
            static S_LSS_GROUPTBL()
            {
                var size = Marshal.SizeOf(typeof(S_LSS_GROUPTBL));
            }

            object IConvertible.ConvertTo()
            {
                return Converter.ConvertTo(this, null);
            }

            object IConvertible.ConvertFrom(object destinationObject)
            {
                return Converter.ConvertFrom(this, destinationObject);
            }
        }

        /// <summary>
        /// Calibration point laid out as 48 bytes. Three shorts take 0–6 and the floats sit at 8,
        /// 12 and 16. data realigns to 24, data_is sits at 32, offset_correct takes 40–42, and
        /// padding rounds to 48. Unlike the row structs, it does not implement IConvertible, so
        /// conversion goes through its public Converter.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(LSSCalibPoint))]
        public struct S_CR_CAL_POINT
        {
            [ConversionField]
            short de_flag;
            [ConversionField]
            short id_no;
            [ConversionField]
            short level_no;
            [ConversionField]
            float smpl_amount;
            [ConversionField]
            float conc;

            [ConversionField]
            float conc_is;
            [ConversionField]
            double data;
            [ConversionField]
            double data_is;
            [ConversionField]
            short offset_correct;

            public static readonly NativeStructures.Converter<NativeStructures.S_CR_CAL_POINT, LSSCalibPoint> Converter =
                new NativeStructures.Converter<NativeStructures.S_CR_CAL_POINT, LSSCalibPoint>();

            const int DefaultSize = 48; // 定義書より算出
            static S_CR_CAL_POINT()
            {
                var size = Marshal.SizeOf(typeof(NativeStructures.S_CR_CAL_POINT));
            }
        }

        /// <summary>
        /// Compound result row, 232 bytes. The identifier, table-number, error and flag fields and
        /// rt end at 40, and reserve1 takes 40–48. conc, area and height take 48–72, and channel
        /// and reserve2 run to 80. custom_param takes 80–160 and conc_calc_flag 160–162. Padding
        /// then puts dCurrentRF at 168, dDeviation ends at 200, and reserve3's 16 shorts end at
        /// 232.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(LSSCompoundResultTable.Row))]
        public struct S_LSS_QUR_LIST : IConvertible
        {
            [ConversionField]
            short pk_type;
            [ConversionField]
            short id_no;
            [ConversionField]
            ushort pk_tblno;
            /// <summary>
            /// ind_tblno and ind_tblno_ratio are five-element ushort arrays mapped as whole arrays;
            /// they take 6–16 and 16–26.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            [ConversionField]
            ushort[] ind_tblno;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            [ConversionField]
            ushort[] ind_tblno_ratio;

            [ConversionField]
            short calculated_si;
            [ConversionField]
            short group_no;
            [ConversionField]
            short id_error;
            [ConversionField]
            short qu_error;
            [ConversionField]
            short recovery;
            [ConversionField]
            int rt;

            /// <summary>
            /// The reserve arrays carry no ConversionField, so only the marshaled layout sees them.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            short[] reserve1;
            [ConversionField]
            double conc;
            [ConversionField]
            double area;
            [ConversionField]
            double height;
            [ConversionField]
            short channel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            short[] reserve2;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            [ConversionField]
            double[] custom_param;
            [ConversionField]
            ushort conc_calc_flag;
            [ConversionField]
            double dCurrentRF;
            [ConversionField]
            double dAccuracy;
            [ConversionField]
            double dPerDev;

            [ConversionField]
            double dDeviation;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            short[] reserve3;

            public static readonly NativeStructures.Converter<NativeStructures.S_LSS_QUR_LIST, LSSCompoundResultTable.Row> Converter =
                new NativeStructures.Converter<NativeStructures.S_LSS_QUR_LIST, LSSCompoundResultTable.Row>();

            const int DefaultSize = 232; // 定義書より算出
            static S_LSS_QUR_LIST()
            {
                var size = Marshal.SizeOf(typeof(NativeStructures.S_LSS_QUR_LIST));
            }

            object IConvertible.ConvertTo()
            {
                return Converter.ConvertTo(this, null);
            }

            object IConvertible.ConvertFrom(object destinationObject)
            {
                return Converter.ConvertFrom(this, destinationObject);
            }
        }

        /// <summary>
        /// Pack 4 caps field alignment at 4. The header fields end at 1344, which is already a
        /// multiple of 8, so the row sits where Pack 8 would put it and the total is 1344 + 232 =
        /// 1576.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        [ConversionType(typeof(LSSCompoundResultTable))]
        public class S_LSS_QUR_TABLE
        {
            /// <summary>
            /// The row count field, again unmarked and named by the list attribute on qur_list.
            /// </summary>
            short id_max;
            [ConversionField]
            short peak_identify;
            [ConversionField]
            short peak_quaitity;
            [ConversionField]
            short tent_peaks;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
            short[] reserve;
            /// <summary>
            /// custom_param_title is a 1280-byte raw buffer from 64 to 1344 with no
            /// ConversionField, so the mapping does not carry it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1280)]
            byte[] custom_param_title;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            [ConversionListField("Rows", "id_max", true)]
            S_LSS_QUR_LIST[] qur_list;

            const int DefaultSize = 1576; // 定義書より算出
            public static readonly NativeStructures.Converter<NativeStructures.S_LSS_QUR_TABLE, LSSCompoundResultTable> Converter =
                new NativeStructures.Converter<NativeStructures.S_LSS_QUR_TABLE, LSSCompoundResultTable>();
            static S_LSS_QUR_TABLE()
            {
                var size = Marshal.SizeOf(typeof(NativeStructures.S_LSS_QUR_TABLE));
            }
        }

        /// <summary>
        /// Grouping result header. Three shorts and 29 reserved shorts fill exactly 64 bytes, so
        /// the single 96-byte S_LSS_GRR_LIST row follows with no padding: 64 + 96 = 160.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(LSSGroupingResultTable))]
        public class S_LSS_GRR_TABLE
        {
            short group_max;
            [ConversionField]
            short peak_quaitity;
            [ConversionField]
            short nVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 29)]
            short[] reserve;
            /// <summary>
            /// The array is named qur_list here too, but it holds S_LSS_GRR_LIST rows and is linked
            /// to group_max.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            [ConversionListField("Rows", "group_max", true)]
            S_LSS_GRR_LIST[] qur_list;

            const int DefaultSize = 160; // 定義書より算出
            public static readonly NativeStructures.Converter<NativeStructures.S_LSS_GRR_TABLE, LSSGroupingResultTable> Converter =
                new NativeStructures.Converter<NativeStructures.S_LSS_GRR_TABLE, LSSGroupingResultTable>();
            static S_LSS_GRR_TABLE()
            {
                var size = Marshal.SizeOf(typeof(NativeStructures.S_LSS_GRR_TABLE));
            }
        }

        /// <summary>
        /// Grouping result row, 96 bytes. The four shorts and reserve1 fill 0–16, the seven doubles
        /// take 16–72, and conc_calc_flag takes 72–74. recovery realigns to 76–80, channel takes
        /// 80–82 and reserve2 82–90, with padding to 96. Its fields are public, unlike those of the
        /// other row structs.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(LSSGroupingResultTable.Row))]
        public struct S_LSS_GRR_LIST : IConvertible
        {
            [ConversionField]
            public short group_no;
            [ConversionField]
            public short pk_type;
            [ConversionField]
            public short group_error;
            [ConversionField]
            public short make_calcurve;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public short[] reserve1;

            [ConversionField]
            public double total_area;
            [ConversionField]
            public double total_height;
            [ConversionField]
            public double total_conc;
            [ConversionField]
            public double area_pct;
            [ConversionField]
            public double height_pct;

            [ConversionField]
            public double dAccuracy;
            [ConversionField]
            public double dPerDev;
            /// <summary>
            /// This ushort ends at 74, which is why the int recovery after it starts at 76 rather
            /// than 74.
            /// </summary>
            [ConversionField]
            public ushort conc_calc_flag;
            [ConversionField]
            public int recovery;
            [ConversionField]
            public short channel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public short[] reserve2;

            public static readonly NativeStructures.Converter<NativeStructures.S_LSS_GRR_LIST, LSSGroupingResultTable.Row> Converter =
                new NativeStructures.Converter<NativeStructures.S_LSS_GRR_LIST, LSSGroupingResultTable.Row>();

            const int DefaultSize = 96; // 定義書より算出
            static S_LSS_GRR_LIST()
            {
                var size = Marshal.SizeOf(typeof(NativeStructures.S_LSS_GRR_LIST));
            }

            object IConvertible.ConvertTo()
            {
                return Converter.ConvertTo(this, null);
            }

            object IConvertible.ConvertFrom(object destinationObject)
            {
                return Converter.ConvertFrom(this, destinationObject);
            }
        }

        /// <summary>
        /// Calibration data info. lSize and nVersion are followed by three reserved shorts. The
        /// nested property and sample structures are each marked ConversionField as whole members.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(LSSCalibDataInfo))]
        public class S_LSS_CAL_DATINFO
        {
            [ConversionField]
            int lSize;
            [ConversionField]
            short nVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            short[] nReserve;

            [ConversionField]
            S_LSS_FILEPROPERTY FileProperty;
            [ConversionField]
            S_LSS_SAMPLE_INFO SampleInfo;
            [ConversionField]
            S_LSS_SAMPLE_INFO_FILE SampleInfoFile;
            [ConversionField]
            S_LSS_SAMPLE_INFO_OPTION SampleInfoOption;
            [ConversionField]
            S_LSS_DATAFILEPROPERTY DataFileProperty;
            /// <summary>
            /// szExtendedInfo is a 256-byte raw buffer with no ConversionField, so it is not
            /// mapped.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            byte[] szExtendedInfo;

            /// <summary>
            /// szComment is declared one byte long inline. The Comment property wraps it, and that
            /// property's ConversionField names szComment as the mapped member.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            byte[] szComment;
            [ConversionField("szComment")]
            string Comment
            {
                get { return Tool.BytesToString(szComment); }
                // The setter passes a count of 1 to Tool.StringToBytes, matching the one-element
                // declaration above.
                set { szComment = Tool.StringToBytes(value, 1); }
            }

            /// <summary>
            /// Unlike the other types' size values, this constant is public.
            /// </summary>
            public const int DefaultSize = 6276;
            public static readonly NativeStructures.Converter<NativeStructures.S_LSS_CAL_DATINFO, LSSCalibDataInfo> Converter =
                new NativeStructures.Converter<NativeStructures.S_LSS_CAL_DATINFO, LSSCalibDataInfo>();
            static S_LSS_CAL_DATINFO()
            {
                var size = Marshal.SizeOf(typeof(NativeStructures.S_LSS_CAL_DATINFO));
            }
        }
    }
}
