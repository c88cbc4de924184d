/*
 * Holds profile-conversion settings: method, function, width, threshold, noise cut and four
 * peak-picking values. Initialize supplies the defaults and Clone gives a copy.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataLoadFormat
{
    internal class MassProfConvParam
    {
        private const Int32 TLM3030_DECCHI = 0; // LBA only!!
        private const Int32 TLM3030_PEAKPICK_CONTINUOUS_INCPOINTS = 2;
        private const Int32 TLM3030_PEAKPICK_WIDTH_POINTS = 5;
        private const Int32 TLM3030_PEAKPICK_END_RATIO_MAXINT = 80;

        public Int16 Method { get; internal set; }
        public Int16 Function { get; internal set; }
        public Single Width { get; internal set; }
        public uint Threshold { get; internal set; }
        public Int16 CutNoizePeak { get; internal set; }
        public ushort Decchi { get; internal set; }
        public ushort PeakPickContinuousIncPoints { get; internal set; }
        public ushort PeakPickWidthPoints { get; internal set; }
        public ushort PeakPickEndRatioFromMaxInt { get; internal set; }

        /// <summary>
        /// Defaults come only from Initialize, so a newly constructed object has every property at
        /// zero until that call.
        /// </summary>
        internal MassProfConvParam()
        {
        }

        internal MassProfConvParam Clone()
        {
            // All properties are value types, so the shallow MemberwiseClone gives a fully
            // independent copy.
            return this.MemberwiseClone() as MassProfConvParam;
        }

        /// <summary>
        /// プロファイルパラメタ初期化
        /// </summary>
        internal void Initialize()
        {
            Method = 0;
            Function = 0;
            Width = 0.0f;
            // Threshold defaults to 5, while method, function, width and noise cut start at zero.
            Threshold = 5;
            CutNoizePeak = 0;
            Decchi = TLM3030_DECCHI;
            PeakPickContinuousIncPoints = TLM3030_PEAKPICK_CONTINUOUS_INCPOINTS;
            PeakPickWidthPoints = TLM3030_PEAKPICK_WIDTH_POINTS;
            PeakPickEndRatioFromMaxInt = TLM3030_PEAKPICK_END_RATIO_MAXINT;
        }
    }
}
