using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// The compound results of one identification run, one per identification-table row with the peaks found
    /// for it (IdentificationRun fills it).
    /// </summary>
    internal class CompoundResult
    {
        internal List<Result> Results { get; private set; } = new List<Result>();

        internal void Create(int count)
        {
            Results = Enumerable.Range(0, count).Select(_ => new Result()).ToList();
        }

        internal class Result
        {
            internal LSSCompoundResultTable.Row CompoundData { get; } = new LSSCompoundResultTable.Row();

            internal List<Peak> Peaks { get; } = new List<Peak>();
        }
    }
}
