namespace Calvetix.LabSolutions.IO.Generic.Param
{
    /// <summary>
    /// A compound's calibration curve (missing from the first commit; written from its callers, with the
    /// members the compiled code uses).
    /// </summary>
    public class CalibCurve
    {
        /// <summary>Whether the curve is used (0: none needed).</summary>
        public short CalFlag { get; set; }
    }
}
