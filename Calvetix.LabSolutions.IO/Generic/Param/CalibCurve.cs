namespace Calvetix.LabSolutions.IO.Generic.Param
{
    /// <summary>
    /// A compound's calibration curve, with the members its callers use.
    /// </summary>
    public class CalibCurve
    {
        /// <summary>Whether the curve is used (0: none needed).</summary>
        public short CalFlag { get; set; }

        /// <summary>Compound (or group) id of the curve.</summary>
        public short IdNo { get; set; }

        /// <summary>Curve function (ContLineFunctions value).</summary>
        public short Function { get; set; }

        /// <summary>Weighted regression mode (0: none).</summary>
        public short WeightedRegression { get; set; }

        /// <summary>Calculation flags of the curve.</summary>
        public short CalcFlag { get; set; }

        /// <summary>Number of levels the curve was made from.</summary>
        public long CalLevel { get; set; }

        /// <summary>Number of points the curve was made from.</summary>
        public long CalPoint { get; set; }

        /// <summary>Coefficients: F3 of the highest power down to the constant term F0.</summary>
        public double F3 { get; set; }

        public double F2 { get; set; }

        public double F1 { get; set; }

        public double F0 { get; set; }

        /// <summary>Correlation coefficient (Rr1) and coefficient of determination (Rr2).</summary>
        public double Rr1 { get; set; }

        public double Rr2 { get; set; }

        /// <summary>Residual sum of squares.</summary>
        public double Rss { get; set; }

        /// <summary>Blank area subtracted before the curve is applied.</summary>
        public double BlankOffset { get; set; }

        /// <summary>Back to an empty curve (the id is kept).</summary>
        public void Clear()
        {
            short idNo = IdNo;
            new CalibCurve().CopyTo(this);
            IdNo = idNo;
        }

        /// <summary>Whether the entry holds no curve of any compound (no id, no points and no coefficients); a
        /// compound's new curve (id set) is not empty, so its standards are read when it is made.</summary>
        public bool IsEmpty()
            => IdNo == 0 && CalPoint == 0 && CalLevel == 0 && F0 == 0 && F1 == 0 && F2 == 0 && F3 == 0;

        public CalibCurve Clone()
            => (CalibCurve)MemberwiseClone();

        public void CopyTo(CalibCurve target)
        {
            target.CalFlag = CalFlag;
            target.IdNo = IdNo;
            target.Function = Function;
            target.WeightedRegression = WeightedRegression;
            target.CalcFlag = CalcFlag;
            target.CalLevel = CalLevel;
            target.CalPoint = CalPoint;
            target.F3 = F3;
            target.F2 = F2;
            target.F1 = F1;
            target.F0 = F0;
            target.Rr1 = Rr1;
            target.Rr2 = Rr2;
            target.Rss = Rss;
            target.BlankOffset = BlankOffset;
        }

        /// <summary>True when the curves differ (the id aside).</summary>
        public bool Compare(CalibCurve other)
            => other == null || CalFlag != other.CalFlag || Function != other.Function || WeightedRegression != other.WeightedRegression
               || CalcFlag != other.CalcFlag || CalLevel != other.CalLevel || CalPoint != other.CalPoint
               || F3 != other.F3 || F2 != other.F2 || F1 != other.F1 || F0 != other.F0
               || Rr1 != other.Rr1 || Rr2 != other.Rr2 || Rss != other.Rss || BlankOffset != other.BlankOffset;

        /// <summary>True when the curve functions differ: function, weighting or coefficients.</summary>
        public bool CompareFunctionParam(CalibCurve other)
            => other == null || Function != other.Function || WeightedRegression != other.WeightedRegression
               || F3 != other.F3 || F2 != other.F2 || F1 != other.F1 || F0 != other.F0;
    }
}
