/*
 * Holds the settings of a deconvolution run and fills them with a fixed preset when constructed
 * for PeakIDEA. Copy overwrites every property of an existing object, internal ones included, from
 * another object and gives it its own OmitMz list. Resolution, Sensitivity and ShapeRequirements
 * are internal, so code outside the assembly can neither read nor set them. They get values
 * through the constructor, Copy or other assembly code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    public class DeconvolutionParameters
    {
        public DeconvolutionType DeconvType
        {
            get;
            set;
        }
        public Int16 ComponentWidth
        {
            get;
            set;
        }
        public List<int> OmitMz
        {
            get;
            set;
        }
        public short AdjacentPeakNum
        {
            get;
            set;
        }
        /// <summary>
        /// Internal like Sensitivity and ShapeRequirements. The PeakIDEA preset sets it to 50, and
        /// Copy carries it over from another object.
        /// </summary>
        internal double Resolution
        {
            get;
            set;
        }
        internal double Sensitivity
        {
            get;
            set;
        }
        internal double ShapeRequirements
        {
            get;
            set;
        }
        public Int16 DeconvSpecScoreThreshold
        {
            get;
            set;
        }
        public int ResponseThreshold
        {
            get;
            set;
        }

        public double SnFilter
        {
            get;
            set;
        }

        public int StartMass
        {
            get;
            set;
        }
        public int EndMass
        {
            get;
            set;
        }
        public int StartRT
        {
            get;
            set;
        }
        public int EndRT
        {
            get;
            set;
        }

        public double WidthIntensityThreshold
        {
            get;
            set;
        }

        public Int16 PeakWidthThreshold
        {
            get;
            set;
        }

        public double SharpnessThreshold
        {
            get;
            set;
        }

        public Int16 MinModelPeaks
        {
            get;
            set;
        }

        public double ModelPeakSharpnessThreshold
        {
            get;
            set;
        }

        public double OtherComponentThreshold
        {
            get;
            set;
        }

        /// <summary>
        /// Only PeakIDEA loads values. For None and any other value, DeconvType is not assigned and
        /// every other property keeps its type's default, so numbers are 0 and OmitMz is null.
        /// </summary>
        public DeconvolutionParameters(DeconvolutionType deconvType)
        {
            switch (deconvType)
            {
                // None leaves the object empty, so OmitMz stays null and Copy from such an object
                // copies that null.
                case DeconvolutionType.None:
                    break;
                case DeconvolutionType.PeakIDEA:
                    DeconvType = DeconvolutionType.PeakIDEA;
                    // The preset assigns every property, so an object built for PeakIDEA has no
                    // null OmitMz and no property left unset.
                    ComponentWidth = 12;
                    AdjacentPeakNum = 1;
                    Resolution = 50;
                    Sensitivity = 4;
                    ShapeRequirements = 0.30;
                    DeconvSpecScoreThreshold = 20;
                    ResponseThreshold = 0;
                    SnFilter = 500;
                    WidthIntensityThreshold = 0.05;
                    PeakWidthThreshold = 5;
                    SharpnessThreshold = 1.0;
                    MinModelPeaks = 4;
                    ModelPeakSharpnessThreshold = 0.75;
                    OtherComponentThreshold = 5.0;
                    StartMass = 0;
                    EndMass = 0;
                    StartRT = 0;
                    EndRT = 0;
                    // OmitMz gets a list with one entry, 0, not an empty list, so code that reads
                    // it sees a Count of 1.
                    OmitMz = new List<int> { 0 };
                    break;
                // Any other enum value is treated like None: nothing is assigned.
                default:
                    break;
            }
        }

        /// <summary>
        /// Copy assigns each property in turn, so afterwards this object matches rhs property by
        /// property, except that OmitMz is a separate list. DeconvType is copied too. Copying from
        /// an object built for None into one built for PeakIDEA leaves the target with null OmitMz
        /// and all numbers 0.
        /// </summary>
        internal void Copy(DeconvolutionParameters rhs)
        {
            // A null rhs returns at once and leaves every property as it was.
            if (rhs == null) { return; }

            this.DeconvType = rhs.DeconvType;
            this.ComponentWidth = rhs.ComponentWidth;
            this.AdjacentPeakNum = rhs.AdjacentPeakNum;
            this.Resolution = rhs.Resolution;
            this.Sensitivity = rhs.Sensitivity;
            this.ShapeRequirements = rhs.ShapeRequirements;
            this.DeconvSpecScoreThreshold = rhs.DeconvSpecScoreThreshold;
            this.ResponseThreshold = rhs.ResponseThreshold;
            this.SnFilter = rhs.SnFilter;
            this.WidthIntensityThreshold = rhs.WidthIntensityThreshold;
            this.PeakWidthThreshold = rhs.PeakWidthThreshold;
            this.SharpnessThreshold = rhs.SharpnessThreshold;
            this.MinModelPeaks = rhs.MinModelPeaks;
            this.ModelPeakSharpnessThreshold = rhs.ModelPeakSharpnessThreshold;
            this.OtherComponentThreshold = rhs.OtherComponentThreshold;
            this.StartMass = rhs.StartMass;
            this.EndMass = rhs.EndMass;
            this.StartRT = rhs.StartRT;
            this.EndRT = rhs.EndRT;
            // ToList makes a new list, so later edits to rhs.OmitMz do not reach this object. A
            // null OmitMz in rhs is copied as null.
            this.OmitMz = rhs.OmitMz == null ? null : rhs.OmitMz.ToList();
        }
    }
}
