namespace Calvetix.LabSolutions.IO.Generic.Param
{
    /// <summary>
    /// One level (calibration point) of a compound's calibration curve, as the curve getters hand
    /// it out, with the members the MS calibration code sets.
    /// </summary>
    public class CalibPointInfo
    {
        /// <summary>Level number (1-based).</summary>
        public short LevelNo { get; set; }

        /// <summary>Whether the point is used for the curve (not removed as defective).</summary>
        public bool Enable { get; set; }

        /// <summary>Concentration calculated back from the curve.</summary>
        public float Conc { get; set; }

        /// <summary>Concentration of the standard.</summary>
        public float ConcStd { get; set; }

        /// <summary>Concentration ratio to the internal standard.</summary>
        public float ConcRatio { get; set; }

        /// <summary>Mean raw area (or height) of the level.</summary>
        public double AvAreaRaw { get; set; }

        /// <summary>Mean area (or height) ratio to the internal standard.</summary>
        public double AvAreaRatio { get; set; }

        /// <summary>Mean response factor (area ratio / concentration ratio).</summary>
        public float AvAreaRF { get; set; }

        /// <summary>Mean area or height the curve uses (the ratio for the internal standard method).</summary>
        public double AreaHeightAverage { get; set; }

        /// <summary>Mean response and concentration of the level as the curve is fitted to them (offset and ratio applied).</summary>
        public double CalibrationCurveAverageResponse { get; set; }

        public double CalibrationCurveAverageConcentration { get; set; }

        /// <summary>The repeats (standard data files) of the level.</summary>
        public System.Collections.Generic.List<CalibPoint> CalibPointList { get; set; } = new System.Collections.Generic.List<CalibPoint>();
    }
}
