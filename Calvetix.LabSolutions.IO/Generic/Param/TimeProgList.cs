using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.Generic.Param
{
    /// <summary>
    /// A peak-picking time program.
    /// NativeStructures.S_LSS_PEAKPICKPROG converts into these members by name; its steps are the
    /// library's TimeProg.
    /// </summary>
    [Serializable]
    public class TimeProgList
    {
        private TimeProgList()
        {
        }

        public TimeProgList(TimeProgKey timeProgKey)
        {
            TimeProgKey = timeProgKey;
        }

        /// <summary>Which program this is: for the method or for the data, and for which algorithm.</summary>
        public TimeProgKey TimeProgKey { get; private set; }

        public short[] TimeStep { get; internal set; } = new short[1000];

        public ushort[] Index { get; internal set; } = new ushort[1000];

        public List<TimeProg> Rows { get; internal set; } = new List<TimeProg>();

        /// <summary>True when the programs differ (as TimeProg.Compare).</summary>
        public bool Compare(TimeProgList other)
        {
            return other == null || Rows.Count != other.Rows.Count || Rows.Where((row, i) => row.Compare(other.Rows[i])).Any();
        }

        public TimeProgList Clone()
        {
            var clone = (TimeProgList)MemberwiseClone();
            clone.TimeStep = (short[])TimeStep.Clone();
            clone.Index = (ushort[])Index.Clone();
            clone.Rows = Rows.Select(row => row.Clone()).ToList();
            return clone;
        }
    }

    /// <summary>The key of a peak-picking time program.</summary>
    [Serializable]
    public sealed class TimeProgKey : IEquatable<TimeProgKey>
    {
        public TimeProgKey(bool forData, PeakPickAlgorithms peakPickAlgorithm)
        {
            ForData = forData;
            PeakPickAlgorithm = peakPickAlgorithm;
        }

        public bool ForData { get; }

        public PeakPickAlgorithms PeakPickAlgorithm { get; }

        public bool Equals(TimeProgKey other) => other != null && ForData == other.ForData && PeakPickAlgorithm == other.PeakPickAlgorithm;

        public override bool Equals(object obj) => Equals(obj as TimeProgKey);

        public override int GetHashCode() => (ForData ? 1 : 0) ^ ((int)PeakPickAlgorithm << 1);
    }
}
