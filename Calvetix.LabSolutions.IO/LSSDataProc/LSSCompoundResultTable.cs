/*
 * Holds a compound result table: table-wide settings, ten custom parameter titles, and a list of
 * rows with per-compound identification and quantitation values. NativeStructures conversion
 * attributes pair members with names, and the row list's attribute refers to id_max, which is
 * derived from the row count. Clone gives a copy that shares no arrays or rows with the original.
 * ClearCustomParameter resets titles and row values together. Both Compare methods return true
 * when something differs, not when the tables are equal.
 */
namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    using Calvetix.LabSolutions.IO;
    using System;
    using System.Linq;

    [NativeStructures.ConversionXmlType("CompoundResults")]
    public class LSSCompoundResultTable
    {
        /// <summary>
        /// Length of each row's ind_tblno and ind_tblno_ratio arrays, also passed as the last
        /// argument of their array attributes.
        /// </summary>
        private const int MaxIdentPeakCount = 5;
        private const int MaxCustomParamCount = 10;

        /// <summary>
        /// Titles start as empty strings rather than null; table Compare calls Equals on each
        /// title.
        /// </summary>
        public LSSCompoundResultTable()
        {
            this.custom_param_title = Enumerable.Repeat("", LSSCompoundResultTable.MaxCustomParamCount).ToArray();
            this.Rows = new System.Collections.Generic.List<Row>();
        }

        /// <summary>
        /// Computed from Rows.Count on every read, so it always matches the list; the Rows
        /// attribute names this property.
        /// </summary>
        public short id_max
        {
            get
            {
                return (short)this.Rows.Count;
            }
        }

        [NativeStructures.ConversionXmlElement("pk_id")]
        public short peak_identify { get; set; }

        [NativeStructures.ConversionXmlElement("pk_qu")]
        public short peak_quaitity { get; set; }

        [NativeStructures.ConversionXmlElement("tent_pk")]
        public short tent_peaks { get; set; }

        /// <summary>
        /// The private setter means the array is replaced only by the constructor, Clone and
        /// ClearCustomParameter.
        /// </summary>
        [NativeStructures.ConversionXmlArray("cus_p_t{0}", 1, MaxCustomParamCount)]
        public string[] custom_param_title { get; private set; }

        [NativeStructures.ConversionXmlList("COMPLIST", "No", 1, "id_max")]
        public System.Collections.Generic.IList<Row> Rows { get; private set; }

        /// <summary>
        /// One compound's result record; its three arrays have fixed lengths and are allocated in
        /// the constructor.
        /// </summary>
        [NativeStructures.ConversionXmlType("COMPLIST")]
        public class Row
        {
            [NativeStructures.ConversionXmlElement("pk_type")]
            public short pk_type { get; set; }

            [NativeStructures.ConversionXmlElement("id_n")]
            public short id_no { get; set; }

            [NativeStructures.ConversionXmlElement("pk_tbln")]
            public ushort pk_tblno { get; set; }

            [NativeStructures.ConversionXmlArray("ind_tbln{0}", 1, MaxIdentPeakCount)]
            public ushort[] ind_tblno { get; private set; }

            [NativeStructures.ConversionXmlArray("ind_tbln_r{0}", 1, MaxIdentPeakCount)]
            public ushort[] ind_tblno_ratio { get; private set; }

            [NativeStructures.ConversionXmlElement("cal_si")]
            public short calculated_si { get; set; }

            [NativeStructures.ConversionXmlElement("gr_n")]
            public short group_no { get; set; }

            [NativeStructures.ConversionXmlElement("id_er")]
            public short id_error { get; set; }

            [NativeStructures.ConversionXmlElement("qu_er")]
            public short qu_error { get; set; }

            [NativeStructures.ConversionXmlElement("rec")]
            public short recovery { get; set; }

            [NativeStructures.ConversionXmlElement("rt")]
            public int rt { get; set; }

            [NativeStructures.ConversionXmlElement("c")]
            public double conc { get; set; }

            [NativeStructures.ConversionXmlElement("a")]
            public double area { get; set; }

            [NativeStructures.ConversionXmlElement("ht")]
            public double height { get; set; }

            [NativeStructures.ConversionXmlElement("ch")]
            public short channel { get; set; }

            [NativeStructures.ConversionXmlArray("cus_p{0}", 1, MaxCustomParamCount)]
            public double[] custom_param { get; private set; }

            [NativeStructures.ConversionXmlElement("c_cal_f")]
            public ushort conc_calc_flag { get; set; }

            [NativeStructures.ConversionXmlElement("CurRF")]
            public double dCurrentRF { get; set; }

            [NativeStructures.ConversionXmlElement("Acc")]
            public double dAccuracy { get; set; }

            [NativeStructures.ConversionXmlElement("PerDev")]
            public double dPerDev { get; set; }

            [NativeStructures.ConversionXmlElement("Dev")]
            public double dDeviation { get; set; }

            /// <summary>
            /// RSDConc and RSDArea carry no conversion attribute and stay null until set from
            /// within the assembly; ClearRSD sets both back to null.
            /// </summary>
            public double? RSDConc { get; internal set; }

            public double? RSDArea { get; internal set; }

            public Row()
            {
                this.ind_tblno = new ushort[MaxIdentPeakCount];
                this.ind_tblno_ratio = new ushort[MaxIdentPeakCount];
                this.custom_param = new double[MaxCustomParamCount];
            }

            /// <summary>
            /// MemberwiseClone copies the value members, and the arrays are copied with ToArray, so
            /// editing an array on one row leaves the other row unchanged.
            /// </summary>
            internal Row Clone()
            {
                var clone = (Row)this.MemberwiseClone();

                clone.ind_tblno = this.ind_tblno.ToArray();
                clone.ind_tblno_ratio = this.ind_tblno_ratio.ToArray();
                clone.custom_param = this.custom_param.ToArray();

                return clone;
            }

            /// <summary>
            /// Replaces the array instead of zeroing it, so an array obtained earlier from this row
            /// keeps its old values.
            /// </summary>
            public void ClearCustomParam()
            {
                this.custom_param = new double[MaxCustomParamCount];
            }

            /// <summary>
            /// Returns true when this row differs from row, and false only when every field and
            /// array element is equal. Doubles are compared with !=, so a NaN on either side makes
            /// the rows differ.
            /// </summary>
            public bool Compare(Row row)
            {
                if ((this.pk_type != row.pk_type) ||
                    (this.id_no != row.id_no) ||
                    (this.pk_tblno != row.pk_tblno) ||
                    (this.calculated_si != row.calculated_si) ||
                    (this.group_no != row.group_no) ||
                    (this.id_error != row.id_error) ||
                    (this.qu_error != row.qu_error) ||
                    (this.recovery != row.recovery) ||
                    (this.rt != row.rt) ||
                    (this.conc != row.conc) ||
                    (this.area != row.area) ||
                    (this.height != row.height) ||
                    (this.channel != row.channel) ||
                    (this.conc_calc_flag != row.conc_calc_flag) ||
                    (this.dCurrentRF != row.dCurrentRF) ||
                    (this.dAccuracy != row.dAccuracy) ||
                    (this.dPerDev != row.dPerDev) ||
                    (this.dDeviation != row.dDeviation) ||
                    (this.RSDConc != row.RSDConc) ||
                    (this.RSDArea != row.RSDArea))
                {
                    return true;
                }

                // This length check guards the two element loops that follow.
                if ((this.ind_tblno.Count() != row.ind_tblno.Count()) ||
                    (this.ind_tblno_ratio.Count() != row.ind_tblno_ratio.Count()))
                {
                    return true;
                }

                for (int i = 0; i < this.ind_tblno.Count(); i++)
                {
                    if (this.ind_tblno[i] != row.ind_tblno[i])
                    {
                        return true;
                    }
                }

                for (int i = 0; i < this.ind_tblno_ratio.Count(); i++)
                {
                    if (this.ind_tblno_ratio[i] != row.ind_tblno_ratio[i])
                    {
                        return true;
                    }
                }

                // Custom parameter values are compared element by element over this row's array
                // length.
                for (int i = 0; i < this.custom_param.Count(); i++)
                {
                    if (this.custom_param[i] != row.custom_param[i])
                    {
                        return true;
                    }
                }

                return false;
            }

            public void ClearRSD()
            {
                this.RSDConc = null;
                this.RSDArea = null;
            }
        }

        /// <summary>
        /// Copies the table settings with MemberwiseClone, then replaces custom_param_title and
        /// Rows with new instances holding Row.Clone copies, so adding, removing or editing rows on
        /// either side does not affect the other.
        /// </summary>
        internal LSSCompoundResultTable Clone()
        {
            var clone = (LSSCompoundResultTable)this.MemberwiseClone();

            clone.custom_param_title = this.custom_param_title.ToArray();
            clone.Rows = this.Rows.Select(row => row.Clone()).ToList();

            return clone;
        }

        /// <summary>
        /// Resets the ten titles to empty strings and every row's custom_param to zeros.
        /// </summary>
        public void ClearCustomParameter()
        {
            this.custom_param_title = Enumerable.Repeat("", MaxCustomParamCount).ToArray();
            for (int i = 0; i < this.Rows.Count; i++)
            {
                var row = this.Rows[i];
                row.ClearCustomParam();
            }
        }

        /// <summary>
        /// Returns true at the first difference found, and false only when the settings, all titles
        /// and every row match in order.
        /// </summary>
        public bool Compare(LSSCompoundResultTable resultTable)
        {
            // id_max compares row counts, so tables with different numbers of rows are already
            // reported as different here.
            if ((this.id_max != resultTable.id_max) ||
                (this.peak_identify != resultTable.peak_identify) ||
                (this.peak_quaitity != resultTable.peak_quaitity) ||
                (this.tent_peaks != resultTable.tent_peaks))
            {
                return true;
            }

            // Titles are compared with string Equals, so differences in case or whitespace count.
            for (int i = 0; i < this.custom_param_title.Count(); i++)
            {
                if (!this.custom_param_title[i].Equals(resultTable.custom_param_title[i]))
                {
                    return true;
                }
            }

            if (this.Rows.Count() != resultTable.Rows.Count())
            {
                return true;
            }

            for (int i = 0; i < this.Rows.Count(); i++)
            {
                // Rows are matched by position, so the same rows in another order count as
                // different.
                if (this.Rows[i].Compare(resultTable.Rows[i]))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
