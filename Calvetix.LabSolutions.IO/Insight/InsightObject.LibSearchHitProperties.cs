/*
 * Holds one library search hit: the compound's identity, its library location, match scores,
 * library spectrum and structure drawing data. Both constructors first run Initialize through the
 * parent-only constructor, so every property starts at an empty or zero default before any given
 * values are applied. Populate can fill in the spectrum and structure data later: it opens the
 * library file named by LibFilename, reads entry EntryNo and rebuilds StructureInfo through
 * SetStructureInfo. Each hit keeps the InsightObject it belongs to and hands it to every
 * StructureInfoObject it creates.
 */
using System;
using System.Collections.Generic;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>
    /// Object for Insight project file I/O
    /// </summary>
    public partial class InsightObject : InsightStorage
    {
        #region Nested Classes

        /// <summary>
        /// Library search hit object
        /// </summary>
        public partial class LibSearchHitObject : InsightObjectComponent
        {
            #region Constants
            /// <summary>
            /// Internal rather than private, so other parts of InsightObject can use this hit's
            /// tag; the field tags below are private to the class.
            /// </summary>
            internal const string LibSearchHitTag = "lib_search_hit";
            private const string BasePeakMzTag = "base_peak_mz";
            private const string BasePeakIntTag = "base_peak_int";
            private const string CompoundFormulaTag = "compound_formula";
            private const string SynonymTag = "synonym";
            private const string CompoundNameTag = "compound_name";
            private const string CommentTag = "comment";
            private const string LibFilenameTag = "lib_filename";
            private const string LibFileTypeTag = "lib_filetype";
            private const string LibScoreTag = "lib_score";
            private const string MolWTag = "mol_w";
            private const string RIPenaltyTag = "ri_penalty";
            private const string SimilarityTag = "similarity";
            private const string CustomClassFlagTag = "custom_class_flag";

            // defaults
            private const ushort DefaultBasePeakMz = 0;
            /// <summary>
            /// Defaults applied by Initialize. With them a new hit has no library file type, no
            /// class flag and zero for every number, so a hit built only from its parent has
            /// EntryNo 0 and an empty LibFilename.
            /// </summary>
            private const int DefaultBasePeakInt = 0;
            private const ClassType DefaultClassFlag = ClassType.None;
            private const string DefaultCustomClassFlag = "";
            private const int DefaultEntryNo = 0;
            private const short DefaultLibNo = 0;
            private const LibraryFileType DefaultLibFileType = LibraryFileType.NoLibraryFile;
            private const int DefaultLibScore = 0;
            private const ushort DefaultMolW = 0;
            private const ushort DefaultRetIndex = 0;
            private const int DefaultRIPenalty = 0;
            private const int DefaultSimilarity = 0;
            #endregion Constants


            #region Members
            /// <summary>
            /// Set once in the constructor and passed to each StructureInfoObject created here, so
            /// the structure data stays tied to the same project object.
            /// </summary>
            private readonly InsightObject _parentInsightObj;
            #endregion Members


            #region Constructors
            /// <summary>
            /// Assigns the parent before calling Initialize, because Initialize builds
            /// StructureInfo from _parentInsightObj; swapping the two lines would give that object
            /// a null parent.
            /// </summary>
            internal LibSearchHitObject(InsightObject insightObj)
            {
                _parentInsightObj = insightObj;
                Initialize();
            }

            /// <summary>
            /// Chains to the parent-only constructor, so Initialize runs first and sets every
            /// property, including an empty StructureInfo. The assignments below then overwrite all
            /// of them except StructureInfo, which stays empty until Populate or SetStructureInfo
            /// replaces it. libSpectrum goes through SetLibSpectrum rather than a direct
            /// assignment.
            /// </summary>
            internal LibSearchHitObject(InsightObject insightObj, ushort basePeakMz, int basePeakInt, string casNo, ClassType classFlag, string customClassFlag, string compoundFormula,
                string synonym, string compoundName, string comment, int entryNo, string libFilename, LibraryFileType libFileType, int libNo, int libScore,
                List<MassSpecMzObject> libSpectrum, ushort molW, ushort retIndex, int riPenalty, int similarity, string structureFilePath) : this(insightObj)
            {
                BasePeakMz = basePeakMz;
                BasePeakInt = basePeakInt;
                CasNo = casNo;
                ClassFlag = classFlag;
                CustomClassFlag = customClassFlag;
                CompoundFormula = compoundFormula;
                Synonym = synonym;
                CompoundName = compoundName;
                Comment = comment;
                EntryNo = entryNo;
                LibFilename = libFilename;
                LibFileType = libFileType;
                LibNo = libNo;
                LibScore = libScore;
                SetLibSpectrum(libSpectrum);
                MolW = molW;
                RetIndex = retIndex;
                RIPenalty = riPenalty;
                Similarity = similarity;
                StructureFilePath = structureFilePath;
            }
            #endregion Constructors


            #region Methodes

            /// <summary>
            /// Brings every property to its default. String fields become string.Empty rather than
            /// null, so callers reading a fresh hit get empty text.
            /// </summary>
            private void Initialize()
            {
                BasePeakMz = DefaultBasePeakMz;
                BasePeakInt = DefaultBasePeakInt;
                CasNo = string.Empty;
                ClassFlag = DefaultClassFlag;
                CustomClassFlag = DefaultCustomClassFlag;
                CompoundFormula = string.Empty;
                Synonym = string.Empty;
                CompoundName = string.Empty;
                Comment = string.Empty;
                EntryNo = DefaultEntryNo;
                LibFilename = string.Empty;
                LibFileType = DefaultLibFileType;
                LibNo = DefaultLibNo;
                LibScore = DefaultLibScore;
                MolW = DefaultMolW;
                RetIndex = DefaultRetIndex;
                RIPenalty = DefaultRIPenalty;
                Similarity = DefaultSimilarity;
                StructureFilePath = string.Empty;
                // A fresh empty list makes LibSpectrum.Count zero, which Populate tests to decide
                // that the hit has not yet been read from the library.
                LibSpectrum = new List<MassSpecMzObject>();
                StructureInfo = new StructureInfoObject(_parentInsightObj);
            }
            #endregion Methodes

            #region Public Properties
            /// <summary>
            /// Base peak mass
            /// </summary>
            public ushort BasePeakMz { get; private set; }

            /// <summary>
            /// Base peak intensity
            /// </summary>
            public int BasePeakInt { get; private set; }

            /// <summary>
            /// CAS number
            /// </summary>
            public string CasNo { get; private set; }

            /// <summary>
            /// Class flag
            /// </summary>
            public ClassType ClassFlag { get; private set; }

            /// <summary>
            /// Custom Class flag
            /// </summary>
            public string CustomClassFlag { get; private set; }

            /// <summary>
            /// Compound formula
            /// </summary>
            public string CompoundFormula { get; private set; }

            /// <summary>
            /// First synonym
            /// </summary>
            public string Synonym { get; private set; }

            /// <summary>
            /// Compound name
            /// </summary>
            public string CompoundName { get; private set; }

            /// <summary>
            /// Comment (密度, 沸点, 融点,旧密度)を"#"で区切ったもの
            /// </summary>
            public string Comment { get; private set; }

            /// <summary>
            /// Library entry number
            /// </summary>
            public int EntryNo { get; private set; }

            /// <summary>
            /// Library file name
            /// </summary>
            public string LibFilename { get; private set; }

            /// <summary>
            /// Library file type
            /// </summary>
            public LibraryFileType LibFileType { get; private set; }

            /// <summary>
            /// Library number
            /// </summary>
            public int LibNo { get; private set; }

            /// <summary>
            /// Library score
            /// </summary>
            public int LibScore { get; private set; }

            /// <summary>
            /// Library spectrum
            /// </summary>
            public List <MassSpecMzObject> LibSpectrum { get; private set; }

            /// <summary>
            /// Molecular weight
            /// </summary>
            public ushort MolW { get; private set; }

            /// <summary>
            /// Retention index
            /// </summary>
            public ushort RetIndex { get; private set; }

            /// <summary>
            /// RI penalty
            /// </summary>
            public int RIPenalty { get; private set; }

            /// <summary>
            /// Value used to determine the order of Library search hits
            /// </summary>
            public int Similarity { get; private set; }

            /// <summary>
            /// Structure file path
            /// </summary>
            public string StructureFilePath { get; private set; }

            /// <summary>
            /// Structure Info object
            /// </summary>
            public StructureInfoObject StructureInfo { get; private set; }
            #endregion Public Properties

            #region Public Methods


            /// <summary>
            /// Fills in the library spectrum, structure drawing data and image path from the
            /// library file, once per hit. It reads nothing when LibSpectrum already has points. If
            /// the entry's spectrum leaves LibSpectrum empty, a later call reads the file again.
            /// Exceptions from the reader pass to the caller.
            /// </summary>
            public void Populate()
            {
                // populate this library search hit (if we haven't already)
                if (LibSpectrum.Count == 0)
                {
                    // The using block disposes the reader once the entry is read, including when
                    // an exception leaves the block.
                    using (MassLibLibraryReader libReader = new MassLibLibraryReader(LibFilename))
                    {
                        // EntryNo selects the entry within the file named by LibFilename; both are
                        // set when the hit is built.
                        MassLibCompoundInfo compoundInfo = libReader.ReadEntry(EntryNo);

                        // lib spectrum
                        SetLibSpectrum(compoundInfo.MassSpectrum);

                        // structure info
                        StructureInfoObject structInfo = SetStructureInfo(compoundInfo.StructuralFormulaInfo.LibName, (LibraryFileType)compoundInfo.StructuralFormulaInfo.LibType, compoundInfo.StructuralFormulaInfo.HitNo);

                        // SetStructureInfo has just replaced StructureInfo with a new object, so
                        // the AromaInfo, ArrInfo, BondInfo and HeteroInfo items below are added to
                        // that fresh object rather than to anything it held before.
                        foreach (AromaInfo aromaInfo in compoundInfo.StructuralFormulaInfo.AromaInfo)
                        {
                            structInfo.AddAromaInfo(aromaInfo.X, aromaInfo.Y);
                        }

                        foreach (ArrInfo arrInfo in compoundInfo.StructuralFormulaInfo.ArrInfo)
                        {
                            structInfo.AddArrInfo(arrInfo.X, arrInfo.Y, arrInfo.StrNo, arrInfo.AtomStr);
                        }

                        foreach (BondInfo bondInfo in compoundInfo.StructuralFormulaInfo.BondInfo)
                        {
                            structInfo.AddBondInfo(bondInfo.X1, bondInfo.Y1, bondInfo.X2, bondInfo.Y2, bondInfo.BondType);
                        }

                        foreach (HeteroInfo heteroInfo in compoundInfo.StructuralFormulaInfo.HeteroInfo)
                        {
                            structInfo.AddHeteroInfo(heteroInfo.Order, heteroInfo.StrNo, heteroInfo.HeteroAtom);
                        }

                        // Overwrites any path given to the constructor with the one the library
                        // entry reports.
                        StructureFilePath = compoundInfo.StructuralFormulaImagePath;
                    }
                }
            }

            /// <summary>
            /// Replaces StructureInfo with a new object built from the library name, type and hit
            /// number. It returns that object so the caller can add drawing details. A null libName
            /// is stored as an empty string. The earlier StructureInfo object is dropped, not
            /// merged.
            /// </summary>
            internal StructureInfoObject SetStructureInfo(string libName, LibraryFileType libType, int hitNo)
            {
                // won't be edited by the user, so don't put in track entries and set modified flag
                StructureInfo = new StructureInfoObject(_parentInsightObj, libName ?? string.Empty, libType, hitNo);

                return StructureInfo;
            }

            #endregion Public Methods
        }

        #endregion Nested Classes
    }
}
