namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// MS Library Param
    /// </summary>
    public class MassLibParam
    {
        #region Public Properties
        /// <summary>
        /// The maximum output number
        /// </summary>
        public short LibMax
        {
            get; set;
        }

        /// <summary>
        /// Preliminary retrieval depth
        /// </summary>
        public short PreSearchDepth
        {
            get; set;
        }

        /// <summary>
        ///  Number of the detection result is compared
        /// </summary>
        public short HitMax
        {
            get; set;
        }

        /// <summary>
        /// Whether or not to merge the compound name and the search result of the black list/same compound name
        /// </summary>
        public short DeleteDupli
        {
            get; set;
        }

        /// <summary>
        /// Post Target Information of the detection result
        /// </summary>
        public LibPostID PostID
        {
            get; set;
        }

        /// <summary>
        /// Theoretical Molecular weight Start value between
        /// </summary>
        public ushort StartMW
        {
            get; set;
        }

        /// <summary>
        /// Theoretical Molecular weight End value between
        /// </summary>
        public ushort EndMW
        {
            get; set;
        }

        /// <summary>
        /// Denotes the molecular formula
        /// </summary>
        public string MolForm
        {
            get; set;
        }

        /// <summary>
        /// Substance classification code  
        /// Number of classes that can be specified is five.
        /// </summary>
        public short[] ClassCode
        {
            get; set;
        }

        /// <summary>
        /// Start value of the viewing Ri
        /// </summary>
        public short StartRi
        {
            get; set;
        }

        /// <summary>
        /// End value of the viewing Ri
        /// </summary>
        public short EndRi
        {
            get; set;
        }

        /// <summary>
        /// Base peak
        /// </summary>
        public ushort BasePeak
        {
            get; set;
        }

        /// <summary>
        /// The compound name
        /// </summary>
        public string CompName
        {
            get; set;
        }

        /// <summary>
        /// Whether to take into account matching letter upper/lower case compound names
        /// </summary>
        public short CheckUpperLower
        {
            get; set;
        }

        /// <summary>
        /// Whether to take into account matched positive and negative signs in the compound name
        /// </summary>
        public short ReverseSearch
        {
            get; set;
        }

        /// <summary>
        /// Ri error band in a negative direction
        /// </summary>
        public float RetIndexMinus
        {
            get; set;
        }

        /// <summary>
        /// Ri error band in a positive direction
        /// </summary>
        public float RetIndexPlus
        {
            get; set;
        }

        /// <summary>
        /// Whether to use an alternative library for characterization(NIST)
        /// </summary>
        public short UseLib
        {
            get; set;
        }

        /// <summary>
        /// Specifies whether to search for the match by the value tied zero Ri
        /// </summary>
        public short RIZeroSearch
        {
            get; set;
        }
        #endregion

        #region Constructors
        internal MassLibParam()
        {
            // Strings start empty rather than null so that Compare's string checks and callers
            // reading them never see null on a fresh instance.
            MolForm = "";
            // Five slots match the stated limit of five classification codes; unused slots stay
            // zero.
            ClassCode = new short[5];
            CompName = "";
        }
        #endregion

        #region Public Methods
        internal MassLibParam Clone()
        {
            // MemberwiseClone copies every value-type property and shares the strings, which is
            // fine because strings are immutable.
            MassLibParam newData = (MassLibParam)this.MemberwiseClone();

            // ClassCode is the only mutable reference, so it alone needs its own array; otherwise
            // editing the copy's codes would change the original.
            if (this.ClassCode != null)
            {
                newData.ClassCode = new short[this.ClassCode.Length];
                this.ClassCode.CopyTo(newData.ClassCode, 0);
            } else
            {
                // A null ClassCode stays null in the copy instead of becoming an empty array.
                newData.ClassCode = null;
            }

            return newData;
        }
        /// <summary>
        /// Compare value
        /// </summary>
        /// <param name="trgParam">【Operand】Comparison target data</param>
        /// <returns>Value below indicates the comparison results</returns>
        /// true - Mismatch
        /// false - Match
        internal bool Compare(MassLibParam trgParam)
        {
            // Returns true on any difference, so the sense is "changed", not "equal"; a new
            // property must be added here or edits to it go unnoticed.
            if ((this.LibMax != trgParam.LibMax) ||
                (this.PreSearchDepth != trgParam.PreSearchDepth) ||
                (this.HitMax != trgParam.HitMax) ||
                (this.DeleteDupli != trgParam.DeleteDupli) ||
                (this.PostID != trgParam.PostID) ||
                (this.StartMW != trgParam.StartMW) ||
                (this.EndMW != trgParam.EndMW) ||
                (this.MolForm != trgParam.MolForm) ||
                (!System.Linq.Enumerable.SequenceEqual(this.ClassCode, trgParam.ClassCode)) ||
                (this.StartRi != trgParam.StartRi) ||
                (this.EndRi != trgParam.EndRi) ||
                (this.BasePeak != trgParam.BasePeak) ||
                (this.CompName != trgParam.CompName) ||
                (this.CheckUpperLower != trgParam.CheckUpperLower) ||
                (this.ReverseSearch != trgParam.ReverseSearch) ||
                (this.RetIndexMinus != trgParam.RetIndexMinus) ||
                (this.RetIndexPlus != trgParam.RetIndexPlus) ||
                (this.UseLib != trgParam.UseLib) ||
                (this.RIZeroSearch != trgParam.RIZeroSearch))
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
