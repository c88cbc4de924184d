namespace Calvetix.LabSolutions.IO.Generic.Param
{
    /// <summary>
    /// One repeat (standard data file) of a calibration level, as CalibPointInfo.CalibPointList hands
    /// it out and the MS calibration code fills it.
    /// </summary>
    public class CalibPoint
    {
        /// <summary>Path of the standard data file.</summary>
        public string DataPath { get; set; }

        /// <summary>Area or height the curve uses (the ratio for the internal standard method).</summary>
        public double AreaHeight { get; set; }

        /// <summary>Whether the repeat is used for the curve.</summary>
        public bool Enable { get; set; }

        public double AreaRaw { get; set; }

        public double AreaRatio { get; set; }

        public double AreaIs { get; set; }

        /// <summary>Response factor (area ratio / concentration ratio).</summary>
        public double RF { get; set; }

        /// <summary>Response and concentration as the curve is fitted to them.</summary>
        public double CalibrationCurveResponse { get; set; }

        public double CalibrationCurveConcentration { get; set; }
    }
}
