using System;
using System.IO;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// MS library search result list info  
    /// Contains Library information  
    /// This is a class designed to cover the clipping members of S_MASS_SI_LIST that lbMassLibSearchLib.dll provides.  
    /// </summary>
    public class MassLibSiList
    {
        #region Public Properties
        /// <summary>
        /// Library file path
        /// </summary>
        public string LibFilePath 
        { 
            get;
        }

        /// <summary>
        /// Search results in the library sequence number
        /// </summary>
        public int EntryNo
        {
            get;
        }

        /// <summary>
        /// Library sequence No
        /// </summary>
        public Int16 LibNo
        {
            get;
        }

        /// <summary>
        /// Match rate
        /// </summary>
        public int Similarity
        {
            get;
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Generate a MassLibSiList instance.
        /// </summary>
        /// <param name="libFilePath">MassLib file path to reference data</param>
        /// <param name="entryNo">Index number of reference data</param>
        /// <param name="libNo">Library number of reference data</param>
        /// <param name="similarity">Matching percentage</param>
        public MassLibSiList(string libFilePath, int entryNo, Int16 libNo, int similarity)
        {
            // Whitespace-only paths are rejected too, since they could not be resolved to a full
            // path below.
            if (string.IsNullOrWhiteSpace(libFilePath)) { throw new ArgumentException("File path must not be null, empty, or whitespace.", nameof(libFilePath)); }

            // Zero is allowed for all three numbers; only negative values are refused.
            if (entryNo < 0) { throw new ArgumentOutOfRangeException(nameof(entryNo), "EntryNo must be non-negative."); }
            if (libNo < 0) { throw new ArgumentOutOfRangeException(nameof(libNo), "LibNo must be non-negative."); }
            if (similarity < 0) { throw new ArgumentOutOfRangeException(nameof(similarity), "Similarity must be non-negative."); }

            // The path is stored in absolute form, so two hits naming the same file by relative
            // and absolute paths hold the same string. GetFullPath can throw for illegal path
            // characters.
            this.LibFilePath = Path.GetFullPath(libFilePath);
            this.EntryNo = entryNo;
            this.LibNo = libNo;
            this.Similarity = similarity;
        }

        /// <summary>
        /// Generate a MassLibSiList by receiving the MassDataProc.MassLibLibrarySearchAgent.S_MASS_SI_LIST object and the file path of the source.
        /// </summary>
        /// <param name="libFilePath">Source file path</param>
        /// <param name="hitList">The MassLibSiList object's original data structure.</param>
        internal MassLibSiList(string libFilePath, MassDataProc.MassLibLibrarySearchAgent.S_MASS_SI_LIST hitList) 
            : this(libFilePath, hitList.entry_no, hitList.lib_no, hitList.si) { }
        #endregion
    }
}
