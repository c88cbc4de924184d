/*
 * Holds one library hit: the library number, file and type, compound identity and properties, the
 * library spectrum and the structural formula. Values are set only inside the assembly. Clone
 * copies the object but gives the copy its own spectrum list, and Clear resets every property to
 * zero, empty strings or new objects. The class is marked obsolete in favor of MassLibSiList and
 * MassLibCompoundInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Generic.Param;

namespace Calvetix.LabSolutions.IO.Generic
{
    [Obsolete("古い。MassLibSiListおよびMassLibCompoundInfoを使用してください。")]
    public class HitCompoundInfo
    {
        public int EntryNo { get; internal set; }

        public short LibNo { get; internal set; }

        public string LibFilePath { get; internal set; }

        public LibLibraryFileType LibFileType { get; internal set; }

        public short Si { get; internal set; }

        public LibCompClassType ClassFlag { get; internal set; }

        public string CasNo { get; internal set; }

        public ushort MolW { get; internal set; }

        public ushort BasePeak { get; internal set; }

        public int BasePeakInt { get; internal set; }

        public ushort RetIndex { get; internal set; }

        public string CompForm { get; internal set; }

        public string CompName { get; internal set; }

        /// <summary>
        /// Returns the part of CompName before the first "$$" or ";" separator, trimmed, with empty
        /// pieces skipped. For example, " Benzene ;x" gives "Benzene", while an empty CompName, as
        /// left by Clear, gives null.
        /// </summary>
        public string ShortCompName
        {
            get
            {
                var compName = CompName;
                if (compName == null) return null;
                string[] parts = compName.Split(CompNameDelimiters, StringSplitOptions.RemoveEmptyEntries);
                if (parts == null) return null;
                return parts.FirstOrDefault()?.Trim();
            }
        }

        public string CompComment { get; internal set; }

        public List<MassSpecMzObject> LibSpectrum { get; internal set; }

        public MassLibStructuralFormulaInfo CompStr { get; internal set; }

        public string CompStructFilePath { get; internal set; }

        public HitCompoundInfo()
        {
            this.LibSpectrum = new List<MassSpecMzObject>();
        }

        /// <summary>
        /// MemberwiseClone copies every property as is; only LibSpectrum is replaced by a new list
        /// of cloned items, so editing the copy's spectrum leaves this one unchanged. LibSpectrum
        /// must not be null here.
        /// </summary>
        public HitCompoundInfo Clone()
        {
            var cloned = (HitCompoundInfo)MemberwiseClone();

            cloned.LibSpectrum = this.LibSpectrum.Select(x => x.Clone()).ToList();

            return cloned;
        }

        /// <summary>
        /// Strings become empty rather than null, and LibSpectrum and CompStr get new instances.
        /// </summary>
        internal void Clear()
        {
            EntryNo = 0;
            LibNo = 0;
            LibFilePath = "";
            LibFileType = LibLibraryFileType.NoLibraryFile;
            Si = 0;
            ClassFlag = LibCompClassType.None;
            CasNo = "";
            MolW = 0;
            BasePeak = 0;
            BasePeakInt = 0;
            RetIndex = 0;
            CompForm = "";
            CompName = "";
            CompComment = "";
            LibSpectrum = new List<MassSpecMzObject>();
            CompStr = new MassLibStructuralFormulaInfo();
            CompStructFilePath = "";
        }

        /// <summary>
        /// Both separators apply at once, so whichever comes first ends the short name.
        /// </summary>
        private static readonly string[] CompNameDelimiters = new string[] { "$$", ";" };
    }
}
