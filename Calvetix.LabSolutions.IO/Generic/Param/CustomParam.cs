namespace Calvetix.LabSolutions.IO.Generic.Param {

    /// <summary>
    /// Class for custom parameter system processing.
    /// Item with custom calculation type.
    /// </summary>                
    public class CustomParam
    {
        #region Property

        /// <summary>
        /// Gets/Set a custom title (szTitle).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_CUSTOM.
        /// </remarks>
        public string Title
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set a custom calculation formula (szFormula).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_CUSTOM.
        /// </remarks>
        public string Formula
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set a custom constant (A) (dbConstantA).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_CUSTOM.
        /// </remarks>
        public double ConstantA
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set a custom constant (B) (dbConstantB).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_CUSTOM.
        /// </remarks>
        public double ConstantB
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set a custom constant (Z) (dbConstantC).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_CUSTOM.
        /// </remarks>
        public double ConstantC
        {
            get;
            set;
        }
        #endregion // Property

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public CustomParam()
        {
            // Unlike ColPerfomParam, the constructor here already applies the defaults, so a new
            // instance never has null strings.
            this.Initialize();
        }
        #endregion
        #region Method

        /// <summary>
        /// MemberwiseClone
        /// </summary>
        /// <remarks>
        /// Copy value types and the referential members in the shallow copy.
        /// </remarks>
        internal CustomParam Clone()
        {
            // This is a shallow copy; Title and Formula are shared with the source.
            return (CustomParam)this.MemberwiseClone();
        }

        internal void Initialize()
        {
            // Title and Formula default to empty strings and the constants A, B and C default to
            // 1.0.
            this.Title = "";
            this.Formula = "";
            this.ConstantA = 1.0;
            this.ConstantB = 1.0;
            this.ConstantC = 1.0;

            return;
        }

        /// <summary>
        /// Compare wth object
        /// </summary>
        /// <param name="trgParam">The object of compare</param>
        /// <returns>The comparison result.</returns>
        internal bool Compare(Calvetix.LabSolutions.IO.Generic.Param.CustomParam trgParam)
        {
            // Compare returns true when any listed field differs, so true means "changed" and not
            // "equal".
            if (this.Title != trgParam.Title ||
                this.Formula != trgParam.Formula ||
                this.ConstantA != trgParam.ConstantA ||
                this.ConstantB != trgParam.ConstantB ||
                this.ConstantC != trgParam.ConstantC)
                return true;
            else
                return false;
        }
        #endregion
    }
}
