/*
 * Holds one set of column-performance calculation settings as properties that only this assembly
 * can set. The constructor fills only UserCalcName, and Initialize loads the full set of defaults.
 * Clone gives an independent copy, and Compare reports whether two sets differ in any field.
 */
namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// A new instance has every numeric field at zero until Initialize runs, so it compares as
    /// different from an initialized one (CalcMethod 0 against 1, ColumnLen 0 against 150).
    /// </summary>
    internal class ColPerfomParamMs
    {
        /// <summary>
        /// Calculate Eval. by USP method
        /// </summary>
        public short CalcMethod        { get; internal set; }

        /// <summary>
        /// Use K' dead fixed value
        /// </summary>
        public byte  KDeadFlag        { get; internal set; }

        public byte  IdentPeakFlag    { get; internal set;}

        /// <summary>
        /// K'dead fixed value. (min.)
        /// </summary>
        public float KDeadTime        { get; internal set; }

        /// <summary>
        /// Column Length (mm)
        /// </summary>
        public float ColumnLen        { get; internal set; }

        /// <summary>
        /// - Theoretical Plate (N) -
        /// </summary>
        public float UserPerPlate     { get; internal set; }

        public float UserCoePlate     { get; internal set; }

        /// <summary>
        /// - Tailing Factor -
        /// </summary>
        public float UserPerTailing   { get; internal set; }

        /// <summary>
        /// - Resolution (Res.) -
        /// </summary>
        public float UserPerResolution{ get; internal set; }

        public float UserCoeResolution{ get; internal set; }

        /// <summary>
        /// User Perfomance Calc. Name
        /// </summary>
        public string UserCalcName    { get; internal set;}

        public byte  RelativeRtFlag   { get; internal set;}

        public byte  RelativeRtRefrtFlag { get; internal set;}

        public byte  RelativeRtUnretainedpeaktimeFlag { get; internal set;}

        public short RelativeRtPeakID { get; internal set;}

        /// <summary>
        /// Ref. Peak RT. (min.)
        /// </summary>
        public float RelativeRtRefrt  { get; internal set;}

        /// <summary>
        /// Constructor
        /// </summary>
        internal ColPerfomParamMs()
        {
            // An empty string instead of null keeps this equal to an Initialize result in Compare,
            // because string != treats null and "" as different.
            UserCalcName = "";
        }

        /// <summary>
        /// Clone.
        /// </summary>
        internal ColPerfomParamMs Clone()
        {
            // This shallow copy is fully independent, since every field is a value type or an
            // immutable string.
            return (ColPerfomParamMs)MemberwiseClone();
        }

        /// <summary>
        /// Initialize
        /// </summary>
        internal void Initialize()
        {
            // Unlike the constructor, this sets CalcMethod to 1 and ColumnLen to 150 mm, and every
            // other numeric field to zero.
            CalcMethod   = (short) 1;
            KDeadFlag    = (byte)  0;
            IdentPeakFlag= (byte)  0;
            KDeadTime    = (float) 0;

            ColumnLen    = (float) 150.0;

            UserPerPlate = (float) 0;
            UserCoePlate = (float) 0;

            UserPerTailing      = (float) 0;

            UserPerResolution   = (float) 0;
            UserCoeResolution   = (float) 0;

            // An empty name, as in the constructor.
            UserCalcName        = (string) "";

            RelativeRtFlag      = (byte)0;
            RelativeRtRefrtFlag = (byte)0;
            RelativeRtUnretainedpeaktimeFlag = (byte)0;
            RelativeRtPeakID    = (short)0;
            RelativeRtRefrt     = (float)0;
        }

        /// <summary>
        /// Returns true when at least one field differs and false only when all match, so it is the
        /// opposite of an equality test. A null trgParam throws NullReferenceException.
        /// </summary>
        internal bool Compare(ColPerfomParamMs trgParam)
        {
            // Floats are compared exactly, so a field holding NaN always reports a difference,
            // even against a clone of itself. UserCalcName is compared by string value, not by
            // reference.
            if( CalcMethod                      != trgParam.CalcMethod      ||
                KDeadFlag                       != trgParam.KDeadFlag       ||
                IdentPeakFlag                   != trgParam.IdentPeakFlag   ||
                KDeadTime                       != trgParam.KDeadTime       ||

                ColumnLen                       != trgParam.ColumnLen       ||

                UserPerPlate                    != trgParam.UserPerPlate    ||
                UserCoePlate                    != trgParam.UserCoePlate    ||

                UserPerTailing                  != trgParam.UserPerTailing  ||

                UserPerResolution               != trgParam.UserPerResolution  ||
                UserCoeResolution               != trgParam.UserCoeResolution  ||

                UserCalcName                    != trgParam.UserCalcName       ||

                RelativeRtFlag                  != trgParam.RelativeRtFlag   ||
                RelativeRtRefrtFlag             != trgParam.RelativeRtRefrtFlag  ||
                RelativeRtUnretainedpeaktimeFlag!= trgParam.RelativeRtUnretainedpeaktimeFlag ||
                RelativeRtPeakID                != trgParam.RelativeRtPeakID     ||
                RelativeRtRefrt                 != trgParam.RelativeRtRefrt)
            {
                // Any single mismatch, for example ColumnLen 150 against 250, is enough to report
                // a difference.
                return true;
            }

            // Reached only when every one of the 17 compared fields is equal.
            return false;
        }
    }
}
