/*
 * Holds mass-spectral list records: hit entries, a hit list with a fixed set of entries, and a
 * spectrum record with two range objects plus mode and segment numbers. Each type offers Clone and
 * Clear. Clone copies nested objects through their own Clone. Clear resets fields in place and
 * keeps the same nested instances.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData
{
    internal class MassSiList
    {
        public int EntryNo { get; set; }

        public short LibNo { get; set; }

        public short Si { get; set; }

        public MassSiList Clone()
        {
            // MemberwiseClone gives a full copy here because all three properties are value types.
            return (MassSiList)this.MemberwiseClone();
        }

        internal void Clear()
        {
            this.EntryNo = 0;
            this.LibNo = 0;
            this.Si = 0;
        }
    }

    internal class MassHitListObject
    {
        private short HitMax { get; set; }

        private short TargetHitNo { get; set; }

        private float RetIndex { get; set; }

        private MassSiList[] SiList { get; set; }

        public MassHitListObject()
        {
            // The array always holds 25 non-null entries. Clone and Clear touch every slot and
            // would fail on a null one.
            this.SiList = new MassSiList[25];
            for (int i = 0; i < this.SiList.Length; i++)
            {
                this.SiList[i] = new MassSiList();
            }
        }

        public MassHitListObject Clone()
        {
            MassHitListObject ret = (MassHitListObject)this.MemberwiseClone();
            // The clone gets its own array, holding its own copy of each MassSiList instance of
            // the source.
            ret.SiList = new MassSiList[this.SiList.Length];
            for (int i = 0; i < this.SiList.Length; i++)
            {
                ret.SiList[i] = this.SiList[i].Clone();
            }
            return ret;
        }

        /// <summary>
        /// Keeps the existing array and entries and zeroes each in place, so any references taken
        /// to an entry see the cleared values.
        /// </summary>
        public void Clear()
        {
            this.HitMax = 0;
            this.TargetHitNo = 0;
            this.RetIndex = 0F;

            for (int i = 0; i < this.SiList.Length; i++)
            {
                this.SiList[i].Clear();
            }
        }
    }

    internal class MassSpecListObject
    {
        public MassSpecRangeInfoObject RawSpc { get; set; }

        public MassSpecRangeInfoObject BackSpc { get; set; }

        public short RawMode { get; set; }

        public short SubMode { get; set; }

        public short SubavePoints { get; set; }

        public short SegmentNo { get; set; }

        public short EventNo { get; set; }

        public MassSpecListObject()
        {
            this.RawSpc = new MassSpecRangeInfoObject();
            this.BackSpc = new MassSpecRangeInfoObject();
        }

        public MassSpecListObject Clone()
        {
            // MemberwiseClone leaves RawSpc and BackSpc shared with the source. Replacing them
            // with their Clone results means edits to the copy's range objects do not reach the
            // source.
            MassSpecListObject ret = (MassSpecListObject)this.MemberwiseClone();
            ret.RawSpc = this.RawSpc.Clone();
            ret.BackSpc = this.BackSpc.Clone();

            return ret;
        }

        public void Clear()
        {
            // The range objects are cleared in place rather than replaced, so their identity
            // survives a Clear.
            this.RawSpc.Clear();
            this.BackSpc.Clear();
            this.RawMode = 0;
            this.SubMode = 0;
            this.SubavePoints = 0;
            this.SegmentNo = 0;
            this.EventNo = 0;
        }

    }
}
