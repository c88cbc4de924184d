/*
 * Read-only description of one library compound: library and class type, names, formula, weight,
 * base peak, retention index, spectrum and structural formula data, all exposed as get-only
 * properties. GetCompStrucFilePath turns a structure image path stored relative to a library file
 * into a full path.
 */
using System.IO;
using System.Collections.Generic;
namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    public partial class MassLibCompoundInfo
    {
        /// <summary>ライブラリ種別</summary>
        public LibLibraryType LibraryType { get; }

        /// <summary>化合物分類</summary>
        public LibClassType ClassType { get; }

        /// <summary>化合物分類(カスタム)</summary>
        public string CustomClassType { get; }

        /// <summary>CAS番号</summary>
        public string CasNo { get; }

        /// <summary>分子量</summary>
        public ushort MolecularWeight { get; }

        /// <summary>ベースピーク質量</summary>
        public ushort BasePeakMz { get; }

        /// <summary>ベースピーク強度</summary>
        public int BasePeakIntensity { get; }

        /// <summary>保持指標</summary>
        public ushort RetentionIndex { get; }

        /// <summary>分子式</summary>
        public string CompositionFormula { get; }

        /// <summary>化合物名</summary>
        public string CompoundName { get; }

        /// <summary>短縮化合物名</summary>
        public string ShortCompoundName { get; }

        /// <summary>化合物コメント詳細</summary>
        public string Comment { get; }

        /// <summary>化合物スペクトル</summary>
        public System.Collections.Generic.IReadOnlyList<MassSpecMzObject> MassSpectrum { get; }

        /// <summary>ライブラリ構造式情報</summary>
        public MassLibStructuralFormulaInfo StructuralFormulaInfo { get; }

        /// <summary>構造式画像パス</summary>
        public string StructuralFormulaImagePath { get; }

        /// <summary>
        /// Whitespace or empty input gives an empty string. Other paths are joined to the library
        /// file's folder and normalised with GetFullPath, and any exception along the way also
        /// gives an empty string.
        /// </summary>
        private static string GetCompStrucFilePath(string relPath, string libFilePath)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(relPath))
                {
                    return string.Empty;
                }

                var parentDir = Path.GetDirectoryName(libFilePath);
                // A path starting with a separator counts as rooted on Windows, and Path.Combine
                // would then drop the library folder. Prefixing "." keeps the folder: for a
                // library at C:\lib\main.lib, "\img\a.bmp" becomes C:\lib\img\a.bmp. A
                // drive-qualified path is still returned unchanged by Path.Combine.
                if (Path.IsPathRooted(relPath))
                {
                    // 先頭が区切り文字の場合はライブラリファイルのフォルダからの相対パスとして扱う
                    if ((relPath[0] == Path.DirectorySeparatorChar) )
                    { 
                        relPath = "." + relPath;    
                    }
                }
                // GetFullPath collapses the "." and any ".." segments into a plain absolute path.
                return Path.GetFullPath(Path.Combine(parentDir, relPath));
            }
            catch
            {
                // Errors such as invalid path characters end as an empty string instead of an
                // exception.
                return string.Empty;
            }
        }
        private static readonly string[] CompNameDelimiters = new[] { "$$", ";" };
    }
}
