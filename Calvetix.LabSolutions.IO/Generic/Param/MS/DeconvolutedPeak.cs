/*
 * Holds the data of one deconvoluted peak: scan and retention-time range, model values,
 * per-component spectra and chromatograms, responses and scores. Only DeconvType has a public
 * setter. Every other property has an internal setter, so code in the same assembly fills the
 * object and outside callers can only read it. The constructor gives the three list properties
 * empty lists and sets DeconvType to None, while the array properties stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    public class DeconvolutedPeak
    {
        public DeconvolutionType DeconvType
        {
            get;
            set;
        }

        /// <summary>
        /// Starts as an empty list from the constructor, so it is not null unless assembly code
        /// replaces it.
        /// </summary>
        public List<MassSpectrumObject> MassSpectrumObjects
        {
            get;
            internal set;
        }

        public List<MassChromatogramObject> MassChromatogramObjects
        {
            get;
            internal set;
        }

        public short SegmentNo
        {
            get;
            internal set;
        }

        public short EventNo
        {
            get;
            internal set;
        }
        public bool TicFlag
        {
            get;
            internal set;
        }
        public int TopBinNo
        {
            get;
            internal set;
        }

        public int RetentionTime
        {
            get;
            internal set;
        }

        public UInt32 StartScanNo
        {
            get;
            internal set;
        }
        public int StartRetentionTime
        {
            get;
            internal set;
        }
        public UInt32 EndScanNo
        {
            get;
            internal set;
        }
        public int EndRetentionTime
        {
            get;
            internal set;
        }
        public int BaseModelMz
        {
            get;
            internal set;
        }
        public int ModelPeakNum
        {
            get;
            internal set;
        }
        public int DataPoints
        {
            get;
            internal set;
        }
        public int SrcSpecIntensity
        {
            get;
            internal set;
        }
        public int LeftSubModelMz
        {
            get;
            internal set;
        }
        public int RightSubModelMz
        {
            get;
            internal set;
        }
        public double DeconvPeakTailing
        {
            get;
            internal set;
        }
        /// <summary>
        /// Like the other array properties, this has no initializer and is null until assembly code
        /// sets it. MzComponentNum is a separate value and is not derived from this array's length.
        /// </summary>
        public int[] MzComponentList
        {
            get;
            internal set;
        }
        public Int16 MzComponentNum
        {
            get;
            internal set;
        }
        public struct SpectrumPeak
        {
            public int mz;
            public int intensity;
        }

        /// <summary>
        /// ComponentSpectrum is a struct that holds an array reference, so copying an element of
        /// MassSpectra copies the struct, but both copies still share the same spectrumPeakList
        /// array.
        /// </summary>
        public struct ComponentSpectrum
        {
            public SpectrumPeak[] spectrumPeakList;
            public int specNum;
        }

        public ComponentSpectrum[] MassSpectra
        {
            get;
            internal set;
        }

        /// <summary>
        /// dataPoints is stored next to intensityList, and the struct does not set one from the
        /// other.
        /// </summary>
        public struct ComponentMassChromato
        {
            public int dataPoints;
            public int[] intensityList;
        }

        public ComponentMassChromato[] MassChromatograms
        {
            get;
            internal set;
        }

        public int[] Responses
        {
            get;
            internal set;
        }

        public int[] ModelChromatogram
        {
            get;
            internal set;
        }

        public Int16[] DeconvSpecScores
        {
            get;
            internal set;
        }

        public List<String> ModelNames
        {
            get;
            internal set;
        }
        public DeconvolutedPeak()
        {
            MassSpectrumObjects = new List<MassSpectrumObject>();
            MassChromatogramObjects = new List<MassChromatogramObject>();
            ModelNames = new List<string>();
            DeconvType = DeconvolutionType.None;
        }

    }
}
