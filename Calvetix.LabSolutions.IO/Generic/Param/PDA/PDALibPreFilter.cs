using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    using UVLibrary;

    /// <summary>
    /// A class that holds the prefilter settings for the "UV library" search
    /// </summary>
    public class PDALibPreFilter
    {
        /// <summary>
        /// Prefilter enable flag
        /// </summary>
        public bool IsEnable { get; set; }
        /// <summary>
        /// Prefilter item
        /// </summary>
        public enum PreFilterType
        {
            /// <summary>
            /// Nothing
            /// </summary>
            None,
            /// <summary>
            /// Serial number
            /// </summary>
            SerialNumber,
            /// <summary>
            /// Sample Name
            /// </summary>
            SampleName,
            /// <summary>
            /// sample ID
            /// </summary>
            SampleID,
            /// <summary>
            /// Analysis date and time
            /// </summary>
            AnalysisDateTime,
            /// <summary>
            /// Analyst
            /// </summary>
            AnalystName,
            /// <summary>
            /// Compound Name
            /// </summary>
            CompoundName,
            /// <summary>
            /// Retention time
            /// </summary>
            RetentionTime,
            /// <summary>
            /// Composition formula
            /// </summary>
            CompositionFormula,
            /// <summary>
            /// Registrant
            /// </summary>
            RregistrantName,
            /// <summary>
            /// Registration date and time
            /// </summary>
            RegisteredDateTime,
            /// <summary>
            /// Wavelength range
            /// </summary>
            WavelengthRange,
            /// <summary>
            /// Wavelength Step
            /// </summary>
            WavelengthStep,
            /// <summary>
            /// Maximum wavelength range
            /// </summary>
            LambdaMaxWavelengthRange,
            /// <summary>
            /// Maximum wavelength
            /// </summary>
            LambdaMax,
            /// <summary>
            /// Minimum wavelength
            /// </summary>
            LambdaMin,
            /// <summary>
            /// Device model name
            /// </summary>
            DeviceModelName,
            /// <summary>
            /// operation of spectrum
            /// </summary>
            SpectrumOperation,
            /// <summary>
            /// K' value
            /// </summary>
            KPrime,
            /// <summary>
            /// Comment 1
            /// </summary>
            Comment1,
            /// <summary>
            /// Comment 2
            /// </summary>
            Comment2,
            /// <summary>
            /// Comment 3
            /// </summary>
            Comment3,
            /// <summary>
            /// Comment 4
            /// </summary>
            Comment4,
            /// <summary>
            /// Comment 5
            /// </summary>
            Comment5,
            /// <summary>
            /// Comment 6
            /// </summary>
            Comment6,
            /// <summary>
            /// Comment 7
            /// </summary>
            Comment7,
            /// <summary>
            /// Comment 8
            /// </summary>
            Comment8,
            /// <summary>
            /// Window band
            /// </summary>
            WindowBand
        };
        /// <summary>
        /// wavelength range search filter enable flag
        /// </summary>
        public bool IsEnableWavelengthRangeFilter { get; set; }
        /// <summary>
        /// wavelength range search filter start value
        /// </summary>
        public int StartWavelength { get; set; }
        /// <summary>
        /// wavelength range search filter end value
        /// </summary>
        public int EndWavelength { get; set; }
        /// <summary>
        /// wavelength range search filter step
        /// </summary>
        public int StepWavelength { get; set; }
        /// <summary>
        /// compound name search filter enable flag
        /// </summary>
        public bool IsEnableCompoundNameFilter { get; set; }
        /// <summary>
        /// Compound name search filter string
        /// </summary>
        public string CompoundName { get; set; } = "";
        /// <summary>
        /// maximum wavelength range search filter enable flag
        /// </summary>
        public bool IsEnableLambdaMaxFilter { get; set; }
        /// <summary>
        /// Maximum wavelength search global bandwidth
        /// </summary>
        public short LambdaMaxBandWidth { get; set; }
        /// <summary>
        /// Maximum wavelength search wavelengths
        /// </summary>
        public int[] LambdaMaxWavelengths { get; set; } = new int[3];
        /// <summary>
        /// prefilter
        /// </summary>
        public PreFilterType PreFilterIndex { get; set; }
        /// <summary>
        /// int parameter 1
        /// </summary>
        public int IntParameter1 { get; set; }
        /// <summary>
        /// int parameter 2
        /// </summary>
        public int IntParameter2 { get; set; }
        /// <summary>
        /// date and time
        /// </summary>
        public DateTime DateTimeParam { get; set; } = DateTime.FromFileTime(0);
        /// <summary>
        /// Double parameter 1
        /// </summary>
        public double DoubleParameter1 { get; set; }
        /// <summary>
        /// Double parameter 2
        /// </summary>
        public double DoubleParameter2 { get; set; }
        /// <summary>
        /// string parameter
        /// </summary>
        public string StringParameter { get; set; } = "";

        /// <summary>
        /// Plug-in prefilter settings and UVLibIndexSearchParam conversion class
        /// </summary>
        private Dictionary<PreFilterType, UVLibIndexSearchParam.IndexSearchIndexType> filterIndexConv = new Dictionary<PreFilterType, UVLibIndexSearchParam.IndexSearchIndexType>()
        {
            { PreFilterType.SerialNumber,UVLibIndexSearchParam.IndexSearchIndexType.SERIENUMBER},
            { PreFilterType.SampleName,UVLibIndexSearchParam.IndexSearchIndexType.SAMPLE_NAME},
            { PreFilterType.SampleID,UVLibIndexSearchParam.IndexSearchIndexType.SAMOLISAYCODE},
            // Analysis date and time
            { PreFilterType.AnalysisDateTime,UVLibIndexSearchParam.IndexSearchIndexType.INT},
            // Registration date and time
            { PreFilterType.RegisteredDateTime,UVLibIndexSearchParam.IndexSearchIndexType.INT2},
            { PreFilterType.AnalystName,UVLibIndexSearchParam.IndexSearchIndexType.ANALYSTNAME},
            //compound name
            { PreFilterType.CompoundName,UVLibIndexSearchParam.IndexSearchIndexType.COMPOUNDNAME},
            { PreFilterType.RetentionTime,UVLibIndexSearchParam.IndexSearchIndexType.RETENTIONTIME},
            { PreFilterType.CompositionFormula,UVLibIndexSearchParam.IndexSearchIndexType.COMPOUNDFORMULA},
            { PreFilterType.RregistrantName,UVLibIndexSearchParam.IndexSearchIndexType.REGISTRANT},
            // wavelength range
            { PreFilterType.WavelengthRange,UVLibIndexSearchParam.IndexSearchIndexType.WAVELENGTH_AREA},
            { PreFilterType.WavelengthStep,UVLibIndexSearchParam.IndexSearchIndexType.WAVELENGTH_STEP},
            // Maximum wavelength wavelength range
            { PreFilterType.LambdaMaxWavelengthRange,UVLibIndexSearchParam.IndexSearchIndexType.LAMBDAMAXIT},
            { PreFilterType.LambdaMax,UVLibIndexSearchParam.IndexSearchIndexType.LAMBDAMAXVALUE},
            { PreFilterType.LambdaMin,UVLibIndexSearchParam.IndexSearchIndexType.LAMBDAMINVALUE},
            // device model name
            { PreFilterType.DeviceModelName,UVLibIndexSearchParam.IndexSearchIndexType.DEVICEMODELINDEX},
            { PreFilterType.SpectrumOperation,UVLibIndexSearchParam.IndexSearchIndexType.SPECTOPERATIONINDEX }
        };

        /// <summary>
        /// PreFilterIndex must be a key of filterIndexConv. None, KPrime, the Comment items and
        /// WindowBand are not keys, and the dictionary lookup throws for them.
        /// </summary>
        internal UVLibIndexSearchParam ConvertToIndexSearchParam()
        {
            var indexSearchPrm = new UVLibIndexSearchParam();
            indexSearchPrm.Index = filterIndexConv[this.PreFilterIndex];

            switch (this.PreFilterIndex)
            {
                case PreFilterType.AnalysisDateTime:
                case PreFilterType.RegisteredDateTime:
                    this.DateTimeParam.ToFileTime();
                    // The 64-bit file time is split into two halves: the high 32 bits go in slot 1
                    // and the low 32 bits in slot 0. For example, 0x0000000100000002 gives [1]=1
                    // and [0]=2.
                    indexSearchPrm.RangeParam[1] = (int)(DateTimeParam.ToFileTime() >> 32);
                    indexSearchPrm.RangeParam[0] = (int)this.DateTimeParam.ToFileTime();
                    break;
                // Both range filters take their bounds from StartWavelength and EndWavelength, not
                // from the int parameters.
                case PreFilterType.WavelengthRange:
                case PreFilterType.LambdaMaxWavelengthRange:
                    indexSearchPrm.RangeParam[0] = this.StartWavelength;
                    indexSearchPrm.RangeParam[1] = this.EndWavelength;
                    break;
                // A step search uses only the first range slot.
                case PreFilterType.WavelengthStep:
                    indexSearchPrm.RangeParam[0] = this.StepWavelength;
                    break;
                // Every other mapped type passes IntParameter1 and IntParameter2 unchanged.
                default:
                    indexSearchPrm.RangeParam[0] = this.IntParameter1;
                    indexSearchPrm.RangeParam[1] = this.IntParameter2;
                    break;
            }

            // The string parameter and LorS are set the same way for every filter type.
            indexSearchPrm.szParam = this.StringParameter;
            indexSearchPrm.LorS = true;

            return indexSearchPrm;
        }

        /// <summary>
        /// PLPreFilter class constructor
        /// </summary>
        public PDALibPreFilter()
        {
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>Clone object</returns>
        public PDALibPreFilter Clone()
        {
            // The copy gets its own LambdaMaxWavelengths array, separate from the original.
            var clone = (PDALibPreFilter)MemberwiseClone();
            clone.LambdaMaxWavelengths = (int[])LambdaMaxWavelengths?.Clone();
            return clone;
        }

        /// <summary>
        /// Compare objects
        /// </summary>
        /// <param name="trgParam">Comparison target object</param>
        /// <returns>Comparison result(True:Different、False:Same)</returns>
        internal bool Compare(PDALibPreFilter trgParam)
        {
            // DoubleParameter1 and DoubleParameter2 are compared with exact floating-point
            // equality.
            if ((IsEnable != trgParam.IsEnable) ||
                (IsEnableWavelengthRangeFilter != trgParam.IsEnableWavelengthRangeFilter) ||
                (StartWavelength != trgParam.StartWavelength) ||
                (EndWavelength != trgParam.EndWavelength) ||
                (StepWavelength != trgParam.StepWavelength) ||
                (IsEnableCompoundNameFilter != trgParam.IsEnableCompoundNameFilter) ||
                (CompoundName != trgParam.CompoundName) ||
                (IsEnableLambdaMaxFilter != trgParam.IsEnableLambdaMaxFilter) ||
                (LambdaMaxBandWidth != trgParam.LambdaMaxBandWidth) ||
                (PreFilterIndex != trgParam.PreFilterIndex) ||
                (IntParameter1 != trgParam.IntParameter1) ||
                (IntParameter2 != trgParam.IntParameter2) ||
                (DoubleParameter1 != trgParam.DoubleParameter1) ||
                (DoubleParameter2 != trgParam.DoubleParameter2) ||
                (this.DateTimeParam != trgParam.DateTimeParam) ||
                (this.StringParameter != trgParam.StringParameter))
            {
                return true;
            }
            
            // The loop uses this object's array length, so the target's array must be at least as
            // long.
            for (int index = 0; index < LambdaMaxWavelengths.Length; index++)
            {
                if (LambdaMaxWavelengths[index] != trgParam.LambdaMaxWavelengths[index])
                {
                    return true;
                }
            }

            return false;
        }
    }
}
