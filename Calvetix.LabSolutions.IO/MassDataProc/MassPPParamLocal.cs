using Calvetix.LabSolutions.IO.Generic.Param;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Param of Mass Measurement
    /// </summary>
    internal class MassPPParamLocal
    {
        /// <summary>
        /// for compares
        /// </summary>
        [System.Flags]
        internal enum CompareTypes
        {
            /// <summary>
            ///                   scan mode param
            /// </summary>
            HakeiParam = 0x00000001,

            /// <summary>
            ///                   time program list
            /// </summary>
            TimeProg = 0x00000002,

            /// <summary>
            ///                   time program list for data
            /// </summary>
            TimeProgForData = 0x00000004,

            /// <summary>
            ///                   time program list
            /// </summary>
            TimeProg2 = 0x00000008,

            /// <summary>
            ///                   time program list for data
            /// </summary>
            TimeProgForData2 = 0x00000010,

            /// <summary>
            ///                   time program list AIPeakIntegration
            /// </summary>
            TimeProgAI = 0x00000020,

            /// <summary>
            ///                   time program list for data AIPeakIntegration
            /// </summary>
            TimeProgForDataAI = 0x00000040,

            /// <summary>
            ///                   time program list AIPeakIntegration
            /// </summary>
            TimeProgAIGCMS = 0x00000080,

            /// <summary>
            ///                   time program list for data AIPeakIntegration
            /// </summary>
            TimeProgForDataAIGCMS = 0x00000100,
            // Names the callers use for the values above
            Hakei = HakeiParam,
            TimeProgList = TimeProg,
            TimeProgForDataList = TimeProgForData,
            TimeProgList2 = TimeProg2,
            TimeProgForDataList2 = TimeProgForData2,
            TimeProgListAI = TimeProgAI,
            TimeProgForDataListAI = TimeProgForDataAI,
            TimeProgListAIGCMS = TimeProgAIGCMS,
            TimeProgForDataListAIGCMS = TimeProgForDataAIGCMS,
            // Names the tests (021) use: SpinEdit and Precursor for the AI time-program lists they compare;
            // Template and AnalyticalMethod, named nowhere in the code (values not known from the code; unused bits)
            SpinEdit = TimeProgAI,
            Precursor = TimeProgForDataAI,
            Template = 0x00000200,
            AnalyticalMethod = 0x00000400,
        }

        #region Properties

        /// <summary>
        /// Start mass
        /// </summary>
        public int StartMass { get; internal set; }

        /// <summary>
        /// End mass
        /// </summary>
        public int EndMass { get; internal set; }

        /// <summary>
        /// Start mass (before starting to change)
        /// </summary>
        public int StartMassRaw { get; internal set; }

        /// <summary>
        /// End mass (before starting to change)
        /// </summary>
        public int EndMassRaw { get; internal set; }

        /// <summary>
        /// Segment/Group number
        /// </summary>
        public short Segment { get; internal set; }

        /// <summary>
        /// Event number
        /// </summary>
        public short Event { get; internal set; }

        /// <summary>
        /// Channel number
        /// </summary>
        public short Channel { get; internal set; }

        /// <summary>
        /// ID of compound scanned by this parameter(1origine)
        /// </summary>
        public short CompoundId { get; internal set; }

        /// <summary>
        /// Ref. Ion # to use
        /// </summary>
        public short RefIonNo { get; internal set; }

        /// <summary>
        /// ID of parameter VMassPPParam(1origine)
        /// </summary>
        internal short PPParamPos { get; set; }

        /// <summary>
        /// File pointer of time prog
        /// </summary>
        internal int TimeProgPos { get; set; }

        /// <summary>
        /// Nummber of time program steps
        /// </summary>
        internal short TimeProgSteps { get; set; }

        /// <summary>
        /// File pointer of time prog for data
        /// </summary>
        internal int TimeProgPosData { get; set; }

        /// <summary>
        /// Nummber of time program steps for data
        /// </summary>
        internal short TimeProgStepsData { get; set; }

        /// <summary>
        /// HakeiParam
        /// </summary>
        public HakeiParam Hakei { get; internal set; }

        /// <summary>
        /// Time program list
        /// </summary>
        public List<TimeProg> TimeProgList { get; internal set; }

        /// <summary>
        /// Time program list for data
        /// </summary>
        public List<TimeProg> TimeProgForDataList { get; internal set; }

        /// <summary>
        /// File pointer of secondary time prog
        /// </summary>
        internal int TimeProgPos2 { get; set; }

        /// <summary>
        /// Nummber of time program steps
        /// </summary>
        internal short TimeProgSteps2 { get; set; }

        /// <summary>
        /// File pointer of time prog for data
        /// </summary>
        internal int TimeProgPosData2 { get; set; }

        /// <summary>
        /// Nummber of time program steps for data
        /// </summary>
        internal short TimeProgStepsData2 { get; set; }

        /// <summary>
        /// Time program list
        /// </summary>
        public List<TimeProg> TimeProgList2 { get; internal set; }

        /// <summary>
        /// Time program list for data
        /// </summary>
        public List<TimeProg> TimeProgForDataList2 { get; internal set; }

        /// <summary>
        /// File pointer of AI peak integration prog
        /// </summary>
        internal int TimeProgPosAI { get; set; }

        /// <summary>
        /// Nummber of time program steps for AI peak integration
        /// </summary>
        internal short TimeProgStepsAI { get; set; }

        /// <summary>
        /// File pointer of AI peak integration prog for data
        /// </summary>
        internal int TimeProgPosDataAI { get; set; }

        /// <summary>
        /// Number of time program steps for AI peak integration for data
        /// </summary>
        internal short TimeProgStepsDataAI { get; set; }

        /// <summary>
        /// Time program list for AI peak integration
        /// </summary>
        public List<TimeProg> TimeProgListAI { get; internal set; }

        /// <summary>
        /// Time program list for data for AI peak integration
        /// </summary>
        public List<TimeProg> TimeProgForDataListAI { get; internal set; }

        /// <summary>
        /// File pointer of AIGCMS prog
        /// </summary>
        internal int TimeProgPosAIGCMS { get; set; }

        /// <summary>
        /// Number of time program steps for AIGCMS
        /// </summary>
        internal short TimeProgStepsAIGCMS { get; set; }

        /// <summary>
        /// File pointer of AIGCMS prog for data
        /// </summary>
        internal int TimeProgPosDataAIGCMS { get; set; }

        /// <summary>
        /// Number of time program steps for AIGCMS for data
        /// </summary>
        internal short TimeProgStepsDataAIGCMS { get; set; }

        /// <summary>
        /// Time program list for AIGCMS
        /// </summary>
        public List<TimeProg> TimeProgListAIGCMS { get; internal set; }

        /// <summary>
        /// Time program list for data for AIGCMS
        /// </summary>
        public List<TimeProg> TimeProgForDataListAIGCMS { get; internal set; }

        #endregion Properties
        #region Function

        /// <summary>
        /// Compare parameters
        /// </summary>
        /// <param name="trgParam">parameter compared with</param>
        /// <param name="compareType">kind of parameter to compare</param>
        /// <returns>True if parameters are NOT same, otherwise false.</returns>
        internal bool Compare(MassPPParamLocal trgParam, CompareTypes compareType)
        {
            // The scalar fields are always compared, whatever compareType says; StartMassRaw and
            // EndMassRaw are not compared.
            if (this.StartMass != trgParam.StartMass
                || this.EndMass != trgParam.EndMass
                || this.Segment != trgParam.Segment
                || this.Event != trgParam.Event
                || this.Channel != trgParam.Channel
                || this.CompoundId != trgParam.CompoundId
                || this.RefIonNo != trgParam.RefIonNo
                || this.PPParamPos != trgParam.PPParamPos
                || this.TimeProgPos != trgParam.TimeProgPos
                || this.TimeProgSteps != trgParam.TimeProgSteps
                || this.TimeProgPosData != trgParam.TimeProgPosData
                || this.TimeProgStepsData != trgParam.TimeProgStepsData
                || this.TimeProgPos2 != trgParam.TimeProgPos2
                || this.TimeProgSteps2 != trgParam.TimeProgSteps2
                || this.TimeProgPosData2 != trgParam.TimeProgPosData2
                || this.TimeProgStepsData2 != trgParam.TimeProgStepsData2
                || this.TimeProgPosAI != trgParam.TimeProgPosAI
                || this.TimeProgStepsAI != trgParam.TimeProgStepsAI
                || this.TimeProgPosDataAI != trgParam.TimeProgPosDataAI
                || this.TimeProgStepsDataAI != trgParam.TimeProgStepsDataAI
                || this.TimeProgPosAIGCMS != trgParam.TimeProgPosAIGCMS
                || this.TimeProgStepsAIGCMS != trgParam.TimeProgStepsAIGCMS
                || this.TimeProgPosDataAIGCMS != trgParam.TimeProgPosDataAIGCMS
                || this.TimeProgStepsDataAIGCMS != trgParam.TimeProgStepsDataAIGCMS
                )
                return true;

            // Each flag in compareType adds one nested parameter set to the comparison, and unset
            // flags skip that set entirely.
            if ((compareType & CompareTypes.HakeiParam) != 0)
            {
                // Two null values count as equal; exactly one null counts as different.
                if (this.Hakei != null
                    && trgParam.Hakei != null)
                {
                    if (this.Hakei.Compare(trgParam.Hakei) == true)
                        return true;
                }
                else if ((this.Hakei != null
                    && trgParam.Hakei == null)
                    || (this.Hakei == null
                    && trgParam.Hakei != null))
                    return true;
            }

            // Lists must have the same length, and items are compared position by position, so the
            // same steps in a different order count as different.
            if ((compareType & CompareTypes.TimeProg) != 0)
            {
                // A null list and an empty list count as different.
                if (this.TimeProgList != null
                    && trgParam.TimeProgList != null)
                {
                    if (this.TimeProgList.Count != trgParam.TimeProgList.Count)
                        return true;

                    for (int i = 0; i < this.TimeProgList.Count; i++)
                    {
                        // TimeProg.Compare returns true for a difference, following the same
                        // convention as this method.
                        if (this.TimeProgList[i].Compare(trgParam.TimeProgList[i]) == true)
                            return true;
                    }
                }
                else if ((this.TimeProgList != null
                    && trgParam.TimeProgList == null)
                    || (this.TimeProgList == null
                    && trgParam.TimeProgList != null))
                    return true;
            }

            // The same null, length and order rules apply to each list below.
            if ((compareType & CompareTypes.TimeProgForData) != 0)
            {
                if (this.TimeProgForDataList != null
                    && trgParam.TimeProgForDataList != null)
                {
                    if (this.TimeProgForDataList.Count != trgParam.TimeProgForDataList.Count)
                        return true;

                    for (int i = 0; i < this.TimeProgForDataList.Count; i++)
                    {
                        if (this.TimeProgForDataList[i].Compare(trgParam.TimeProgForDataList[i]) == true)
                            return true;
                    }
                }
                else if ((this.TimeProgForDataList != null
                    && trgParam.TimeProgForDataList == null)
                    || (this.TimeProgForDataList == null
                    && trgParam.TimeProgForDataList != null))
                    return true;
            }

            if ((compareType & CompareTypes.TimeProg2) != 0)
            {
                if (this.TimeProgList2 != null
                    && trgParam.TimeProgList2 != null)
                {
                    if (this.TimeProgList2.Count != trgParam.TimeProgList2.Count)
                        return true;

                    for (int i = 0; i < this.TimeProgList2.Count; i++)
                    {
                        if (this.TimeProgList2[i].Compare(trgParam.TimeProgList2[i]) == true)
                            return true;
                    }
                }
                else if ((this.TimeProgList2 != null
                    && trgParam.TimeProgList2 == null)
                    || (this.TimeProgList2 == null
                    && trgParam.TimeProgList2 != null))
                    return true;
            }

            if ((compareType & CompareTypes.TimeProgForData2) != 0)
            {
                if (this.TimeProgForDataList2 != null
                    && trgParam.TimeProgForDataList2 != null)
                {
                    if (this.TimeProgForDataList2.Count != trgParam.TimeProgForDataList2.Count)
                        return true;

                    for (int i = 0; i < this.TimeProgForDataList2.Count; i++)
                    {
                        if (this.TimeProgForDataList2[i].Compare(trgParam.TimeProgForDataList2[i]) == true)
                            return true;
                    }
                }
                else if ((this.TimeProgForDataList2 != null
                    && trgParam.TimeProgForDataList2 == null)
                    || (this.TimeProgForDataList2 == null
                    && trgParam.TimeProgForDataList2 != null))
                    return true;
            }

            if ((compareType & CompareTypes.TimeProgAI) != 0)
            {
                if (this.TimeProgListAI != null
                    && trgParam.TimeProgListAI != null)
                {
                    if (this.TimeProgListAI.Count != trgParam.TimeProgListAI.Count)
                        return true;

                    for (int i = 0; i < this.TimeProgListAI.Count; i++)
                    {
                        if (this.TimeProgListAI[i].Compare(trgParam.TimeProgListAI[i]) == true)
                            return true;
                    }
                }
                else if ((this.TimeProgListAI != null
                    && trgParam.TimeProgListAI == null)
                    || (this.TimeProgListAI == null
                    && trgParam.TimeProgListAI != null))
                    return true;
            }

            if ((compareType & CompareTypes.TimeProgForDataAI) != 0)
            {
                if (this.TimeProgForDataListAI != null
                    && trgParam.TimeProgForDataListAI != null)
                {
                    if (this.TimeProgForDataListAI.Count != trgParam.TimeProgForDataListAI.Count)
                        return true;

                    for (int i = 0; i < this.TimeProgForDataListAI.Count; i++)
                    {
                        if (this.TimeProgForDataListAI[i].Compare(trgParam.TimeProgForDataListAI[i]) == true)
                            return true;
                    }
                }
                else if ((this.TimeProgForDataListAI != null
                    && trgParam.TimeProgForDataListAI == null)
                    || (this.TimeProgForDataListAI == null
                    && trgParam.TimeProgForDataListAI != null))
                    return true;
            }

            if ((compareType & CompareTypes.TimeProgAIGCMS) != 0)
            {
                if (this.TimeProgListAIGCMS != null
                    && trgParam.TimeProgListAIGCMS != null)
                {
                    if (this.TimeProgListAIGCMS.Count != trgParam.TimeProgListAIGCMS.Count)
                        return true;

                    for (int i = 0; i < this.TimeProgListAIGCMS.Count; i++)
                    {
                        if (this.TimeProgListAIGCMS[i].Compare(trgParam.TimeProgListAIGCMS[i]) == true)
                            return true;
                    }
                }
                else if ((this.TimeProgListAIGCMS != null
                    && trgParam.TimeProgListAIGCMS == null)
                    || (this.TimeProgListAIGCMS == null
                    && trgParam.TimeProgListAIGCMS != null))
                    return true;
            }

            if ((compareType & CompareTypes.TimeProgForDataAIGCMS) != 0)
            {
                if (this.TimeProgForDataListAIGCMS != null
                    && trgParam.TimeProgForDataListAIGCMS != null)
                {
                    if (this.TimeProgForDataListAIGCMS.Count != trgParam.TimeProgForDataListAIGCMS.Count)
                        return true;

                    for (int i = 0; i < this.TimeProgForDataListAIGCMS.Count; i++)
                    {
                        if (this.TimeProgForDataListAIGCMS[i].Compare(trgParam.TimeProgForDataListAIGCMS[i]) == true)
                            return true;
                    }
                }
                else if ((this.TimeProgForDataListAIGCMS != null
                    && trgParam.TimeProgForDataListAIGCMS == null)
                    || (this.TimeProgForDataListAIGCMS == null
                    && trgParam.TimeProgForDataListAIGCMS != null))
                    return true;
            }

            // Reaching here means no difference was found in the scalar fields or in any selected
            // parameter set.
            return false;
        }

        /// <summary>
        /// Clone this instance
        /// </summary>
        /// <returns>new MassPPParamLocal</returns>
        internal MassPPParamLocal Clone()
        {
            // MemberwiseClone copies the scalar fields; the reference members still point at this
            // instance's objects until they are replaced below.
            MassPPParamLocal param = (MassPPParamLocal)this.MemberwiseClone();

            // A null Hakei stays null in the copy.
            if (this.Hakei != null)
                param.Hakei = this.Hakei.Clone();

            // Each list is rebuilt with cloned items, so editing steps in the copy does not change
            // this instance.
            if (this.TimeProgList != null)
            {
                // A null list stays null in the copy and is not turned into an empty one, which
                // keeps Compare treating the two as equal.
                param.TimeProgList = new List<TimeProg>();
                for (int i = 0; i < this.TimeProgList.Count; i++)
                {
                    param.TimeProgList.Add(this.TimeProgList[i].Clone());
                }
            }

            if (this.TimeProgForDataList != null)
            {
                param.TimeProgForDataList = new List<TimeProg>();
                for (int i = 0; i < this.TimeProgForDataList.Count; i++)
                {
                    param.TimeProgForDataList.Add(this.TimeProgForDataList[i].Clone());
                }
            }

            if (this.TimeProgList2 != null)
            {
                param.TimeProgList2 = new List<TimeProg>();
                for (int i = 0; i < this.TimeProgList2.Count; i++)
                {
                    param.TimeProgList2.Add(this.TimeProgList2[i].Clone());
                }
            }

            if (this.TimeProgForDataList2 != null)
            {
                param.TimeProgForDataList2 = new List<TimeProg>();
                for (int i = 0; i < this.TimeProgForDataList2.Count; i++)
                {
                    param.TimeProgForDataList2.Add(this.TimeProgForDataList2[i].Clone());
                }
            }

            if (this.TimeProgListAI != null)
            {
                param.TimeProgListAI = new List<TimeProg>();
                for (int i = 0; i < this.TimeProgListAI.Count; i++)
                {
                    param.TimeProgListAI.Add(this.TimeProgListAI[i].Clone());
                }
            }

            if (this.TimeProgForDataListAI != null)
            {
                param.TimeProgForDataListAI = new List<TimeProg>();
                for (int i = 0; i < this.TimeProgForDataListAI.Count; i++)
                {
                    param.TimeProgForDataListAI.Add(this.TimeProgForDataListAI[i].Clone());
                }
            }

            if (this.TimeProgListAIGCMS != null)
            {
                param.TimeProgListAIGCMS = new List<TimeProg>();
                for (int i = 0; i < this.TimeProgListAIGCMS.Count; i++)
                {
                    param.TimeProgListAIGCMS.Add(this.TimeProgListAIGCMS[i].Clone());
                }
            }

            if (this.TimeProgForDataListAIGCMS != null)
            {
                param.TimeProgForDataListAIGCMS = new List<TimeProg>();
                for (int i = 0; i < this.TimeProgForDataListAIGCMS.Count; i++)
                {
                    param.TimeProgForDataListAIGCMS.Add(this.TimeProgForDataListAIGCMS[i].Clone());
                }
            }

            // The copy compares as equal to this instance for every CompareTypes flag, as long as
            // each Clone produces a copy that compares equal to its source.
            return param;
        }

        #endregion Function
    }
}
