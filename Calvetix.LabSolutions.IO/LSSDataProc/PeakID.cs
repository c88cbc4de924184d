    /*
     * Pairs a compound table row with per-run results: IDError bits such as 0x0400 for a failed
     * spectral pick, and CalculatedSI as similarity times 10000.
     */
    namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    class PeakID
    {
        internal LSSCompoundTable.Row LSSCompoundData { get; set; }

        internal short IDError { get; set; } = 0;

        internal short CalculatedSI { get; set; }

        internal short IDNumberIS { get; set; } = 0;

        internal PeakID(LSSCompoundTable.Row row)
        {
            // Stores the object returned by row.Clone(), so edits such as ModifyRTSet's rt change
            // go to that object.
            this.LSSCompoundData = row.Clone();
        }

        internal PeakID()
        {
            this.LSSCompoundData = new LSSCompoundTable.Row();
        }
    }
}
