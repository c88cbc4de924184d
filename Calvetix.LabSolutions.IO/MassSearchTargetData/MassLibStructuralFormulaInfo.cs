using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// Container Class regarding structural formula information
    /// </summary>
    public class MassLibStructuralFormulaInfo
    {
        #region Structural formula information

        /// <summary>
        /// Structural formula flag  
        /// 0: no data 1: structural formula data present  
        /// Based on "UKC4T.H" MASS_LIBRARY_INFO structure variable "NO_DAT" in "bNoDat"
        /// </summary>
        public int Flag { get; internal set; }


        /// <summary>
        /// Library type  
        /// 0: Masslibrary, 1: RILIB, 2: WILEY  
        ///  
        /// ※ The current constraints (for the structural formulas that can be acquired) are no longer supported by Masslibrary (same interpretation as before)
        ///           The method of acquisition differs from that of previous library structural formula information.
        ///           However, to avoid significant changes to the display module, it is necessary to align the data.
        ///           (Handled on the IO side)
        /// Based on  "UKC4T.H" MASS_LIBRARY_INFO structure variable "LIB_TYPE" in "lLibType"
        /// </summary>
        public LibLibraryType LibType { get; internal set; }

        /// <summary>
        /// Molecular Structure result count in the library
        /// </summary>
        public int HitNo { get; internal set; }

        /// <summary>
        /// Number of atomic bonds (straight line being the first) 
        /// </summary>
        public int BondNo { get; internal set; }

        /// <summary>
        /// Number of hetero-atoms 
        /// </summary>
        public int HeteroNo { get; internal set; }

        /// <summary>
        /// Molecular Structural Hit No 
        /// </summary>
        public int ArrNo { get; internal set; }

        /// <summary>
        /// Aromatic ring formula count  
        /// </summary>
        public int AromaNo { get; internal set; }


        /// <summary>
        /// Molecular structure bond information  
        /// (coordinates of start point, end point, bond type)
        /// </summary>
        public IReadOnlyList<BondInfo> BondInfo { get; internal set; } = new BondInfo[] { };


        /// <summary>
        /// Molecular structure hetero-atom information  
        /// (Atom Type, Coordinates)
        /// </summary>
        public IReadOnlyList<HeteroInfo> HeteroInfo { get; internal set; } = new HeteroInfo[] { };

        /// <summary>
        /// Molecular structure information (coordinates, atom type)
        /// </summary>
        public IReadOnlyList<ArrInfo> ArrInfo { get; internal set; } = new ArrInfo[] { };

        /// <summary>
        /// Molecular structure aromatic ring information (coordinates)
        /// </summary>
        public IReadOnlyList<AromaInfo> AromaInfo { get; internal set; } = new AromaInfo[] { };

        /// <summary>
        /// Compound name
        /// </summary>
        public string LibName { get; internal set; }
        #endregion
    }

    #region Structural Formula Information

    /// <summary>
    /// Molecular structure bond information  
    /// (coordinates, bond type)
    /// </summary>
    public class BondInfo
    {
        /// <summary> Bond start X coordinate </summary>
        public short X1 { get; internal set; }

        /// <summary> Bonding start point Y coordinate </summary>
        public short Y1 { get; internal set; }

        /// <summary> Bonding end point X coordinate </summary>
        public short X2 { get; internal set; }

        /// <summary> Bonding end point Y coordinate </summary>
        public short Y2 { get; internal set; }

        /// <summary>
        /// Bond type  
        /// 0: single bond 1: double bond 2: triple bond 3: aromatic bond 4-7: unsupported data 8: Resonance structure bonding
        /// </summary>
        public int BondType { get; internal set; }
    }

    /// <summary>
    /// Molecular structure hetero-atom information  
    /// (Atom Type, Atom Coordinates, Covalent chain number)
    /// </summary>
    public class HeteroInfo
    {
        /// <summary> Covalent chain number </summary>
        public short Order { get; internal set; }

        /// <summary> Structure number </summary>
        public short StrNo { get; internal set; }


        /// <summary> Structure type </summary>
        public string HeteroAtom { get; internal set; }
    }

    /// <summary>
    /// Molecular structure information (coordinates, atom type, structure number)
    /// </summary>
    public class ArrInfo
    {
        /// <summary> X coordinate </summary>
        public short X { get; internal set; }

        /// <summary> Y coordinate </summary>
        public short Y { get; internal set; }


        /// <summary> Structure number </summary>
        public short StrNo { get; internal set; }


        /// <summary> Structure type </summary>
        public string AtomStr { get; internal set; }
    }

    /// <summary>
    /// Aromatic ring information (For benzene, only six coordinates that form the ring are output with the MassLibrary).
    /// </summary>
    public class AromaInfo
    {
        /// <summary>Coordinates of X</summary>
        public short X { get; internal set; }

        /// <summary>Y coordinate</summary>
        public short Y { get; internal set; }
    }
    #endregion
}
