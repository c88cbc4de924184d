/*
 * Holds the quantitation grouping table: table-wide limits and code page plus one Row per group
 * with its curve settings, concentrations and coefficients. Setters are internal, so only this
 * assembly fills it; Compare reports whether another table differs, Clone deep-copies it, and
 * ReplaceDefaultSettingWith fills a row's unset curve settings from the quantitation parameters.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Grouping parameters of quantitation.
    /// NativeStructures.S_LSS_GROUPTBL_PARAM / S_LSS_GROUPTBL convert into these members by name.
    /// </summary>
    [Serializable]
    public class LSSGroupingTableParam
    {
        public short targ_max { get; internal set; }
        public short is_max { get; internal set; }
        public uint CodePage { get; internal set; }
        public List<Row> Rows { get; internal set; } = new List<Row>();

        /// <summary>The number of groups (the row count of the stream's group_max).</summary>
        public short gr_max => (short)Rows.Count;

        /// <summary>
        /// Kept out of the serialized form; only SetModifiedFlag sets it.
        /// </summary>
        [NonSerialized]
        private bool _modified;

        internal bool IsModified => _modified;

        internal void SetModifiedFlag()
        {
            _modified = true;
        }

        /// <summary>True when the other table differs (the caller then takes it over).</summary>
        internal bool Compare(LSSGroupingTableParam other)
        {
            // True for any difference, a null other included. Rows are compared as JSON text, so
            // each row property and every conc element counts, and the same rows in another order
            // also differ.
            return other == null || targ_max != other.targ_max || is_max != other.is_max || CodePage != other.CodePage
                || Newtonsoft.Json.JsonConvert.SerializeObject(Rows) != Newtonsoft.Json.JsonConvert.SerializeObject(other.Rows);
        }

        [Serializable]
        public class Row
        {
            public short group_no { get; internal set; }
            public short type { get; internal set; }
            public short make_calcurve { get; internal set; }
            public short is_grno { get; internal set; }
            public short is_idno { get; internal set; }
            public short calc_by { get; internal set; }
            public short function { get; internal set; }
            public short weighted_regression { get; internal set; }
            public short zero_through { get; internal set; }
            /// <summary>
            /// A new row starts with 64 concentrations, all zero.
            /// </summary>
            public float[] conc { get; internal set; } = new float[64];
            public double recovery_blank_conc { get; internal set; }
            public float additive { get; internal set; }
            public short channel { get; internal set; }
            public double f3 { get; internal set; }
            public double f2 { get; internal set; }
            public double f1 { get; internal set; }
            public double f0 { get; internal set; }
            // Group name, shown in the LC result table.
            public string name { get; internal set; }

            /// <summary>Unset curve settings of the group take the quantitation parameters' defaults.</summary>
            internal IoModuleResult ReplaceDefaultSettingWith(Param.QuantitationParam quant)
            {
                // Zero means unset: a row with calc_by 0 and function 2 takes quant.CalcBy but
                // keeps function 2; if the quantitation value is also 0, the row stays 0.
                if (this.calc_by == 0) this.calc_by = quant.CalcBy;
                if (this.function == 0) this.function = quant.Function;
                if (this.weighted_regression == 0) this.weighted_regression = quant.WeightedRegression;
                if (this.zero_through == 0) this.zero_through = quant.ZeroThrough;
                return IoModuleResult.S_OK;
            }
        }

        public LSSGroupingTableParam Clone()
        {
            // Changes to the copy's rows or conc arrays leave this table as it was.
            return Tool.DeepCopy(this);
        }
    }
}
