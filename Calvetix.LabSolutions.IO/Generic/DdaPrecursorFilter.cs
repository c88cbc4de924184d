using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// PrecursorFilter class for Mass IntDDA-MS/MS data
    /// </summary>
    public class DdaPrecursorFilter : PrecursorFilter
    {
        /// <summary>
        /// Charge
        /// </summary>
        public UInt32 Charge
        {
            get;
            set;
        }
        /// <summary>
        /// IsotopeType
        /// </summary>
        public Byte MonoIsotopic
        {
            get;
            set;
        }
        /// <summary>
        /// ThresholdInt
        /// </summary>
        public Int32 IntensityThreshold
        {
            get;
            set;
        }
        /// <summary>
        /// IntensityThresholdFlag
        /// </summary>
        public Boolean ValidInt
        {
            get;
            set;
        }
        /// <summary>
        /// ExclusionIonFlag
        /// </summary>
        public Boolean ValidIncludeIon
        {
            get;
            set;
        }
        /// <summary>
        /// ExclusionIonMZ
        /// </summary>
        public Int64 IncludeIonMz
        {
            get;
            set;
        }
        /// <summary>
        /// SpecPatternFilterFlag
        /// </summary>
        public bool ValidSpecPattern
        {
            get;
            set;
        }
        /// <summary>
        /// Spectrum pattern exclusion list
        /// </summary>
        public Int16 SpecPatternList
        {
            get;
            set;
        }
        /// <summary>
        /// Saturated spectrum exclusion MS2 switch info
        /// </summary>
        public Int16 ExclusionSaturatedSpectrum
        {
            get;
            set;
        }
        /// <summary>
        /// Range condition start rime
        /// </summary>
        public Double StartRt
        {
            get;
            set;
        }
        /// <summary>
        /// Range condition end time
        /// </summary>
        public Double EndRt
        {
            get;
            set;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DdaPrecursorFilter()
        {
            // The constructor resets both the base filter fields and the fields declared here.
            Clear();
        }
        /// <summary>
        /// PrecursorFilter clone method
        /// </summary>
        /// <returns>PrecursorFilter object</returns>
        public new DdaPrecursorFilter Clone()
        {
            // new hides the base Clone, so a call through a PrecursorFilter reference runs the
            // base method instead.
            return (DdaPrecursorFilter)this.MemberwiseClone();
        }

        /// <summary>
        /// クリア
        /// </summary>
        public void Clear()
        {
            // The base part is reset first, then the fields declared in this class.
            base.Clear();
            Charge = 0;
            MonoIsotopic = 0;
            IntensityThreshold = 0;
            ValidInt = false;
            ValidIncludeIon = false;
            IncludeIonMz = 0;
            ValidSpecPattern = false;
            SpecPatternList = 0;
            ExclusionSaturatedSpectrum = 0;
            StartRt = 0.0;
            EndRt = 0.0;
        }
        /// <summary>
        /// 値のコピー
        /// </summary>
        /// <param name="dst">push-button mass spectrum Precursor Filterオブジェクト</param>
        internal void CopyTo(DdaPrecursorFilter dst)
        {
            // The base fields are copied first, then the fields declared in this class.
            base.CopyTo(dst);
            dst.Charge = this.Charge;
            dst.MonoIsotopic = this.MonoIsotopic;
            dst.IntensityThreshold = this.IntensityThreshold;
            dst.ValidInt = this.ValidInt;
            dst.ValidIncludeIon = this.ValidIncludeIon;
            dst.IncludeIonMz = this.IncludeIonMz;
            dst.ValidSpecPattern = this.ValidSpecPattern;
            dst.SpecPatternList = this.SpecPatternList;
            dst.ExclusionSaturatedSpectrum = this.ExclusionSaturatedSpectrum;
            dst.StartRt = this.StartRt;
            dst.EndRt = this.EndRt;
        }
    }
}
