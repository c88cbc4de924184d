using System;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// Specifies bits for adducts 
    /// </summary>
    [Flags]
    public enum MlbBtAdductLists : uint
    {
        /// <summary>+H</summary>
        PosiH = 0x00000001,
        /// <summary>+Na</summary>
        PosiNA = 0x00000002,
        /// <summary>+K</summary>
        PosiK = 0x00000004,
        /// <summary>+NH4</summary>
        PosiNH4 = 0x00000008,
        /// <summary>other +X</summary>
        PosiOTHER = 0x00000010,
        /// <summary>-H</summary>
        NegaH = 0x00000020,
        /// <summary>+HCOO</summary>
        NegaHCOO = 0x00000040,
        /// <summary>+CH3COO</summary>
        NegaCH3COO = 0x00000080,
        /// <summary>+Cl</summary>
        NegaCL = 0x00000100,
        /// <summary>other -X</summary>
        NegaOTHER = 0x00000200
    }
}
