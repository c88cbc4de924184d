namespace Calvetix.LabSolutions.IO.Generic.Param {
    using Calvetix.LabSolutions.IO;

    /// <summary>
    /// Uses calculation of Column performance.
    /// </summary>
    public class ColPerfomParam
    {
        /// <summary>
        /// Uses calculation of Column performance.
        /// USP calculation 1
        /// </summary>
        public const int LSS_COLUMN_CALC_USP2_RSFACT_DEF            = 0;

        /// <summary>
        /// Uses calculation of Column performance.
        /// USP calculation 2
        /// </summary>
        public const int LSS_COLUMN_CALC_USP2_RSFACT_2p17            = 1;
        
        /// <summary>
        /// Uses calculation of Column performance.
        /// USP calculation 3
        /// </summary>
        public const int LSS_COLUMN_CALC_USP2_RSFACT_118            = 2;

        #region Property

        /// <summary>
        /// Get/Set calculation of column performance (wRawData)
        /// </summary>
        public short CalcMethod
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the K value setting flag of a dead time (cKDeadFlag)
        /// </summary>             
        /// <remarks> 
        /// SubInfo.SUB_PERFORM = 48 
        /// </remarks>
        public byte KDeadFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set a base line or a measurement identification of a tailing-factor peak setting flag (cIdentPeakFlag)
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_PERFORM.
        /// </remarks>
        public byte IdentPeakFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set a dead time (fKDeadTime).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_PERFORM.
        /// </remarks>
        public float KDeadTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set a column length (mm) (fClmLen).
        /// </summary>
        public float ColumnLen
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set a theoretical plate number calculation formula/formula 1 (coefficient a) (fUsrPerPlate).                                                                            
        /// </summary>                             
        /// <remarks>
        /// Loads data from SubInfo.SUB_PERFORM.
        /// </remarks>
        public float UserPerPlate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set a theoretical plate number calculation formula/formula multiply item (fUsrCoePlate).
        /// </summary>
        /// <remarks>                             
        /// Loads data from SubInfo.SUB_PERFORM.
        /// </remarks>
        public float UserCoePlate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set a tailing factor calculation formula (coefficient a) (fUsrPerTailing).
        /// </summary>                             
        /// <remarks>
        /// Loads data from SubInfo.SUB_PERFORM.
        /// </remarks>
        public float UserPerTailing
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set a calculation formula/formula of resolution (coefficient A) (fUsrPerResolution).                             
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_PERFORM.
        /// </remarks>
        public float UserPerResolution
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set a calculation formula/formula multiply item of the number of theoretical plates (b) (fUsrCoeResolution).
        /// </summary>
        /// <remarks>                             
        /// Loads data from SubInfo.SUB_PERFORM.
        /// </remarks>
        public float UserCoeResolution
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Column performance calculation method name.
        /// </summary>
        public string UserCalcName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Relative RT item (0:Unselected, 1:Selected)(cRelativeRtFlag).
        /// </summary>
        public byte RelativeRtFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Relative RT's RefRT setting flag (0:RT setting, 1:RT File selection)(cRelativeRtRefrtFlag).
        /// </summary>
        public byte RelativeRtRefrtFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Relative RT's Unretained peak time setting flag (0:Unselected, 1:Selected).(cRelativeRtUnretainedpeaktimeFlag).
        /// </summary>
        /// <remarks>
        ///Unretained peak time is necessary to use K' or k (relative retention)
        /// </remarks>
        public byte RelativeRtUnretainedpeaktimeFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Relative RT setting peak ID (wRelativeRtPeakID).
        /// </summary>
        public short RelativeRtPeakID
        {
            get;
            set;
        } 

        /// <summary>
        /// Gets/Set the Relative RT RefRT (min:min)(fRelativeRtRefrt).
        /// </summary>
        public float RelativeRtRefrt
        {
            get;
            set;
        }

        /// <summary>                             
        /// Gets/Set the USP Resolution factor(0:0.5,1:2.17,2:1.18),(cUSP2ResolutionFactor).
        /// </summary>
        public byte USP2ResolutionFactor
        {
            get;
            set;
        }

        #endregion // Property

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>                
        public ColPerfomParam()
        {
            // Only UserCalcName is set here so that it is never null; the numeric settings keep
            // zero until Initialize sets the defaults.
            this.UserCalcName = "";
            return;
        }
        #endregion
        #region Method

        /// <summary>
        /// MemberwiseClone
        /// </summary>
        /// <remarks>
        /// Copy value types and the referential members in the shallow copy.
        /// </remarks>
        internal ColPerfomParam Clone()
        {
            // This is a shallow copy, so the clone shares the UserCalcName string with the source.
            return (ColPerfomParam)this.MemberwiseClone();
        }

        /// <summary>
        /// Restores the default settings; only CalcMethod and ColumnLen get non-zero values.
        /// </summary>
        internal void Initialize()
        {
            // CalcMethod is set to 512 rather than to any of the LSS_COLUMN_CALC constants above.
            this.CalcMethod = 512;

            this.KDeadFlag = 0;
            this.IdentPeakFlag = 0;
            this.KDeadTime = 0f;
            // The default column length is 150 mm.
            this.ColumnLen = 150f;
            this.UserPerPlate = 0f;
            this.UserCoePlate = 0f;
            this.UserPerTailing = 0f;
            this.UserPerResolution = 0f;
            this.UserCoeResolution = 0f;
            this.UserCalcName = "";

            //Relative RT
            this.RelativeRtFlag = 0;
            this.RelativeRtRefrtFlag = 0;
            this.RelativeRtUnretainedpeaktimeFlag = 0;
            this.RelativeRtPeakID = 0;
            this.RelativeRtRefrt = 0f;
            // A value of 0 selects the first entry of the 0:0.5, 1:2.17, 2:1.18 resolution factor
            // table.
            this.USP2ResolutionFactor = 0;               

            return;
        }

        /// <summary>
        /// Compare wth object
        /// </summary>
        /// <param name="trgParam">The object of compare</param>
        /// <returns>The comparison result.</returns>
        internal bool Compare(Calvetix.LabSolutions.IO.Generic.Param.ColPerfomParam trgParam)
        {
            if (this.CalcMethod != trgParam.CalcMethod ||
                this.KDeadFlag != trgParam.KDeadFlag ||
                this.IdentPeakFlag != trgParam.IdentPeakFlag ||
                this.KDeadTime != trgParam.KDeadTime ||
                this.ColumnLen != trgParam.ColumnLen ||
                this.UserPerPlate != trgParam.UserPerPlate ||
                this.UserCoePlate != trgParam.UserCoePlate ||
                this.UserPerTailing != trgParam.UserPerTailing ||
                this.UserPerResolution != trgParam.UserPerResolution ||
                this.UserCoeResolution != trgParam.UserCoeResolution ||
                this.UserCalcName != trgParam.UserCalcName ||
                this.RelativeRtFlag != trgParam.RelativeRtFlag ||
                this.RelativeRtRefrtFlag != trgParam.RelativeRtRefrtFlag ||
                this.RelativeRtUnretainedpeaktimeFlag != trgParam.RelativeRtUnretainedpeaktimeFlag ||
                this.RelativeRtPeakID != trgParam.RelativeRtPeakID ||
                this.RelativeRtRefrt != trgParam.RelativeRtRefrt||
                this.USP2ResolutionFactor != trgParam.USP2ResolutionFactor)
                return true;
            else
                return false;
        }
        #endregion
    }
}
