namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Holder of the hit record of the .lib library search, used by MassLibSiList.
    /// </summary>
    internal static class MassLibLibrarySearchAgent
    {
        /// <summary>One hit: entry number in the library, library number and similarity index.</summary>
        internal struct S_MASS_SI_LIST
        {
            public int entry_no;
            public short lib_no;
            public short nReserve;
            public int si;
        }
    }
}
