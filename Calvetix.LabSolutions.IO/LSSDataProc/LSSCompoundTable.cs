/*
 * Holds a compound table as a list of rows. Each row carries a compound's identification, peak
 * detection, calibration and concentration settings, and attributes map the members to XML element
 * names. Clone deep-copies both the table and its rows, so a copy's row list and conc arrays are
 * separate from the source. IsClearCalCurve compares this table with another row by row: each
 * incoming row is cloned, its unset fields are filled from a QuantitationParam, and the
 * differences are gathered as bit flags. Those flags decide whether the calibration curves or the
 * group curves must be deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using static Calvetix.LabSolutions.IO.LSSDataProc.NativeStructures;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// Compound Table Class
    /// </summary>
    [ConversionXmlType("CompoundTable")]
    public class LSSCompoundTable
    {
        /// <summary>
        /// Row count narrowed to short, and the XML list attribute on Rows names this property. In
        /// an unchecked context a count above 32767 wraps to a negative value.
        /// IsNeedClearCalcurveForCompTblParam uses it both as the size check and as the loop bound.
        /// </summary>
        public short id_max { get { return (short)Rows.Count; } }

        /// <summary>
        /// Code Page
        /// </summary>
        [ConversionXmlElement("dwCodePage")]
        public uint CodePage { get; set; }

        /// <summary>
        /// Compound Row
        /// </summary>
        [ConversionXmlList("COMPTBL", "No", 1, "id_max")]
        public IList<Row> Rows { get; private set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public LSSCompoundTable()
        {
            // Defaults to the ANSI code page of the current culture, so tables built under
            // different cultures start with different values. Rows starts empty, which gives
            // id_max 0.
            this.CodePage = (uint)System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
            this.Rows = new List<Row>();
        }

        /// <summary>
        /// Clone class
        /// </summary>
        internal LSSCompoundTable Clone()
        {
            // MemberwiseClone copies CodePage and the _modified flag. The Rows reference is then
            // replaced, so the copy gets its own list of cloned rows and edits to either table do
            // not reach the other.
            var cloneObj = (LSSCompoundTable)this.MemberwiseClone();
            cloneObj.Rows = this.Rows.Select(row => row.Clone()).ToList();
            return cloneObj;
        }

    #region ModifiedFlag operator
        /// <summary>
        /// Neither this field nor the internal IsModified is returned by the public GetProperties
        /// call, so the table's Equals ignores the flag, while Clone carries it over.
        /// </summary>
        private bool _modified;

        internal bool IsModified { get { return _modified; } }

        internal void SetModifiedFlag()
        {
            _modified = true;
        }

        internal void ClearModifiedFlag()
        {
            _modified = false;
        }
    #endregion
        /// <summary>
        /// Data class
        /// </summary>
        [ConversionXmlType("COMPTBL")]
        public class Row
        {
            public Row()
            {
                // Every row holds exactly 64 concentration slots. This matches the count of 64 in
                // the array mapping attribute and the 64-step loop in
                // IsNeedClearCalcurveForCompTbl, which indexes both rows' arrays from 0 to 63.
                this.conc = new float[64];
            }

            /// <summary>
            /// Clone class
            /// </summary>
            internal Row Clone()
            {
                // String members stay shared with the source. Only conc is copied, through
                // ToArray, so that changing one row's concentrations leaves the other row's
                // unchanged.
                var cloneObj = (Row)this.MemberwiseClone();
                cloneObj.conc = this.conc.ToArray();
                return cloneObj;
            }

            /// <summary>
            /// ID numer
            /// </summary>
            [ConversionXmlElement("id_n")]
            public short id_no { get; set; }

            /// <summary>
            /// Compound type
            /// </summary>
            [ConversionXmlElement("type")]
            public short type { get; set; }

            /// <summary>
            /// Typed view over the raw short type field, and both read and write the same value.
            /// Any short round-trips unchanged, even one that PeakTypes does not name.
            /// </summary>
            public PeakTypes Type
            {
                get { return (PeakTypes)this.type; }
                set { this.type = (short)value; }
            }

            /// <summary>
            /// GR number
            /// </summary>
            [ConversionXmlElement("is_grn")]
            public short is_grno { get; set; }

            /// <summary>
            /// IS number
            /// </summary>
            [ConversionXmlElement("is_idn")]
            public short is_idno { get; set; }

            /// <summary>
            /// Group number
            /// </summary>
            [ConversionXmlElement("gr_n")]
            public short group_no { get; set; }

            /// <summary>
            /// Mass
            /// </summary>
            [ConversionXmlElement("ms")]
            public ushort mass { get; set; }

            /// <summary>
            /// Retention time
            /// </summary>
            [ConversionXmlElement("rt")]
            public int rt { get; set; }

            /// <summary>
            /// Start time of peak detect
            /// </summary>
            [ConversionXmlElement("st_ptm")]
            public int start_ptime { get; set; }

            /// <summary>
            /// End time of peak detect
            /// </summary>
            [ConversionXmlElement("en_ptm")]
            public int end_ptime { get; set; }

            /// <summary>
            /// Peak width
            /// </summary>
            [ConversionXmlElement("pk_wth")]
            public float pk_width { get; set; }

            [ConversionXmlElement("bs_drf")]
            public float bs_drift { get; set; }

            /// <summary>
            /// Peak slope
            /// </summary>
            [ConversionXmlElement("pk_sl")]
            public float pk_slope { get; set; }

            [ConversionXmlElement("tp_f")]
            public short tp_flag { get; set; }

            /// <summary>
            /// Base line detection method
            /// </summary>
            [ConversionXmlElement("wb_f")]
            public short wb_flag { get; set; }

            /// <summary>
            /// Multi detection judgement
            /// </summary>
            [ConversionXmlElement("mlt_pk_id")]
            public short multi_peak_identify { get; set; }

            /// <summary>
            /// S/N Ratio
            /// </summary>
            [ConversionXmlElement("min_si")]
            public short min_si { get; set; }

            /// <summary>
            /// Frequency bandwidth
            /// </summary>
            [ConversionXmlElement("bnd")]
            public int band { get; set; }

            /// <summary>
            /// Peak calculation method
            /// </summary>
            [ConversionXmlElement("cal_by")]
            public short calc_by { get; set; }

            /// <summary>
            /// Calibrated curve calculation formula
            /// </summary>
            [ConversionXmlElement("fnc")]
            public short function { get; set; }

            /// <summary>
            /// Weighted regression
            /// </summary>
            [ConversionXmlElement("wt_reg")]
            public short weighted_regression { get; set; }

            /// <summary>
            /// Force zero passage 
            /// </summary>
            [ConversionXmlElement("z_thr")]
            public short zero_through { get; set; }

            [ConversionXmlElement("rec_b_c")]
            public double recovery_blank_conc { get; set; }

            /// <summary>
            /// Compound name
            /// </summary>
            [ConversionXmlElement("name")]
            public string name { get; set; }

            /// <summary>
            /// Unit name
            /// </summary>
            [ConversionXmlElement("unit")]
            public string unit { get; set; }

            /// <summary>
            /// The array comes from the constructor or from Clone, and the private setter keeps
            /// callers from swapping it, though its elements stay writable.
            /// </summary>
            [ConversionXmlArray("c{0}", 1, 64)]
            public float[] conc { get; private set; }

            /// <summary>
            /// Channel num
            /// </summary>
            [ConversionXmlElement("ch")]
            public short channel { get; set; }

            [ConversionXmlElement("pk_sel")]
            public short peak_select { get; set; }

            [ConversionXmlElement("std_spc_f")]
            public short std_spc_flag { get; set; }

            [ConversionXmlElement("st_wv")]
            public int start_wave { get; set; }

            [ConversionXmlElement("en_wv")]
            public int end_wave { get; set; }

            /// <summary>
            /// Equation coefficient
            /// </summary>
            [ConversionXmlElement("f3")]
            public double f3 { get; set; }

            /// <summary>
            /// Equation coefficient
            /// </summary>
            [ConversionXmlElement("f2")]
            public double f2 { get; set; }

            /// <summary>
            /// Equation coefficient
            /// </summary>
            [ConversionXmlElement("f1")]
            public double f1 { get; set; }

            /// <summary>
            /// Equation coefficient
            /// </summary>
            [ConversionXmlElement("f0")]
            public double f0 { get; set; }

            /// <summary>
            /// Standard ID
            /// </summary>
            [ConversionXmlElement("Std_id")]
            public short nStd_id { get; set; }

            /// <summary>
            /// Peak coefficient calculated in quantitative data
            /// </summary>
            [ConversionXmlElement("pk_cf")]
            public double peak_coeff { get; set; }

            [ConversionXmlElement("add")]
            public float additive;

            [ConversionXmlElement("f_k")]
            public double factor_k { get; set; }

            [ConversionXmlElement("r_idx")]
            public float fRetIndex { get; set; }

            /// <summary>
            /// Fills only the unset fields from the quantitation defaults. Zero counts as unset for
            /// the short fields, band counts as unset when zero or negative, and unit only when it
            /// equals string.Empty, so a null unit stays null. The method changes the row in place
            /// and always returns S_OK, which is why the table method calls it on a clone.
            /// </summary>
            internal IoModuleResult ReplaceDefaultSettingWith(QuantitationParam quant)
            {
                if (this.wb_flag == 0) this.wb_flag = quant.WbFlag;
                if (this.band <= 0) this.band = quant.DefaultBand;
                if (this.calc_by == 0) this.calc_by = quant.CalcBy;
                if (this.function == 0) this.function = quant.Function;
                if (this.weighted_regression == 0) this.weighted_regression = quant.WeightedRegression;
                if (this.zero_through == 0) this.zero_through = quant.ZeroThrough;
                if (this.unit == string.Empty) this.unit = quant.UnitName;
                if (this.peak_select == 0) this.peak_select = quant.PeakSelect;

                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// Compares this row with compTblRow and returns bit flags: 0x01 removes the
            /// calibration curve, 0x02 the additive curve and 0x04 the group curve. A change of
            /// type, channel, is_grno, calc_by or nStd_id sets 0x01|0x02, and so does any
            /// concentration change unless concOverride is true. Formula, weighting, factor or
            /// coefficient changes set only 0x01, and a group_no change sets 0x04. For example,
            /// rows that differ only in f1 and group_no give 0x01|0x04 = 5.
            /// </summary>
            internal Int32 IsNeedClearCalcurveForCompTbl(Row compTblRow, bool concOverride = false)
            {
                Int32 result = 0;

                if ((this.type != compTblRow.type) ||
                     (this.channel != compTblRow.channel) ||
                     (this.is_grno != compTblRow.is_grno) ||
                     (this.calc_by != compTblRow.calc_by) ||
                     (this.nStd_id != compTblRow.nStd_id))
                {
                    result |= 0x01 | 0x02;//Remove Calibration curve and additive curve
                }


                if (!concOverride)
                {
                    // Stops at the first differing slot, because further matches cannot add flags.
                    // Floats are compared exactly, so any change in the stored value counts.
                    for (int i = 0; i < 64; i++)
                    {
                        if (this.conc[i] != compTblRow.conc[i])
                        {
                            result |= 0x01 | 0x02;//Remove Calibration curve and additive curve
                            break;
                        }
                    }
                }

                if ((this.function != compTblRow.function) ||
                     (this.zero_through != compTblRow.zero_through) ||
                     (this.weighted_regression != compTblRow.weighted_regression) ||
                     (this.factor_k != compTblRow.factor_k) ||
                     (this.peak_coeff != compTblRow.peak_coeff) ||
                     (this.f0 != compTblRow.f0) ||
                     (this.f1 != compTblRow.f1) ||
                     (this.f2 != compTblRow.f2) ||
                     (this.f3 != compTblRow.f3))
                {
                    result |= 0x01;//Remov Calibration curve
                }

                if ((this.group_no != compTblRow.group_no))
                {
                    result |= 0x04;//Remov group curve
                }

                return result;
            }

            /// <summary>
            /// Fields are compared one by one. The conc arrays are compared element by element, so
            /// two rows whose concentrations are equal but held in separate arrays, such as a row
            /// and its clone, are equal.
            /// </summary>
            public override bool Equals(object obj)
            {
                var row = obj as Row;
                // The as cast makes a null or non-Row argument return false instead of throwing.
                return (row != null) &&
                        (this.id_no == row.id_no) &&
                        (this.type == row.type) &&
                        (this.is_grno == row.is_grno) &&
                        (this.is_idno == row.is_idno) &&
                        (this.group_no == row.group_no) &&
                        (this.mass == row.mass) &&
                        (this.rt == row.rt) &&
                        (this.start_ptime == row.start_ptime) &&
                        (this.end_ptime == row.end_ptime) &&
                        (this.pk_width == row.pk_width) &&
                        (this.bs_drift == row.bs_drift) &&
                        (this.pk_slope == row.pk_slope) &&
                        (this.tp_flag == row.tp_flag) &&
                        (this.wb_flag == row.wb_flag) &&
                        (this.multi_peak_identify == row.multi_peak_identify) &&
                        (this.min_si == row.min_si) &&
                        (this.band == row.band) &&
                        (this.calc_by == row.calc_by) &&
                        (this.function == row.function) &&
                        (this.weighted_regression == row.weighted_regression) &&
                        (this.zero_through == row.zero_through) &&
                        (this.recovery_blank_conc == row.recovery_blank_conc) &&
                        (this.name == row.name) &&
                        (this.unit == row.unit) &&
                        (this.conc.SequenceEqual(row.conc)) &&
                        (this.additive == row.additive) &&
                        (this.channel == row.channel) &&
                        (this.peak_select == row.peak_select) &&
                        (this.std_spc_flag == row.std_spc_flag) &&
                        (this.start_wave == row.start_wave) &&
                        (this.end_wave == row.end_wave) &&
                        (this.f3 == row.f3) &&
                        (this.f2 == row.f2) &&
                        (this.f1 == row.f1) &&
                        (this.f0 == row.f0) &&
                        (this.nStd_id == row.nStd_id) &&
                        (this.peak_coeff == row.peak_coeff) &&
                        (this.factor_k == row.factor_k) &&
                        (this.fRetIndex == row.fRetIndex);
            }

            /// <summary>
            /// Takes in the same fields as Equals, with conc hashed by its contents, so rows that are
            /// equal also hash the same.
            /// </summary>
            public override int GetHashCode()
            {
                // Each field is folded in with the same multiply-and-add step, which relies on
                // unchecked arithmetic where overflow wraps.
                int hashCode = 507686348;
                hashCode = hashCode * -1521134295 + id_no.GetHashCode();
                hashCode = hashCode * -1521134295 + type.GetHashCode();
                hashCode = hashCode * -1521134295 + is_grno.GetHashCode();
                hashCode = hashCode * -1521134295 + is_idno.GetHashCode();
                hashCode = hashCode * -1521134295 + group_no.GetHashCode();
                hashCode = hashCode * -1521134295 + mass.GetHashCode();
                hashCode = hashCode * -1521134295 + rt.GetHashCode();
                hashCode = hashCode * -1521134295 + start_ptime.GetHashCode();
                hashCode = hashCode * -1521134295 + end_ptime.GetHashCode();
                hashCode = hashCode * -1521134295 + pk_width.GetHashCode();
                hashCode = hashCode * -1521134295 + bs_drift.GetHashCode();
                hashCode = hashCode * -1521134295 + pk_slope.GetHashCode();
                hashCode = hashCode * -1521134295 + tp_flag.GetHashCode();
                hashCode = hashCode * -1521134295 + wb_flag.GetHashCode();
                hashCode = hashCode * -1521134295 + multi_peak_identify.GetHashCode();
                hashCode = hashCode * -1521134295 + min_si.GetHashCode();
                hashCode = hashCode * -1521134295 + band.GetHashCode();
                hashCode = hashCode * -1521134295 + calc_by.GetHashCode();
                hashCode = hashCode * -1521134295 + function.GetHashCode();
                hashCode = hashCode * -1521134295 + weighted_regression.GetHashCode();
                hashCode = hashCode * -1521134295 + zero_through.GetHashCode();
                hashCode = hashCode * -1521134295 + recovery_blank_conc.GetHashCode();
                // The default comparer returns 0 for a null name or unit instead of throwing.
                hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(name);
                hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(unit);
                // Folds the 64 floats in order, so [a, b, ...] yields ((0*31 + hash(a))*31 +
                // hash(b))... and the order of the values matters, just as it does for
                // SequenceEqual in Equals.
                hashCode = hashCode * -1521134295 + conc.Aggregate(0, (h, c) => h * 31 + c.GetHashCode());
                hashCode = hashCode * -1521134295 + additive.GetHashCode();
                hashCode = hashCode * -1521134295 + channel.GetHashCode();
                hashCode = hashCode * -1521134295 + peak_select.GetHashCode();
                hashCode = hashCode * -1521134295 + std_spc_flag.GetHashCode();
                hashCode = hashCode * -1521134295 + start_wave.GetHashCode();
                hashCode = hashCode * -1521134295 + end_wave.GetHashCode();
                hashCode = hashCode * -1521134295 + f3.GetHashCode();
                hashCode = hashCode * -1521134295 + f2.GetHashCode();
                hashCode = hashCode * -1521134295 + f1.GetHashCode();
                hashCode = hashCode * -1521134295 + f0.GetHashCode();
                hashCode = hashCode * -1521134295 + nStd_id.GetHashCode();
                hashCode = hashCode * -1521134295 + peak_coeff.GetHashCode();
                hashCode = hashCode * -1521134295 + factor_k.GetHashCode();
                hashCode = hashCode * -1521134295 + fRetIndex.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Clear Calibration curve
        /// </summary>
        private IoModuleResult IsNeedClearCalcurveForCompTblParam(QuantitationParam quant, LSSCompoundTable compTblParam)
        {
            // ORs the flags of every row pair into val, then maps them to one result, with 0x02
            // taking priority over 0x04. A calibration-only change (0x01 alone) yields S_OK. For
            // example, one row with a changed type (0x03) and another with a changed group_no
            // (0x04) give 0x07, which returns QUANTI_S_DELETECALCURVE.
            Int32 val = 0;

            // A different row count ends the comparison at once, because rows are matched by index
            // and the loop would otherwise run past the shorter list.
            if (compTblParam.id_max != this.id_max)
            {
                return IoModuleResult.QUANTI_S_DELETECALCURVE;
            }

            for (int i = 0; i < this.id_max; ++i)
            {
                // The row is cloned so that filling in defaults leaves the caller's table
                // untouched. Only the incoming row gets defaults, and this table's row is compared
                // as stored. concOverride is left false here, so concentrations are always
                // compared.
                Row row = compTblParam.Rows[i].Clone();
                row.ReplaceDefaultSettingWith(quant);
                Int32 temp = this.Rows[i].IsNeedClearCalcurveForCompTbl(row);
                val |= temp;
            }

            if ((val & 0x02) > 0)
            {
                return IoModuleResult.QUANTI_S_DELETECALCURVE;
            }
            else if ((val & 0x04) > 0)
            {
                return IoModuleResult.QUANTI_S_DELETE_GROUP_CURVE;
            }
            else
            {
                return IoModuleResult.S_OK;
            }
        }

        /// <summary>
        /// Neither table is modified by this call, since defaults are applied only to cloned rows.
        /// </summary>
        public IoModuleResult IsClearCalCurve(QuantitationParam quant, LSSCompoundTable compTblParam)
        {
            return IsNeedClearCalcurveForCompTblParam(quant, compTblParam);
        }

        /// <summary>
        /// Walks the argument's public properties by reflection. The IList&lt;Row&gt; property,
        /// found by its type name, is compared row by row in order with Row.Equals. The others,
        /// id_max and CodePage, are compared with Equals on their boxed values. A Rows list holding
        /// the same rows in a different order is therefore unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var temp = obj as LSSCompoundTable;
            if (temp != null)//負担が高い
            {
                foreach (var orgProperty in temp.GetType().GetProperties())
                {
                    var obj1 = orgProperty.GetValue(temp);
                    var obj2 = this.GetType().GetProperty(orgProperty.Name).GetValue(this);
                    var className = orgProperty.PropertyType.Name;
                    if (className == "IList`1")
                    {
                        if (!((IList<Row>)obj1).SequenceEqual((IList<Row>)obj2))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!obj1.Equals(obj2))
                        {
                            return false;
                        }
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return
              ((((unchecked(-586055009 * -1521134295 + id_max.GetHashCode()) * -1521134295 + CodePage.GetHashCode()) * -1521134295 + EqualityComparer<IList<Row>>.Default.GetHashCode(Rows)) * -1521134295 + _modified.GetHashCode()) * -1521134295 + IsModified.GetHashCode());
        }
    }
}
