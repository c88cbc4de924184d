namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Hit list class for Mass spectrum 
    /// </summary>
    class MassHitListObject
    {
        /// <summary>
        /// Max number of hits
        /// </summary>
        public short HitMax
        {
            get;
            set;
        }
        /// <summary>
        /// Target number
        /// </summary>
        public short TargetHitNo
        {
            get;
            set;
        }
        /// <summary>
        /// Retention index
        /// </summary>
        public float RetIndex
        {
            get;
            set;
        }
        /// <summary>
        /// Entry no, Library no, Similarity list
        /// </summary>
        public MassSiList[] SiList
        {
            get;
            set;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MassHitListObject()
        {
            // Each of the 25 slots is pre-filled, so Clone and Clear can call into every element
            // without null checks.
            SiList = new MassSiList[25];
            for (int i = 0; i < SiList.Length; i++)
            {
                SiList[i] = new MassSiList();
            }
        }

        /// <summary>
        /// Clone() method for Hit list object for Mass spectrum
        /// </summary>
        /// <returns>Hit list object for Mass spectrum</returns>
        public MassHitListObject Clone()
        {
            MassHitListObject massHitList = (MassHitListObject)this.MemberwiseClone();
            // Each entry is cloned, so the copy shares no MassSiList instances with the original.
            massHitList.SiList = new MassSiList[SiList.Length];
            for (int i = 0; i < SiList.Length; i++)
            {
                massHitList.SiList[i] = SiList[i].Clone();
            }
            return massHitList;
        }
        /// <summary>
        /// Clear() method for Hit list object for Mass spectrum
        /// </summary>
        public void Clear()
        {
            HitMax = 0;
            // -1 here is the Int16 value with every bit set.
            TargetHitNo = -1; //暫定　0xFFFF
            RetIndex = 0;
            // The slots are cleared in place, so the array length does not change.
            for (int i = 0; i < SiList.Length; i++)
            {
                SiList[i].Clear();
            }
        }
    }
}
