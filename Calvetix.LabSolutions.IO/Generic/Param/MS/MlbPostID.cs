using System;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// Specifies bits of include items
    /// </summary>
    [Flags]
    public enum MlbPostID : uint
    {
        /// <summary>CAS No. item set</summary>
        Cas = 0x00000001,
        /// <summary>Compound Name item set</summary>
        Cmpdname = 0x00000002,
        /// <summary>Synonym item set</summary>
        Synonym = 0x00000004,
        /// <summary>Theory molecular weight item set</summary>
        Theorymw = 0x00000008,
        /// <summary>Molecular formula item set</summary>
        Formula = 0x00000010,
        /// <summary>Class code item set</summary>
        Class = 0x00000020,
        /// <summary>URL item set</summary>
        Url = 0x00000040,
        /// <summary>Comment item set</summary>
        Comment = 0x00000080,
        /// <summary>Retention time (Text) item set</summary>
        Rt = 0x00000100,
        /// <summary>Chromatogram (Text) item set</summary>
        Chromatocomm = 0x00000200,
        /// <summary>Add item set</summary>
        Aduction = 0x00000400,
        /// <summary>Precursor item set</summary>
        Precursor = 0x00000800,
        /// <summary>The precursor ion for SPID calculation item set</summary>
        Spidprecursor = 0x00001000,
        /// <summary>MS stage item set</summary>
        Msstage = 0x00002000,
        /// <summary>Charge item set</summary>
        Charge = 0x00004000,
        /// <summary>Ionization item set</summary>
        Ionization = 0x00008000,
        /// <summary>Scan range item set</summary>
        Scanrange = 0x00010000,
        /// <summary>Instrument item set</summary>
        Instrument = 0x00020000,
        /// <summary>Collision energy item set</summary>
        Coll_eng = 0x00040000,
        /// <summary>Collision gas item set</summary>
        Coll_gas = 0x00080000,
        /// <summary>Datafile name item set</summary>
        Datafilename = 0x00100000,
        /// <summary>Acquired by person item set</summary>
        Acqby = 0x00200000,
        /// <summary>Acquired by date item set</summary>
        Acq = 0x00400000,
        /// <summary>Sample information item set</summary>
        Sampleinfo = 0x00800000,
    }
}
