/*
 * Holds six mass-spectrum processing settings, whose defaults are set in the constructor:
 * background spectrum 4, raw averaging over 3 points and subtraction averaging over 1. Clone
 * returns a memberwise copy. Compare reports whether any setting differs from another instance.
 */
namespace Calvetix.LabSolutions.IO.MassDataProc
{
    class MassSpcProcessParamMs
    {
        public short RawSpec { get; internal set; }
        public short BgSpec { get; internal set; }
        public int AvStart { get; internal set; }
        public int AvEnd { get; internal set; }
        public short RawavePoints { get; internal set; }
        public short SubavePoints { get; internal set; }

        internal MassSpcProcessParamMs()
        {
            RawSpec = 0;
            BgSpec = 4;
            AvStart = 0;
            AvEnd = 0;
            RawavePoints = 3;
            SubavePoints = 1;
        }

        internal MassSpcProcessParamMs Clone()
        {
            return (MassSpcProcessParamMs)this.MemberwiseClone();
        }

        /// <summary>
        /// Returns true when at least one setting differs, not when they match; trgParam must not
        /// be null.
        /// </summary>
        internal bool Compare(MassSpcProcessParamMs trgParam)
        {
            if (this.RawSpec != trgParam.RawSpec ||
                this.BgSpec != trgParam.BgSpec ||
                this.AvStart != trgParam.AvStart ||
                this.AvEnd != trgParam.AvEnd ||
                this.RawavePoints != trgParam.RawavePoints ||
                this.SubavePoints != trgParam.SubavePoints)
            {
                return true;
            }

            return false;
        }
    }
}
