/*
 * Identifies a chromatogram by a pair of 16-bit IDs, with a text form of compound and target
 * joined by an underscore that the string constructor reads back, and with value equality and
 * hashing so pairs can be compared or used as keys.
 */
using System;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    struct AIChromatoID : IEquatable<AIChromatoID>
    {
        public short CompoundID { get; }
        public short TargetID { get; }

        public AIChromatoID(short compoundID, short targetID)
        {
            this.CompoundID = compoundID;
            this.TargetID = targetID;
        }

        /// <summary>
        /// For example, "12_3" gives CompoundID 12 and TargetID 3, and any parts after the second
        /// underscore are ignored.
        /// </summary>
        public AIChromatoID(string str)
        {
            var reg = str.Split('_');
            // Int16.Parse throws on non-numeric or out-of-range text, and a string without an
            // underscore fails on the missing second part.
            this.CompoundID = Int16.Parse(reg[0]);
            this.TargetID = Int16.Parse(reg[1]);
        }

        public override string ToString()
        {
            return String.Format("{0}_{1}", this.CompoundID, this.TargetID);
        }

        public override bool Equals(object obj)
        {
            return obj is AIChromatoID && Equals((AIChromatoID)obj);
        }

        public bool Equals(AIChromatoID other)
        {
            return this.CompoundID == other.CompoundID &&
                   this.TargetID == other.TargetID;
        }

        public override int GetHashCode()
        {
            var hashCode = 1408198126;
            // Multiplying before each add makes the hash depend on field order, so (1,2) and (2,1)
            // give different hashes.
            hashCode = hashCode * -1521134295 + this.CompoundID.GetHashCode();
            hashCode = hashCode * -1521134295 + this.TargetID.GetHashCode();
            return hashCode;
        }
    }
}
