/*
 * Provides orderings and string keys for mass peak tables. One comparer orders keys as plain text,
 * and the other orders them numerically with whole multiples of 100 first. PeakOffset pairs an
 * offset and a peak count with a key built from compId and refIonNo. MassPeakTblLocal holds one
 * table's mass range, identifiers and peak list, with a copy method and a fixed-width key.
 */
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal class GcmssolutionMassPeakTblComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            // This is a culture-sensitive text order, so "100" sorts before "20".
            return string.Compare(x, y);
        }
    }

    internal class LabSolMassPeakTblComparer : IComparer<string>
    {
        /// <summary>
        /// Uses string.Compare unless both keys parse as long; otherwise every value divisible by
        /// 100 sorts before any value that is not.
        /// </summary>
        public int Compare(string x, string y)
        {
            long lx;
            if (!long.TryParse(x, out lx))
            {
                return string.Compare(x, y);
            }

            long ly;
            if (!long.TryParse(y, out ly))
            {
                return string.Compare(x, y);
            }

            long intStartLx = lx / 100;
            long intStartLy = ly / 100;

            long decStartLx = lx % 100;
            long decStartLy = ly % 100;

            // Example: 1200 vs 1150 has remainders 0 and 50, so the result is -1. Two multiples of
            // 100 compare by quotient, and two non-multiples compare by full value.
            if (decStartLx == 0)
            {
                if (decStartLy == 0)
                {
                    return intStartLx.CompareTo(intStartLy);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (decStartLy == 0)
                {
                    return 1;
                }
                else
                {
                    return lx.CompareTo(ly);
                }
            }
        }
    }

    internal class PeakOffset
    {
        internal int Offset { get; set; }
        internal int PeakCount { get; set; }

        /// <summary>
        /// compId 12 and refIonNo 3 give "001203".
        /// </summary>
        internal static string ToKey(short compId, short refIonNo)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(compId.ToString("0000"));
            builder.Append(refIonNo.ToString("00"));

            return builder.ToString();
        }
    }

    internal class MassPeakTblLocal
    {
        internal int StartMass { get; set; }
        internal int EndMass { get; set; }
        internal int StartMassRaw { get; set; }
        internal int EndMassRaw { get; set; }
        internal short Segment { get; set; }
        internal short Event { get; set; }
        internal short Channel { get; set; }
        internal short ID { get; set; }
        internal short RefIon { get; set; }
        internal double Drift { get; set; }
        internal short PDPos { get; set; }
        internal short PDCount { get; set; }
        internal int DelayTime { get; set; }
        internal ushort Status { get; set; }

        internal List<MassPeakTable> PeakList { get; set; }

        internal MassPeakTblLocal()
        {
            PeakList = new List<MassPeakTable>();
        }

        internal MassPeakTblLocal Clone()
        {
            MassPeakTblLocal MassPeakTblLocalClone = (MassPeakTblLocal)this.MemberwiseClone();
            // MemberwiseClone would leave both objects sharing one list, so a new list of the same
            // entries is built; adding or removing peaks on the copy leaves the original's list
            // unchanged.
            MassPeakTblLocalClone.PeakList = new List<MassPeakTable>(PeakList);

            return MassPeakTblLocalClone;
        }

        /// <summary>
        /// Raw masses, drift, PD values, delay and status are left out, so tables that differ only
        /// in those share a key. Channel 3, ID 12 and RefIon 1 end the key with "03001201".
        /// </summary>
        internal string ToKey() 
        {
            StringBuilder builder = new StringBuilder();

            builder.Append(this.StartMass.ToString("00000000"));
            builder.Append(this.EndMass.ToString("00000000"));
            builder.Append(this.Segment.ToString("0000"));
            builder.Append(this.Event.ToString("0000"));
            builder.Append(this.Channel.ToString("00"));
            builder.Append(this.ID.ToString("0000"));
            builder.Append(this.RefIon.ToString("00"));

            return builder.ToString();

        }
    }
}
